using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Web.Script.Serialization;
using Xunit;

namespace Falcon_Profiler.Tests
{
    /// <summary>
    /// Starts the stand-ins as the start command does: the terminal in a working folder that
    /// becomes this process's current folder (it holds COM5), and the web services on 127.0.0.1
    /// (8766 has a newer release than this program or the test host, 8767 none; nothing listens on 8768).
    /// </summary>
    public class StandIns : IDisposable
    {
        public static readonly string Root = findRoot();
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "falcon-tests-" + Process.GetCurrentProcess().Id);
        private Process terminal;
        private List<Process> services = new List<Process>();

        public StandIns()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("WMI_DEVICES", Path.Combine(Folder, "wmi_devices.txt"));
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Folder, "registry"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Folder, "data"));
            Environment.CurrentDirectory = Folder;
            services.Add(start("services.py", "--port 8766 --latest 99.0.0.0"));
            services.Add(start("services.py", "--port 8767 --latest 1.0.0.0"));
        }

        /// <summary>
        /// (Re)starts the terminal stand-in with a fresh state.
        /// </summary>
        public void StartTerminal(string args = "")
        {
            if (terminal != null && !terminal.HasExited) terminal.Kill();
            terminal = start("terminal.py", "--dir \"" + Folder + "\" " + args);
        }

        /// <summary>
        /// Stops the terminal stand-in, as when the unit is unplugged.
        /// </summary>
        public void StopTerminal()
        {
            terminal.Kill();
            terminal.WaitForExit();
        }

        public Dictionary<string, object> State()
        {
            return new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(Path.Combine(Folder, "terminal_state.json")));
        }

        public string Parameter(string name)
        {
            return (string)((Dictionary<string, object>)State()["parameters"])[name];
        }

        private Process start(string script, string args)
        {
            ProcessStartInfo info = new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", script) + "\" " + args)
            {
                UseShellExecute = false, RedirectStandardOutput = true
            };
            Process p = Process.Start(info);
            Assert.StartsWith("ready", p.StandardOutput.ReadLine());
            return p;
        }

        private static string findRoot()
        {
            string dir = Path.GetDirectoryName(typeof(StandIns).Assembly.Location);
            while (!File.Exists(Path.Combine(dir, "stubs", "terminal.py"))) dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }

        public void Dispose()
        {
            if (terminal != null && !terminal.HasExited) terminal.Kill();
            foreach (Process p in services) p.Kill();
        }
    }

    [CollectionDefinition("unit")]
    public class UnitCollection : ICollectionFixture<StandIns>
    {
    }
}
