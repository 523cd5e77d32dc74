using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Bluetooth_GUI.Tests
{
    /// <summary>Status tab (gauges, odometer) and PST tab (numeric editor, combos, log, export).</summary>
    public class StatusPstTests
    {
        /// <summary>
        /// Starts with a forgotten simulated device, so each test sees fresh simulator values.
        /// </summary>
        static AppHost Start(bool simulator)
        {
            AppHost.ForgetSimulatedDevice();
            AppHost app = simulator ? new AppHost("/simulator") : new AppHost();
            app.Connect(simulator);
            BluetoothMainForm.CurrentUnitsOfMeasure = UnitsOfMeasure.Imperial;   // static: may be left by another test
            return app;
        }

        static void WaitText(AppHost app, string name, Func<string, bool> ok) => AppHost.WaitFor(() => ok(app.Text(name)), name);

        /// <summary>
        /// AllowThousands accepts counts shown with group separators, such as "50,000".
        /// </summary>
        static int Count(string text) => int.Parse(text, NumberStyles.AllowThousands);

        [Fact]
        public void SimulatorStatusShowsSimulatorValuesAndResetOdometerClearsIt()
        {
            using (AppHost app = Start(true))
            {
                NumericUpDown command = app.Simulator<NumericUpDown>("numericUpDownControlCommand");
                NumericUpDown position = app.Simulator<NumericUpDown>("numericUpDownActuatorPosition");
                app.Do(() =>
                {
                    command.Value = 40;
                    position.Value = 55;
                    // All three values are set on the UI thread in one step, before the Status tab
                    // first reads them.
                    app.Form.SimulatorItems.OdometerMotorStarts = 50000;
                });
                app.Tab(PANEL.STATUS_PANEL);
                // Percentages are shown with one decimal and a " %" suffix.
                WaitText(app, "textBoxControlCommand", t => t == "40.0 %");
                WaitText(app, "textBoxActuatorPosition", t => t == "55.0 %");
                // In travel units: 55 % of the travel range that the model gives.
                DeviceStorage model = new DeviceStorage { Model_ID = app.Form.SimulatorItems.Model_ID };
                object[] args = { model };
                // Invoke fills the model's data into args[0], which is then read back for its
                // TravelRange.
                typeof(BluetoothMainForm).GetMethod("FillInInfoFromModelData", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(app.Form, args);
                // The trailing space keeps a longer number from matching the prefix. For example,
                // a TravelRange of 4 gives "2.20 ".
                string travel = (((DeviceStorage)args[0]).TravelRange * 0.55).ToString("0.00") + " ";
                app.Do(() => app.Control<RadioButton>("radioButtonPositionTravelUnits").Checked = true);
                WaitText(app, "textBoxActuatorPosition", t => t.StartsWith(travel));
                // A rotary model's travel comes from the rotary table: 90 is shown as 105.
                app.Do(() => app.Form.SimulatorItems.Model_ID = "X3R2000-90-C-P");
                // 105 × 0.55 = 57.75. The tolerance of 0.1 allows for the shown rounding.
                WaitText(app, "textBoxActuatorPosition", t => Math.Abs(double.Parse(t.Split(' ')[0]) - 105 * 0.55) < 0.1);
                app.Do(() => app.Control<RadioButton>("radioButtonPositionPercentage").Checked = true);
                // The check uses >= because the simulator may add starts after 50000 is set.
                WaitText(app, "textBoxOdomoterMotorStats", t => Count(t) >= 50000);

                Assert.Equal("Reset Odometer?", app.Confirm("buttonResetOdometer", "No"));
                // Answering No must leave the odometer untouched.
                Assert.True(app.Form.SimulatorItems.OdometerMotorStarts >= 50000);
                app.Confirm("buttonResetOdometer", "Yes");
                // The check is < 1000, not 0, because starts may be counted again right after the
                // reset.
                WaitText(app, "textBoxOdomoterMotorStats", t => Count(t) < 1000);
            }
        }

        [Fact]
        public void StandInStatusShowsEchoedStatusAndResetOdometerIsSent()
        {
            using (AppHost app = Start(false))
            {
                LinkSpy spy = app.Spy();
                app.Tab(PANEL.STATUS_PANEL);
                WaitText(app, "textBoxOdometerTotalAutoTime", t => t == "0 hrs");
                Assert.Equal("0.0 %", app.Text("textBoxControlCommand"));
                Assert.NotEmpty(spy.Sent(COMMAND_IDS.REQUEST_ACTUATOR_STATUS));

                app.Confirm("buttonResetOdometer", "Yes");   // an error box would keep the click open
                // One confirmed reset must send exactly one RESET_ODOMETER.
                Assert.Single(spy.Sent(COMMAND_IDS.RESET_ODOMETER));
            }
        }

        /// <summary>
        /// Sets a PST board with the Auto trigger and waits until the target box is enabled. Until
        /// then, edits are not accepted.
        /// </summary>
        static void PstInSetup(AppHost app)
        {
            CheckBox pstBoard = app.Simulator<CheckBox>("checkBoxPSTBoard");
            app.Do(() =>
            {
                pstBoard.Checked = true;   // a PST board, trigger Auto
                app.Form.SimulatorItems.PSTSettings.PstTrigger = PstTrigerType.Auto;
            });
            app.Tab(PANEL.PST_PANEL);
            AppHost.WaitFor(() => app.Get(() => app.Control<TextBox>("textBoxPSTTarget").Enabled), "PST boxes writable");
        }

        [Fact]
        public void SimulatorPstEditsThroughEditorAndCombosAreKept()
        {
            using (AppHost app = Start(true))
            {
                PstInSetup(app);
                // Raise returns before the handler ends, because the handler waits in the input
                // prompt answered below.
                IAsyncResult click = app.Raise("textBoxPSTTime");
                Thread.Sleep(1000);   // the prompt stays open while the poller runs
                string prompt = app.AnswerInput("45");
                app.Finish(click);
                app.Finish(app.Raise("comboPstTrigger", "OnSelectionChangeCommitted", select: 5));
                app.Finish(app.Raise("comboIncrement", "OnSelectionChangeCommitted", select: 3));
                app.Finish(app.Raise("comboPstOffPointOnOff", "OnSelectionChangeCommitted", select: 0));

                WaitText(app, "textBoxPSTTime", t => t == "45");
                WaitText(app, "comboPstTrigger", t => t == "Contact-Powered-Auto");
                // The prompt gives the allowed Time range as 1 to 150 seconds.
                Assert.Equal("Enter value for Time (1 - 150 Seconds)", prompt);
                PSTSettingsClass s = app.Form.SimulatorItems.PSTSettings;
                Assert.Equal(45, s.Time.Value);
                Assert.Equal(PstTrigerType.ContactPoweredAuto, s.PstTrigger);
                // The increment and off point are checked as raw values equal to the picked
                // indexes.
                Assert.Equal(3, s.IncrementValue.Value.RawVal);
                Assert.Equal(0, s.OffPoint.Value.RawVal);
            }
        }

        [Fact]
        public void SimulatorPstResultsAreLoggedNewestFirstWithTimeAndTarget()
        {
            using (AppHost app = Start(true))
            {
                PstInSetup(app);
                app.Edit("textBoxPSTTime", "45");
                // Picking FAIL, PASS and then IDLE must log exactly two events, since IDLE adds
                // none.
                foreach (PST_STATUS status in new[] { PST_STATUS.FAIL, PST_STATUS.PASS, PST_STATUS.IDLE })
                    Diag.Pick(app, "comboBoxLastPSTStatus", status);
                WaitText(app, "groupBoxPSTLog", t => t == "PST Log - 2 Events");
                string[] rows = app.Rows("listViewPSTLog");
                // The newest event comes first and has the highest number. A Time of 45 is shown
                // as 45.0.
                Assert.StartsWith("2|Pass|None|45.0|75.0|", rows[0]);
                Assert.StartsWith("1|Fail|None|45.0|75.0|", rows[1]);
            }
        }

        [Fact]
        public void FreshSimulatedDeviceShowsTransmitterTravelAndEveryConfigurationList()
        {
            using (AppHost app = Start(true))
            {
                app.Tab(PANEL.STATUS_PANEL);
                // The box is waited on until it holds text, then checked for NaN, which an unset
                // travel would produce.
                WaitText(app, "textBoxPositionTransmitter", t => t != "");
                Assert.DoesNotContain("NaN", app.Text("textBoxPositionTransmitter"));
                app.Tab(PANEL.CALIBRATION_PANEL);
                WaitText(app, "textBoxDrivenDeviceMechanicalTravel", t => t.EndsWith(" in"));
                Assert.NotEqual("0.00 in", app.Text("textBoxDrivenDeviceMechanicalTravel"));

                app.Tab(PANEL.CONFIGURATION_PANEL);
                string[] lists = { "comboBoxConfigControlSignal", "comboBoxConfigPowerUpMode", "comboBoxESDTripSignal", "comboBoxFailsafe", "comboBoxConfigBumplessTransfer", "comboBoxConfigMinimumModulating", "comboBoxConfigSolinoidSeat", "comboBoxTwoSpeed" };
                // Every listed combo must have a selection before a pick is made.
                AppHost.WaitFor(() => app.Get(() => lists.All(n => app.Control<ComboBox>(n).SelectedIndex >= 0)), "every list set");
                // A pick stays once no list is blank.
                app.Do(() => app.Control<ComboBox>("comboBoxConfigPowerUpMode").SelectedIndex = 1);
                // The wait lets later polls run, so the check proves the pick was not overwritten.
                Thread.Sleep(1500);
                Assert.Equal(POWER_UP_TYPE.LOCAL, app.Form.SimulatorItems.CalAndConfig.PowerUpMode);
                Assert.Equal(1, app.Get(() => app.Control<ComboBox>("comboBoxConfigPowerUpMode").SelectedIndex));
            }
        }

        [Fact]
        public void EditorRefusesOutOfRangeAndOffStepValuesInBothUnits()
        {
            using (AppHost app = Start(true))
            {
                PstInSetup(app);
                // Dialogs first, checks after, so a failed check leaves no dialog open.
                IAsyncResult click = app.Raise("textBoxPSTTarget");
                // Every prompt and box is answered in order. Replies 0, 1 and 3 are checked: the
                // first prompt, the range error for 96, and the step error for 60.05. 60.3 is then
                // accepted.
                string[] said = { app.AnswerInput("96"), app.AnswerMessageBox("OK"), app.AnswerInput("60.05"), app.AnswerMessageBox("OK"), app.AnswerInput("60.3") };
                app.Finish(click);
                // Target is kept in tenths of a percent: 60.3 % is raw 603.
                AppHost.WaitFor(() => app.Form.SimulatorItems.PSTSettings.Target.Value.RawVal == 603, "target kept");

                click = app.Raise("textBoxPSTTime");
                // 151 is one above the Time maximum of 150. Cancel must keep the old value.
                app.AnswerInput("151");
                string time = app.AnswerMessageBox("Cancel");
                app.Finish(click);

                app.Do(() => app.Control<ComboBox>("comboBoxUnits").SelectedIndex = 1);
                click = app.Raise("textBoxPSTTarget");
                app.AnswerInput("20");
                string metric = app.AnswerMessageBox("Cancel");
                app.Finish(click);
                // The units are set back so the form is left showing index 0.
                app.Do(() => app.Control<ComboBox>("comboBoxUnits").SelectedIndex = 0);

                Assert.Equal("Enter value for Target (50.1 - 75.9 %)", said[0]);
                Assert.StartsWith("96.0 was out of range", said[1]);
                Assert.Equal("Target needs to be a multiple of 0.1 %", said[3]);
                Assert.StartsWith("151 was out of range", time);
                Assert.StartsWith("20.0 was out of range", metric);
                // 30 is the Time value before the cancelled edit.
                Assert.Equal(30, app.Form.SimulatorItems.PSTSettings.Time.Value);
                Assert.Equal(603, app.Form.SimulatorItems.PSTSettings.Target.Value.RawVal);
            }
        }

        [Fact]
        public void StandInPstChangesAndClearAreSentOverTheLink()
        {
            using (AppHost app = Start(false))
            {
                LinkSpy spy = app.Spy();
                app.Tab(PANEL.PST_PANEL);
                // The Tag is set once the panel has read the device, so the edits below start from
                // read values.
                AppHost.WaitFor(() => app.Get(() => app.Control<TextBox>("textBoxPSTTime").Tag) != null, "PST panel read");
                app.Edit("textBoxPSTTime", "45");
                app.Finish(app.Raise("comboPstTrigger", "OnSelectionChangeCommitted", select: 2));
                app.Finish(app.Raise("comboIncrement", "OnSelectionChangeCommitted", select: 3));
                app.Confirm("buttonClearPSTData", "Yes");

                Assert.Single(spy.Sent(COMMAND_IDS.CLEAR_PST_LOG));
                // Data: the changed item's index (U32), then one word per PST item from slot 165.
                Func<Message, int, int> word = (m, slot) => BitConverter.ToUInt16(m.Data, 4 + 2 * slot);
                Message[] sets = spy.Sent(COMMAND_IDS.SET_PST_SETTINGS);
                // Each SET_PST_SETTINGS names the item it changes: 7 for Time, 0 for Trigger and 4
                // for Increment.
                Assert.Equal(new uint[] { 7, 0, 4 }, sets.Select(m => BitConverter.ToUInt32(m.Data, 0)).ToArray());
                Assert.Equal(45, word(sets[0], 7));
                // Index 2 of the trigger list is the Auto trigger.
                Assert.Equal((int)PstTrigerType.Auto, word(sets[1], 0));
                Assert.Equal(3, word(sets[2], 4));
            }
        }

        [Fact]
        public void SimulatorPstLogIsClearedAndExportedToXlsxAndCsv()
        {
            // A unique folder keeps parallel or earlier runs from sharing export files.
            string dir = Path.Combine(Path.GetTempPath(), "pst-export-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (AppHost app = Start(true))
            {
                app.Do(() =>
                {
                    PSTLogClass log = new PSTLogClass();
                    // Times and targets are given in tenths: 123 is exported as 12.3 s and 750 as
                    // 75 %.
                    log.Add(new PSTEventClass(PST_STATUS.PASS, PST_TRIGGER.AUTO, 123, 750, new DateTime(2020, 5, 6, 7, 8, 9)));
                    log.Add(new PSTEventClass(PST_STATUS.FAIL, PST_TRIGGER.SIGNAL, 45, 801, new DateTime(2021, 1, 2, 3, 4, 5)));
                    app.Form.SimulatorItems.PSTLog = log;
                });
                app.Tab(PANEL.PST_PANEL);
                WaitText(app, "groupBoxPSTLog", t => t == "PST Log - 2 Events");

                foreach (string name in new[] { "pst.xlsx", "pst.csv" })
                {
                    // The file extension chosen in the dialog decides the export format.
                    app.ChooseFile("buttonExportPST", Path.Combine(dir, name));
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
                // Two header lines, then one line per event.
                Assert.Equal(4, csv.Length);
                Assert.StartsWith("1,Pass,Auto,12.3,75,5/6/2020 07:08:09", csv[2]);
                Assert.StartsWith("2,Fail,Signal,4.5,80.1,1/2/2021 03:04:05", csv[3]);

                Assert.Equal("Clear PST Log?", app.Confirm("buttonClearPSTData", "No"));
                // Answering No must keep both events.
                Assert.Equal(2, app.Form.SimulatorItems.PSTLog.PSTEventList.Count);
                app.Confirm("buttonClearPSTData", "Yes");
                // An empty log shows the title without a count.
                WaitText(app, "groupBoxPSTLog", t => t == "PST Log");
            }
            Directory.Delete(dir, true);
        }
    }
}
