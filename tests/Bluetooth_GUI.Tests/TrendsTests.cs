/*
 * Checks the Trends tab through AppHost: loading settings and saved trends, editing settings with
 * range checks, reading a trend list sent in packets, loading a profile, reading a signature,
 * exporting, and deleting. TrendsUser.Start connects in manufacturing mode, with or without the
 * simulator. OpenTrendsTab then waits until the tab's background loader is idle, so the lists can
 * be read. Simulator tests reset the simulator's settings and saved trends first and record trends
 * from the simulator window. Other tests script the device's replies through a LinkSpy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace Bluetooth_GUI.Tests
{
    /// <summary>Helpers for the Trends tab tests: what a user does with the mouse there.</summary>
    internal static class TrendsUser
    {
        public static AppHost Start(bool simulator)
        {
            // Both variants pass /manufacturing. The simulator variant also passes /simulator.
            AppHost app = simulator ? new AppHost("/simulator", "/manufacturing") : new AppHost("/manufacturing");
            app.Connect(simulator);
            return app;
        }

        public static void OpenTrendsTab(this AppHost app)
        {
            app.Tab(PANEL.TRENDS_PANEL);
            // The tab loads on this BackgroundWorker. Reading lists before IsBusy turns false
            // would see a partial load.
            System.ComponentModel.BackgroundWorker load = app.Field<System.ComponentModel.BackgroundWorker>("m_oWorker");
            AppHost.WaitFor(() => !load.IsBusy, "trends tab loaded");
        }

        /// <summary>Clicks a button on the simulator window's Trends tab (shown with the main form's).</summary>
        public static void SimulatorButton(this AppHost app, string name)
        {
            Button button = app.Simulator<Button>(name);
            app.Do(button.PerformClick);
        }

        /// <summary>Selects a row of the saved trends and clicks the list, as a user picks a trend.</summary>
        public static void PickTrend(this AppHost app, int row)
        {
            // Selecting the item alone is not enough. Raising the list's event afterwards runs the
            // app's handler that reads and shows the chosen trend.
            app.Do(() => app.Control<ListView>("listViewTrendsSaved").Items[row].Selected = true);
            app.Finish(app.Raise("listViewTrendsSaved"));
        }
    }

    public class TrendsTests
    {
        private static string TempFile(string extension)
        {
            // The "N" format gives 32 hex digits, so each name is new, with 39 characters before
            // the extension.
            return Path.Combine(Path.GetTempPath(), "trends_" + Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>Default simulated trend settings (5 s at 100 ms, hold 1 s) and no saved trends.</summary>
        private static TrendsSettingsClass ResetSimulator(AppHost app)
        {
            // Runs on the UI side through Get. Returns the new settings object, so callers can
            // change its values before the tab reads them.
            return app.Get(() =>
            {
                app.Form.SimulatorItems.SavedTrends.TrendList = new List<OneSavedTrendClass>();
                return app.Form.SimulatorItems.TrendsSettings = new TrendsSettingsClass();
            });
        }

        [Fact]
        public void TabLoadsSimulatorSettingsAndSavedTrends()
        {
            using (AppHost app = TrendsUser.Start(true))
            {
                // A saved trend with index 3 is expected to be listed with 1 in its first column,
                // its row number rather than its stored index.
                ResetSimulator(app).TrendRecordTime.Value = 7;
                app.Do(() => app.Form.SimulatorItems.SavedTrends.TrendList.Add(new OneSavedTrendClass(3, "Saved", new DateTime(2026, 5, 4, 3, 2, 1))));
                app.OpenTrendsTab();
                Assert.Equal("7", app.Text("textBoxTrendsTrendRecordTime"));
                Assert.Equal(new[] { "1|Saved|5/4/2026 03:02:01" }, app.Rows("listViewTrendsSaved"));
            }
        }

        [Fact]
        public void SimulatorSettingsEditedThroughEditorsAndHoldTimeBoundsRecordTime()
        {
            using (AppHost app = TrendsUser.Start(true))
            {
                ResetSimulator(app);
                app.OpenTrendsTab();
                AppHost.WaitFor(() => app.Text("textBoxTrendsSignatureHoldTime") == "1", "settings shown");
                // Index 1 of the recording type list shows the signature group and hides the trend
                // group.
                app.Do(() => app.Control<ComboBox>("comboBoxRecordingType").SelectedIndex = 1);
                Assert.True(app.Get(() => app.Control<GroupBox>("groupBoxTrendsSignature").Visible && !app.Control<GroupBox>("groupBoxTrendsTrend").Visible));

                app.Edit("textBoxTrendsSignatureHoldTime", "4");
                app.Edit("textBoxTrendsSignatureName", "Sig B");
                TrendsSettingsClass sim = app.Get(() => app.Form.SimulatorItems.TrendsSettings);
                Assert.Equal(4, sim.SignatureHoldTime.Value);
                Assert.Equal("Sig B", sim.SignatureName);
                Assert.Equal("4", app.Text("textBoxTrendsSignatureHoldTime"));

                // The record time may not be shorter than the hold time.
                IAsyncResult click = app.Raise("textBoxTrendsSignatureRecordTime");
                app.AnswerInput("3");
                Assert.StartsWith("3 was out of range", app.AnswerMessageBox("Cancel"));
                app.Finish(click);
                // After Cancel the record time keeps its default of 5.
                Assert.Equal(5, app.Get(() => app.Form.SimulatorItems.TrendsSettings.SignatureRecordTime.Value));
            }
        }

        /// <summary>A device list of 7 recorded trends: 5 in the first packet, 2 in the next.</summary>
        private static bool SevenTrends(Message m)
        {
            if (m.CommandID != (ushort)COMMAND_IDS.REQUEST_RECORDED_TRENDS_LIST)
                return false;
            // Start is the request's first short plus one. A request of -1 gives Start 0, and a
            // request of 4 gives Start 5.
            int Start = BitConverter.ToInt16(m.Data, 0) + 1, p = 0;
            m.Data = new byte[Message.DATA_SIZE];
            // Four shorts form the header: the start, the count in this packet (5 for Start 0, 2
            // for Start 5), the total of 7, and -1.
            foreach (int v in new[] { Start, Math.Min(5, 7 - Start), 7, -1 })
            {
                BitConverter.GetBytes((short)v).CopyTo(m.Data, p);
                p += 2;
            }
            // Entries take 42 bytes each, from offset 8. Each holds its index as a short and the
            // letter 'A' + i at offset 10. Start 5 writes only entries 5 and 6.
            for (int i = Start; i < Math.Min(Start + 5, 7); i++, p += 42)
            {
                BitConverter.GetBytes((short)i).CopyTo(m.Data, p);
                m.Data[p + 10] = (byte)('A' + i);
            }
            return true;
        }

        [Fact]
        public void StandInTrendListOfTwoPacketsIsShownWholeNameIsSentAndReadBackAndRecordStarts()
        {
            using (AppHost app = TrendsUser.Start(false))
            {
                app.Spy(s => new LinkSpy(s, SevenTrends));
                app.OpenTrendsTab();
                // Seven rows show that the second packet was requested and added after the first.
                AppHost.WaitFor(() => app.Rows("listViewTrendsSaved").Length == 7, "both packets listed");
                AppHost.WaitFor(() => app.Text("textBoxTrendsTrendSampleRate") == "10", "settings read and bounded");
                app.Edit("textBoxTrendsTrendName", "Run A");
                Assert.Equal("Run A", app.Text("textBoxTrendsTrendName"));

                // Auto update is turned off and the test pauses for a second before the record
                // click. The checks then read SavedTrends from the app's DeviceData, not from the
                // simulator.
                app.Form.SetAutoUpdate(false);
                System.Threading.Thread.Sleep(1000);
                app.Finish(app.Click("buttonTrendRecord"));
                SavedTrendsClass saved = app.Field<DeviceStorage>("DeviceData").SavedTrends;
                Assert.True(saved.TrendIsRecording);
                Assert.Equal(0, saved.RecordingTrendIndex);
            }
        }

        [Fact]
        public void ProfileLoadsFromFileAndIsNeededToRecord()
        {
            string file = TempFile(".csv");
            // After "Rate" and 100, the lines mix numbers in and out of the byte range with one
            // that is not a number. The label at 425 is expected to end with 100 and then 3.
            File.WriteAllLines(file, new[] { "Rate", "100", "0", "128", "300", "x", "255" });
            try
            {
                using (AppHost app = TrendsUser.Start(false))
                {
                    app.OpenTrendsTab();
                    app.Do(() => app.Control<ComboBox>("comboBoxRecordingType").SelectedIndex = 2);
                    // Before a profile is loaded, both recording and editing the profile name only
                    // report "No Profile Loaded".
                    Assert.StartsWith("No Profile Loaded", app.Confirm("buttonProfileRecord"));
                    IAsyncResult click = app.Raise("textBoxProfileName");
                    Assert.Equal("No Profile Loaded", app.AnswerMessageBox());
                    app.Finish(click);

                    app.ChooseFile("buttonLoadProfile", file);
                    // The box takes the file name without its extension and keeps only its first
                    // 32 of 39 characters.
                    Assert.Equal(Path.GetFileNameWithoutExtension(file).Substring(0, 32), app.Text("textBoxProfileName"));
                    app.Edit("textBoxProfileName", "Valve 7");
                    Assert.Equal("Valve 7", app.Text("textBoxProfileName"));
                    Assert.EndsWith("\r\n100\r\n3", app.Get(() => app.Control<Label>("labelProfile2").Text));
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SelectedSimulatorSignatureIsReadWholeAndItsStepFiguresAreInTheirUnits()
        {
            using (AppHost app = TrendsUser.Start(true))
            {
                // 400 points at 100 ms; the command steps up from 10 to 90 % at 30 s.
                TrendsSettingsClass s = ResetSimulator(app);
                s.SignatureStartPoint.Value = 90;
                s.SignatureEndPoint.Value = 10;
                s.SignatureRecordTime.Value = 40;
                s.SignatureHoldTime.Value = 20;
                app.OpenTrendsTab();
                // Records a trend and then a signature, so the signature is row 1 of the saved
                // list.
                app.SimulatorButton("buttonRecordTrend");
                app.SimulatorButton("buttonRecordSignature");
                AppHost.WaitFor(() => app.Rows("listViewTrendsSaved").Length == 2 && app.Field<List<TrendDataClass>>("TD").Count == 2, "recordings listed");

                app.PickTrend(1);
                TrendDataClass shown = app.Field<List<TrendDataClass>>("TD")[1];
                Assert.Equal(400, shown.PointsReadToHost);
                Assert.Equal(1, app.Field<int>("CurrentlyPaintedTrend"));
                // Each row gives a figure, its value and its unit.
                Assert.Equal(new[] { "Deadtime|1000|ms", "T86|5|s", "Maximum Output|90.00|%", "Minimum Output|10.00|%", "Average Speed|14.21|%/sec" }, app.Rows("listViewTrendsDataFromFirstPositionChange"));
            }
        }

        [Fact]
        public void ExportWritesSelectedTrendToXlsxAndCsvWithMsTimes()
        {
            string xlsx = TempFile(".xlsx"), csv = TempFile(".csv");
            try
            {
                using (AppHost app = TrendsUser.Start(true))
                {
                    ResetSimulator(app);
                    app.OpenTrendsTab();
                    // Exporting with no trend selected only gives a message.
                    Assert.Equal("No Trend Selected", app.Confirm("buttonTrendsExport"));

                    app.SimulatorButton("buttonRecordTrend");
                    AppHost.WaitFor(() => app.Field<List<TrendDataClass>>("TD").Count == 1, "recording listed");
                    app.PickTrend(0);
                    foreach (string file in new[] { xlsx, csv })
                    {
                        // The same button writes each file. The workbook and the CSV lines checked
                        // below use the chosen path's extension to tell the formats apart.
                        app.ChooseFile("buttonTrendsExport", file);
                    }
                }
                using (XLWorkbook book = new XLWorkbook(xlsx))
                {
                    IXLWorksheet sheet = book.Worksheet("Trend Data");
                    Assert.Equal("Sample Rate (ms)", sheet.Cell("A4").GetString());
                    Assert.Equal(100.0, sheet.Cell("B4").GetDouble(), 6);
                    // A9 holds the first time value, 100 ms at a 100 ms sample rate.
                    Assert.Equal(100.0, sheet.Cell("A9").GetDouble(), 6);
                }
                string[] lines = File.ReadAllLines(csv);
                Assert.Contains("Sample Rate,100.00,ms", lines);
                // Two lines below the column header is the second sample, at 200 ms.
                Assert.StartsWith("200.00,", lines[Array.IndexOf(lines, "Time (ms),Control Signal,Feedback,Actuator Output") + 2]);
            }
            finally
            {
                File.Delete(xlsx);
                File.Delete(csv);
            }
        }

        [Fact]
        public void DeleteRemovesSelectedTrendFromSimulator()
        {
            using (AppHost app = TrendsUser.Start(true))
            {
                ResetSimulator(app);
                app.OpenTrendsTab();
                // Changing TrendName between recordings gives the two saved trends different
                // names, A and B.
                app.Do(() => app.Form.SimulatorItems.TrendsSettings.TrendName = "A");
                app.SimulatorButton("buttonRecordTrend");
                app.Do(() => app.Form.SimulatorItems.TrendsSettings.TrendName = "B");
                app.SimulatorButton("buttonRecordTrend");
                AppHost.WaitFor(() => app.Field<List<TrendDataClass>>("TD").Count == 2, "recordings listed");
                // Row 1 is B, the later recording. The delete is expected to leave only A, listed
                // again as row 1.
                app.PickTrend(1);

                app.Finish(app.Click("buttonTrendsDelete"));
                Assert.Equal(new[] { "A" }, app.Get(() => app.Form.SimulatorItems.SavedTrends.TrendList.Select(t => t.TrendName).ToArray()));
                Assert.StartsWith("1|A|", app.Rows("listViewTrendsSaved").Single());
            }
        }
    }
}
