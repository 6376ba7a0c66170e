using System;

namespace WingMan.Communication
{
    public class MqttAuthenticationFailureEventArgs : EventArgs
    {
        public MqttAuthenticationFailureEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; }
    }
}
