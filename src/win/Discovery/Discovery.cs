using System;
using System.Threading;
using System.Threading.Tasks;
using Open.Nat;

namespace WingMan.Discovery
{
    /// <summary>
    ///     Maps the TCP port on the router, with UPnP or with NAT-PMP, so that the peers can reach the server.
    /// </summary>
    public class Discovery
    {
        public Discovery(CancellationTokenSource cancellationTokenSource, TaskScheduler taskScheduler)
        {
            CancellationTokenSource = cancellationTokenSource;
            TaskScheduler = taskScheduler;
        }

        private CancellationTokenSource CancellationTokenSource { get; }
        private TaskScheduler TaskScheduler { get; }

        public event EventHandler<DiscoveryFailedEventArgs> OnPortMapFailed;

        public async Task<bool> CreateMapping(DiscoveryType type, int port)
        {
            try
            {
                var device = await new NatDiscoverer().DiscoverDeviceAsync(PortMapper(type), CancellationTokenSource);
                await device.CreatePortMapAsync(port);

                return true;
            }
            catch (Exception)
            {
                await Task.Factory.StartNew(() => OnPortMapFailed?.Invoke(this, new DiscoveryFailedEventArgs(type)),
                    CancellationTokenSource.Token, TaskCreationOptions.None, TaskScheduler);

                return false;
            }
        }

        public async Task DeleteMapping(DiscoveryType type, int port)
        {
            var device = await new NatDiscoverer().DiscoverDeviceAsync(PortMapper(type), CancellationTokenSource);
            await device.DeletePortMapAsync(port);
        }

        private static PortMapper PortMapper(DiscoveryType type)
        {
            return type == DiscoveryType.Upnp ? Open.Nat.PortMapper.Upnp : Open.Nat.PortMapper.Pmp;
        }
    }
}
