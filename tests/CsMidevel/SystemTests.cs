/*
 * Runs the process, uninstall, folder and shared-memory helpers against real files and real
 * processes. Each instance gets a fresh temporary folder, made in the constructor and removed in
 * Dispose. MakeTree fills it with a small tree whose sizes the folder cases add up. The
 * shared-memory cases compile a second program from PeerSource, start it on a named zone, and
 * check what it wrote back.
 */
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using CsMidevel.MidevelFile;
using CsMidevel.MidevelIpc;
using Microsoft.CSharp;
using Xunit;

namespace VGAViewer.Tests.CsMidevel
{
    // Processes, the uninstall switch, folder walks and shared memory (through the kernel32 stand-in).
    public class SystemTests : IDisposable
    {
        private readonly string mDir = Path.Combine(Path.GetTempPath(), "csmidevel-sys-" + Guid.NewGuid().ToString("N"));

        public SystemTests() { Directory.CreateDirectory(mDir); }

        public void Dispose() { Directory.Delete(mDir, true); }

        [Fact]
        public void AStartedProgramRunsUntilStopped()
        {
            string mark = Path.Combine(mDir, "ran");
            var process = new MidevelProcess();

            // exec replaces the shell with sleep in the same process, so sleep is what Stop ends.
            // The mark file shows the program really ran.
            Assert.True(process.Start("/bin/sh", "-c \"touch '" + mark + "'; exec sleep 30\"", ProcessWindowStyle.Normal));
            // Polls for at most 100 × 50 ms, five seconds.
            for (int i = 0; i < 100 && !File.Exists(mark); i++) Thread.Sleep(50);

            Assert.True(File.Exists(mark));
            Assert.Equal(IntPtr.Zero, process.MainWindowHandle());
            Assert.True(process.Stop());
            Thread.Sleep(300);
            // The process has exited, so a second Stop has nothing to stop and returns false.
            Assert.False(process.Stop());
            process.Delete();
        }

        [Fact]
        public void StartingAMissingProgramFails()
        {
            Assert.False(new MidevelProcess().Start(Path.Combine(mDir, "absent"), "", ProcessWindowStyle.Normal));
        }

        [Fact]
        public void TheUninstallSwitchLaunchesMsiexecWithThePackage()
        {
            // The system folder is empty here, so the launch goes to /msiexec.exe: a recording script.
            string record = Path.Combine(mDir, "msiexec.args");
            // The script sleeps before recording its arguments, so the recording happens after the
            // collection below.
            File.WriteAllText("/msiexec.exe", "#!/bin/sh\nsleep 1\necho \"$@\" > '" + record + "'\n");
            try
            {
                Process.Start("chmod", "+x /msiexec.exe").WaitForExit();

                // An argument of the form /x= is not taken as the uninstall switch and gives
                // false.
                Assert.False(MidevelUninstall.CheckUninstall(new[] { "/quiet", "/x=App.msi" }));
                // The launched program outlives the collection of the object that launched it (the
                // launch runs on a thread that ends, so no stack still points at that object).
                bool launched = false;
                var launch = new Thread(() => launched = MidevelUninstall.CheckUninstall(new[] { "/quiet", "/U=\"App.msi\"" }));
                launch.Start();
                launch.Join();
                Assert.True(launched);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                for (int i = 0; i < 100 && !File.Exists(record); i++) Thread.Sleep(50);
                // A redirect creates the file before echo writes into it, hence the short pause.
                Thread.Sleep(100);

                // The quotes around the package name are stripped, and the launch becomes
                // msiexec's /i with that package; echo adds the newline.
                Assert.Equal("/i App.msi\n", File.ReadAllText(record));
            }
            finally
            {
                File.Delete("/msiexec.exe");
            }
        }

