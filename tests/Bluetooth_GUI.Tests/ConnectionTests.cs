using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using InTheHand.Net.Sockets;
using Xunit;
using static Bluetooth_GUI.Tests.AppHost;

namespace Bluetooth_GUI.Tests
{
    public class ConnectionTests
    {
        /// <summary>
        /// A left-button press at (5, 5) with one click. It is passed to OnMouseDown to start a
        /// hold on pictureBox2 or on textBoxConnectedTo.
        /// </summary>
        private static readonly MouseEventArgs Press = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);

        [Fact]
        public void SimulatorConnectsWithKey1234()
        {
            // The /simulator switch makes the internal simulator available to connect to, as the
            // UsingInternalSimulator check below expects.
            using (AppHost app = new AppHost("/simulator"))
            {
                app.Connect(true, "1234");
                Assert.Equal(PANEL_SUB_MODE.BT_CONNECTED, app.Form.PanelSubMode);
                Assert.True(app.Form.UsingInternalSimulator);
            }
        }

        [Fact]
        public void StandInActuatorConnectsWithItsPasskeyBehindTheWaitDialog()
        {
            using (AppHost app = new AppHost())
            {
                app.Search();
                // StartConnect does not wait for the click, so the wait dialog and the passkey
                // prompt can be checked while the connect is still running.
                IAsyncResult click = app.StartConnect(false);
                Form wait = app.Dialog(f => f is WaitProgressBarForm, "wait dialog");
                Assert.StartsWith("Pairing ", app.Get(() => wait.Controls.Find("labelDialogText", true)[0].Text));
                // While the pairing prompt is up, the progress bar must already be between 40 and
                // 100.
                Assert.InRange(app.Get(() => ((ProgressBar)wait.Controls.Find("progressBarWait", true)[0]).Value), 40, 100);
                app.AnswerInput("2468");
                app.Finish(click);
                Assert.False(app.Get(() => wait.Visible));
                Assert.Equal(PANEL_SUB_MODE.BT_CONNECTED, app.Form.PanelSubMode);
                Assert.Equal("C0-StandIn", app.Control<TextBox>("textBoxConnectedTo").Text);
            }
        }

        [Fact]
        public void StartSwitchChoosesManufacturingOrUserCopyAndCloseEnds()
        {
            foreach (bool manufacturing in new[] { true, false })
            {
                // The form is kept outside the using block, so its state can be checked after
                // Dispose has ended Program.Main.
                BluetoothMainForm form;
                using (AppHost app = new AppHost(manufacturing ? new[] { "/manufacturing" } : new string[0]))
                {
                    form = app.Form;
                    // Assert.Equal against the flag checks both runs: the mode title and red back
                    // colour appear with /manufacturing and are both absent without it.
                    Assert.Equal(manufacturing, app.Get(() => form.Text.EndsWith("(Manufacturing Mode)") && form.BackColor == Color.Red));
                    // The trends tab exists only in manufacturing mode.
                    Assert.Equal(manufacturing, app.Get(() => form.Controls.Find("tabTrends", true).Any()));
                }
                // Dispose returns once Program.Main has ended, by then the form is closing and
                // disposed.
                Assert.True(form.Closing && form.IsDisposed);
            }
        }

