// Stand-in for the router that Open.NAT maps ports on with UPnP or NAT-PMP, which is not served here:
// see the README. The router is a device: this one keeps the TCP port mappings that it is asked to
// create and delete, and refuses to create one that it already holds. Nothing is sent to the network.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Open.Nat
{
    public enum PortMapper
    {
        Upnp,
        Pmp
    }

    public class MappingException : Exception
    {
        public MappingException(string message) : base(message)
        {
        }
    }

    public class NatDiscoverer
    {
        private static readonly NatDevice Router = new NatDevice();

        public Task<NatDevice> DiscoverDeviceAsync(PortMapper portMapper, CancellationTokenSource cancellationTokenSource)
        {
            cancellationTokenSource.Token.ThrowIfCancellationRequested();

            return Task.FromResult(Router);
        }
    }

    public class NatDevice
    {
        private readonly HashSet<int> _tcpMappings = new HashSet<int>();

        public Task CreatePortMapAsync(int port)
        {
            lock (_tcpMappings)
            {
                if (_tcpMappings.Add(port) == false)
                    throw new MappingException($"The TCP port {port} is mapped already");
            }

            return Task.CompletedTask;
        }

        public Task DeletePortMapAsync(int port)
        {
            lock (_tcpMappings)
            {
                _tcpMappings.Remove(port);
            }

            return Task.CompletedTask;
        }
    }
}
