using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Ad760x.Afm.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ad760x.Tests
{
    /// <summary>
    /// The program as a user starts it: Program.Main on an STA thread with its message loop. Test
    /// code runs on that thread through Ui, and reaches the form's controls through Field.
    /// </summary>
    public class RunningProgram : IDisposable
    {
        private readonly Thread thread;
        private Exception failure;

        public AfmView View { get; private set; }

        public RunningProgram()
        {
            var started = new ManualResetEventSlim();
            EventHandler idle = null;
            idle = (sender, e) =>
            {
                View = Application.OpenForms.OfType<AfmView>().FirstOrDefault();
                if (View?.RegisterMapBModule == null || !View.Visible) return;
                Application.Idle -= idle;
                started.Set();
            };
            thread = new Thread(() =>
            {
                Application.Idle += idle;
                try { typeof(AfmView).Assembly.GetType("Ad760x.Afm.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); }
                catch (Exception exception) { failure = exception; }
                started.Set();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(started.Wait(TimeSpan.FromMinutes(2)), "the window did not open");
            Assert.Null(failure);
        }

        /// <summary>
        /// True once Program.Main has returned.
        /// </summary>
        public bool Ended => thread.Join(TimeSpan.FromSeconds(30));

        public T Ui<T>(Func<T> _action)
        {
            return (T)View.Invoke(_action);
        }

        public void Ui(Action _action)
        {
            View.Invoke(_action);
        }

        public T Field<T>(string _name)
        {
            return (T)typeof(AfmView).GetField(_name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(View);
        }

        public void Dispose()
        {
            if (thread.IsAlive) Ui(() => View.Close());
            Assert.True(Ended);
        }

        /// <summary>
        /// Runs a job, closing each message box it shows (under Mono a MessageBox is a form run by
        /// a modal loop, in which this timer ticks); returns their captions.
        /// </summary>
        public static string ClosingMessageBoxes(Action _job)
        {
            string captions = "";
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToList())
                    {
                        captions += form.Text + ";";
                        form.Close();
                    }
                };
                timer.Start();
                _job();
            }
            return captions;
        }
    }
}
