// Stand-in for Gma.System.MouseKeyHook, which is not served here: see the README. The operating
// system's global hook is not here, so it raises the key events of the key messages that reach the
// program's windows; a handler that sets SuppressKeyPress keeps the key from the window.
using System;
using System.Windows.Forms;

namespace Gma.System.MouseKeyHook
{
    public interface IKeyboardMouseEvents : IDisposable
    {
        event KeyEventHandler KeyDown;
        event KeyEventHandler KeyUp;
    }

    public static class Hook
    {
        public static IKeyboardMouseEvents GlobalEvents()
        {
            return new KeyMessageFilter();
        }

        private class KeyMessageFilter : IKeyboardMouseEvents, IMessageFilter
        {
            private const int WmKeyDown = 0x100;
            private const int WmKeyUp = 0x101;
            private const int WmSysKeyDown = 0x104;
            private const int WmSysKeyUp = 0x105;

            public KeyMessageFilter()
            {
                Application.AddMessageFilter(this);
            }

            public event KeyEventHandler KeyDown;
            public event KeyEventHandler KeyUp;

            public void Dispose()
            {
                Application.RemoveMessageFilter(this);
            }

            public bool PreFilterMessage(ref Message m)
            {
                KeyEventHandler handler;
                switch (m.Msg)
                {
                    case WmKeyDown:
                    case WmSysKeyDown:
                        handler = KeyDown;
                        break;
                    case WmKeyUp:
                    case WmSysKeyUp:
                        handler = KeyUp;
                        break;
                    default:
                        return false;
                }

                var args = new KeyEventArgs((Keys) m.WParam.ToInt32());
                handler?.Invoke(this, args);

                return args.SuppressKeyPress;
            }
        }
    }
}
