using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WingMan.Tests
{
    /// <summary>
    ///     Runs WingMan forms on one UI thread in a folder of their own, as the program runs one, and drives
    ///     them as a user would: text typed into the fields, buttons clicked, key messages sent.
    /// </summary>
    internal sealed class Peers : IDisposable
    {
        private const int WmKeyDown = 0x100;
        private const int WmKeyUp = 0x101;
        private static int _port = 43400;
        private readonly List<WingManForm> _forms = new List<WingManForm>();
        private static readonly Control UiThread = StartUiThread();

        public Peers()
        {
            Port = Interlocked.Increment(ref _port).ToString();
            Environment.CurrentDirectory = Directory.CreateDirectory(
                Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        }

        public string Port { get; }

        public T Find<T>(Form form, string name) where T : Control
        {
            return Run(() => (T) form.Controls.Find(name, true).Single());
        }

        public WingManForm Start()
        {
            var form = Run(() =>
            {
                var wingManForm = new WingManForm();
                wingManForm.Show();
                return wingManForm;
            });
            _forms.Add(form);

            return form;
        }

        public WingManForm Join(string button, string nick, string password = "secret")
        {
            var form = Start();
            Run(() =>
            {
                Find<TextBox>(form, "Address").Text = "127.0.0.1";
                Find<TextBox>(form, "Port").Text = Port;
                Find<TextBox>(form, "Nick").Text = nick;
                Find<TextBox>(form, "Password").Text = password;
            });
            Click(form, button);

            return form;
        }

        public void Click(Form form, string name)
        {
            Run(() =>
            {
                var button = Find<Button>(form, name);
                var page = button.Parent;
                while (page is TabPage == false)
                    page = page.Parent;
                ((TabControl) page.Parent).SelectedTab = (TabPage) page;
                button.PerformClick();
            });
        }

        /// <summary>
        ///     Clicks Add or Bind, waits for the form to ask for a key combination, then presses it.
        /// </summary>
        public void Bind(Form form, string button, params Keys[] keys)
        {
            Click(form, button);
            WaitFor(() => Find<Panel>(form, "OverlayPanel").Visible);
            Press(keys);
        }

        public void Press(params Keys[] keys)
        {
            Run(() =>
            {
                foreach (var key in keys)
                    Send(WmKeyDown, key);
                foreach (var key in Enumerable.Reverse(keys))
                    Send(WmKeyUp, key);
            });
        }

        /// <summary>
        ///     Drags the pointer with the left button held, from a point of the screen by dx and dy, as a user does.
        /// </summary>
        public void Drag(Point from, int dx, int dy)
        {
            var steps = string.Concat(Enumerable.Range(1, 5).Select(step =>
                $" mousemove {from.X + step * dx / 5} {from.Y + step * dy / 5} sleep 0.2"));
            using (var xdotool = Process.Start("xdotool",
                       $"mousemove {from.X} {from.Y} sleep 0.3 mousedown 1 sleep 0.2{steps} mouseup 1"))
                xdotool.WaitForExit();
        }

        public T Run<T>(Func<T> func)
        {
            return (T) UiThread.Invoke(func);
        }

        public void Run(Action action)
        {
            UiThread.Invoke(action);
        }

        public void WaitFor(Func<bool> condition)
        {
            var deadline = DateTime.Now.AddSeconds(15);
            while (Run(condition) == false)
            {
                if (DateTime.Now > deadline)
                    throw new TimeoutException(string.Join(Environment.NewLine,
                        Run(() => _forms.Select(form => form.ActivityTextBox.Text).ToArray())));
                Thread.Sleep(100);
            }
        }

        public void Dispose()
        {
            Run(() =>
            {
                foreach (var form in _forms.Where(form => form.IsDisposed == false))
                {
                    if (form.MqttCommunication.Running)
                        form.MqttCommunication.Stop().Wait();
                    form.Dispose();
                }
            });
        }

        /// <summary>
        ///     One UI thread for all the tests: Mono's WindowsFormsSynchronizationContext posts to the first one.
        /// </summary>
        private static Control StartUiThread()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                control = new Control();
                var handle = control.Handle; // Invoke runs on the thread of the handle
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();

            return control;
        }

        private static void Send(int msg, Keys key)
        {
            var message = Message.Create(IntPtr.Zero, msg, (IntPtr) key, IntPtr.Zero);
            Application.FilterMessage(ref message);
        }
    }
}