        [Fact]
        public void TabsSelectTheirPanelAndAreColouredByDeviceState()
        {
            using (AppHost app = new AppHost("/simulator", "/manufacturing"))
            {
                app.Connect(true, "1234");
                TabControl tabs = app.Control<TabControl>("tabControl1");
                // Each tab index from 6 down to 0 must select the PANEL value with the same
                // number.
                for (int i = 6; i >= 0; i--)
                {
                    int index = i;
                    app.Do(() => tabs.SelectedIndex = index);
                    Assert.Equal((PANEL)index, app.Form.Panel);
                }
                // colour(i) draws the tab control into a bitmap and reads the pixel 4 px inside
                // tab i's top-left corner. This compares tab colours as painted rather than as
                // stored.
                Func<int, int> colour = i => app.Get(() =>
                {
                    using (Bitmap b = new Bitmap(tabs.Width, tabs.Height))
                    {
                        tabs.DrawToBitmap(b, new Rectangle(Point.Empty, tabs.Size));
                        return b.GetPixel(tabs.GetTabRect(i).Left + 4, tabs.GetTabRect(i).Top + 4).ToArgb();
                    }
                });
                COLORS_CLASS c = new COLORS_CLASS();
                DeviceStorage sim = app.Form.SimulatorItems;
                // The simulator's state is changed on the UI thread and reaches the tabs only
                // after a status poll, so WaitFor is used instead of an immediate assert. In setup
                // mode with no warning or alarm and a passed PST, only tab 1 takes the error
                // colour.
                app.Do(() => { sim.OperationalMode = OPERATIONAL_MODE.SETUP; sim.Warning = sim.Alarm = WARNING_AND_ALARM_STATUS.OK; sim.LastPSTStatus = PST_STATUS.PASS; });
                WaitFor(() => colour(1) == c.COLOR_ERROR.ToArgb() && colour(2) == colour(0) && colour(3) == colour(0), "status tab red in setup");
                // In auto mode with an active warning and a failed PST, tab 1 returns to tab 0's
                // colour and tabs 2 and 3 take the warning colour.
                app.Do(() => { sim.OperationalMode = OPERATIONAL_MODE.AUTO; sim.Warning = WARNING_AND_ALARM_STATUS.ACTIVE; sim.LastPSTStatus = PST_STATUS.FAIL; });
                WaitFor(() => colour(1) == colour(0) && colour(2) == c.COLOR_WARNING.ToArgb() && colour(3) == c.COLOR_WARNING.ToArgb(), "PST and diagnostics tabs in warning colour");
            }
        }

        [Fact]
        public void UnitsComboShowsValuesInMetric()
        {
            using (AppHost app = new AppHost("/simulator"))
            {
                try
                {
                    // Set before connecting, so the value read from the simulator is 2000.
                    app.Do(() => app.Form.SimulatorItems.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.Value = 2000);
                    app.Connect(true, "1234");
                    TabControl tabs = app.Control<TabControl>("tabControl1");
                    ComboBox units = app.Control<ComboBox>("comboBoxUnits");
                    Func<string> pressure = () => app.Text("textBoxDiagnosticsAccumulatorWarningPressure") + app.Text("labelDiagnosticsAccumulatorWarningPressure");
                    // Index 0 is imperial, and tab 3 shows the diagnostics pressure with its unit
                    // label.
                    app.Do(() => { units.SelectedIndex = 0; tabs.SelectedIndex = 3; });
                    WaitFor(() => pressure() == "2000psi", "psi");
                    // The units are switched while another tab is shown. Going back to tab 3
                    // refills it in metric: 2000 psi × 0.0689 ≈ 137.9, shown as 138 bar.
                    app.Do(() => { tabs.SelectedIndex = 0; units.SelectedIndex = 1; });
                    Assert.True(app.Get(() => app.Control<Label>("labelMetricNote").Visible));
                    app.Do(() => tabs.SelectedIndex = 3);
                    WaitFor(() => pressure() == "138bar", "bar");
                }
                finally
                {
                    // CurrentUnitsOfMeasure is static and outlives this AppHost. It is reset even
                    // on failure so later tests start in imperial.
                    BluetoothMainForm.CurrentUnitsOfMeasure = UnitsOfMeasure.Imperial;
                }
            }
        }

        [Fact]
        public void PositionIsShownInPercentOrTravelUnitsAndTheChoiceIsKept()
        {
            // Starting from 0 (percent) makes the switch to travel units visible as a change to 1.
            Utilities.WriteRegistryKeyInt("DisplayPositionType", 0);
            using (AppHost app = new AppHost())
            {
                app.Connect(false, "2468");
                app.Tab(PANEL.STATUS_PANEL);
                // The expected text is formatted in the current culture, so the decimal separator
                // matches what the form shows.
                WaitFor(() => app.Text("textBoxControlCommand") == 0.0.ToString("0.0") + " %", "percent");
                app.Do(() => app.Control<RadioButton>("radioButtonPositionTravelUnits").Checked = true);
                WaitFor(() => app.Text("textBoxControlCommand").StartsWith(0.0.ToString("0.00") + " ") && !app.Text("textBoxControlCommand").Contains("%"), "travel units");
                // The choice is written to the registry as soon as the radio button changes.
                Assert.Equal(1, Utilities.ReadRegistryKeyInt("DisplayPositionType"));
            }
            using (AppHost app = new AppHost())
            {
                // The second start reads the saved choice back. The test then sets percentage
                // again, which writes 0 before the final assert.
                Assert.True(app.Get(() => app.Control<RadioButton>("radioButtonPositionTravelUnits").Checked));
                app.Do(() => app.Control<RadioButton>("radioButtonPositionPercentage").Checked = true);
            }
            Assert.Equal(0, Utilities.ReadRegistryKeyInt("DisplayPositionType"));
        }