        private void MakeTree()
        {
            // Files of 3, 5 and 7 bytes; sub and sub/deep are the two folders, and deep stays
            // empty.
            File.WriteAllText(Path.Combine(mDir, "a.txt"), "abc");
            File.WriteAllText(Path.Combine(mDir, "noext"), "12345");
            Directory.CreateDirectory(Path.Combine(mDir, "sub", "deep"));
            File.WriteAllText(Path.Combine(mDir, "sub", "c.dat"), "1234567");
        }

        [Fact]
        public void GetNextFileListsEveryEntryOnceWithItsKind()
        {
            MakeTree();
            var dir = new MidevelDir(mDir);
            var found = new System.Collections.Generic.List<string>();
            bool isDir;
            string name;

            // Each call returns the next top-level entry and sets isDir for folders; an empty
            // string marks the end. The ordinal sort keeps the check independent of listing order.
            while ((name = dir.GetNextFile(out isDir)) != "")
            {
                found.Add(name + (isDir ? "/" : ""));
            }

            Assert.Equal(new[] { "a.txt", "noext", "sub/" }, found.OrderBy(n => n, StringComparer.Ordinal));
            Assert.Equal("", dir.GetNextFile(out isDir));
        }

        [Fact]
        public void FolderTotalsAndListingsCoverTheTree()
        {
            MakeTree();
            var dir = new MidevelDir(mDir);
            int files, dirs;

            // Recursively 3 + 5 + 7 = 15 bytes in three files and two folders. Without recursion
            // only the top-level files count: 3 + 5 = 8 in two.
            Assert.Equal(15, dir.GetDirSize(true, out files, out dirs));
            Assert.Equal(3, files);
            Assert.Equal(2, dirs);
            Assert.Equal(8, dir.GetDirSize(false, out files, out dirs));
            Assert.Equal(2, files);

            string[] tree;
            Assert.Equal(2, dir.GetDirTreeContent(true, 5, out tree));
            // Folder paths are relative to the root. The array has the requested length of 5, and
            // unused slots stay null.
            Assert.Equal(new[] { "sub", Path.Combine("sub", "deep"), null, null, null }, tree);

            string[] folders, names;
            long[] sizes;
            Assert.Equal(3, dir.GetDirFileContent(true, 5, out folders, out names, out sizes));
            var entries = Enumerable.Range(0, 3).Select(i => Path.Combine(folders[i], names[i]) + "=" + sizes[i]).OrderBy(e => e, StringComparer.Ordinal);
            Assert.Equal(new[] { Path.Combine(mDir, "a.txt") + "=3", Path.Combine(mDir, "noext") + "=5", Path.Combine(mDir, "sub", "c.dat") + "=7" }, entries);
            // A limit of 1 caps the count at 1 although three files exist.
            Assert.Equal(1, dir.GetDirFileContent(true, 1, out folders, out names, out sizes));
        }

        [Fact]
        public void ARootGivenWithATrailingSeparatorListsWholeFolderNames()
        {
            MakeTree();
            string[] tree;

            // A trailing separator on the root still yields names starting at "sub", and with a
            // limit of 2 the array holds exactly the two folders.
            Assert.Equal(2, new MidevelDir(mDir + Path.DirectorySeparatorChar).GetDirTreeContent(true, 2, out tree));
            Assert.Equal(new[] { "sub", Path.Combine("sub", "deep") }, tree);
        }

        [Fact]
        public void AFileOfFourGigabytesOrMoreIsListedWithItsSize()
        {
            // A sparse file: its length takes no disk space.
            using (FileStream file = File.Create(Path.Combine(mDir, "huge.bin"))) file.SetLength(0x100000003);
            string[] folders, names;

            Assert.Equal(1, new MidevelDir(mDir).GetDirFileContent(false, 1, out folders, out names, out var sizes));
            Assert.Equal(0x100000003L, (long)sizes[0]);
        }

