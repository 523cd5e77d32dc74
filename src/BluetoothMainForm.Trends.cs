using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using Microsoft.Win32;

namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {

        /// <summary>
        /// Keeps the trend and signature sample rates and record times within their limits.
        /// </summary>
        public void CheckTrendSettings()
        {
            // Each value is raised to LowLimit and then lowered to HighLimit. The high check runs
            // second, so HighLimit wins if the limits cross.
            if (DeviceData.TrendsSettings.TrendSampleRate.Value < DeviceData.TrendsSettings.TrendSampleRate.LowLimit)
            {
                DeviceData.TrendsSettings.TrendSampleRate.Value = DeviceData.TrendsSettings.TrendSampleRate.LowLimit;
            }
            if (DeviceData.TrendsSettings.TrendSampleRate.Value > DeviceData.TrendsSettings.TrendSampleRate.HighLimit)
            {
                DeviceData.TrendsSettings.TrendSampleRate.Value = DeviceData.TrendsSettings.TrendSampleRate.HighLimit;
            }
            if (DeviceData.TrendsSettings.SignatureSampleRate.Value < DeviceData.TrendsSettings.SignatureSampleRate.LowLimit)
            {
                DeviceData.TrendsSettings.SignatureSampleRate.Value = DeviceData.TrendsSettings.SignatureSampleRate.LowLimit;
            }
            if (DeviceData.TrendsSettings.SignatureSampleRate.Value > DeviceData.TrendsSettings.SignatureSampleRate.HighLimit)
            {
                DeviceData.TrendsSettings.SignatureSampleRate.Value = DeviceData.TrendsSettings.SignatureSampleRate.HighLimit;
            }
            if (DeviceData.TrendsSettings.TrendRecordTime.Value < DeviceData.TrendsSettings.TrendRecordTime.LowLimit)
            {
                DeviceData.TrendsSettings.TrendRecordTime.Value = DeviceData.TrendsSettings.TrendRecordTime.LowLimit;
            }
            if (DeviceData.TrendsSettings.TrendRecordTime.Value > DeviceData.TrendsSettings.TrendRecordTime.HighLimit)
            {
                DeviceData.TrendsSettings.TrendRecordTime.Value = DeviceData.TrendsSettings.TrendRecordTime.HighLimit;
            }
            if (DeviceData.TrendsSettings.SignatureRecordTime.Value < DeviceData.TrendsSettings.SignatureRecordTime.LowLimit)
            {
                DeviceData.TrendsSettings.SignatureRecordTime.Value = DeviceData.TrendsSettings.SignatureRecordTime.LowLimit;
            }
            if (DeviceData.TrendsSettings.SignatureRecordTime.Value > DeviceData.TrendsSettings.SignatureRecordTime.HighLimit)
            {
                DeviceData.TrendsSettings.SignatureRecordTime.Value = DeviceData.TrendsSettings.SignatureRecordTime.HighLimit;
            }
        }

        /// <summary>
        /// Updates the recording state from the device and pulls new data for a running recording.
        /// Returns the first error met; a recording that has stopped is not an error.
        /// </summary>
        public ErrorCodes ReadTrendsPanelPolledData()
        {
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            Boolean UpdateTrends = false;
            int RecordingTrendIndex = -1;
            /*
             * NOTE NOTE We have to get operational data so we don't mess up position
             */
            RetVal = ReadOperationalData();
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                return RetVal;
            }

            if (UsingInternalSimulator)
            {
                RetVal = InternalSimulatorForm.GetRecordedTrendsList(ref DeviceData);
                UpdateTrends = !DoesDeviceTrendListMatchOurCache();
            }
            else
            {
                RetVal = CP.GetRecordedTrendsList(ref DeviceData, ref UpdateTrends, ref RecordingTrendIndex);
            }
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                return RetVal;
            }
            if (DeviceData.TrendRecordState == TREND_RECORD_STATE.NO_RECORDING)
            {
                // The device reports no recording while the host still has the flag set, so a
                // recording has just finished. The flag is cleared, and the finished recording is
                // selected and read in full.
                if (DeviceData.SavedTrends.TrendIsRecording)
                {
                    int NewTrend = GetTDIndexFromTrendIndex(DeviceData.SavedTrends.RecordingTrendIndex);
                    DeviceData.SavedTrends.TrendIsRecording = false;
                    DeviceData.SavedTrends.RecordingTrendIndex = 0;
                    Utilities.SetControlVisibleFromGUIThread(progressBarTrendLoading, false);
                    CurrentlyPaintedTrend = NewTrend;
                    SelectTrend(CurrentlyPaintedTrend);
                    ReadOneCompleteTrendData(CurrentlyPaintedTrend);
                }
            }
            else
            {
                // some kind of recording is in progress
                if (RecordingTrendIndex >= 0 && RecordingTrendIndex < 10)
                {
                    // Only device indices 0 to 9 are accepted. Any other index leaves the host
                    // recording state as it was.
                    DeviceData.SavedTrends.TrendIsRecording = true;
                    DeviceData.SavedTrends.RecordingTrendIndex = RecordingTrendIndex;
                }
            }

            if (UpdateTrends)
            {
                // The device flagged a change in its list of recordings, so the list is read again
                // and the figures are redrawn.
                RetVal = ReadTrendsPanelRecordedTrends();
                if (RetVal != ErrorCodes.NO_ERROR)
                {
                    return RetVal;
                }
                Utilities.SetControlVisibleFromGUIThread(progressBarTrendLoading, false);
                DrawTrendsDataFromFirstPositionChange();

            }
            if (BC.peerStream != null)
            {
                // Bulk data is read only while the host flag says a recording runs and the device
                // state is one of the six active recording states. In any other state the data is
                // left as it is.
                if (DeviceData.SavedTrends.TrendIsRecording)
                {
                    // see if anything is recording, and read bulk
                    if (DeviceData.TrendRecordState == TREND_RECORD_STATE.SIGNATURE_MOVING_TO_END || DeviceData.TrendRecordState == TREND_RECORD_STATE.SIGNATURE_HOLD || DeviceData.TrendRecordState == TREND_RECORD_STATE.SIGNATURE_RETURN_TO_START || DeviceData.TrendRecordState == TREND_RECORD_STATE.TREND_RECORDING || DeviceData.TrendRecordState == TREND_RECORD_STATE.PROFILE_MOVING_TO_START || DeviceData.TrendRecordState == TREND_RECORD_STATE.PROFILE_RECORDING)
                    {
                        RetVal = ReadRecordingTrendData(ref DeviceData.SavedTrends.TrendIsRecording);
                        // NO_TREND_IS_RECORDING is not an error here. It clears the recording flag
                        // and the poll ends normally.
                        if (RetVal == ErrorCodes.NO_TREND_IS_RECORDING)
                        {
                            DeviceData.SavedTrends.TrendIsRecording = false;
                            return ErrorCodes.NO_ERROR;
                        }
                        if (RetVal != ErrorCodes.NO_ERROR)
                        {
                            return RetVal;
                        }

                    }
                }   // if currently recording, read trend data		
            }   // if peerstream connected
            return ErrorCodes.NO_ERROR;
        }
        /// <summary>
        /// Returns the TD position holding the given device trend index, taking the first match, or
        /// -1 when there is none.
        /// </summary>
        int GetTDIndexFromTrendIndex(int TrendIndex)
        {
            for (int j = 0; j < TD.Count; j++)
            {
                if (TD[j].TrendIndex == TrendIndex)
                {
                    return (j);
                }
            }
            return (-1);
        }
        ErrorCodes ReadRecordingTrendData(ref Boolean TrendIsRecording)
        {
            int PointsRead = 0;
            int PacketsRead = 0;
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            double PercentRead;
            int TDIndex = GetTDIndexFromTrendIndex(DeviceData.SavedTrends.RecordingTrendIndex);
            int TrendIndex = DeviceData.SavedTrends.RecordingTrendIndex;
            // The recording index has no entry in TD, so nothing can be stored. The caller treats
            // this as the recording having ended.
            if (TDIndex < 0)
            {
                return ErrorCodes.NO_TREND_IS_RECORDING;
            }
            if (UsingInternalSimulator)
            {
                RetVal = InternalSimulatorForm.GetOneTrendDataBlock(TrendIndex, TD[TDIndex], ref PointsRead);
            }
            else
            {
                RetVal = CP.GetOneTrendDataBlock(TrendIndex, TD[TDIndex], 0, ref PointsRead);
            }
            // A block with no points is treated as no recording before RetVal is checked, so a
            // failed read that returns nothing also ends the recording without a message.
            if (PointsRead == 0)
            {
                return ErrorCodes.NO_TREND_IS_RECORDING;
            }
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                Utilities.ShowError("Error Reading Trend at point " + TD[TDIndex].PointsReadToHost.ToString() + "\r\n" + RetVal.ToString(), DebugLog);
                return RetVal;
            }
            // If PointsReadToHost equals the points from this first block, nothing was read before
            // it. The zoom is then rebuilt from the record time and the axis is drawn.
            if (TD[TDIndex].PointsReadToHost == PointsRead)
            {
                // first reading, we don't know what zoom is, so create a new zoom and force the axis draw
                Zoom = new ZoomControl(TD[TDIndex].RecordTime);
                PaintTrendGraph(true);
                TD[TDIndex].HaveDrawnAxis = true;
            }
            else
            {
                PaintTrendGraph(false);
            }
            Utilities.SetControlVisibleFromGUIThread(progressBarTrendLoading, true);
            // The block at point 0 is read again after the paint, this time with the progress bar
            // showing.
            TD[TDIndex].PointsReadToHost = 0;
            if (UsingInternalSimulator)
            {
                RetVal = InternalSimulatorForm.GetOneTrendDataBlock(TrendIndex, TD[TDIndex], ref PointsRead);
            }
            else
            {
                RetVal = CP.GetOneTrendDataBlock(TrendIndex, TD[TDIndex], 0, ref PointsRead);
            }
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                Utilities.ShowError("Error Reading Recording Trend at point " + TD[TDIndex].PointsReadToHost.ToString() + "\r\n" + RetVal.ToString(), DebugLog);
                return RetVal;
            }

            // Example: 250 of 1000 points collected gives 25. Math.Min keeps the bar at 100 or
            // below.
            PercentRead = ((double)TD[TDIndex].CollectedPoints / (double)TD[TDIndex].NumPoints * 100.0);
            Utilities.SetProgressBarValueFromGUIThread(progressBarTrendLoading, Math.Min((int)PercentRead, 100));
            // Once all points are collected the recording is complete, so the list of recordings
            // and the step-response figures are refreshed.
            if (TD[TDIndex].CollectedPoints == TD[TDIndex].NumPoints)
            {
                Utilities.SetControlVisibleFromGUIThread(progressBarTrendLoading, false);
                ReadTrendsPanelRecordedTrends();
                DrawTrendsDataFromFirstPositionChange();
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Read Recording Trend Data OK with " + PacketsRead.ToString() + " packets");
            }
            // Reads the blocks behind CollectedPoints one at a time and stops early when a block
            // returns no points, so a read that brings nothing cannot keep this loop running.
            while (TD[TDIndex].PointsReadToHost < TD[TDIndex].CollectedPoints && PointsRead > 0)  // do some at a time.
            {
                CurrentlyPaintedTrend = TDIndex;
                // While the device is still recording, only points up to 100 behind
                // CollectedPoints count as valid, so the newest points are not drawn yet. With
                // 1500 collected, LastValidPoint is 1400, and with fewer than 100 collected it
                // stays 0.
                TD[TDIndex].LastValidPoint = Math.Max(TD[TDIndex].CollectedPoints - 100, 0);
                if (TD[TDIndex].CollectedPoints == TD[TDIndex].NumPoints)
                {
                    // At the end, read data beyond the pointer 
                    TD[TDIndex].LastValidPoint = Math.Min(TD[TDIndex].CollectedPoints, TD[TDIndex].PointsReadToHost);
                }
                RetVal = CP.GetOneTrendDataBlock(TrendIndex, TD[TDIndex], TD[TDIndex].PointsReadToHost, ref PointsRead);
                if (RetVal != ErrorCodes.NO_ERROR)
                {
                    Utilities.ShowError("Error Reading Recording Trend at point " + TD[TDIndex].PointsReadToHost.ToString() + "\r\n" + RetVal.ToString(), DebugLog);
                    return RetVal;
                }
                PacketsRead++;
                // The graph is repainted only when the valid limit is ahead of what has been read,
                // so nothing is drawn until more than 100 points have been collected.
                if (TD[TDIndex].LastValidPoint > TD[TDIndex].PointsReadToHost)
                {
                    if (!TD[TDIndex].HaveDrawnAxis)
                    {
                        PaintTrendGraph(true);
                        TD[TDIndex].HaveDrawnAxis = true;
                    }
                    else
                    {
                        PaintTrendGraph(false);
                    }
                }
            }
            return ErrorCodes.NO_ERROR;
        }

        void ReadOneCompleteTrendData(int TrendNum)
        {
            int PointsRead = 0;
            int PacketsRead = 0;
            double pcpr;

            // TrendNum is a position in TD, not a device trend index; -1 means none.
            if (TrendNum < 0 || TrendNum >= TD.Count)
            {
                return;
            }
            // Reading always restarts at the first point.
            TD[TrendNum].PointsReadToHost = 0;
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;

            Utilities.SetControlVisibleFromGUIThread(progressBarTrendLoading, true);
            Utilities.SetProgressBarValueFromGUIThread(progressBarTrendLoading, 0);
            if (UsingInternalSimulator)
            {
                RetVal = InternalSimulatorForm.GetOneTrendDataBlock(TD[TrendNum].TrendIndex, TD[TrendNum], ref PointsRead);
            }
            else
            {
                RetVal = CP.GetOneTrendDataBlock(TD[TrendNum].TrendIndex, TD[TrendNum], TD[TrendNum].PointsReadToHost, ref PointsRead);
            }
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                Utilities.ShowError("Error Reading Trend at point " + TD[TrendNum].PointsReadToHost.ToString() + "\r\n" + RetVal.ToString(), DebugLog);
                Utilities.SetControlVisibleFromGUIThread(progressBarTrendLoading, false);

                return;
            }
            TD[TrendNum].LastDrawTime = 0;
            // LastValidPoint is the last index already read. For example, 200 points read gives
            // 199.
            TD[TrendNum].LastValidPoint = TD[TrendNum].PointsReadToHost - 1;  // 0 based array
                                                                              // force initial axis draw
            PaintTrendGraph(true);
            // PacketsRead also bounds the loop at NumPoints blocks, so it ends even if the blocks
            // never bring PointsReadToHost up to NumPoints.
            while (TD[TrendNum].PointsReadToHost < TD[TrendNum].NumPoints && PacketsRead < TD[TrendNum].NumPoints)
            {
                if (UsingInternalSimulator)
                {
                    RetVal = InternalSimulatorForm.GetOneTrendDataBlock(TD[TrendNum].TrendIndex, TD[TrendNum], ref PointsRead);
                }
                else
                {
                    RetVal = CP.GetOneTrendDataBlock(TD[TrendNum].TrendIndex, TD[TrendNum], TD[TrendNum].PointsReadToHost, ref PointsRead);
                }
                if (RetVal != ErrorCodes.NO_ERROR)
                {
                    Utilities.ShowError("Error Reading Trend at  " + TD[TrendNum].PointsReadToHost.ToString() + "\r\n" + RetVal.ToString(), DebugLog);
                    Utilities.SetControlVisibleFromGUIThread(progressBarTrendLoading, false);
                    return;
                }
                PacketsRead++;
                TD[TrendNum].LastValidPoint = TD[TrendNum].PointsReadToHost - 1;  // 0 based array
                PaintTrendGraph(false);
                if (TD[TrendNum].NumPoints > 0)
                {
                    pcpr = ((double)TD[TrendNum].PointsReadToHost / (double)TD[TrendNum].NumPoints) * 100.0;
                    Utilities.SetProgressBarValueFromGUIThread(progressBarTrendLoading, Math.Min((int)pcpr, 100));
                }
            }

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Read Trend Data OK with " + PacketsRead.ToString() + " packets");
            DrawTrendsDataFromFirstPositionChange();
            Utilities.SetControlVisibleFromGUIThread(progressBarTrendLoading, false);
        }
        void DrawTrendsDataFromFirstPositionChange()
        {
            ThreadStart CallDrawFromFirstPositionChangeFromGUIThread = delegate
             {
                 DrawTrendsDataFromFirstPositionChangeFromGUIThread();
             };

            if (this.InvokeRequired)
            {
                try
                {
                    // Any exception from Invoke ends the call silently.
                    this.Invoke(CallDrawFromFirstPositionChangeFromGUIThread);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                DrawTrendsDataFromFirstPositionChangeFromGUIThread();
            }
        }
        void DrawTrendsDataFromFirstPositionChangeFromGUIThread()
        {
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            if (Closing)
            {
                return;
            }
            try
            {
                if (!AreWeConnected())
                {
                    DrawTrendsPanelItemsDisconnected();
                    return;
                }
                // No trend is painted, so the figure list is emptied.
                if (CurrentlyPaintedTrend < 0)
                {
                    listViewTrendsDataFromFirstPositionChange.Items.Clear();
                    return;
                }
                CalculateFirstChangeData(CurrentlyPaintedTrend);
                listViewTrendsDataFromFirstPositionChange.Items.Clear();
                Utilities.AddTo3ColListView("Deadtime", TDFP.Deadtime.ToString("0"), " ms", listViewTrendsDataFromFirstPositionChange);
                Utilities.AddTo3ColListView("T86", TDFP.T86.ToString("0"), "s", listViewTrendsDataFromFirstPositionChange);
                Utilities.AddTo3ColListView("Maximum Output", TDFP.MaximumOutput.ToString("0.00"), "%", listViewTrendsDataFromFirstPositionChange);
                Utilities.AddTo3ColListView("Minimum Output", TDFP.MinimumOutput.ToString("0.00"), "%", listViewTrendsDataFromFirstPositionChange);
                // A NaN speed is shown as "Max" instead of a number.
                if (double.IsNaN(TDFP.AverageSpeed))
                {
                    Utilities.AddTo3ColListView("Average Speed", "Max", "%/sec", listViewTrendsDataFromFirstPositionChange);
                }
                else
                {
                    Utilities.AddTo3ColListView("Average Speed", TDFP.AverageSpeed.ToString("0.00"), "%/sec", listViewTrendsDataFromFirstPositionChange);
                }
                listViewTrendsDataFromFirstPositionChange.Columns[0].Width = 90;
                // A width of -1 sizes the column to its widest item.
                listViewTrendsDataFromFirstPositionChange.Columns[1].Width = -1;
                listViewTrendsDataFromFirstPositionChange.Columns[2].Width = -1;
            }
            catch (Exception e1)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e1.ToString());
            }
        }
        void DrawTrendsSettings(DeviceStorage DeviceData)
        {
            ThreadStart CallDrawTrendsSettingsFromGUIThread = delegate
            {
                DrawTrendsSettingsFromGUIThread(DeviceData);
            };

            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(CallDrawTrendsSettingsFromGUIThread);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                DrawTrendsSettingsFromGUIThread(DeviceData);
            }
        }
        void DrawTrendsSettingsFromGUIThread(DeviceStorage DeviceData)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            if (Closing)
            {
                return;
            }
            try
            {
                if (!AreWeConnected())
                {
                    DrawTrendsPanelItemsDisconnected();
                    return;
                }

                EnableTrendsTextBoxes(true);
                // Raised while the boxes are filled from device values. It is cleared after the
                // try block, also when an exception was logged.
                UpdatingTextBoxes = true;
                TrendsSettingsClass TS = DeviceData.TrendsSettings;

                this.textBoxTrendsTrendName.Text = TS.TrendName;
                this.textBoxTrendsTrendRecordTime.Text = TS.TrendRecordTime.Value.ToString();
                this.textBoxTrendsTrendSampleRate.Text = TS.TrendSampleRate.Value.ToString();
                this.textBoxTrendsTrendPctMemRequired.Text = TS.TrendPercentMemRequired.Value.ToString();

                this.textBoxTrendsSignatureName.Text = TS.SignatureName;
                this.textBoxTrendsSignatureRecordTime.Text = TS.SignatureRecordTime.Value.ToString();
                this.textBoxTrendsSignatureSampleRate.Text = TS.SignatureSampleRate.Value.ToString();
                this.textBoxTrendsSignaturePctMemRequired.Text = TS.SignatureMemRequired.Value.ToString();
                this.textBoxTrendsSignatureStartPoint.Text = TS.SignatureStartPoint.Value.ToString();
                this.textBoxTrendsSignatureEndPoint.Text = TS.SignatureEndPoint.Value.ToString();
                this.textBoxTrendsSignatureHoldTime.Text = TS.SignatureHoldTime.Value.ToString();
                textBoxTrendsPCTActuatorMemUsed.Text = TS.ActuatorMemoryUsed.Value.ToString();

            }
            catch (Exception e1)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e1.ToString());
            }
            UpdatingTextBoxes = false;
        }
        void DrawSavedTrends(List<OneSavedTrendClass> SavedTrends)
        {
            ThreadStart CallDrawSavedTrendsFromGUIThread = delegate
            {
                DrawSavedTrendsFromGUIThread(SavedTrends);
            };

            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(CallDrawSavedTrendsFromGUIThread);
                }
                catch
                {
                    return;
                }
            }
            else
            {
                DrawSavedTrendsFromGUIThread(SavedTrends);
            }
        }
        void DrawSavedTrendsFromGUIThread(List<OneSavedTrendClass> SavedTrends)
        {
            int i = 0;
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }
            if (Closing)
            {
                return;
            }
            try
            {

                if (!AreWeConnected())
                {
                    listViewTrendsSaved.Text = "Trends Log";
                    DrawTrendsPanelItemsDisconnected();
                    return;
                }
                if (SavedTrends.Count == 0)
                {
                    listViewTrendsSaved.Text = "Trends Log";
                }
                else
                {
                    listViewTrendsSaved.Text = "Trends Log - " + SavedTrends.Count.ToString() + " Events";
                }
                listViewTrendsSaved.Items.Clear();
                foreach (OneSavedTrendClass Trend in SavedTrends)
                {
                    // Rows are numbered from 1.
                    i++;
                    Utilities.AddTo3ColListView(i.ToString(), Trend.TrendName, Trend.TrendDate.ToString("M/d/yyy HH:mm:ss"), listViewTrendsSaved);
                }
                SetListViewSavedTrendsColumnWidth();
            }
            catch (Exception e1)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e1.ToString());
            }
        }

        /// <summary>
        /// Prepares the TD entry at TrendNum for a new recording from the current trend settings.
        /// TrendNum is a position in TD and must be in range.
        /// </summary>
        public void ClearTrendData(int TrendNum)
        {
            TD[TrendNum].LoadedToGUI = true;
            TD[TrendNum].CollectedPoints = 0;
            // Example: a record time of 60 and a sample rate of 100 give 60 * 1000 / 100 = 600
            // points. Integer division drops any remainder, so 10 and 300 give 33. A sample rate
            // of 0 throws DivideByZeroException.
            TD[TrendNum].NumPoints = DeviceData.TrendsSettings.TrendRecordTime.Value * 1000 / DeviceData.TrendsSettings.TrendSampleRate.Value;
            TD[TrendNum].RecordTime = DeviceData.TrendsSettings.TrendRecordTime.Value;
            TD[TrendNum].SampleRate = DeviceData.TrendsSettings.TrendSampleRate.Value;
            TD[TrendNum].PointsReadToHost = 0;
            // Array.Resize keeps existing values and creates the array when it is null, so the
            // clears below are needed to zero old data.
            Array.Resize(ref TD[TrendNum].FB, TD[TrendNum].NumPoints);
            Array.Resize(ref TD[TrendNum].CS, TD[TrendNum].NumPoints);
            Array.Resize(ref TD[TrendNum].AO, TD[TrendNum].NumPoints);

            Array.Clear(TD[TrendNum].FB, 0, TD[TrendNum].NumPoints);
            Array.Clear(TD[TrendNum].CS, 0, TD[TrendNum].NumPoints);
            Array.Clear(TD[TrendNum].AO, 0, TD[TrendNum].NumPoints);
            return;
        }

        private void panelTrendsGraph_Paint(object sender, PaintEventArgs e)
        {
            // A Windows paint redraws the axis and all data, since the screen contents may have
            // been lost.
            PaintTrendGraph(true);
        }
        void PaintTrendGraph(Boolean DrawAxis)
        {
            Graphics SurfaceGraphics;
            Graphics OffscreenGraphics = null;
            if (Closing)
            {
                return;
            }
            if (Painting)
            {
                return;
            }
            // Painting blocks re-entry. A call made while a paint is in progress is dropped, not
            // queued, so every exit below must reset the flag.
            Painting = true;

            // The shown time range is reset to the full range on every paint.
            Zoom.DisplayedTime = Zoom.TotalTime;
            if (offScreenTrendGraphBMP == null)
            {
                DrawAxis = true;
            }
            // A new bitmap is made only for an axis draw, sized to the panel at that moment.
            // Otherwise new data is drawn on top of the previous bitmap.
            if (DrawAxis)
            {
                Bitmap OldBMP = offScreenTrendGraphBMP;
                offScreenTrendGraphBMP = new Bitmap(panelTrendsGraph.Width, panelTrendsGraph.Height);
                if (OldBMP != null)
                {
                    OldBMP.Dispose();
                }
            }
            try
            {
                OffscreenGraphics = Graphics.FromImage(offScreenTrendGraphBMP);
            }
            catch
            {
                // Without a graphics object nothing can be drawn, so the paint ends here.
                Painting = false;
                return;
            }
            if (DrawAxis)
            {
                OffscreenGraphics.Clear(Color.White);
            }
            if (CurrentlyPaintedTrend < TD.Count && CurrentlyPaintedTrend >= 0)
            {
                GraphDrawing.DrawTrendGraph(ref OffscreenGraphics, TD[CurrentlyPaintedTrend], 0, TD[CurrentlyPaintedTrend].RecordTime, panelTrendsGraph.Width, panelTrendsGraph.Height, DrawAxis);
            }
            else
            {
                Zoom.DisplayedTime = Zoom.TotalTime;
            }
            OffscreenGraphics.Dispose();
            if (Closing)
            {
                Painting = false;
                return;
            }
            // Errors while copying to the panel are ignored, and the bitmap is kept for the next
            // paint.
            try
            {
                SurfaceGraphics = panelTrendsGraph.CreateGraphics();
                SurfaceGraphics.DrawImage(offScreenTrendGraphBMP, 0, 0);
                SurfaceGraphics.Dispose();
            }
            catch
            {
            }
            Painting = false;
        }

        private void buttonTrendsExport_Click(object sender, EventArgs e)
        {
            ExportTrend();
        }
        void ExportTrend()
        {
            ErrorCodes RetVal;
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            FileInfo fi;
            string ExcelVersion = "";
            if (CurrentlyPaintedTrend < 0)
            {
                Utilities.ShowError("No Trend Selected", DebugLog);
                return;
            }
            if (CurrentlyPaintedTrend >= TD.Count)
            {
                Utilities.ShowError("No Trend Selected", DebugLog);
                return;
            }
            saveFileDialog1.Filter = "Excel Files (*.xlsx)|*.xlsx|CSV files (*.csv)|*.csv";
            saveFileDialog1.FilterIndex = 1;
            saveFileDialog1.InitialDirectory = Utilities.ReadRegistryKeyString("ExcelExportPath");
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Export the trend to an Excel or csv file
                string Extension = Path.GetExtension(saveFileDialog1.FileName);
                // The extension is compared exactly, so ".XLSX" or any other extension is written
                // as CSV.
                if (Extension == ".xlsx")
                {
                    RetVal = ExcelExport.ExportTrendToExcel(TD[CurrentlyPaintedTrend], DebugLog, saveFileDialog1.FileName, ref ExcelVersion);
                }
                else
                {
                    RetVal = ExcelExport.ExportTrendToCSV(TD[CurrentlyPaintedTrend], DebugLog, saveFileDialog1.FileName, ref ExcelVersion);
                }
                if (RetVal != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show("Error writing error log to " + saveFileDialog1.FileName + "\n" + ExcelVersion, Application.ProductName);
                }
                fi = new FileInfo(saveFileDialog1.FileName);
                // The folder is stored even when the export failed, and becomes the start folder
                // next time.
                Utilities.WriteRegistryKeyString("ExcelExportPath", fi.DirectoryName);
            }

        }

        private void buttonTrendRecord_Click(object sender, EventArgs e)
        {
            UserTrendRecord();
        }

        private void buttonSignatureRecord_Click(object sender, EventArgs e)
        {
            UserSignatureRecord();
        }

        private void buttonProfileRecord_Click(object sender, EventArgs e)
        {
            UserProfileRecord();
        }
        public void SelectTrend(int Trendindex)
        {
            ThreadStart CallSelectFromGUIThread = delegate
            {
                SelectTrendFromGUIThread(Trendindex);
            };

            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(CallSelectFromGUIThread);
                }
                catch (Exception e1)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e1.ToString());
                    return;
                }
            }
            else
            {
                SelectTrendFromGUIThread(Trendindex);
            }
        }
        public void SelectTrendFromGUIThread(int Trendindex)
        {
            if (Trendindex < 0)
            {
                return;
            }
            listViewTrendsSaved.Focus();
            // Set while the selection is changed here and cleared afterwards.
            UpdatingListViewSavedTrends = true;
            // An index beyond the list leaves the current selection unchanged.
            if (listViewTrendsSaved.Items.Count > Trendindex)
            {
                foreach (ListViewItem li in listViewTrendsSaved.Items)
                {
                    li.Selected = false;
                }
                listViewTrendsSaved.Items[Trendindex].Selected = true;
            }
            listViewTrendsSaved.Focus();
            UpdatingListViewSavedTrends = false;
        }

        public void UserTrendRecord()
        {
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            Int16 RecordingTrendIndex = 0;
            if (!AreWeConnected())
            {
                return;
            }
            // Without a stream RetVal stays NO_ERROR, so no error is shown and the list is still
            // read.
            if (BC.peerStream != null)
            {
                RetVal = CP.TrendRecord(ref RecordingTrendIndex);
                if (RetVal == ErrorCodes.NO_ERROR)
                {
                    SetTrendRecordData(RecordingTrendIndex);
                }
                else
                {
                    DeviceData.SavedTrends.RecordingTrendIndex = -1;
                    DeviceData.SavedTrends.TrendIsRecording = false;
                }
            }
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                MessageBox.Show("Error Starting Trend Record" + Environment.NewLine + "Error: " + RetVal.ToString(), Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            RetVal = ReadTrendsPanelRecordedTrends();
        }
        public void SetTrendRecordData(Int16 RecordingTrendIndex)
        {
            // Maps the device index to its TD position. When there is none, a fresh entry is
            // appended, so that entry is the last one in TD.
            CurrentlyPaintedTrend = GetTDIndexFromTrendIndex(RecordingTrendIndex);
            if (CurrentlyPaintedTrend == -1)
            {
                TrendDataClass NewTD = new TrendDataClass();
                NewTD.LoadedToGUI = false;

                NewTD.TrendIndex = RecordingTrendIndex;
                NewTD.CollectedPoints = 0;
                NewTD.PointsReadToHost = 0;
                NewTD.HaveDrawnAxis = false;
                TD.Add(NewTD);
                CurrentlyPaintedTrend = GetTDIndexFromTrendIndex(RecordingTrendIndex);
            }
            // Only device indices 0 to 9 are treated as recording. The TD entry is created even
            // for an index outside that range.
            if (RecordingTrendIndex >= 0 && RecordingTrendIndex < 10)
            {
                DeviceData.SavedTrends.RecordingTrendIndex = RecordingTrendIndex;
                DeviceData.SavedTrends.TrendIsRecording = true;
                // Cleared so the first block read draws the axis.
                TD[CurrentlyPaintedTrend].HaveDrawnAxis = false;
            }
            else
            {
                DeviceData.SavedTrends.RecordingTrendIndex = -1;
                DeviceData.SavedTrends.TrendIsRecording = false;
            }
        }
        public void UserSignatureRecord()
        {
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            Int16 RecordingTrendIndex = 0;
            if (!AreWeConnected())
            {
                return;
            }
            if (BC.peerStream != null)
            {
                RetVal = CP.SignatureRecord(ref RecordingTrendIndex);
                if (RetVal == ErrorCodes.NO_ERROR)
                {
                    SetTrendRecordData(RecordingTrendIndex);
                }
                else
                {
                    DeviceData.SavedTrends.RecordingTrendIndex = -1;
                    DeviceData.SavedTrends.TrendIsRecording = false;
                }
            }
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                MessageBox.Show("Error Starting Signature Record" + Environment.NewLine + "Error: " + RetVal.ToString(), Application.ProductName, MessageBoxButtons.OK);
            }
            // Unlike a trend record, the list is read again even after a start error.
            RetVal = ReadTrendsPanelRecordedTrends();
        }
        public void UserProfileRecord()
        {
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            Int16 RecordingTrendIndex = 0;
            if (!AreWeConnected())
            {
                return;
            }
            if (BC.peerStream != null)
            {
                // A profile record needs a profile loaded on the host.
                if (TrendProfile == null)
                {
                    MessageBox.Show("No Profile Loaded" + Environment.NewLine + "Error: " + RetVal.ToString(), Application.ProductName, MessageBoxButtons.OK);
                    return;
                }
                RetVal = CP.ProfileRecord(TrendProfile, ref RecordingTrendIndex);
                if (RetVal == ErrorCodes.NO_ERROR)
                {
                    SetTrendRecordData(RecordingTrendIndex);
                }
                else
                {
                    DeviceData.SavedTrends.RecordingTrendIndex = -1;
                    DeviceData.SavedTrends.TrendIsRecording = false;
                }
            }
            if (RetVal != ErrorCodes.NO_ERROR)
            {
                MessageBox.Show("Error Starting Signature Record" + Environment.NewLine + "Error: " + RetVal.ToString(), Application.ProductName, MessageBoxButtons.OK);
            }
            RetVal = ReadTrendsPanelRecordedTrends();
        }

        private void textBoxTrendsTrendName_Click(object sender, EventArgs e)
        {
            String InputVal = "";
            Point UpperLeftCorner = textBoxTrendsTrendName.PointToScreen(Point.Empty);

            ControlTagClass Tag = (ControlTagClass)(((TextBox)sender).Tag);
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;
            DialogResult Res = GetUserInput("Trend Name", "Enter Trend Name", DeviceData.TrendsSettings.TrendName, ref InputVal, UpperLeftCorner.X - 150, UpperLeftCorner.Y + 50, true);
            if (Res == DialogResult.OK)
            {
                DeviceData.TrendsSettings.TrendName = InputVal;
            }
            if (UsingInternalSimulator)
            {
                SimulatorItems.TrendsSettings.TrendName = DeviceData.TrendsSettings.TrendName;
                if (InternalSimulatorForm != null)
                {
                    InternalSimulatorForm.UpdateControlsFromValues();
                }
            }
            else
            {
                Boolean ChangesMadetoGraphDisplay = false;
                // ModifyIndex from the text box tag selects which setting is sent.
                RetVal = CP.SetTrendsSettings(ref DeviceData, Tag.ModifyIndex, ref ChangesMadetoGraphDisplay);
                if (RetVal != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show("Error Setting Trend Name:  " + RetVal.ToString(), Application.ProductName, MessageBoxButtons.OK);
                }
            }
            // Redraws the settings so the boxes show the values held in DeviceData.
            DrawTrendsSettings(DeviceData);

        }

        private void textBoxTrendsSignatureName_Click(object sender, EventArgs e)
        {
            String InputVal = "";
            Point UpperLeftCorner = textBoxTrendsSignatureName.PointToScreen(Point.Empty);

            ControlTagClass Tag = (ControlTagClass)(((TextBox)sender).Tag);
            ErrorCodes RetVal = ErrorCodes.NO_ERROR;

            DialogResult Res = GetUserInput("Signature Name", "Enter Signature Name", DeviceData.TrendsSettings.SignatureName, ref InputVal, UpperLeftCorner.X - 150, UpperLeftCorner.Y + 50, true);
            if (Res == DialogResult.OK)
            {
                DeviceData.TrendsSettings.SignatureName = InputVal;
            }
            if (UsingInternalSimulator)
            {
                SimulatorItems.TrendsSettings.SignatureName = DeviceData.TrendsSettings.SignatureName;
                if (InternalSimulatorForm != null)
                {
                    InternalSimulatorForm.UpdateControlsFromValues();
                }
            }
            else
            {
                Boolean ChangesMadetoGraphDisplay = false;
                RetVal = CP.SetTrendsSettings(ref DeviceData, Tag.ModifyIndex, ref ChangesMadetoGraphDisplay);
                if (RetVal != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show("Error Setting Signature Name:  " + RetVal.ToString(), Application.ProductName, MessageBoxButtons.OK);
                }
            }
            DrawTrendsSettings(DeviceData);

        }

        private void textBoxTrendsProfileName_Click(object sender, EventArgs e)
        {
            // Profiles are different because it is NOT saved in the device
            String InputVal = "";
            Point UpperLeftCorner = textBoxTrendsSignatureName.PointToScreen(Point.Empty);

            if (TrendProfile == null)
            {
                MessageBox.Show("No Profile Loaded", Application.ProductName, MessageBoxButtons.OK);
                return;
            }
            DialogResult Res = GetUserInput("Profile Name", "Enter Profile Name", TrendProfile.ProfileName, ref InputVal, UpperLeftCorner.X - 150, UpperLeftCorner.Y + 50, true);
            if (Res == DialogResult.OK)
            {
                TrendProfile.ProfileName = StringHelper.Truncate(InputVal, 32);
                textBoxProfileName.Text = TrendProfile.ProfileName;
            }
        }

    }
}
