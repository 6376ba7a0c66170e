using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace WingMan.AutoCompletion
{
    /// <summary>
    ///     Keeps the entries of a text box, one a line, in the file "{name}AutoCompletion.txt".
    /// </summary>
    public class AutoCompletion
    {
        public AutoCompletion(TaskScheduler taskScheduler, CancellationToken cancellationToken)
        {
            TaskScheduler = taskScheduler;
            CancellationToken = cancellationToken;
        }

        private TaskScheduler TaskScheduler { get; }
        private CancellationToken CancellationToken { get; }

        public event EventHandler<AutoCompletionFailedEventArgs> OnLoadFailed;
        public event EventHandler<AutoCompletionFailedEventArgs> OnSaveFailed;

        public async Task Load(string name, AutoCompleteStringCollection autoCompleteStringCollection)
        {
            try
            {
                var entries = File.ReadAllLines(FileName(name));

                await RunOnScheduler(() => autoCompleteStringCollection.AddRange(entries));
            }
            catch (Exception exception)
            {
                await RunOnScheduler(() =>
                    OnLoadFailed?.Invoke(this, new AutoCompletionFailedEventArgs(name, exception)));
            }
        }

        public async Task Save(string name, AutoCompleteStringCollection autoCompleteStringCollection)
        {
            var entries = autoCompleteStringCollection.Cast<string>().ToArray();
            try
            {
                await Task.Run(() => File.WriteAllLines(FileName(name), entries), CancellationToken);
            }
            catch (Exception exception)
            {
                OnSaveFailed?.Invoke(this, new AutoCompletionFailedEventArgs(name, exception));
            }
        }

        private static string FileName(string name)
        {
            return $"{name}AutoCompletion.txt";
        }

        private Task RunOnScheduler(Action action)
        {
            return Task.Factory.StartNew(action, CancellationToken, TaskCreationOptions.None, TaskScheduler);
        }
    }
}
