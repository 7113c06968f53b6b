/*
 * Runs the update check against an update server started as a separate mono process on a loopback
 * port. The constructor writes three PressureDisk versions into a temporary folder, each with a
 * notes file and a 3 MiB setup file, then picks a free port, starts the server and waits for its
 * first output line. Dispose stops the server and deletes the folder. Each test builds an updater
 * for a chosen running version and points it at that address.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using TelnoNia;
using Xunit;

namespace PressureDisk.Tests
{
    /// <summary>TelnoNiaUpdate.Check against the update server stand-in, started on a free port.</summary>
    public class UpdateTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder and server.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "PressureDiskUpdates" + Guid.NewGuid().ToString("N"));
        private readonly Process server;
        private readonly string address;

        public UpdateTests()
        {
            foreach (string version in new[] { "1.9.0.0", "2.1.0.0", "2.2.0.0" })
            {
                string dir = Directory.CreateDirectory(Path.Combine(folder, "PressureDisk", version)).FullName;
                File.WriteAllText(Path.Combine(dir, "notes.txt"), "Release " + version + "\nFixes");
                File.WriteAllBytes(Path.Combine(dir, "PressureDiskSetup.exe"), new byte[3 * 1024 * 1024]);
            }
            // Binding to port 0 makes the OS pick a free port; the listener is stopped so the
            // server can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            address = "http://127.0.0.1:" + port + "/";
            string exe = Path.Combine(Path.GetDirectoryName(typeof(UpdateTests).Assembly.Location), "../../../../stubs/UpdateServer/bin/Release/UpdateServer.exe");
            server = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + folder + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Blocking here keeps checks from running before the server listens.
            server.StandardOutput.ReadLine();   // "Update server on ..." once it listens
        }

        public void Dispose()
        {
            // The unreachable-server test has already killed the process, and Kill on an exited
            // process throws.
            if (!server.HasExited) server.Kill();
            server.WaitForExit();
            Directory.Delete(folder, true);
        }

        private TelnoNiaUpdate Updater(int major, int minor)
        {
            return new TelnoNiaUpdate("PressureDisk", new TelnoNiaUpdate.VersionNumber(major, minor, 0, 0)) { Server = address };
        }

        [Fact]
        public void CheckListsOnlyNewerVersionsNewestFirstAndTheDialogShowsThem()
        {
            TelnoNiaUpdate updater = Updater(2, 0);
            Assert.True(updater.Check());
            Assert.Equal(new[] { "2.2.0.0", "2.1.0.0" }, updater.Versions.Select(v => v.Version.ToString()));
            // The size is the setup file's byte count, 3145728.
            Assert.Equal(3 * 1024 * 1024, updater.Versions[0].Size);
            Assert.Equal("Release 2.2.0.0\nFixes", updater.Versions[0].Notes);
            using (OnlineUpdate form = new OnlineUpdate(updater))
                Assert.Equal(2, form.Controls.OfType<System.Windows.Forms.FlowLayoutPanel>().First().Controls.OfType<TelnoNiaUpdateVersionInfo>().Count());
        }

        [Fact]
        public void CheckIsFalseWhenTheRunningVersionIsTheNewest()
        {
            // Version 2.2 equals the newest on the server, so nothing newer is found.
            Assert.False(Updater(2, 2).Check());
        }

        [Fact]
        public void CheckIsFalseWhenTheServerCannotBeReached()
        {
            server.Kill();
            server.WaitForExit();
            Assert.False(Updater(2, 0).Check());
        }
    }
}
