using System;

namespace WingMan.Lobby
{
    public class LobbyMessageReceivedEventArgs : EventArgs
    {
        public LobbyMessageReceivedEventArgs(string nick, string message)
        {
            Nick = nick;
            Message = message;
        }

        public string Nick { get; }

        public string Message { get; }
    }
}
