/*
 * Handles the trend view and a hidden service gesture on the main form. Picking a saved trend
 * loads its full data, builds a new ZoomControl over its record time and repaints the graph panel.
 * The scroll bar and zoom buttons then move or rescale that ZoomControl. Deleting a trend reloads
 * the trend list and falls back to the first trend. CalculateFirstChangeData reads the loaded
 * samples into TDFP timing and output figures. Holding the mouse on pictureBox2 arms a timer that,
 * when it fires, opens the test cycle window and sets debug flags.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;     // for CultureInfo
using System.IO.Ports;
using System.Threading;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : System.Windows.Forms.Form
    {
        private void listViewTrendsSaved_Click(object sender, EventArgs e)
        {
            // Ignores clicks while the saved-trends list is being refilled, so a half-built list
            // is never indexed.
            if (UpdatingListViewSavedTrends)
                return;
            try
            {
                if (listViewTrendsSaved.SelectedItems.Count > 0)
                {
                    int selectedTrend = listViewTrendsSaved.SelectedItems[0].Index;
                    int selectedTrendIndex = this.TD[selectedTrend].TrendIndex;

                    CurrentlyPaintedTrend = selectedTrend;

                    // The samples must be read before the ZoomControl is built, since the zoom
                    // range comes from this trend's RecordTime.
                    ReadOneCompleteTrendData(selectedTrend);

                    Zoom = new ZoomControl(TD[CurrentlyPaintedTrend].RecordTime);

                    SetZoomControls();

                    // update the plot                       
                    panelTrendsGraph.Invalidate();

                    SelectTrend(CurrentlyPaintedTrend);
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged, and the previous trend stays on screen.
                this.DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
            }
        }

        private void SetZoomControls()
        {
        }

        private void hScrollBarTrend_Scroll(object sender, ScrollEventArgs e)
        {
            // The scroll bar counts thousandths of the start time, so a value of 2500 starts the
            // view at 2.5.
            Zoom.SetStartTime(hScrollBarTrend.Value / 1000.0);
            panelTrendsGraph.Invalidate();
        }

        private void trackBarTrendZoom_Scroll(object sender, EventArgs e)
        {
            // The panel's paint code reads the track bar itself, so a repaint is all that is
            // needed here.
            panelTrendsGraph.Invalidate();
        }

        private void buttonZoomOut_Click(object sender, EventArgs e)
        {
            // After rescaling, the scroll bar is moved to the new start time and the graph is
            // redrawn.
            Zoom.DecreaseZoom();
            SetZoomControls();
            hScrollBarTrend.Value = (int)Zoom.StartTime * 1000;
            panelTrendsGraph.Invalidate();
        }

        private void buttonZoomIn_Click(object sender, EventArgs e)
        {
            Zoom.IncreaseZoom();
            SetZoomControls();
            hScrollBarTrend.Value = (int)Zoom.StartTime * 1000;
            panelTrendsGraph.Invalidate();
        }

        private void buttonTrendsDelete_Click(object sender, EventArgs e)
        {
            // Deleting needs a live link; without one, nothing changes.
            if (!this.AreWeConnected())
                return;

            if (UsingInternalSimulator)
            {
                InternalSimulatorForm.DeleteTrend(CurrentlyPaintedTrend);
            }
            else if ((BC.peerStream != null))
            {
                ErrorCodes ec = CP.DeleteTrend(TD[CurrentlyPaintedTrend].TrendIndex);
                // Emptying TD makes the reload below rebuild the trend list from the device.
                TD = new List<TrendDataClass>();

                if (ec != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show("Error Deleting Trend " + CurrentlyPaintedTrend + System.Environment.NewLine + 
                    "Error: " + ec, Application.ProductName, MessageBoxButtons.OK);
                }
            }

            // The view always falls back to the first trend, because the deleted index may no
            // longer exist.
            this.CurrentlyPaintedTrend = 0;
            this.ReadTrendsPanelSettings();
            this.ReadTrendsPanelRecordedTrends();
            SelectTrend(CurrentlyPaintedTrend); 


            // The count check covers the case where the last trend was deleted and TD is empty.
            if ( (TD.Count > CurrentlyPaintedTrend) && (!TD[CurrentlyPaintedTrend].LoadedToGUI) )
            {
                this.ReadOneCompleteTrendData(CurrentlyPaintedTrend);
            }

            panelTrendsGraph.Invalidate();
        }

        public void SetSignatureRecordLimits()
        {
            TrendsSettingsClass TS = this.DeviceData.TrendsSettings;
            // This keeps the hold time within the record time. A hold of 5 sets the record time's
            // low limit to 5, and a hold of 1 sets it to 2. The hold time's high limit then
            // follows the record time's value.
            TS.SignatureRecordTime.LowLimit = Math.Max(2, TS.SignatureHoldTime.Value);
            TS.SignatureHoldTime.HighLimit = TS.SignatureRecordTime.Value;
        }

        public void CalculateFirstChangeData(int Index)
        {
            // The point indices are reset first, so an early return or exception leaves zeros
            // rather than values from the previous trend.
            TDFP.PCommandChanged = 0;
            TDFP.PFeedbackChanged = 0;
            TDFP.PFeedback85 = 0;
            TDFP.PFeedback25 = 0;
            TDFP.PFeedback75 = 0;
            TDFP.P50Start = 0;
            TDFP.P50End = 0;
            TDFP.PMaxOutput = 0;
            TDFP.PMinOutput = 0;

            try
            {
                int NumPointsForCalculation;

                // not read with all the samples
                if (TD[Index].PointsReadToHost == 0)
                {
                    // Here PointsReadToHost of 0 means all points are used: 500 points give 499.
                    // Otherwise only the points on hand count: 300 read of 500 gives 299.
                    NumPointsForCalculation = TD[Index].NumPoints - 1;
                }
                else
                {
                    NumPointsForCalculation = Math.Min(TD[Index].PointsReadToHost - 1, TD[Index].NumPoints - 1);
                }

                // Fewer than 10 usable points leave every point index at 0.
                if (NumPointsForCalculation < 10)
                    return;

                const double deadZone = 0.1;        // max variation allowed in change detection
                // The scan starts at point 4 and compares each sample with the one before. The
                // first point whose command moves by more than 0.1 marks the step.
                for (int p = 4; p < NumPointsForCalculation; p++)
                {
                    if (Math.Abs(TD[Index].CS[p] - TD[Index].CS[p-1]) > deadZone)
                    {
                        TDFP.PCommandChanged = p;
                        break;
                    }
                }

                if (TDFP.PCommandChanged > 0)       // shouldn't start with a zero
                {
                    // The feedback reaction is searched for only from the command step onward.
                    for (int p = TDFP.PCommandChanged; p < NumPointsForCalculation; p++)
                    {
                        if (Math.Abs(TD[Index].FB[p] - TD[Index].FB[p-1]) > deadZone)
                        {
                            TDFP.PFeedbackChanged = p;
                            break;
                        }
                    }
                }

                TDFP.MaximumOutput = 0;
                // The minimum starts at 100 and the maximum at 0. If feedback never rises above 0,
                // PMaxOutput stays 0.
                TDFP.MinimumOutput = 100;

                for (int p = 4; p < NumPointsForCalculation; p++)
                {
                    if (TD[Index].FB[p] > TDFP.MaximumOutput)
                    {
                        TDFP.MaximumOutput = TD[Index].FB[p];
                        TDFP.PMaxOutput = p;
                    }
                    if (TD[Index].FB[p] < TDFP.MinimumOutput)
                    {
                        TDFP.MinimumOutput = TD[Index].FB[p];
                        TDFP.PMinOutput = p;
                    }
                }



                if (TDFP.PCommandChanged > 0)       // shouldn't start with a zero
                {
                    for (int p = TDFP.PCommandChanged; p < NumPointsForCalculation; p++)
                    {
                        // The first point where feedback passes 86.5 percent of the peak gives
                        // T86.
                        if (TD[Index].FB[p] > 0.865 * TDFP.MaximumOutput)
                        {
                            TDFP.PFeedback85 = p;
                            break;
                        }
                    }
                 }

                if (TDFP.PCommandChanged > 0)       // shouldn't start with a zero
                {
                    for (int p = TDFP.PCommandChanged; p < NumPointsForCalculation; p++)
                    {
                        // The 25 and 75 percent crossings below give the two ends of the average
                        // speed slope.
                        if (TD[Index].FB[p] > 0.25 * TDFP.MaximumOutput)
                        {
                            TDFP.PFeedback25 = p;
                            break;
                        }
                    }
                }

                if (TDFP.PCommandChanged > 0)       // shouldn't start with a zero
                {
                    for (int p = TDFP.PCommandChanged; p < NumPointsForCalculation; p++)
                    {
                        if (TD[Index].FB[p] > 0.75 * TDFP.MaximumOutput)
                        {
                            TDFP.PFeedback75 = p;
                            break;
                        }
                    }
                }

                // SampleRate is in seconds, so dead time is turned into ms and T86 stays in s. With
                // command change at 20, feedback change at 25, PFeedback85 at 120 and SampleRate
                // 0.01, Deadtime is 50 and T86 is 1.0.
                TDFP.Deadtime = (TDFP.PFeedbackChanged - TDFP.PCommandChanged) * TD[Index].SampleRate * 1000.0;
                TDFP.T86 = (TDFP.PFeedback85 - TDFP.PCommandChanged) * TD[Index].SampleRate;

                // in case we don't have the whole set of trends we just use those available
                if ((TD[Index].FB.Length > TDFP.PMaxOutput) && (TD[Index].FB.Length > TDFP.PMinOutput))
                {
                    // The extremes are read again at their recorded indices once the array length
                    // confirms both are in range.
                    TDFP.MaximumOutput = TD[Index].FB[TDFP.PMaxOutput];
                    TDFP.MinimumOutput = TD[Index].FB[TDFP.PMinOutput];
                    // Worked number: FB 25 at point 30 and FB 75 at point 80 give 50/50/0.01 =
                    // 100 %/sec with SampleRate 0.01.
                    TDFP.AverageSpeed = (TD[Index].FB[TDFP.PFeedback75] - TD[Index].FB[TDFP.PFeedback25]) / (TDFP.PFeedback75 - TDFP.PFeedback25) / TD[Index].SampleRate;
                }
            }

            catch (Exception ex)
            {
                // Errors are logged only, and any fields already set keep their values.
                this.DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
            }
        }

        public void InitHiddenMenu()
        {
            // The timer is created disabled. Its interval is set to 3500 ms each time pictureBox2
            // is pressed.
            timerHiddenMenu = new System.Windows.Forms.Timer();
            timerHiddenMenu.Interval = 1000;
            timerHiddenMenu.Tick += (HiddenMenu_timer_Tick);

        }
        private void HiddenMenu_timer_Tick(object sender, EventArgs e)
        {
            // The window only opens with a live connection, while the debug flags and red
            // background are set either way.
            if (timerHiddenMenu.Enabled && AreWeConnected())
            {
                this.ReadTestCycleData();

                TestCycleReset TestCycleForm = new TestCycleReset();
                TestCycleForm.ParentForm = this;
                // This title is what TestCycleClose looks for when hiding the window.
                TestCycleForm.Text = "TestCycleForm1";
                TestCycleForm.DrawTestCycle(ref TestCycle);
                TestCycleForm.Show();
            }

            DebugSettings.ShowAllActuatorSearchResults = true;
            DebugSettings.SetFriendlyName = true;
            this.BackColor = System.Drawing.Color.Red;
            // The timer runs once per press, so the gesture needs a fresh mouse-down to fire
            // again.
            timerHiddenMenu.Enabled = false;
        }

        private void pictureBox2_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the picture before the interval elapses cancels the gesture.
            timerHiddenMenu.Enabled = false;
        }

        private void pictureBox2_MouseDown(object sender, MouseEventArgs e)
        {
            timerHiddenMenu.Interval = 3500;
            timerHiddenMenu.Enabled = true;
        }

        public void TestCycleClose()
        {
            FormCollection fc = Application.OpenForms;

            // in the event we close it just to change some settings
            foreach (Form frm in fc)
            {
                // The match is by window title, so both test cycle windows are hidden rather than
                // closed and can be shown again.
                if ((frm.Text == "TestCycleForm") || (frm.Text == "TestCycleForm1"))
                {
                    if (frm != null)
                    {
                        frm.Hide();
                    }
                }
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Clicking only rereads test cycle data after the hidden gesture has set
            // SetFriendlyName.
            if (!DebugSettings.SetFriendlyName)
                return;

            if (AreWeConnected())
            {
                this.ReadTestCycleData();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer components are disposed only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
