using System;
using System.Diagnostics;
using System.IO;

namespace Beldevel.Lanteno.WifiConfig.Tests
{
    /// <summary>
    /// Runs stubs/module.py on a port path until disposed.
    /// </summary>
    public sealed class ModuleStandIn : IDisposable
    {
        private readonly Process process;

        public string Port { get; }

        public ModuleStandIn(string port)
        {
            Port = port;
            var info = new ProcessStartInfo("python3", "module.py " + port)
            {
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            process = Process.Start(info);
            // The stand-in prints its line once the port is linked.
            process.StandardOutput.ReadLine();
        }

        public void Signal(string name)
        {
            Process.Start("kill", "-" + name + " " + process.Id).WaitForExit();
        }

        public void Dispose()
        {
            if (!process.HasExited)
            {
                Signal("CONT");
                Signal("TERM");
                process.WaitForExit();
            }
        }
    }

    /// <summary>
    /// The stand-in that the form tests share.
    /// </summary>
    public sealed class SharedModule : IDisposable
    {
        public ModuleStandIn Module { get; } = new ModuleStandIn("/dev/ttyUSB90");

        public void Dispose()
        {
            Module.Dispose();
        }
    }

    [Xunit.CollectionDefinition("module")]
    public class ModuleCollection : Xunit.ICollectionFixture<SharedModule>
    {
    }
}
