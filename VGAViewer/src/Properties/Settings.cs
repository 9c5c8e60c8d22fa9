/*
 * The program's settings (ApplicationSettingsBase), read from VGAViewer.exe.config (App.config)
 * with these defaults: RefreshTime, the ms between two screen reads of a console; LockFolder, where
 * the per-server lock files are kept; FtpUrl, where Ctrl+PrintScreen sends the screenshots, with {0}
 * standing for the console's server IP.
 */
using System.Configuration;

namespace VGAViewer.Properties
{
    public sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [ApplicationScopedSetting]
        [DefaultSettingValue("100")]
        public int RefreshTime => (int)this[nameof(RefreshTime)];

        [ApplicationScopedSetting]
        [DefaultSettingValue(@"C:\TORBETORLogs\ServerTest\XTViewer\Locks")]
        public string LockFolder => (string)this[nameof(LockFolder)];

        [ApplicationScopedSetting]
        [DefaultSettingValue("ftp://{0}/")]
        public string FtpUrl => (string)this[nameof(FtpUrl)];
    }
}
