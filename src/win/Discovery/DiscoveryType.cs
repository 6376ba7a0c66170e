namespace WingMan.Discovery
{
    public enum DiscoveryType
    {
        Upnp,
        Pmp
    }
}
