/*
 * Screenshots of a console, into the timestamped folder that MainWindow makes under the logs
 * folder: MakePrintScreen saves the console's text (Txt) or its image (Bmp, Png, Jpg) as
 * <server IP>.<format>; SendPrintscreenOnftp saves the text and the image, uploads both with CFTP
 * to the FtpUrl setting and deletes them. Both run through BeginInvoke, so they log their errors
 * instead of throwing.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using log4net;
using TalraVio.Snmp.ServerDataTool;
using TalraVio.UserControl.Wpf;
using VGAViewer.CustomClasses;
using VGAViewer.Properties;

namespace VGAViewer.Ftp
{
    public static class PrintScreen
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(PrintScreen));

        /// <summary>
        /// Returns the file written, or null when the console gave nothing.
        /// </summary>
        public static string MakePrintScreen(IRemoteConsoleWpf console, string dateFolder, PrintType type)
        {
            try
            {
                string file = Path.Combine(CustomLog.LogFolder + dateFolder, console.IPAddress + "." + type.ToString().ToLowerInvariant());
                if (type == PrintType.Txt)
                {
                    File.WriteAllLines(file, console.GetPrintScreenText());
                    return file;
                }
                // Not disposed: the console keeps this bitmap to hand it out again.
                var bitmap = console.GetPrintScreen();
                if (bitmap == null)
                    return null;
                bitmap.Save(file, type == PrintType.Bmp ? ImageFormat.Bmp : type == PrintType.Png ? ImageFormat.Png : ImageFormat.Jpeg);
                return file;
            }
            catch (Exception e)
            {
                Log.Error($"Print screen of {console.IPAddress} failed", e);
                return null;
            }
        }

        public static void SendPrintscreenOnftp(IRemoteConsoleWpf console, string dateFolder)
        {
            foreach (var type in new[] { PrintType.Txt, PrintType.Jpg })
            {
                string file = MakePrintScreen(console, dateFolder, type);
                if (file == null)
                    continue;
                try
                {
                    string error = "";
                    string url = string.Format(Settings.Default.FtpUrl, console.IPAddress) + dateFolder + "_" + Path.GetFileName(file);
                    if (!CFTP.Upload(file, url, ref error))
                        Log.Error($"Upload of {file} to {url} failed: {error}");
                }
                catch (Exception e)
                {
                    Log.Error($"Upload of {file} failed", e);
                }
                finally
                {
                    File.Delete(file);
                }
            }
        }
    }
}
