/*
 * Launches a sleep-agent executable as a child process on a loopback port chosen when the fixture
 * is built, waits until that port takes TCP connections, and kills the process on disposal. The
 * constructor finds the built executable by climbing parent folders from the test assembly and
 * passes the port and wake delay as its two arguments. Under Mono it runs the executable through
 * the mono launcher. Tests reach the agent through Host and Port.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace WinSleepMonitor.Tests
{
    /// <summary>
    /// Starts the agent stand-in (stubs/SleepAgent, built) on a free loopback port with a
    /// one-second wake delay, and stops it when disposed.
    /// </summary>
    public sealed class AgentFixture : IDisposable
    {
        public const string Host = "127.0.0.1";
        public static readonly TimeSpan WakeDelay = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Field initializers run before the constructor body, so Port is already set when the
        /// arguments are built below.
        /// </summary>
        public readonly int Port = FreePort();
        private readonly Process agent;

        public AgentFixture()
        {
            string exe = FindAgent();
            // The type Mono.Runtime exists only under Mono; there the path is quoted so a folder
            // with spaces stays one argument.
            bool onMono = Type.GetType("Mono.Runtime") != null;
            // For port 50123 and the one-second delay this gives "50123 1".
            string args = Port + " " + WakeDelay.TotalSeconds;
            ProcessStartInfo start = new ProcessStartInfo(onMono ? "mono" : exe, onMono ? "\"" + exe + "\" " + args : args);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            agent = Process.Start(start);
            // Polls at most 100 times, 100 ms apart, so about ten seconds; if the agent never
            // listens, the constructor still returns without an error.
            for (int i = 0; i < 100 && !Accepts(Port); i++)
                Thread.Sleep(100);
        }

        public static int FreePort()
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint after Start.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static bool Accepts(int port)
        {
            try
            {
                // A refused connection throws SocketException and counts as not yet listening; a
                // successful client is closed at once.
                using (TcpClient client = new TcpClient(Host, port))
                    return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        // Walks up from the test assembly to the folder that holds stubs/SleepAgent.
        private static string FindAgent()
        {
            string relative = Path.Combine("stubs", "SleepAgent", "bin", "Debug", "net48", "SleepAgent.exe");
            DirectoryInfo dir = new DirectoryInfo(Path.GetDirectoryName(typeof(AgentFixture).Assembly.Location));
            // The first match wins; the root's Parent is null, which ends the climb and reaches
            // the throw.
            for (; dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, relative);
                if (File.Exists(path))
                    return path;
            }
            throw new FileNotFoundException("build stubs/SleepAgent first", relative);
        }

        private bool disposed;

        public void Dispose()
        {
            // Makes a second Dispose a no-op, so the disposed Process is not touched again.
            if (disposed)
                return;
            disposed = true;
            if (!agent.HasExited)
                agent.Kill();
            // Kill happens only while the agent still runs; the wait is capped at five seconds
            // either way.
            agent.WaitForExit(5000);
            agent.Dispose();
        }
    }
}
