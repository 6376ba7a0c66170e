using System;

namespace WingMan.Discovery
{
    public class DiscoveryFailedEventArgs : EventArgs
    {
        public DiscoveryFailedEventArgs(DiscoveryType type)
        {
            Type = type;
        }

        public DiscoveryType Type { get; }
    }
}