        [Fact]
        public void EmptyAndAbsentFoldersListNothing()
        {
            bool isDir;
            Assert.Equal("", new MidevelDir(mDir).GetNextFile(out isDir));
            Assert.Equal("", new MidevelDir(Path.Combine(mDir, "absent")).GetNextFile(out isDir));
            int files, dirs;
            // The walk treats an absent folder as empty, but the size total throws for it.
            Assert.Throws<DirectoryNotFoundException>(() => new MidevelDir(Path.Combine(mDir, "absent")).GetDirSize(true, out files, out dirs));
        }

        // A second process opens the zone by name, doubles a number, and writes text back.
        private const string PeerSource = @"
class Peer
{
    static unsafe int Main(string[] args)
    {
        var ram = new CsMidevel.MidevelIpc.MidevelSharedRam();
        if (ram.Open(args[0]) == null) return 2;
        string text;
        ram.ReadString(out text, 5, 16);
        ram.WriteU32(ram.ReadU32(0) * 2, 1);
        ram.WriteString(text.ToUpper(), 32);
        ram.Close();
        return 0;
    }
}";

        private string BuildPeer()
        {
            // The peer's Main is unsafe, so it needs /unsafe. It references the library assembly
            // to reach MidevelSharedRam.
            var options = new CompilerParameters { GenerateExecutable = true, OutputAssembly = Path.Combine(mDir, "peer.exe"), CompilerOptions = "/unsafe" };
            options.ReferencedAssemblies.Add(typeof(MidevelSharedRam).Assembly.Location);
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options, PeerSource);
            Assert.False(built.Errors.HasErrors, string.Join("\n", built.Errors.Cast<CompilerError>()));
            return options.OutputAssembly;
        }

        [Fact]
        public unsafe void SharedMemoryIsSeenAndChangedByASecondProcess()
        {
            string peer = BuildPeer();
            string name = "Local\\CsMidevelTest" + Guid.NewGuid().ToString("N");
            var ram = new MidevelSharedRam();
            Assert.True(ram.Create(4096, name) != null);
            ram.WriteU32(21, 0);
            ram.WriteString("hello", 16);

            var start = new ProcessStartInfo("mono", "\"" + peer + "\" \"" + name + "\"") { UseShellExecute = false };
            // MONO_PATH points at the library's folder so the peer can load it.
            start.EnvironmentVariables["MONO_PATH"] = Path.GetDirectoryName(typeof(MidevelSharedRam).Assembly.Location);
            using (Process other = Process.Start(start))
            {
                Assert.True(other.WaitForExit(30000));
                Assert.Equal(0, other.ExitCode);
            }

            // The peer read 21 at index 0 and wrote 42 at index 1. It also upper-cased "hello"
            // into the string at 32.
            Assert.Equal(42u, ram.ReadU32(1));
            string text;
            ram.ReadString(out text, 5, 32);
            Assert.Equal("HELLO", text);
            ram.Close();
        }

        [Fact]
        public unsafe void AZoneCanBeCreatedAgainAfterCloseButNotOpenedOnceGone()
        {
            string name = "CsMidevelTest" + Guid.NewGuid().ToString("N");
            var ram = new MidevelSharedRam();
            var other = new MidevelSharedRam();

            Assert.True(other.Open(name) == null);
            Assert.True(ram.Create(64, name) != null);
            // Creating a second zone under a name that is still open fails.
            Assert.True(ram.Create(64, name) == null);
            ram.WriteU16(0xBEEF, 3);
            Assert.True(other.Open(name) != null);
            Assert.Equal((ushort)0xBEEF, other.ReadU16(3));
            // Indexes count elements of the accessed width: U16 index 3 starts at byte 6, which
            // holds the low byte 0xEF.
            Assert.Equal(0xEF, other.ReadU8(6));
            other.Close();
            ram.Close();

            // With both handles closed the zone is gone: Open fails, while Create works again
            // under the same name.
            Assert.True(other.Open(name) == null);
            Assert.True(ram.Create(64, name) != null);
            ram.Close();
        }
    }
}