        [Fact]
        public void WrongKeyIsRefusedAndPromptedAgainCancelStopsAndDisconnectUnpairs()
        {
            using (AppHost app = new AppHost("/simulator"))
            {
                ListView list = app.Control<ListView>("listViewFoundDevices");
                foreach (int row in new[] { 0, 1 })
                {
                    app.Search();
                    app.Do(() => list.Items[row].Selected = true);
                    BluetoothDeviceInfo standIn = app.Get(() => (BluetoothDeviceInfo)list.Items[1].Tag);
                    IAsyncResult click = app.Click("buttonConnect");
                    Assert.Equal("Enter Password to Connect", app.AnswerInput("9999"));
                    Assert.Equal("Invalid Pairing Key.  Enter Password to Connect", app.AnswerInput("1357"));
                    // The ok flag is row == 1, so on row 0 Cancel is pressed and the connect
                    // stops.
                    Assert.Equal("Invalid Pairing Key.  Enter Password to Connect", app.AnswerInput(row == 0 ? "" : "2468", row == 1));
                    app.Finish(click);
                    Assert.Equal(row == 0 ? PANEL_SUB_MODE.NOT_CONNECTED : PANEL_SUB_MODE.BT_CONNECTED, app.Form.PanelSubMode);
                    Assert.Equal(row == 1, standIn.Authenticated);
                }
                // While connected, the search button reads Disconnect. Clicking it disconnects,
                // unpairs and restores Search.
                Assert.Equal("Disconnect", app.Text("buttonSearch"));
                BluetoothDeviceInfo device = app.Form.BC.ConnectedDevice;
                app.Finish(app.Click("buttonSearch"));
                Assert.Equal("Search", app.Text("buttonSearch"));
                Assert.Equal(PANEL_SUB_MODE.NOT_CONNECTED, app.Form.PanelSubMode);
                Assert.False(device.Authenticated || device.Connected || app.Form.BC.AreWeConnected);
                // After the disconnect, only the main form is still visible.
                Assert.Single(app.Get(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToArray()));
            }
        }

        [Fact]
        public void LostConnectionAsksToReconnect()
        {
            using (AppHost app = new AppHost("/simulator"))
            {
                app.Connect(true, "1234");
                // Setting the simulator window's signal strength to 0 makes the program report the
                // connection as lost.
                app.Do(() => ((NumericUpDown)Application.OpenForms.OfType<InternalSimulator>().Single(f => f.Parent == app.Form).Controls.Find("numericUpDownSignalStrength", true)[0]).Value = 0);
                Assert.Equal("Connection Lost.  Reconnect?", app.AnswerMessageBox("OK"));
                Assert.Equal("Enter Password to Connect", app.AnswerInput("1234"));
                // OK and the key reconnect, after which the simulator again reports a signal
                // strength of 4.
                WaitFor(() => app.Form.PanelSubMode == PANEL_SUB_MODE.BT_CONNECTED && app.Form.SimulatorItems.SignalStrength == 4, "reconnected");
                app.Finish(app.Click("buttonSearch"));
                app.Connect(false, "2468");
                app.Form.BC.btClient.Close();
                Assert.Equal("Connection Lost.  Reconnect?", app.AnswerMessageBox("Cancel"));
                WaitFor(() => app.Form.PanelSubMode == PANEL_SUB_MODE.NOT_CONNECTED && !app.Form.BC.AreWeConnected, "disconnected");
            }
        }

        [Fact]
        public void TagCommissionedDateAndClockGoToTheDeviceAndReadBack()
        {
            using (AppHost app = new AppHost("/simulator"))
            {
                app.Connect(true, "1234");
                // The tag goes to the simulator's device data and is read back into the text box.
                app.Edit("textBoxTag", "TAG-42");
                Assert.Equal("TAG-42", app.Form.SimulatorItems.Tag_ID);
                Assert.Equal("TAG-42", app.Text("textBoxTag"));
                DateTime date = new DateTime(2021, 3, 4), clock = new DateTime(2020, 1, 2, 10, 0, 0);
                // Typed month first as prompted, on a PC whose culture puts the day first.
                // The click's handler runs in the culture of the thread that starts it.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
                IAsyncResult click = app.Raise("textBoxCommissionedDate");
                // "3/x/2021" is not a date, so an Invalid date box with Retry appears and the
                // prompt is shown again.
                app.AnswerInput("3/x/2021");
                Assert.Equal("Invalid date", app.AnswerMessageBox("Retry"));
                // Read month first, 03/04/2021 is 4 March 2021, which matches date even though
                // en-GB would read it as 3 April.
                app.AnswerInput("03/04/2021");
                app.Finish(click);
                Thread.CurrentThread.CurrentCulture = culture;
                Assert.Equal(date, app.Form.SimulatorItems.Commission_Date);
                Assert.Equal(date.ToString("M/d/yyyy"), app.Text("textBoxCommissionedDate"));
                app.Edit("textBoxDeviceClock", clock.ToString());
                // The device clock keeps running once set, so only the text up to the minutes is
                // compared.
                WaitFor(() => app.Text("textBoxDeviceClock").StartsWith(clock.ToString("M/d/yyy HH:mm")), "device clock");
            }
        }

