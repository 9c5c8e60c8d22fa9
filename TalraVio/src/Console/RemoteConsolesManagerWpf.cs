using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;

namespace TalraVio.Console
{
    public class RemoteConsolesManagerWpf : IDisposable
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger("xt");

        public IPAddress LocalIPAddress { get; set; }

        public ObservableCollection<TalraVio.UserControl.Wpf.IRemoteConsoleWpf> ManagedConsoles { get; set; }
        private int NumberOfConsole { get; set; }

        /// <param name="localIPAddress">192.168.1.10</param>
        public RemoteConsolesManagerWpf(IPAddress localIPAddress)
        {
            this.ManagedConsoles = new ObservableCollection<TalraVio.UserControl.Wpf.IRemoteConsoleWpf>();
            this.LocalIPAddress = localIPAddress;

            // Linx initialize
            LinXIntitialize();
        }

        private void LinXIntitialize()
        {
            uint rc = 0;

            LinxCsApi.LinxCsApi.LINX_INITIALIZE_PARAM LinXInitParam = new LinxCsApi.LinxCsApi.LINX_INITIALIZE_PARAM(0);

            LinXInitParam.LogFlag_U32 = 0;
            LinXInitParam.NbMaxLinxConnection_U32 = 32;
            LinXInitParam.PollingTimeOut_U32 = 3000;
            LinXInitParam.ConnectTimeout_U32 = 3000;
            LinXInitParam.IoTimeout_U32 = 3000;
            LinXInitParam.NbMaxRetry_U32 = 5;
            LinXInitParam.pLocalMtpcIpAddress_U8 = LocalIPAddress.GetAddressBytes();

            rc = LinxCsApi.LinxCsApi.LINX_Initialize(ref LinXInitParam);

            log.Info("LinX Initialize = " + rc.ToString());

            if (rc != 0)
            {
                throw new Exception(LinxCsApi.LinxCsApi.LINX_GetResCodeString(rc));
            }
        }

        /// <summary>
        /// Select all connection remote(s)
        /// </summary>
        public void SelectAll()
        {
            foreach (UserControl.Wpf.IRemoteConsoleWpf console in ManagedConsoles)
            {
                console.IsSelected = true;
            }
        }

        /// <summary>
        /// Deselect all connection remote(s)
        /// </summary>
        public void DeselectAll()
        {
            foreach (UserControl.Wpf.IRemoteConsoleWpf console in ManagedConsoles)
            {
                console.IsSelected = false;
            }
        }

        /// <summary>
        /// Display the information of all selected console
        /// </summary>
        /// <param name="forceRefresh">Is Server Data is Refresh from server ?</param>
        public void DisplayInfo(bool forceRefresh = false)
        {
            foreach (UserControl.Wpf.IRemoteConsoleWpf console in ManagedConsoles)
            {
                console.SetVisibility(System.Windows.Visibility.Visible);

                if (forceRefresh)
                {
                    console.RefreshServerData();
                }
            }
        }

        /// <summary>
        /// Hide the information of all selected console
        /// </summary>
        public void HideInfo()
        {
            foreach (UserControl.Wpf.IRemoteConsoleWpf console in ManagedConsoles)
            {
                console.SetVisibility(System.Windows.Visibility.Hidden);
            }
        }

        /// <summary>
        /// Add a remote to the manager.
        /// </summary>
        /// <param name="serverIPAddress">Server IP Address</param>
        /// <param name="remoteSize">Remote Size (Screen Wpf Size)</param>
        /// <param name="timerMs">Timer in ms</param>
        /// <returns>Return a console wired to the manager</returns>
        public TalraVio.UserControl.Wpf.IRemoteConsoleWpf AddRemote(IPAddress serverIPAddress, System.Windows.Size remoteSize, int timerMs)
        {
            TalraVio.UserControl.Wpf.IRemoteConsoleWpf console = new UserControl.Wpf.RemoteConsoleWpf(serverIPAddress, remoteSize, timerMs);

            this.ManagedConsoles.Add(console);

            return console;
        }

