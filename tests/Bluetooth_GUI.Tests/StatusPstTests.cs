using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Bluetooth_GUI.Tests
{
    /// <summary>Status tab (gauges, odometer) and PST tab (numeric editor, combos, log, export).</summary>
    public class StatusPstTests
    {
        // Raise: a click or combo choice as the control raises it (also on the stand-in's disabled
        // PST boxes). LinkSpy: records the packets written to the stand-in link.
        static IAsyncResult Raise(AppHost app, string name, string method, int index = -1)
        {
            Control c = app.Control<Control>(name);
            MethodInfo m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic);
            return app.Form.BeginInvoke(new Action(() =>
            {
                if (index >= 0)
                    ((ComboBox)c).SelectedIndex = index;
                m.Invoke(c, new object[] { EventArgs.Empty });
            }));
        }

        sealed class LinkSpy : Stream
        {
            readonly Stream Inner;
            readonly List<Message> Sent = new List<Message>();
            public LinkSpy(AppHost app) { Inner = app.Form.BC.peerStream; app.Form.BC.peerStream = this; }
            public override void Write(byte[] b, int o, int n)
            {
                byte[] p = b.Skip(o).Take(n).ToArray();
                Utilities.DecryptByteArray(ref p, null);
                lock (Sent) Sent.Add(Utilities.GetMessageHeaderFromBytes(p));
                Inner.Write(b, o, n);
            }
            public Message[] Of(COMMAND_IDS id) { lock (Sent) return Sent.Where(m => m.CommandID == (ushort)id).ToArray(); }
            public override int Read(byte[] b, int o, int n) => Inner.Read(b, o, n);
            public override int ReadTimeout { get => Inner.ReadTimeout; set => Inner.ReadTimeout = value; }
            public override bool CanRead => Inner.CanRead;
            public override bool CanWrite => Inner.CanWrite;
            public override bool CanSeek => false;
            public override long Length => 0;
            public override long Position { get; set; }
            public override void Flush() { }
            public override long Seek(long o, SeekOrigin s) => 0;
            public override void SetLength(long v) { }
            protected override void Dispose(bool d) => Inner.Dispose();
        }

        static AppHost Start(bool simulator)
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\Bluetooth_GUI"))
                key.DeleteValue("SimulatorSettings", false);   // a simulated device never saved
            AppHost app = simulator ? new AppHost("/simulator") : new AppHost();
            // As AppHost.Connect, but the device is chosen only once the search's end handler has
            // redrawn the list and shown Connect (it runs after AreWeSeaching is cleared).
            app.Finish(app.Click("buttonSearch"));
            ListView list = app.Control<ListView>("listViewFoundDevices");
            Func<ListViewItem> item = () => list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text.StartsWith(simulator ? "Local Simulator" : "C0"));
            AppHost.WaitFor(() => app.Get(() => app.Control<Button>("buttonConnect").Visible && item() != null), "search end");
            app.Do(() => item().Selected = true);
            IAsyncResult click = app.Click("buttonConnect");
            app.AnswerInput(simulator ? "1234" : "2468");
            app.Finish(click);
            BluetoothMainForm.CurrentUnitsOfMeasure = UnitsOfMeasure.Imperial;   // static: may be left by another test
            return app;
        }

        static void Tab(AppHost app, int index) => app.Do(() => app.Control<TabControl>("tabControl1").SelectedIndex = index);

        static string Text(AppHost app, string name) => app.Get(() => app.Control<Control>(name).Text);

        static void WaitText(AppHost app, string name, Func<string, bool> ok) => AppHost.WaitFor(() => ok(Text(app, name)), name);

        static int Count(string text) => int.Parse(text, NumberStyles.AllowThousands);

        static string Confirm(AppHost app, string button, string answer)
        {
            IAsyncResult click = app.Click(button);
            string question = app.AnswerMessageBox(answer);
            app.Finish(click);
            return question;
        }

        [Fact]
        public void SimulatorStatusShowsSimulatorValuesAndResetOdometerClearsIt()
        {
            using (AppHost app = Start(true))
            {
                Form sim = app.Field<Form>("InternalSimulatorForm");
                app.Do(() =>
                {
                    ((NumericUpDown)sim.Controls.Find("numericUpDownControlCommand", true)[0]).Value = 40;
                    ((NumericUpDown)sim.Controls.Find("numericUpDownActuatorPosition", true)[0]).Value = 55;
                    app.Form.SimulatorItems.OdometerMotorStarts = 50000;
                });
                Tab(app, 1);
                WaitText(app, "textBoxControlCommand", t => t == "40.0 %");
                WaitText(app, "textBoxActuatorPosition", t => t == "55.0 %");
                WaitText(app, "textBoxOdomoterMotorStats", t => Count(t) >= 50000);

                Assert.Equal("Reset Odometer?", Confirm(app, "buttonResetOdometer", "No"));
                Assert.True(app.Form.SimulatorItems.OdometerMotorStarts >= 50000);
                Confirm(app, "buttonResetOdometer", "Yes");
                WaitText(app, "textBoxOdomoterMotorStats", t => Count(t) < 1000);
            }
        }

        [Fact]
        public void StandInStatusShowsEchoedStatusAndResetOdometerIsSent()
        {
            using (AppHost app = Start(false))
            {
                LinkSpy spy = new LinkSpy(app);
                Tab(app, 1);
                WaitText(app, "textBoxOdometerTotalAutoTime", t => t == "0 hrs");
                Assert.Equal("0.0 %", Text(app, "textBoxControlCommand"));
                Assert.NotEmpty(spy.Of(COMMAND_IDS.REQUEST_ACTUATOR_STATUS));

                Confirm(app, "buttonResetOdometer", "Yes");   // an error box would keep the click open
                Assert.Single(spy.Of(COMMAND_IDS.RESET_ODOMETER));
            }
        }

        static void PstInSetup(AppHost app)
        {
            app.Do(() =>
            {
                app.Form.SimulatorItems.CalAndConfig.PSTAvailable = true;   // a PST board, trigger Auto
                app.Form.SimulatorItems.PSTSettings.PstTrigger = PstTrigerType.Auto;
            });
            Tab(app, 2);
            AppHost.WaitFor(() => app.Get(() => app.Control<TextBox>("textBoxPSTTarget").Enabled), "PST boxes writable");
        }

        [Fact]
        public void SimulatorPstEditsThroughEditorAndCombosAreKept()
        {
            using (AppHost app = Start(true))
            {
                PstInSetup(app);
                IAsyncResult click = Raise(app, "textBoxPSTTime", "OnClick");
                Thread.Sleep(1000);   // the prompt stays open while the poller runs
                string prompt = app.AnswerInput("45");
                app.Finish(click);
                app.Finish(Raise(app, "comboPstTrigger", "OnSelectionChangeCommitted", 5));
                app.Finish(Raise(app, "comboIncrement", "OnSelectionChangeCommitted", 3));
                app.Finish(Raise(app, "comboPstOffPointOnOff", "OnSelectionChangeCommitted", 0));

                WaitText(app, "textBoxPSTTime", t => t == "45");
                WaitText(app, "comboPstTrigger", t => t == "Contact-Powered-Auto");
                Assert.Equal("Enter value for Time (1 - 150 Seconds)", prompt);
                PSTSettingsClass s = app.Form.SimulatorItems.PSTSettings;
                Assert.Equal(45, s.Time.Value);
                Assert.Equal(PstTrigerType.ContactPoweredAuto, s.PstTrigger);
                Assert.Equal(3, s.IncrementValue.Value.RawVal);
                Assert.Equal(0, s.OffPoint.Value.RawVal);
            }
        }

        [Fact]
        public void EditorRefusesOutOfRangeAndOffStepValuesInBothUnits()
        {
            using (AppHost app = Start(true))
            {
                PstInSetup(app);
                // Dialogs first, checks after, so a failed check leaves no dialog open.
                IAsyncResult click = Raise(app, "textBoxPSTTarget", "OnClick");
                string[] said = { app.AnswerInput("96"), app.AnswerMessageBox("OK"), app.AnswerInput("60.05"), app.AnswerMessageBox("OK"), app.AnswerInput("60.3") };
                app.Finish(click);
                AppHost.WaitFor(() => app.Form.SimulatorItems.PSTSettings.Target.Value.RawVal == 603, "target kept");

                click = Raise(app, "textBoxPSTTime", "OnClick");
                app.AnswerInput("151");
                string time = app.AnswerMessageBox("Cancel");
                app.Finish(click);

                app.Do(() => app.Control<ComboBox>("comboBoxUnits").SelectedIndex = 1);
                click = Raise(app, "textBoxPSTTarget", "OnClick");
                app.AnswerInput("20");
                string metric = app.AnswerMessageBox("Cancel");
                app.Finish(click);
                app.Do(() => app.Control<ComboBox>("comboBoxUnits").SelectedIndex = 0);

                Assert.Equal("Enter value for Target (50.1 - 75.9 %)", said[0]);
                Assert.StartsWith("96.0 was out of range", said[1]);
                Assert.Equal("Target needs to be a multiple of 0.1 %", said[3]);
                Assert.StartsWith("151 was out of range", time);
                Assert.StartsWith("20.0 was out of range", metric);
                Assert.Equal(30, app.Form.SimulatorItems.PSTSettings.Time.Value);
                Assert.Equal(603, app.Form.SimulatorItems.PSTSettings.Target.Value.RawVal);
            }
        }

        [Fact]
        public void StandInPstChangesAndClearAreSentOverTheLink()
        {
            using (AppHost app = Start(false))
            {
                LinkSpy spy = new LinkSpy(app);
                Tab(app, 2);
                AppHost.WaitFor(() => app.Get(() => app.Control<TextBox>("textBoxPSTTime").Tag) != null, "PST panel read");
                IAsyncResult click = Raise(app, "textBoxPSTTime", "OnClick");
                app.AnswerInput("45");
                app.Finish(click);
                app.Finish(Raise(app, "comboPstTrigger", "OnSelectionChangeCommitted", 2));
                app.Finish(Raise(app, "comboIncrement", "OnSelectionChangeCommitted", 3));
                Confirm(app, "buttonClearPSTData", "Yes");

                Assert.Single(spy.Of(COMMAND_IDS.CLEAR_PST_LOG));
                // Data: the changed item's index (U32), then one word per PST item from slot 165.
                Func<Message, int, int> word = (m, slot) => BitConverter.ToUInt16(m.Data, 4 + 2 * slot);
                Message[] sets = spy.Of(COMMAND_IDS.SET_PST_SETTINGS);
                Assert.Equal(new uint[] { 7, 0, 4 }, sets.Select(m => BitConverter.ToUInt32(m.Data, 0)).ToArray());
                Assert.Equal(45, word(sets[0], 7));
                Assert.Equal((int)PstTrigerType.Auto, word(sets[1], 0));
                Assert.Equal(3, word(sets[2], 4));
            }
        }

        [Fact]
        public void SimulatorPstLogIsClearedAndExportedToXlsxAndCsv()
        {
            string dir = Path.Combine(Path.GetTempPath(), "g2-pst-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (AppHost app = Start(true))
            {
                app.Do(() =>
                {
                    PSTLogClass log = new PSTLogClass();
                    log.Add(new PSTEventClass(PST_STATUS.PASS, PST_TRIGGER.AUTO, 123, 750, new DateTime(2020, 5, 6, 7, 8, 9)));
                    log.Add(new PSTEventClass(PST_STATUS.FAIL, PST_TRIGGER.SIGNAL, 45, 801, new DateTime(2021, 1, 2, 3, 4, 5)));
                    app.Form.SimulatorItems.PSTLog = log;
                });
                Tab(app, 2);
                WaitText(app, "groupBoxPSTLog", t => t == "PST Log - 2 Events");

                foreach (string name in new[] { "pst.xlsx", "pst.csv" })
                {
                    IAsyncResult click = app.Click("buttonExportPST");
                    Form dialog = app.Dialog(f => f.Text == "Save As", "save dialog");
                    app.Do(() =>
                    {
                        // Mono's managed dialog: type the name into its file name box, press Save.
                        dialog.Controls.OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && !c.Text.StartsWith("Excel")).Text = Path.Combine(dir, name);
                        dialog.Controls.OfType<Button>().Single(b => b.Text == "Save").PerformClick();
                    });
                    app.Finish(click);
                }
                using (XLWorkbook book = new XLWorkbook(Path.Combine(dir, "pst.xlsx")))
                {
                    IXLWorksheet sheet = book.Worksheet("PST Log");
                    Func<int, string> row = r => string.Join("|", Enumerable.Range(1, 5).Select(c => sheet.Cell(r, c).GetString()));
                    Assert.Equal("PST Event|Status|Trigger|Time Elapsed|Target", row(1));
                    Assert.Equal("2|Pass|Auto|12.3|75", row(2));
                    Assert.Equal("1|Fail|Signal|4.5|80.1", row(3));
                    Assert.Equal(new DateTime(2021, 1, 2, 3, 4, 5), sheet.Cell(3, 6).GetDateTime());
                }
                string[] csv = File.ReadAllLines(Path.Combine(dir, "pst.csv"));
                Assert.Equal(4, csv.Length);
                Assert.StartsWith("1,Pass,Auto,12.3,75,5/6/2020 07:08:09", csv[2]);
                Assert.StartsWith("2,Fail,Signal,4.5,80.1,1/2/2021 03:04:05", csv[3]);

                Assert.Equal("Clear PST Log?", Confirm(app, "buttonClearPSTData", "No"));
                Assert.Equal(2, app.Form.SimulatorItems.PSTLog.PSTEventList.Count);
                Confirm(app, "buttonClearPSTData", "Yes");
                WaitText(app, "groupBoxPSTLog", t => t == "PST Log");
            }
            Directory.Delete(dir, true);
        }
    }
}
