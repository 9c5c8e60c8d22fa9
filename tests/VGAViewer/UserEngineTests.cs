/*
 * Tests that UserEngine lock files record which user holds each server, keyed by address, and that
 * a second user's lock call replaces the owner. xUnit builds a new instance per test, so the
 * constructor points the LockFolder setting at a fresh temp folder and Dispose deletes it with its
 * contents.
 */
using System;
using System.IO;
using VGAViewer.CustomClasses;
using VGAViewer.Properties;
using Xunit;

namespace VGAViewer.Tests.Viewer
{
    // The per-server lock files that tell which user controls a server, in a temporary LockFolder.
    public class UserEngineTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits without hyphens, so each instance gets its own folder
        /// name.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "vgaviewer-locks-" + Guid.NewGuid().ToString("N"));

        public UserEngineTests()
        {
            Settings.Default["LockFolder"] = _folder;
        }

        public void Dispose()
        {
            // Directory.Delete throws when the folder is absent, so check first.
            if (Directory.Exists(_folder))
                Directory.Delete(_folder, true);
        }

        [Fact]
        public void LockNamesTheOwnerUntilUnlocked()
        {
            var engine = new UserEngine("alice");
            Assert.False(engine.IsServerLock("127.0.0.1"));
            Assert.Null(engine.ReadLockFile("127.0.0.1"));

            engine.LockServeur("127.0.0.1");
            Assert.True(engine.IsServerLock("127.0.0.1"));
            Assert.Equal("alice", engine.ReadLockFile("127.0.0.1").Username);

            engine.UnlockServeur("127.0.0.1");
            Assert.False(engine.IsServerLock("127.0.0.1"));
            Assert.Null(engine.ReadLockFile("127.0.0.1"));
        }

        [Fact]
        public void AnotherUsersLockIsSeenPerServerAndForceTakesItOver()
        {
            new UserEngine("alice").LockServeur("127.0.0.1");
            var bob = new UserEngine("bob");

            Assert.True(bob.IsServerLock("127.0.0.1"));
            Assert.Equal("alice", bob.ReadLockFile("127.0.0.1").Username);
            Assert.False(bob.IsServerLock("127.0.0.2"));

            bob.LockServeur("127.0.0.1");
            // A fresh alice engine reads bob's name, so the owner comes from the shared folder,
            // not engine state.
            Assert.Equal("bob", new UserEngine("alice").ReadLockFile("127.0.0.1").Username);
        }
    }
}
