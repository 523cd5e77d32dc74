using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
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
            // Under Mono the form shows before Form1_Load has run; Mono's Form.IsLoaded is set once
            // OnLoad has returned.
            PropertyInfo loaded = typeof(Form).GetProperty("IsLoaded", BindingFlags.Instance | BindingFlags.NonPublic);
            WaitFor(() => Get(() => (bool)loaded.GetValue(Form)), "end of load");
            Thread.Sleep(300);
        }

        /// <summary>Starts the simulator from its fresh device: the one it has before SimulatorSettings is saved.</summary>
        public static void ForgetSimulatedDevice()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Bluetooth_GUI"))
                key.DeleteValue("SimulatorSettings", false);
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

        /// <summary>A control of the simulator window, which opens on connecting to the simulator.</summary>
        public T Simulator<T>(string name) where T : Control
        {
            InternalSimulator window = Field<InternalSimulator>("InternalSimulatorForm");
            return Get(() => (T)window.Controls.Find(name, true).Single());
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

        /// <summary>
        /// Raises a control's own event (OnClick, OnMouseDown, OnSelectionChangeCommitted...) on the
        /// UI thread without waiting, as a dialog may follow; a combo box is first set to select.
        /// </summary>
        public IAsyncResult Raise(string control, string method = "OnClick", EventArgs e = null, int select = -1)
        {
            Control c = Control<Control>(control);
            MethodInfo raise = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            return Form.BeginInvoke(new Action(() =>
            {
                if (select >= 0)
                    ((ComboBox)c).SelectedIndex = select;
                raise.Invoke(c, new object[] { e ?? EventArgs.Empty });
            }));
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

        /// <summary>Clicks a button and answers the message box it shows; returns the box's text.</summary>
        public string Confirm(string button, string answer = "OK")
        {
            IAsyncResult click = Click(button);
            string text = AnswerMessageBox(answer);
            Finish(click);
            return text;
        }

        private Form InputBox() => Dialog(f => f.Controls.OfType<TextBox>().Any() && f.Controls.OfType<Button>().Any(b => b.Text == "OK"), "input box");

        /// <summary>Types into the next InputBox and presses OK (or Cancel).</summary>
        public string AnswerInput(string value, bool ok = true)
        {
            Form box = InputBox();
            return Get(() =>
            {
                string prompt = box.Controls.OfType<Label>().First().Text;
                box.Controls.OfType<TextBox>().First().Text = value;
                box.Controls.OfType<Button>().First(b => b.Text == (ok ? "OK" : "Cancel")).PerformClick();
                return prompt;
            });
        }

        /// <summary>
        /// Edits a text box as a user does: clicks it, types into the input box, OK. While a number
        /// editor has paused the panel reads, the status is still polled as a user types: with the
        /// simulator, the box stays open until a poll has replaced the device data.
        /// </summary>
        public void Edit(string box, string value)
        {
            IAsyncResult click = Raise(box);
            InputBox();
            if (Form.UsingInternalSimulator && !Form.GetAutoUpdate())
            {
                DeviceStorage shown = Field<DeviceStorage>("DeviceData");
                WaitFor(() => Field<DeviceStorage>("DeviceData") != shown, "status poll");
            }
            AnswerInput(value);
            Finish(click);
        }

        /// <summary>
        /// Answers Mono's managed file dialog: goes to the file's folder, types the full path and
        /// presses Save or Open without waiting, as an overwrite prompt or another box may follow.
        /// </summary>
        public void AnswerFileDialog(string path)
        {
            Form dialog = Dialog(f => f.GetType().Name == "DialogForm", "file dialog");
            Button accept = Get(() =>
            {
                // The dialog opens in the last folder used, or the Desktop when that is gone; Mono
                // refuses every name while the folder it shows does not exist.
                Control view = dialog.Controls.Cast<Control>().Single(c => c.GetType().Name == "MWFFileView");
                view.GetType().GetMethod("ChangeDirectory", new[] { typeof(object), typeof(string) }).Invoke(view, new object[] { null, Path.GetDirectoryName(path) });
                dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                return dialog.Controls.OfType<Button>().First(b => b.Text == "Save" || b.Text == "Open");
            });
            Form.BeginInvoke(new Action(accept.PerformClick));
        }

        /// <summary>Clicks a button, answers the file dialog it opens with the path and waits for the click.</summary>
        public void ChooseFile(string button, string path)
        {
            IAsyncResult click = Click(button);
            AnswerFileDialog(path);
            Finish(click);
        }

        public void Tab(PANEL panel)
        {
            TabControl tabs = Control<TabControl>("tabControl1");
            Do(() => tabs.SelectedIndex = (int)panel);
        }

        /// <summary>A list view's rows, each row's trimmed columns joined by '|'.</summary>
        public string[] Rows(string listView)
        {
            ListView list = Control<ListView>(listView);
            return Get(() => list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text.Trim()))).ToArray());
        }

        /// <summary>
        /// Searches; returns the rows once the search-complete handler has ended (it shows Connect
        /// and sets PanelSubMode at its end). AreWeSeaching clears before it, and its DoEvents
        /// would run a next step nested inside it.
        /// </summary>
        public string[] Search()
        {
            Finish(Click("buttonSearch"));
            Button connect = Control<Button>("buttonConnect");
            WaitFor(() => !Form.BC.AreWeSeaching && Form.PanelSubMode == PANEL_SUB_MODE.NOT_CONNECTED && connect.Visible, "search end");
            return Rows("listViewFoundDevices");
        }

        /// <summary>
        /// Searches and connects to the simulator or the stand-in actuator with the key (by default
        /// 1234 or the stand-in's passkey 2468); returns the rows the search listed.
        /// </summary>
        public string[] Connect(bool simulator, string key = null)
        {
            string[] rows = Search();
            IAsyncResult click = StartConnect(simulator);
            AnswerInput(key ?? (simulator ? "1234" : "2468"));
            Finish(click);
            return rows;
        }

        /// <summary>After a search, selects the simulator or the stand-in and clicks Connect.</summary>
        public IAsyncResult StartConnect(bool simulator)
        {
            ListView list = Control<ListView>("listViewFoundDevices");
            string name = simulator ? "Local Simulator" : "C0";
            WaitFor(() => Get(() => (list.Items.Cast<ListViewItem>().First(i => i.Text.StartsWith(name)).Selected = true) && list.SelectedItems.Count == 1), "selected device");
            return Click("buttonConnect");
        }

        /// <summary>Puts a spy (a LinkSpy by default) between the program and its link to the device.</summary>
        public LinkSpy Spy(Func<Stream, LinkSpy> make = null)
        {
            return Get(() => (LinkSpy)(Form.BC.peerStream = (make ?? (s => new LinkSpy(s)))(Form.BC.peerStream)));
        }

        /// <summary>
        /// Closes the program. A failed test may have left dialogs open: they are closed first, and
        /// the main form only once none is left (a close inside a dialog's loop would not end
        /// Program.Main).
        /// </summary>
        public void Dispose()
        {
            for (int i = 0; i < 20; i++)
            {
                try
                {
                    Form.BeginInvoke(new Action(() =>
                    {
                        Form[] Dialogs = Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible).ToArray();
                        foreach (Form f in Dialogs)
                            f.Close();
                        if (Dialogs.Length == 0)
                            Form.Close();
                    }));
                }
                catch (Exception)
                {
                }
                if (Ended.WaitOne(1000))
                    return;
            }
        }
    }

    /// <summary>
    /// Passes the link to the device through, keeping each packet written, decrypted. An answer
    /// may fill a request's data and error as a device's reply: it returns true, and the reply is
    /// read back in place of the echo.
    /// </summary>
    public class LinkSpy : Stream
    {
        private readonly Stream Inner;
        private readonly List<Message> Packets = new List<Message>();
        private readonly Func<Message, bool> Answer;
        private readonly Queue<byte> Replies = new Queue<byte>();

        public LinkSpy(Stream inner, Func<Message, bool> answer = null)
        {
            Inner = inner;
            Answer = answer;
        }

        public Message[] Sent(COMMAND_IDS id)
        {
            lock (Packets)
                return Packets.Where(m => m.CommandID == (ushort)id).ToArray();
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            byte[] p = new byte[count];
            Array.Copy(buffer, offset, p, 0, count);
            Utilities.DecryptByteArray(ref p, null);
            lock (Packets)
                Packets.Add(Utilities.GetMessageHeaderFromBytes(p));
            Message Reply = Utilities.GetMessageHeaderFromBytes(p);
            if (Answer == null || !Answer(Reply))
            {
                Inner.Write(buffer, offset, count);
                return;
            }
            Reply.CRC = new CRC16_Class().ComputeChecksum(Reply.ToBytes(), Message.CRC_OFFSET);
            byte[] r = Reply.ToBytes();
            Utilities.EncryptByteArray(ref r, null);
            lock (Replies)
                foreach (byte b in r)
                    Replies.Enqueue(b);
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            lock (Replies)
            {
                int n = 0;
                while (n < count && Replies.Count > 0)
                    buffer[offset + n++] = Replies.Dequeue();
                if (n > 0)
                    return n;
            }
            return Inner.Read(buffer, offset, count);
        }

        public override bool CanRead => Inner.CanRead;
        public override bool CanWrite => Inner.CanWrite;
        public override bool CanSeek => false;
        public override bool CanTimeout => true;
        public override int ReadTimeout { get => Inner.ReadTimeout; set => Inner.ReadTimeout = value; }
        public override long Length => 0;
        public override long Position { get; set; }
        public override void Flush() { }
        public override long Seek(long offset, SeekOrigin origin) => 0;
        public override void SetLength(long value) { }
        protected override void Dispose(bool disposing) => Inner.Dispose();
    }
}
