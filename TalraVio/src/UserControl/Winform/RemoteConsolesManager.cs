/*
 * Keeps a list of RemoteConsole views tied to one local address, starts the LinxCsApi library once
 * on construction, and applies focus, connect, disconnect and lookup across that list. AddRemote
 * appends without checking for duplicates, and the GetRemote overloads search the list. Dispose
 * goes through DisconnectAll, which disposes each console but leaves it in ManagedConsoles.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using LinxCsApi;

namespace TalraVio.UserControl.Winform
{
    public class RemoteConsolesManager : IDisposable
    {
        public IPAddress LocalIPAddress { get; set; }
        public List<RemoteConsole> ManagedConsoles { get; set; }
        private int NumberOfConsole { get; set; }
        /// <summary>
        /// The address must be stored before LinXIntitialize runs, because initialization reads
        /// LocalIPAddress; a failed initialization throws out of the constructor.
        /// </summary>
        public RemoteConsolesManager(IPAddress localIPAddress)
        {
            this.ManagedConsoles = new List<RemoteConsole>();
            this.LocalIPAddress = localIPAddress;

            this.LinXIntitialize();
        }
        /// <summary>
        /// Fills the library's parameter struct, passes it by ref to LINX_Initialize, and turns any
        /// nonzero result code into an Exception carrying the library's text for that code.
        /// </summary>
        private void LinXIntitialize()
        {
            UInt32 lE_Result = 0;
            LinxCsApi.LinxCsApi.LINX_INITIALIZE_PARAM lInitParam = new LinxCsApi.LinxCsApi.LINX_INITIALIZE_PARAM(0);

            //For the Linx use
            lInitParam.LogFlag_U32 = 0;
            lInitParam.NbMaxLinxConnection_U32 = 32;

            lInitParam.PollingTimeOut_U32 = 1000;
            lInitParam.ConnectTimeout_U32 = 1000;
            lInitParam.IoTimeout_U32 = 1000;
            lInitParam.NbMaxRetry_U32 = 5;

            //For the Linx use
            lInitParam.pLocalMtpcIpAddress_U8 = this.LocalIPAddress.GetAddressBytes();

            lE_Result = LinxCsApi.LinxCsApi.LINX_Initialize(ref lInitParam);
            if (lE_Result != 0)
                throw new Exception(LinxCsApi.LinxCsApi.LINX_GetResCodeString(lE_Result));
        }
        public void SelectAll()
        {
            foreach (RemoteConsole remote in this.ManagedConsoles)
            {
                remote.SetFocus();
            }
        }
        public void DeselectAll()
        {
            foreach (RemoteConsole remote in this.ManagedConsoles)
            {
                remote.RemoveFocus();
            }
        }
        //Add a remote and the links for the network control
        public RemoteConsole AddRemote(IPAddress serverIPAddress, Size remoteSize)
        {
            RemoteConsole remoteView = new RemoteConsole(serverIPAddress, remoteSize);
            // A console with the same address is not rejected, so GetRemote would return the first
            // one added.
            this.ManagedConsoles.Add(remoteView);

            return remoteView;

        }
        public RemoteConsole AddRemote(string serverIPAddress, Size remoteSize)
        {
            RemoteConsole remoteView = new RemoteConsole(serverIPAddress, remoteSize);
            this.ManagedConsoles.Add(remoteView);

            return remoteView;

        }

        //Connect all the ManagedConsoles
        public void ConnectAll()
        {
            List<Task> tasks = new List<Task>();

            //Create the task list to connect each console

            foreach(RemoteConsole console in this.ManagedConsoles)
            {
                tasks.Add(new Task(console.Connect, creationOptions: TaskCreationOptions.LongRunning));
            }
            //Execute all the task in a synchrone mode
            foreach (var task in tasks)
            {
                
                // RunSynchronously runs each task on the calling thread, so consoles connect one
                // after another in list order; an exception from Connect is stored in its task
                // instead of being thrown here.
                task.RunSynchronously(TaskScheduler.Default);
                
            }
            // Every task has already finished, so this returns at once or, if any Connect failed,
            // throws an AggregateException after all consoles were tried.
            Task.WaitAll(tasks.ToArray());
        }
        public void DisconnectAll()
        {
            List<Task> tasks = new List<Task>();

            //Create the task list to disconnect each console

            foreach (RemoteConsole console in this.ManagedConsoles)
            {
                // Disposed consoles remain in ManagedConsoles.
                tasks.Add(new Task(console.Dispose, creationOptions: TaskCreationOptions.LongRunning));
            }
            //Execute all the task in a synchrone mode
            foreach (var task in tasks)
            {

                task.RunSynchronously(TaskScheduler.Default);

            }
            Task.WaitAll(tasks.ToArray());
        }

        public RemoteConsole GetRemote(IPAddress serverIPAddress)
        {
            // Find returns null when no console has that address.
            return this.ManagedConsoles.Find(RemoteConsole => RemoteConsole.IPAddress.Equals(serverIPAddress));
        }
        public RemoteConsole GetRemote(IPAddress serverIPAddress, bool isDisplayed)
        {
            RemoteConsole RemoteConsoleSelected = this.ManagedConsoles.Find(RemoteConsole => RemoteConsole.IPAddress.Equals(serverIPAddress));
            if (RemoteConsoleSelected != null)
            {
                // Displayed is changed only on a match; otherwise null is returned untouched.
                RemoteConsoleSelected.Displayed = isDisplayed;
            }

            return RemoteConsoleSelected;
        }
        public RemoteConsole GetRemote(int index)
        {
            // ElementAt throws ArgumentOutOfRangeException for an index outside 0 to Count minus
            // 1.
            return this.ManagedConsoles.ElementAt(index);
        }
        public void Dispose()
        {
            this.DisconnectAll();
        }
    }
}
