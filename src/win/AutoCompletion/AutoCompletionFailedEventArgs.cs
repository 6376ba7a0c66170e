using System;

namespace WingMan.AutoCompletion
{
    public class AutoCompletionFailedEventArgs : EventArgs
    {
        public AutoCompletionFailedEventArgs(string name, Exception exception)
        {
            Name = name;
            Exception = exception;
        }

        public string Name { get; }

        public Exception Exception { get; }
    }
}
