namespace OpenAPI.Tests
{
    using System;
    using System.Net;
    using System.Net.Sockets;

    /// <summary>
    /// Starts the stand-in web services once, on a free port, and points the clients at them.
    /// </summary>
    public class StandIn
    {
        static StandIn()
        {
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            foreach (var setting in ApiServers.Program.Start(port))
                Environment.SetEnvironmentVariable(setting.Key, setting.Value);
        }
    }
}
