using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Bluetooth_GUI.Tests
{
    /// <summary>
    /// Runs the program as its start does (Program.Main with switches) on a UI thread of its own,
    /// and drives the real main form and its dialogs from the test thread.
    /// </summary>
    public sealed class AppHost : IDisposable
    {
        public BluetoothMainForm Form;

        // Mono's WinForms posts to the first UI thread of the process, so every start runs on
        // this one thread, one after the other, as separate runs of Program.Main.
        private static readonly BlockingCollection<string[]> Starts = new BlockingCollection<string[]>();
        private static readonly AutoResetEvent Ended = new AutoResetEvent(false);
        private static Thread UiThread;

        public AppHost(params string[] args)
        {
            if (UiThread == null)
            {
                UiThread = new Thread(() =>
                {
                    MethodInfo main = typeof(Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
                    foreach (string[] a in Starts.GetConsumingEnumerable())
                    {
                        main.Invoke(null, new object[] { a });
                        Ended.Set();
                    }
                });
                UiThread.SetApartmentState(ApartmentState.STA);
                UiThread.IsBackground = true;
                UiThread.Start();
            }
            Starts.Add(args);
            WaitFor(() => (Form = Application.OpenForms.OfType<BluetoothMainForm>().FirstOrDefault(f => f.IsHandleCreated && f.Visible)) != null, "main form");
            // Form1_Load pumps messages; nothing is sent to the form until it has ended.
            FieldInfo Sized = typeof(BluetoothMainForm).GetField("MinPanelWidth", BindingFlags.Instance | BindingFlags.NonPublic);
            WaitFor(() => (int)Sized.GetValue(Form) != 0, "end of load");
            Thread.Sleep(300);
        }

        public static void WaitFor(Func<bool> condition, string what, int timeoutMs = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (true)
            {
                try
                {
                    if (condition())
                        return;
                }
                catch (InvalidOperationException)
                {
                }
                if (DateTime.Now > end)
                    throw new TimeoutException("waiting for " + what);
                Thread.Sleep(50);
            }
        }

        public T Get<T>(Func<T> f)
        {
            return (T)Form.Invoke(f);
        }

        public void Do(Action a)
        {
            Form.Invoke(a);
        }

        public T Field<T>(string name)
        {
            return Get(() => (T)typeof(BluetoothMainForm).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(Form));
        }

        public T Control<T>(string name) where T : Control
        {
            T found = null;
            WaitFor(() => (found = Get(() => (T)Form.Controls.Find(name, true).Single())) != null, name);
            return found;
        }

        public string Text(string name)
        {
            return Get(() => Control<Control>(name).Text);
        }

        /// <summary>Starts a click on the UI thread without waiting, as a modal dialog may follow.</summary>
        public IAsyncResult Click(string name)
        {
            Button b = Control<Button>(name);
            return Form.BeginInvoke(new Action(b.PerformClick));
        }

        public void Finish(IAsyncResult click)
        {
            Assert.True(click.AsyncWaitHandle.WaitOne(30000), "click handler did not return");
        }

        /// <summary>Waits for an open dialog of the program, then returns it.</summary>
        public Form Dialog(Func<Form, bool> which, string what)
        {
            Form found = null;
            WaitFor(() => (found = Get(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != Form && f.Visible && which(f)))) != null, what);
            return found;
        }

        /// <summary>Answers the next message box with the given button and returns its text.</summary>
        public string AnswerMessageBox(string button = "OK")
        {
            Form box = Dialog(f => f.GetType().Name == "MessageBoxForm", "message box");
            return Get(() =>
            {
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                box.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
                return text;
            });
        }

        /// <summary>Types into the next InputBox and presses OK (or Cancel).</summary>
        public string AnswerInput(string value, bool ok = true)
        {
            Form box = Dialog(f => f.Controls.OfType<TextBox>().Any() && f.Controls.OfType<Button>().Any(b => b.Text == "OK"), "input box");
            return Get(() =>
            {
                string prompt = box.Controls.OfType<Label>().First().Text;
                box.Controls.OfType<TextBox>().First().Text = value;
                box.Controls.OfType<Button>().First(b => b.Text == (ok ? "OK" : "Cancel")).PerformClick();
                return prompt;
            });
        }

        /// <summary>Searches and connects to the simulator (key 1234) or the stand-in actuator.</summary>
        public void Connect(bool simulator, string key)
        {
            Finish(Click("buttonSearch"));
            ListView list = Control<ListView>("listViewFoundDevices");
            string name = simulator ? "Local Simulator" : "C0";
            WaitFor(() => Get(() => list.Items.Cast<ListViewItem>().Any(i => i.Text.StartsWith(name))), "device in list");
            Button connect = Control<Button>("buttonConnect");
            WaitFor(() => !Form.BC.AreWeSeaching && Form.PanelSubMode == PANEL_SUB_MODE.NOT_CONNECTED && connect.Visible, "search end");
            WaitFor(() => Get(() => (list.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(name)).Selected = true) && list.SelectedItems.Count == 1), "selected device");
            IAsyncResult click = Click("buttonConnect");
            AnswerInput(key);
            Finish(click);
        }

        public void Dispose()
        {
            try
            {
                Do(() => Form.Close());
            }
            catch (Exception)
            {
            }
            Ended.WaitOne(10000);
        }
    }
}
