/*
 * Records which user controls each server: one lock file per server, named after its IP and
 * holding the owner's user name, in the folder of the LockFolder setting (shared by the viewers
 * that watch the same servers).
 */
using System.IO;
using VGAViewer.Properties;

namespace VGAViewer.CustomClasses
{
    public class UserEngine
    {
        private readonly string _user;

        public UserEngine(string user)
        {
            _user = user;
        }

        private static string LockFilePath(string ip)
        {
            return Path.Combine(Settings.Default.LockFolder, ip + ".lock");
        }

        public bool IsServerLock(string ip)
        {
            return File.Exists(LockFilePath(ip));
        }

        /// <summary>
        /// The lock of the server, or null when nobody holds it.
        /// </summary>
        public UserLock ReadLockFile(string ip)
        {
            if (!IsServerLock(ip))
                return null;
            return new UserLock { Username = File.ReadAllText(LockFilePath(ip)).Trim() };
        }

        /// <summary>
        /// Writes this user's name into the server's lock file, replacing any other owner.
        /// </summary>
        public void LockServeur(string ip)
        {
            Directory.CreateDirectory(Settings.Default.LockFolder);
            File.WriteAllText(LockFilePath(ip), _user);
        }

        public void UnlockServeur(string ip)
        {
            File.Delete(LockFilePath(ip));
        }
    }

    /// <summary>
    /// The content of a lock file: who holds the server.
    /// </summary>
    public class UserLock
    {
        public string Username { get; set; }
    }
}
