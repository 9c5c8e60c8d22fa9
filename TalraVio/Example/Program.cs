/*
 * The example of TalraVio: a window showing the live console of each server address given on the
 * command line, in a grid. The consoles are created and connected by a RemoteConsolesManager
 * initialised with the local address; a click on a console selects it for the keyboard.
 *   mono TalraVio.Example.exe 127.0.0.1 127.0.0.2
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using TalraVio.Controls;
using TalraVio.UserControl.Winform;

namespace TalraVio.Example
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                System.Console.WriteLine("usage: TalraVio.Example.exe SERVER_IP [SERVER_IP...]");
                return;
            }

            var consoleSize = new Size(640, 400); // cells of 8 x 16
            var columns = (int)Math.Ceiling(Math.Sqrt(args.Length));
            var rows = (args.Length + columns - 1) / columns;

            var grid = new DoubleBufferedTableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = columns, RowCount = rows };
            for (int column = 0; column < columns; column++)
                grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / columns));
            for (int row = 0; row < rows; row++)
                grid.RowStyles.Add(new RowStyle(SizeType.Percent, 100f / rows));

            using (var manager = new RemoteConsolesManager(IPAddress.Loopback))
            {
                foreach (var serverIPAddress in args)
                {
                    var console = manager.AddRemote(serverIPAddress, consoleSize);
                    console.Dock = DockStyle.Fill;
                    console.GotFocus += (s, e) => { manager.DeselectAll(); console.SetFocus(); };
                    grid.Controls.Add(console);
                }
                manager.ConnectAll();

                var form = new Form { Text = "TalraVio consoles", ClientSize = new Size(consoleSize.Width * columns, consoleSize.Height * rows) };
                form.Controls.Add(grid);
                Application.Run(form);
            }
        }
    }
}
