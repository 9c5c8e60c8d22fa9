/*
 * The viewer's settings, one instance for the whole program: the monitored servers, the local IP
 * that the consoles connect from, the user name written into lock files, the grid size, the window
 * state and size, and the auto-connect and restart flags. Load and Save keep them in
 * Configuration.xml beside the program (XmlSerializer); a missing file leaves the defaults.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Xml.Serialization;

namespace VGAViewer.CustomClasses
{
    public class Configuration
    {
        public static Configuration Instance { get; } = new Configuration();

        private static readonly string FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Configuration.xml");

        public List<ServerMonitored> ServerMonitoredList { get; set; } = new List<ServerMonitored>();
        public string LocalIP { get; set; } = "";
        public string User { get; set; } = Environment.UserName;
        public bool AutoConnect { get; set; }
        /// <summary>
        /// Set before the program restarts itself, so that the new process skips the configuration
        /// dialog; the new process clears it.
        /// </summary>
        public bool RestartRequired { get; set; }
        public WindowState DefaultState { get; set; } = WindowState.Normal;
        public int Rows { get; set; } = 3;
        public int Columns { get; set; } = 4;
        public Size WindowsSize { get; set; } = new Size(1280, 720);

        public void Load()
        {
            if (!File.Exists(FileName))
                return;

            Configuration loaded;
            using (var reader = new StreamReader(FileName))
            {
                loaded = (Configuration)new XmlSerializer(typeof(Configuration)).Deserialize(reader);
            }
            ServerMonitoredList = loaded.ServerMonitoredList;
            LocalIP = loaded.LocalIP;
            User = loaded.User;
            AutoConnect = loaded.AutoConnect;
            RestartRequired = loaded.RestartRequired;
            DefaultState = loaded.DefaultState;
            Rows = loaded.Rows;
            Columns = loaded.Columns;
            WindowsSize = loaded.WindowsSize;
        }

        public void Save()
        {
            using (var writer = new StreamWriter(FileName))
            {
                new XmlSerializer(typeof(Configuration)).Serialize(writer, this);
            }
        }
    }

    /// <summary>
    /// A server of the configuration; only the Selected ones are monitored.
    /// </summary>
    public class ServerMonitored
    {
        public string IpAddress { get; set; }
        public bool Selected { get; set; } = true;
    }
}
