using System.Net;
using System.Net.Sockets;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The robot controller's stand-in, started once for all tests on a free port of 127.0.0.1.
    /// </summary>
    internal static class Robot
    {
        public static readonly string Address = "127.0.0.1:" + StartStandIn();

        /// <summary>
        /// An address where nothing listens.
        /// </summary>
        public static string Unused()
        {
            return "127.0.0.1:" + FreePort();
        }

        private static int StartStandIn()
        {
            int port = FreePort();
            new Stubs.RobotController(port);
            // The first answer is slow while the stand-in warms up; the proxy waits one second.
            new WebClient().DownloadString("http://127.0.0.1:" + port + "/");
            return port;
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