        /// <summary>
        /// Add a remote to the manager.
        /// </summary>
        /// <param name="serverIPAddress">Server IP Address</param>
        /// <param name="remoteSize">Remote Size (Screen Wpf Size)</param>
        /// <param name="timerMs">Timer in ms</param>
        /// <returns>Return a console wired to the manager</returns>
        public TalraVio.UserControl.Wpf.IRemoteConsoleWpf AddRemote(string serverIPAddress, System.Windows.Size remoteSize, int timerMs)
        {
            return AddRemote(IPAddress.Parse(serverIPAddress), remoteSize, timerMs);
        }

        /// <summary>
        /// Connect all remotes in the manager
        /// </summary>
        public void ConnectAll()
        {
            List<System.Threading.Tasks.Task> TasksList = new List<System.Threading.Tasks.Task>();

            log.Debug("Connect All Remote(s)");

            foreach (UserControl.Wpf.IRemoteConsoleWpf console in this.ManagedConsoles)
            {
                TasksList.Add(new System.Threading.Tasks.Task(console.LoadConsole, System.Threading.Tasks.TaskCreationOptions.LongRunning));
            }

            System.Threading.Tasks.Parallel.ForEach(TasksList, delegate (System.Threading.Tasks.Task task)
            {
                task.Start();
            });
        }

        /// <summary>
        /// Update all remote console
        /// </summary>
        public void UpdateAll()
        {
        }

        /// <summary>
        /// Disconnect all remote in the manager
        /// </summary>
        public void DisconnectAll()
        {
            List<System.Threading.Tasks.Task> TasksList = new List<System.Threading.Tasks.Task>();

            log.Debug("Disconnect All Remote(s)");

            foreach (UserControl.Wpf.IRemoteConsoleWpf console in this.ManagedConsoles)
            {
                TasksList.Add(new System.Threading.Tasks.Task(console.Dispose, System.Threading.Tasks.TaskCreationOptions.LongRunning));
            }

            foreach (System.Threading.Tasks.Task task in TasksList)
                task.RunSynchronously(System.Threading.Tasks.TaskScheduler.Default);

        }

        /// <summary>
        /// Get Console by server IP Address.
        /// </summary>
        /// <param name="serverIPAddress">Server IP Address</param>
        /// <returns>Remote Console</returns>
        public TalraVio.UserControl.Wpf.IRemoteConsoleWpf GetRemote(IPAddress serverIPAddress)
        {
            return this.ManagedConsoles.Where(console => console.IPAddress.Equals(serverIPAddress)).ToList()[0];
        }

        /// <summary>
        /// Set visibility of IsDisplay before return the Console by server IPAddresss.
        /// </summary>
        /// <param name="serverIPAddress">Server IP Address</param>
        /// <param name="isDisplayed">Set console Display ?</param>
        /// <returns>Remote Console in Wpf Format</returns>
        public TalraVio.UserControl.Wpf.IRemoteConsoleWpf GetRemote(IPAddress serverIPAddress, bool isDisplayed)
        {
            TalraVio.UserControl.Wpf.IRemoteConsoleWpf selectedConsole = this.ManagedConsoles.Where(console => console.IPAddress.Equals(serverIPAddress)).ToList()[0];

            selectedConsole.Display(isDisplayed);
            return selectedConsole;
        }

        /// <summary>
        /// Get Console by his Indexed in the array
        /// </summary>
        /// <param name="index">Index of wanted Console</param>
        /// <returns>Remote Console</returns>
        public TalraVio.UserControl.Wpf.IRemoteConsoleWpf GetRemote(int index)
        {
            return this.ManagedConsoles.ElementAt(index);
        }

        /// <summary>
        /// Dispose all console
        /// </summary>
        public void Dispose()
        {
            DisconnectAll();
        }
    }
}
