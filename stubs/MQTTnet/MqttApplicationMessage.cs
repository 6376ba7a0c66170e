// Stand-in for MQTTnet 2.x, which is not served here for net48: see the README.
using System;
using System.IO;
using System.Text;

namespace MQTTnet
{
    public class MqttApplicationMessage
    {
        public string Topic { get; set; }

        public byte[] Payload { get; set; }
    }

    public class MqttApplicationMessageReceivedEventArgs : EventArgs
    {
        public MqttApplicationMessageReceivedEventArgs(MqttApplicationMessage applicationMessage)
        {
            ApplicationMessage = applicationMessage;
        }

        public MqttApplicationMessage ApplicationMessage { get; }
    }

    /// <summary>
    ///     One message on the wire: its topic, the payload's length and the payload. The first message
    ///     that a client sends names it by its topic.
    /// </summary>
    internal static class MqttPacket
    {
        public static void Write(Stream stream, MqttApplicationMessage message)
        {
            lock (stream)
            {
                var writer = new BinaryWriter(stream, Encoding.UTF8, true);
                writer.Write(message.Topic);
                writer.Write(message.Payload.Length);
                writer.Write(message.Payload);
                writer.Flush();
            }
        }

        public static MqttApplicationMessage Read(BinaryReader reader)
        {
            var topic = reader.ReadString();
            var length = reader.ReadInt32();
            var payload = reader.ReadBytes(length);
            if (payload.Length < length)
                throw new EndOfStreamException();

            return new MqttApplicationMessage { Topic = topic, Payload = payload };
        }
    }
}
