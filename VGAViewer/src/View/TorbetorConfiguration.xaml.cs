/*
 * The configuration dialog: monitored servers, local IP, user, grid rows and columns, auto-connect.
 * It edits copies; OK checks them through Validation (a selected server, every server IP, the local
 * IP and a user) and wants a grid of at least 1x1, then writes them into Configuration.Instance,
 * saves it and closes with DialogResult true. Cancel or closing the window gives false and changes
 * nothing.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using VGAViewer.CustomClasses;

namespace VGAViewer.View
{
    public partial class TorbetorConfiguration : Window
    {
        private readonly ObservableCollection<ServerMonitored> _servers;

        public TorbetorConfiguration(bool internalMode)
        {
            InitializeComponent();
            if (internalMode)
                Title += " (internal)";

            var configuration = Configuration.Instance;
            _servers = new ObservableCollection<ServerMonitored>(configuration.ServerMonitoredList.Select(server => new ServerMonitored { IpAddress = server.IpAddress, Selected = server.Selected }));
            ServerGrid.ItemsSource = _servers;
            LocalIpBox.Text = configuration.LocalIP;
            UserBox.Text = configuration.User;
            RowsBox.Text = configuration.Rows.ToString();
            ColumnsBox.Text = configuration.Columns.ToString();
            AutoConnectBox.IsChecked = configuration.AutoConnect;
        }

        private void Ok_OnClick(object sender, RoutedEventArgs e)
        {
            ServerGrid.CommitEdit(System.Windows.Controls.DataGridEditingUnit.Row, true);
            var servers = _servers.Where(server => !string.IsNullOrWhiteSpace(server.IpAddress)).ToList();
            servers.ForEach(server => server.IpAddress = server.IpAddress.Trim());
            if (!servers.Any(server => server.Selected) || !servers.All(server => Validation.IsIpAddress(server.IpAddress)) || !Validation.CheckAllParameter(LocalIpBox.Text.Trim(), servers[0].IpAddress, UserBox.Text))
            {
                MessageBox.Show(this, "Give at least one selected server, and valid IPv4 addresses for the servers and the local IP, and a user name.", Title);
                return;
            }
            if (!int.TryParse(RowsBox.Text, out int rows) || rows < 1 || !int.TryParse(ColumnsBox.Text, out int columns) || columns < 1)
            {
                MessageBox.Show(this, "Rows and columns must be whole numbers of at least 1.", Title);
                return;
            }

            var configuration = Configuration.Instance;
            configuration.ServerMonitoredList = servers;
            configuration.LocalIP = LocalIpBox.Text.Trim();
            configuration.User = UserBox.Text.Trim();
            configuration.Rows = rows;
            configuration.Columns = columns;
            configuration.AutoConnect = AutoConnectBox.IsChecked == true;
            configuration.Save();
            DialogResult = true;
        }
    }
}