        [Fact]
        public void ModelFormComposesTheModelAndSendsItToTheDevice()
        {
            // With DebugLogMode off, the asserted line is looked for in DebugLogQueue, not in a
            // file. The level is raised to LEVEL_2 before the edit.
            Utilities.WriteRegistryKeyBool("DebugLogMode", false);
            using (AppHost app = new AppHost())
            {
                app.Connect(false, "2468");
                app.Form.DebugLog.LogLevel = LOG_LEVEL.LEVEL_2;
                IAsyncResult click = app.Raise("textBoxModel");
                Form model = app.Dialog(f => f is ModelForm, "model form");
                Func<string, Control> find = name => model.Controls.Find(name, true)[0];
                string[] boxes = { "Type", "Thrust", "Stroke", "PowerModule", "FailSafe" };
                // Each combo box is set to its last item, and picks keeps the chosen texts in box
                // order.
                string[] picks = app.Get(() => boxes.Select(b => { ComboBox c = (ComboBox)find("comboBox" + b); c.SelectedIndex = c.Items.Count - 1; return (string)c.SelectedItem; }).ToArray());
                string composed = app.Get(() => find("labelModelNumber").Text);
                // The model number is Type and Thrust joined, then Stroke, then the parts of
                // PowerModule and FailSafe before ':', separated by '-'. Picks A, 10, 4, P:x and
                // F:y would give A10-4-P-F.
                Assert.Equal(picks[0] + picks[1] + "-" + picks[2] + "-" + picks[3].Split(':')[0] + "-" + picks[4].Split(':')[0], composed);
                app.Do(() => ((Button)find("buttonOk")).PerformClick());
                app.Finish(click);
                // The logged line must show the composed model both as sent and as the device's
                // response.
                Assert.Contains(app.Form.DebugLog.DebugLogQueue, line => line.StartsWith("Set Model ID:") && line.EndsWith(composed + "   Response: " + composed));
            }
        }

        [Fact]
        public void SearchListsOtherDevicesOnlyAfterTheLogoHoldAndHoldingConnectedToRenames()
        {
            Utilities.WriteRegistryKeyBool("ShowAllActuatorSearchResults", false);
            using (AppHost app = new AppHost("/simulator"))
            {
                Assert.Equal(new[] { "Local Simulator.  Key = 1234", "C0-StandIn" }, app.Connect(true, "1234"));
                // Holding the mouse on textBoxConnectedTo prompts for a new Bluetooth name. The
                // name is sent to the device and shown once read back.
                app.Raise("textBoxConnectedTo", "OnMouseDown", Press);
                Assert.Equal("Enter Bluetooth Name", app.AnswerInput("Pump7"));
                WaitFor(() => app.Text("textBoxConnectedTo") == "Pump7" && app.Form.SimulatorItems.Friendly_Name == "Pump7", "new name");
                // Holding on pictureBox2 until its timer ticks opens the test cycle window and
                // turns ShowAllActuatorSearchResults on.
                app.Raise("pictureBox2", "OnMouseDown", Press);
                Form cycle = app.Dialog(f => f is TestCycleReset, "test cycle window");
                // Leaving the picture after the tick does not undo the settings the tick made.
                app.Raise("pictureBox2", "OnMouseLeave");
                Assert.True(app.Form.DebugSettings.ShowAllActuatorSearchResults);
                app.Do(() => ((Button)cycle.Controls.Find("buttonClose", true)[0]).PerformClick());
                Assert.False(app.Get(() => cycle.Visible));
                // After a disconnect, a new search now also lists the other device.
                app.Finish(app.Click("buttonSearch"));
                Assert.Equal(new[] { "Local Simulator.  Key = 1234", "C0-StandIn", "Other Device" }, app.Search());
            }
        }

