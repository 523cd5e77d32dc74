/*
 * Drives the running application through AppHost to check the Diagnostics tab: error log, error
 * totals, help text, alarm settings, error clearing, the service report and service notes. Each
 * test calls Diag.Start, which can seed the simulator's DeviceStorage before connecting and then
 * waits for the panel's configuration and calibration data. Simulator runs check the results in
 * SimulatorItems. Runs without the simulator wrap the link in a LinkSpy and check the command
 * packets sent, or script the device's replies. The UI is read and changed only through the app's
 * Do and Get calls.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Bluetooth_GUI.Tests
{
    /// <summary>
    /// Shared steps for the Diagnostics tests, given an AppHost and named controls of the main or
    /// simulator form.
    /// </summary>
    internal static class Diag
    {
        /// <summary>Starts, lets setup change SimulatorItems, connects and shows the Diagnostics tab.</summary>
        public static AppHost Start(bool simulator, bool manufacturing, Action<DeviceStorage> setup = null)
        {
            // Each flag becomes a command-line argument, or an empty string when it is off.
            AppHost app = new AppHost(simulator ? "/simulator" : "", manufacturing ? "/manufacturing" : "");
            // Runs before Connect, so the connection reads the seeded data rather than whatever
            // the simulator held before.
            if (setup != null)
                app.Do(() => setup(app.Form.SimulatorItems));
            app.Connect(simulator);
            app.Tab(PANEL.DIAGNOSTIC_PANEL);
            // Both load flags must be true before the tab's lists are worth reading. The
            // one-second sleep after it gives the drawing time to finish.
            AppHost.WaitFor(() => app.Field<bool>("HaveLoadedConfigData") && app.Field<bool>("HaveLoadedCalData"), "panel data");
            System.Threading.Thread.Sleep(1000);
            return app;
        }

        /// <summary>
        /// Returns the Stall counts as { current, historic }. For example, { 3, 5 } right after
        /// StallTotalsAndLog.
        /// </summary>
        public static int[] Stall(AppHost app) => app.Get(() => new[] { app.Form.SimulatorItems.DeviceErrors.GetCurrentTotal(DEVICE_ERROR_CODES.DEV_STALL), app.Form.SimulatorItems.DeviceErrors.GetHistoricTotal(DEVICE_ERROR_CODES.DEV_STALL) });

        /// <summary>
        /// Sets the selection on a simulator-window combo box. Tests use it to make the simulated
        /// device raise or clear an error, or change its alarm state.
        /// </summary>
        public static void Pick(AppHost app, string combo, object item)
        {
            ComboBox list = app.Simulator<ComboBox>(combo);
            app.Do(() => list.SelectedItem = item);
        }

        /// <summary>Manufacturing-mode Clear: presses an options button, or with none closes the window.</summary>
        public static void ClearWithOption(AppHost app, string button)
        {
            // The click is started without waiting, because it opens the modal ClearErrorOptions
            // window. Finish completes it only after that window has been answered.
            IAsyncResult click = app.Click("buttonClearErrors");
            Form d = app.Dialog(f => f is ClearErrorOptions, "clear options");
            if (button == null)
                app.Do(d.Close);
            else
                app.Do(() => d.Controls.OfType<Button>().First(b => b.Text == button).PerformClick());
            app.Finish(click);
        }

    }

    /// <summary>
    /// Each test builds and disposes its own AppHost. Tests that run two hosts in turn get a fresh
    /// connection for each one.
    /// </summary>
    public class DiagnosticsTests
    {
        private const DEVICE_ERROR_CODES STALL = DEVICE_ERROR_CODES.DEV_STALL;
        private const string TIMEOUT_BOX = "textBoxDiagnosticsAccumulatorRechargeTimeout";

        /// <summary>
        /// Setup for Diag.Start. DeviceErrors is replaced by a new DeviceStorage's, so totals kept
        /// from an earlier run are dropped before Stall is set to 3 current and 5 historic. It also
        /// leaves one SET Stall event in the running log.
        /// </summary>
        private static void StallTotalsAndLog(DeviceStorage s)
        {
            s.DeviceErrors = new DeviceStorage().DeviceErrors;
            s.DeviceErrors.SetCurrentTotal(STALL, 3);
            s.DeviceErrors.SetHistoricTotal(STALL, 5);
            DeviceRunningErrorLogRawClass log = new DeviceRunningErrorLogRawClass();
            log.Add(new DeviceRunningErrorLogItemRawClass(STALL, new DateTime(2024, 5, 6, 7, 8, 9), SET_CLEARED.SET));
            s.RunningErrorLogRaw = log;
        }

        /// <summary>
        /// The simulated device's log from before the connection is drawn; picking an error logs
        /// it SET, counts it and shows its help lines, picking no error logs it CLEARED and empties the help.
        /// </summary>
        [Fact]
        public void SimulatorErrorsShowInLogTotalsLastErrorAndTabColour()
        {
            using (AppHost app = Diag.Start(true, false, StallTotalsAndLog))
            {
                // The seeded event must appear as the single row before any error is picked.
                AppHost.WaitFor(() => app.Rows("listViewRunningErrorLog").Length == 1, "log from before");
                OneErrorHelpClass help = new OneErrorHelpClass(STALL);
                help.AddHelpString("Check the valve for binding.");
                help.AddHelpString("Check the motor wiring.");
                app.Do(() => app.Form.ErrorHelp.Add(help));
                // Picking Stall raises one new event. The totals at 82 then read 4|6, one more
                // than the seeded 3 and 5.
                Diag.Pick(app, "comboBoxActiveError", STALL);
                RichTextBox helpBox = app.Control<RichTextBox>("textBoxErrorReport");
                AppHost.WaitFor(() => new[] { "Stall", "Check the valve for binding.", "Check the motor wiring." }.All(app.Get(() => helpBox.Text).Contains), "help of the active error");
                Diag.Pick(app, "comboBoxAlarm", WARNING_AND_ALARM_STATUS.ACTIVE);
                AppHost.WaitFor(() => app.Rows("listViewErrorTotals").Contains("Stall|4|6"), "totals");
                AppHost.WaitFor(() => app.Field<Label>("labelOpStatusDiagnostics2").Text == "Stall", "last error");
                AppHost.WaitFor(() => app.Rows("listViewRunningErrorLog").Length == 2, "SET logged");
                // Row 1 is the seeded event: number 0, Stall, its seeded time, and "-" in the last
                // column while no clear is recorded.
                Assert.Matches(@"^0\|Stall\|.+2024 07:08:09\|-$", app.Rows("listViewRunningErrorLog")[1]);
                Assert.Equal("Stall", app.Field<Label>("labelOpStatusDiagnostics").Text);
                // A combined status of ALARM comes from picking ACTIVE in the simulator's alarm
                // list.
                AppHost.WaitFor(() => app.Field<COMBINED_WARNING_AND_ALARM_STATUS>("GlobalWarningAndAlarmStatus") == COMBINED_WARNING_AND_ALARM_STATUS.ALARM, "tab colour");

                // An error without help lines shows its own name and none of the Stall lines.
                Diag.Pick(app, "comboBoxActiveError", DEVICE_ERROR_CODES.DEV_PSERVO_RESOLVER);
                AppHost.WaitFor(() => app.Get(() => helpBox.Text.Contains("Reserved") && !helpBox.Text.Contains("Check")), "name of an error without help");
                Diag.Pick(app, "comboBoxActiveError", DEVICE_ERROR_CODES.NO_ERROR);
                // Picking NO_ERROR is expected to fill the last column of every row, so no row
                // still ends with "-".
                AppHost.WaitFor(() => app.Rows("listViewRunningErrorLog").All(r => !r.EndsWith("|-")), "CLEARED logged");
                AppHost.WaitFor(() => app.Get(() => helpBox.Text) == "", "help emptied");
                // Clearing the error does not undo the counting: the totals stay at 4 and 6.
                Assert.Contains("Stall|4|6", app.Rows("listViewErrorTotals"));
            }
        }

        /// <summary>
        /// A device log of 30 Stall events, indexes 0 to 29, sent 28 to a packet, that refuses
        /// the packet from index 0.
        /// </summary>
        private static bool ErrorLogRefusingFrom0(Message m)
        {
            // Any other command returns false and is left to the link wrapped by LinkSpy.
            if (m.CommandID != (ushort)COMMAND_IDS.REQUEST_ERROR_LOG)
                return false;
            int Start = BitConverter.ToInt32(m.Data, 0), Count;
            // A negative start counts back from the end of the 30 events, so -28 gives index 2.
            Start = Start < 0 ? 30 + Start : Start;
            // At most 28 events per packet. Start 0 gives 28, and Start 28 gives 2.
            Count = Math.Min(28, 30 - Start);
            // Only the packet starting at index 0 is marked RANGE_ERROR. Packets at other starts
            // still carry data and NO_ERROR.
            m.Error = (byte)(Start == 0 ? ErrorCodes.RANGE_ERROR : ErrorCodes.NO_ERROR);
            m.Data = new byte[Message.DATA_SIZE];
            BitConverter.GetBytes(Start).CopyTo(m.Data, 0);
            // The reply puts the start at offset 0, the total of 30 at 4 and the ushort count at
            // 8.
            BitConverter.GetBytes(30).CopyTo(m.Data, 4);
            BitConverter.GetBytes((ushort)Count).CopyTo(m.Data, 8);
            for (int i = 0; i < Count; i++)
                BitConverter.GetBytes((ushort)STALL).CopyTo(m.Data, 16 + i * 8);
            return true;
        }

        [Fact]
        public void StandInEmptyErrorLogIsNoErrorsAndAFailedLogPacketIsALostConnection()
        {
            using (AppHost app = Diag.Start(false, false))
            {
                // Without the simulator, the device here reports zero Stall events, so the totals
                // list shows Stall|0|0 and the log stays empty.
                AppHost.WaitFor(() => app.Rows("listViewErrorTotals").Contains("Stall|0|0"), "totals");
                Assert.Empty(app.Rows("listViewRunningErrorLog"));
                AppHost.WaitFor(() => app.Field<Label>("labelOpStatusDiagnostics2").Text == "None", "no last error");
                Assert.Equal(PANEL_SUB_MODE.BT_CONNECTED, app.Form.PanelSubMode);

                // The log is neither drawn in part nor its total kept as read.
                app.Spy(s => new LinkSpy(s, ErrorLogRefusingFrom0));
                app.Dialog(f => f.GetType().Name == "MessageBoxForm", "lost connection");
                Assert.Empty(app.Rows("listViewRunningErrorLog"));
                Assert.Equal(0u, app.Field<CommandProtocol>("CP").LastTotalErrors);
                // Answering Cancel leaves the app disconnected, which the wait below checks
                // through PanelSubMode.
                Assert.Equal("Connection Lost.  Reconnect?", app.AnswerMessageBox("Cancel"));
                AppHost.WaitFor(() => app.Form.PanelSubMode == PANEL_SUB_MODE.NOT_CONNECTED, "disconnected");
            }
        }

        [Fact]
        public void WarningAndAlarmEditIsSentAndReadBack()
        {
            // The setup seeds a recharge timeout of 100, so the later edit to 250 is a real
            // change.
            using (AppHost app = Diag.Start(true, false, s => s.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.Value = 100))
            {
                // An accumulator and ΔP sensors fitted in the simulator window are read with the configuration.
                app.Tab(PANEL.CONFIGURATION_PANEL);
                CheckBox accumulator = app.Simulator<CheckBox>("checkBoxAccumulator");
                CheckBox deltaPressure = app.Simulator<CheckBox>("checkBoxDeltaPressureSensors");
                // The Configuration tab is shown while the options are switched on, and the wait
                // at 150 checks that they reached DeviceData. The Diagnostics box and list are
                // enabled only after that.
                app.Do(() => accumulator.Checked = deltaPressure.Checked = true);
                AppHost.WaitFor(() => app.Field<DeviceStorage>("DeviceData").CalAndConfig.DeltaPressureSensors, "options read");
                app.Tab(PANEL.DIAGNOSTIC_PANEL);
                AppHost.WaitFor(() => app.Field<TextBox>(TIMEOUT_BOX).Enabled && app.Field<ComboBox>("comboDeltaPressureAlarm").Enabled, "box and list enabled in setup");
                // The edit goes through the app to the simulator, which is checked directly before
                // the box is checked for the read-back value.
                app.Edit(TIMEOUT_BOX, "250");
                Assert.Equal(250, app.Form.SimulatorItems.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.Value);
                AppHost.WaitFor(() => app.Field<TextBox>(TIMEOUT_BOX).Text == "250", "read back");
                // The ΔP alarm list turned on sets the alarm at its default, which is then shown.
                app.Finish(app.Raise("comboDeltaPressureAlarm", "OnSelectionChangeCommitted", select: 1));
                Assert.Equal(2300, app.Form.SimulatorItems.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value);
                AppHost.WaitFor(() => app.Field<TextBox>("textBoxDiagnosticsDeltaPressureOutputAlarm").Text == "2300", "alarm shown");
                Assert.Equal("On", app.Get(() => app.Field<ComboBox>("comboDeltaPressureAlarm").Text));
            }
            using (AppHost app = Diag.Start(false, false))
            {
                // A second host without the simulator records the packets it sends, to check the
                // wire format of the same edit.
                LinkSpy rec = app.Spy();
                app.Edit(TIMEOUT_BOX, "250");
                // The request holds the parameter index as a uint at offset 0 and the new value as
                // a ushort at offset 6.
                Message set = rec.Sent(COMMAND_IDS.SET_WARNING_ALARM_PARAMETERS).Single();
                Assert.Equal((uint)ADJUSTABLE_WARNING_ALARM_INDEX.ACCUMULATOR_RECHARGE_TIMEOUT, BitConverter.ToUInt32(set.Data, 0));
                Assert.Equal(250, BitConverter.ToUInt16(set.Data, 6));
            }
        }

        [Fact]
        public void ClearErrorsClearsCurrentThenHistoricOnSimulatorAndDevice()
        {
            // Simulator clears save SimulatorItems to the registry: the last leaves no errors.
            using (AppHost app = Diag.Start(true, false, StallTotalsAndLog))
            {
                // Outside manufacturing mode, the single Yes confirmation clears only current
                // errors: Stall goes from 3/5 to 0/5.
                Assert.Equal("Clear Errors?", app.Confirm("buttonClearErrors", "Yes"));
                Assert.Equal(new[] { 0, 5 }, Diag.Stall(app));
            }
            // Manufacturing mode instead offers a window of clear options. The current and
            // historic clears are then checked one at a time.
            using (AppHost app = Diag.Start(true, true, StallTotalsAndLog))
            {
                Diag.ClearWithOption(app, "Clear Current Errors");
                Assert.Equal(new[] { 0, 5 }, Diag.Stall(app));
                // The current clear also empties the simulator's running error log.
                Assert.Empty(app.Form.SimulatorItems.RunningErrorLogRaw.ErrorLogList);
                AppHost.WaitFor(() => app.Rows("listViewErrorTotals").Contains("Stall|0|5"), "totals redrawn");
                Diag.ClearWithOption(app, "Clear Historic Errors");
                Assert.Equal(new[] { 0, 0 }, Diag.Stall(app));
                // Once both totals are zero, the totals list shows a single "No Errors Present"
                // row with empty count columns.
                AppHost.WaitFor(() => app.Rows("listViewErrorTotals").First() == "No Errors Present||", "no errors");
            }
            using (AppHost app = Diag.Start(false, true))
            {
                LinkSpy rec = app.Spy();
                Diag.ClearWithOption(app, "Clear Current Errors");
                Diag.ClearWithOption(app, "Clear Historic Errors");
                // Against the device, each option is sent as its own CLEAR_ERRORS packet, with the
                // option as a uint at offset 0, in the order clicked.
                Assert.Equal(new[] { (uint)CLEAR_ERRORS_OPTIONS.CURRENT, (uint)CLEAR_ERRORS_OPTIONS.HISTORIC },
                    rec.Sent(COMMAND_IDS.CLEAR_ERRORS).Select(m => BitConverter.ToUInt32(m.Data, 0)));
            }
        }

        [Fact]
        public void ClearErrorsCancelOrNoClearsNothing()
        {
            using (AppHost app = Diag.Start(true, true, StallTotalsAndLog))
            {
                // Cancel, and closing the options window without a choice, are both expected to
                // leave the counts at 3/5 and the one log entry in place.
                Diag.ClearWithOption(app, "Cancel");
                Diag.ClearWithOption(app, null);
                Assert.Equal(new[] { 3, 5 }, Diag.Stall(app));
                Assert.Single(app.Form.SimulatorItems.RunningErrorLogRaw.ErrorLogList);
            }
            using (AppHost app = Diag.Start(true, false, StallTotalsAndLog))
            {
                // Answering No to the confirmation clears nothing either.
                app.Confirm("buttonClearErrors", "No");
                Assert.Equal(new[] { 3, 5 }, Diag.Stall(app));
            }
        }

        [Fact]
        public void ServiceReportHoldsDeviceDataAndErrorTotals()
        {
            string path = Path.Combine(Path.GetTempPath(), "service-report.xlsx");
            // File.Delete does not throw when the file is absent. It removes a report left by an
            // earlier run, so the workbook opened below is this run's.
            File.Delete(path);
            using (AppHost app = Diag.Start(true, false, StallTotalsAndLog))
            {
                // Picking Stall makes it the last error and adds a second log event. The report is
                // written only after both show on the tab.
                Diag.Pick(app, "comboBoxActiveError", STALL);
                AppHost.WaitFor(() => app.Field<Label>("labelOpStatusDiagnostics2").Text == "Stall" && app.Rows("listViewRunningErrorLog").Length == 2, "last error and log");
                app.ChooseFile("buttonGenerateServiceReport", path);
            }
            using (XLWorkbook book = new XLWorkbook(path))
            {
                IXLWorksheet ws = book.Worksheet("Device Data");
                // Finds a cell by its exact text anywhere on the sheet. Values are read from the
                // cells to its right or below.
                Func<string, IXLCell> find = t => ws.CellsUsed().First(c => c.GetString() == t);
                Assert.Equal("DEV_STALL", find("Last Error").CellRight().GetString());
                // The counts read 4 and 6 because the pick above added one to the seeded 3 and 5.
                Assert.Equal("4 6", find("Stall").CellRight().GetString() + " " + find("Stall").CellRight().CellRight().GetString());
                Assert.Equal("2", find("Number of Events").CellRight().GetString());
                // The event rows under the log header, as the Diagnostics tab drew them.
                Assert.Equal("Stall", find("#").CellBelow().CellRight().GetString());
                Assert.Equal(new DateTime(2024, 5, 6, 7, 8, 9), find("#").CellBelow().CellRight().CellRight().GetDateTime());
            }
        }

        [Fact]
        public void ServiceNotesAreSavedCompressedToTheUnit()
        {
            // Sets the registry option before the app starts, so the written notes are expected to
            // arrive compressed.
            Utilities.WriteRegistryKeyBool("CompressServiceLog", true);
            using (AppHost app = Diag.Start(false, false))
            {
                LinkSpy rec = app.Spy();
                // The button's handler finishes before the notes window is looked up. Opening it
                // is expected to send exactly one READ_SERVICE_DATA request.
                app.Finish(app.Click("buttonEditServiceLog"));
                ServiceLogTextForm notes = (ServiceLogTextForm)app.Dialog(f => f is ServiceLogTextForm, "service notes");
                Assert.Single(rec.Sent(COMMAND_IDS.READ_SERVICE_DATA));
                Assert.Equal("Service Notes - ", app.Get(() => notes.Text).Substring(0, 16));
                app.Do(() => notes.Controls.Find("textBoxServiceLog", true)[0].Text = "Seal replaced");
                app.Do(() => notes.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick());
                Message w = rec.Sent(COMMAND_IDS.WRITE_SERVICE_DATA).Single();
                // The write packet starts with the four bytes of "REXB", compared here as one
                // uint.
                Assert.Equal(BitConverter.ToUInt32(Encoding.UTF8.GetBytes("REXB"), 0), BitConverter.ToUInt32(w.Data, 0));
                // The ushort at offset 8 gives the length of the compressed text that starts at
                // offset 10. It is decompressed and read as ASCII to get the typed notes back.
                byte[] text = w.Data.Skip(10).Take(BitConverter.ToUInt16(w.Data, 8)).ToArray();
                Assert.Equal("Seal replaced", Encoding.ASCII.GetString(Utilities.Decompress(text)));
                app.Do(() => notes.Close());
            }
        }
    }
}
