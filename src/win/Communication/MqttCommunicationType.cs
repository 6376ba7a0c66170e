namespace WingMan.Communication
{
    public enum MqttCommunicationType
    {
        Server,
        Client
    }
}