        [Fact]
        public void TestCycleWindowShowsTheUnitsCountAndItsButtonsReachTheUnit()
        {
            using (AppHost app = new AppHost())
            {
                app.Connect(false);
                // The spy is installed after connecting, so only packets sent from here on are
                // recorded.
                LinkSpy link = app.Spy();
                app.Raise("pictureBox2", "OnMouseDown", Press);
                Form cycle = app.Dialog(f => f is TestCycleReset, "test cycle window");
                // One hold opens one window: the hold timer stops with its tick.
                Assert.False(app.Get(() => app.Field<System.Windows.Forms.Timer>("timerHiddenMenu").Enabled));
                app.Raise("pictureBox2", "OnMouseLeave", EventArgs.Empty);
                Func<string, Control> find = name => cycle.Controls.Find(name, true)[0];
                // The hold requests the test cycle data exactly once.
                Assert.Single(link.Sent(COMMAND_IDS.REQUEST_TEST_CYCLE_DATA));
                // The count field is filled from TestCycle_Time.
                Assert.Equal(app.Field<TestCycleClass>("TestCycle").TestCycle_Time, app.Get(() => (int)((NumericUpDown)find("numericUpDownTestCycleCount")).Value));
                app.Do(() =>
                {
                    ((NumericUpDown)find("numericUpDownTestCycleCount")).Value = 7;
                    ((ComboBox)find("comboBoxTestCycleType")).SelectedItem = TEST_CYCLE_MODE_TYPE.MODE_1;
                    ((Button)find("buttonStartTestCycle")).PerformClick();
                    ((Button)find("buttonClearStatistics")).PerformClick();
                });
                Message Start = link.Sent(COMMAND_IDS.START_TEST_CYCLE).Single();
                // The count 7 is sent low byte first as 7, 0, followed by 1, 0 for MODE_1.
                Assert.Equal(new byte[] { 7, 0, 1, 0 }, Start.Data.Take(4).ToArray());
                Assert.Single(link.Sent(COMMAND_IDS.CLEAR_STATISTICS));
            }
        }

        [Fact]
        public void DebugLogIsWrittenOnlyWhenTheRegistrySwitchesItOn()
        {
            // The log file is written in the current directory. The test moves to a fresh
            // temporary folder and counts the files there.
            string cwd = Directory.GetCurrentDirectory();
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "log" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                Directory.SetCurrentDirectory(dir);
                Utilities.WriteRegistryKeyBool("DebugLogDebugging", false);
                Utilities.WriteRegistryKeyInt("MaxDebugLogSize", 1000000);
                Utilities.WriteRegistryKeyInt("DebugLogLevel", 1);
                // DebugLogMode on turns file logging on at level 1, with the size limit set just
                // before.
                Utilities.WriteRegistryKeyBool("DebugLogMode", true);
                using (AppHost app = new AppHost())
                {
                    Assert.StartsWith("HostLog_" + Environment.MachineName + "_", app.Form.DebugLog.FileName1);
                    string file = Path.Combine(dir, app.Form.DebugLog.FileName1);
                    app.Connect(false, "2468");
                    // Lines reach the file asynchronously, so the test waits for the connect line
                    // to appear.
                    WaitFor(() => File.Exists(file) && File.ReadAllText(file).Contains("Connected to: C0-StandIn"), "log lines");
                    string log = File.ReadAllText(file);
                    Assert.Contains("Debug Log Level:   LEVEL_1", log);
                    Assert.Contains("GUI Version:        " + app.Form.VersionString, log);
                    Assert.Contains("Request Model ID", log);
                    // At LEVEL_1 the Model ID request is logged, but not the padded Model ID reply
                    // line.
                    Assert.DoesNotContain("Model ID:".PadRight(30), log);
                }
                Utilities.WriteRegistryKeyBool("DebugLogMode", false);
                using (AppHost app = new AppHost())
                    app.Search();
                // The second start, with logging off, adds no file, so the first run's log is the
                // only file.
                Assert.Single(Directory.GetFiles(dir));
            }
            finally
            {
                // The current directory is restored before the folder is deleted, and logging is
                // switched off for later tests.
                Directory.SetCurrentDirectory(cwd);
                Utilities.WriteRegistryKeyBool("DebugLogMode", false);
                Directory.Delete(dir, true);
            }
        }
    }
}
