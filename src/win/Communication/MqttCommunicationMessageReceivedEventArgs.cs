using System;

namespace WingMan.Communication
{
    public class MqttCommunicationMessageReceivedEventArgs : EventArgs
    {
        public MqttCommunicationMessageReceivedEventArgs(string topic, string nick, string message)
        {
            Topic = topic;
            Nick = nick;
            Message = message;
        }

        public string Topic { get; }

        public string Nick { get; }

        public string Message { get; }
    }
}
