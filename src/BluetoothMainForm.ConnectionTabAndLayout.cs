using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Timers;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {
        #region Read Individual device values into local class variables

        /// <summary>
        /// Takes the tag from the simulator or the device. With neither a simulator nor an open
        /// stream, no request is made and the text box shows whatever Tag_ID already holds.
        /// </summary>
        private ErrorCodes ReadTagID()
        {
            ErrorCodes error = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator)
            {
                DeviceData.Tag_ID = SimulatorItems.Tag_ID;
            }
            else if (BC.peerStream != null)
            {
                // A failed request returns before the text box is touched, so the box keeps the
                // last value it showed.
                error = CP.RequestTag(ref DeviceData.Tag_ID);
            }
            if (error != ErrorCodes.NO_ERROR)
                return error;

            // Failing to update the text box is logged but still counts as a successful read.
            // Callers only see errors from the device request.
            try
            {
                textBoxTag.Text = DeviceData.Tag_ID;
            }
            catch (Exception e)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
            }
            return ErrorCodes.NO_ERROR;
        }

        private ErrorCodes ReadSoftwareVersion()
        {
            ErrorCodes error = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator)
            {
                DeviceData.X3_Software_Version = SimulatorItems.X3_Software_Version;
            }
            else if (BC.peerStream != null)
            {
                // Only this request's error is returned. A failure of the display version request
                // below does not fail the read.
                error = CP.RequestSoftwareVersion(ref DeviceData.X3_Software_Version);
                CP.RequestDisplaySoftwareVersion(ref DeviceData.Display_Software_Version);

            }
            if (error != ErrorCodes.NO_ERROR)
                return error;

            try
            {
                // Both versions are shown on two lines of one label.
                labelSoftwareVersion.Text = DeviceData.X3_Software_Version + "\r\n" + DeviceData.Display_Software_Version;
            }
            catch (Exception e)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
            }
            return ErrorCodes.NO_ERROR;
        }

        private ErrorCodes ReadRTC()
        {
            ErrorCodes error = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator)
            {
                // The simulator keeps a clock offset rather than a fixed time. If the user sets
                // the clock 30 minutes ahead, DateTimeDiff is +30 min and every read returns the
                // current time plus 30 minutes.
                DeviceData.RTC = DateTime.Now + SimulatorItems.DateTimeDiff;
            }
            else if (BC.peerStream != null)
            {
                error = CP.RequestRTC(ref DeviceData.RTC);
            }
            // TimeDiff is positive when the device clock runs behind this PC. It is worked out
            // before the error check, from whatever RTC now holds.
            TimeSpan TimeDiff = DateTime.Now - DeviceData.RTC;
            // The stored difference only changes when it moves by more than 3 seconds, so small
            // read jitter does not change it. With 10 s stored, a new value of 12 s is ignored and
            // 14 s replaces it.
            if ((TimeDiff - DeviceData.RTCDifference).Duration() > new TimeSpan(0, 0, 3))
                DeviceData.RTCDifference = TimeDiff;

            if (error != ErrorCodes.NO_ERROR)
                return error;

            return ErrorCodes.NO_ERROR;
        }


        /// <summary>
        /// Can be called from any thread. Off the GUI thread, the text is set through a synchronous
        /// Invoke.
        /// </summary>
        private void UpdateRTC(string DeviceClockText)
        {
            if (this.InvokeRequired)
            {
                try
                {

                    ThreadStart ts = delegate()
                   {
                       textBoxDeviceClock.Text = DeviceClockText;
                   };

                    // Invoke blocks until the GUI thread has run the delegate. An exception from
                    // it is logged, not passed to the caller.
                    this.Invoke(ts);
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }

            }
            else
            {
                textBoxDeviceClock.Text = DeviceClockText;
            }
        }

        private ErrorCodes ReadCommissionedDate()
        {
            ErrorCodes error = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator)
            {
                DeviceData.Commission_Date = SimulatorItems.Commission_Date;
            }
            else if (BC.peerStream != null)
            {
                error = CP.RequestCommissionedDate(ref DeviceData.Commission_Date);
            }
            if (error != ErrorCodes.NO_ERROR)
                return error;

            try
            {
                // Uses the same "M/d/yyyy" format as the default text in the edit dialog, so the
                // shown value and the value offered for editing match.
                textBoxCommissionedDate.Text = DeviceData.Commission_Date.ToString("M/d/yyyy");
            }
            catch (Exception e)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
            }
            return ErrorCodes.NO_ERROR;
        }

        #endregion Read Individual Device Value

        #region BlinkSignalStrength

        /// <summary>
        ///  Function to blink Signal Stregth. This function uses backround thread to call the its GUI thread
        /// </summary>

        public void BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES SignalStrengthIconMode)
        {
            // Marshals to the GUI thread so background code can change the icon. The call is
            // synchronous, and its exceptions are only logged.
            if (this.InvokeRequired)
            {
                try
                {

                    ThreadStart ts = delegate()
                   {
                       BlinkSignalStrengthGUIThread(SignalStrengthIconMode);
                   };

                    this.Invoke(ts);
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }

            }
            else
            {
                BlinkSignalStrengthGUIThread(SignalStrengthIconMode);
            }
        }


        public void BlinkSignalStrengthGUIThread(SIGNAL_STRENGTH_INDICATOR_MODES SignalStrengthIconMode)
        {

            // Does nothing once the form is closing, so no controls are touched while they are
            // being torn down.
            if (Closing)
                return;

            try
            {
                // A mode not listed here leaves the icon and label as they are.
                switch (SignalStrengthIconMode)
                {
                    // The blue modes clear the label and show only the icon. The coloured modes
                    // also show a count out of 4.
                    case SIGNAL_STRENGTH_INDICATOR_MODES.NO_BARS_BLUE:
                        labelSignalStrength.Text = ""; 
                        pictureBoxSignalStrength.Image = Properties.Resources.wireless_0_bars;
                        break;

                    case SIGNAL_STRENGTH_INDICATOR_MODES.ONE_BAR_BLUE:
                        labelSignalStrength.Text = "";
                        pictureBoxSignalStrength.Image = Properties.Resources.wireless_1_bars;
                        break;

                    case SIGNAL_STRENGTH_INDICATOR_MODES.TWO_BARS_BLUE:
                        labelSignalStrength.Text = "";
                        pictureBoxSignalStrength.Image = Properties.Resources.wireless_2_bars;
                        break;

                    case SIGNAL_STRENGTH_INDICATOR_MODES.THREE_BARS_BLUE:
                        labelSignalStrength.Text = "";
                        pictureBoxSignalStrength.Image = Properties.Resources.wireless_3_bars;
                        break;

                    case SIGNAL_STRENGTH_INDICATOR_MODES.THREE_BARS_GREEN:
                        labelSignalStrength.Text = "4/4";
                        pictureBoxSignalStrength.Image = Properties.Resources.green_wireless_icon_3_bars_150x120;
                        break;

                    case SIGNAL_STRENGTH_INDICATOR_MODES.TWO_BARS_GREEN:
                        labelSignalStrength.Text = "3/4";
                        pictureBoxSignalStrength.Image = Properties.Resources.green_wireless_icon_2_bars_150x120;
                        break;

                    case SIGNAL_STRENGTH_INDICATOR_MODES.ONE_BAR_YELLOW:
                        labelSignalStrength.Text = "2/4";
                        pictureBoxSignalStrength.Image = Properties.Resources.yellow_wireless_icon_1_bar_150x120;
                        break;

                    // Red with no bars still reads "1/4". None of the modes shows "0/4".
                    case SIGNAL_STRENGTH_INDICATOR_MODES.NO_BARS_RED:
                        labelSignalStrength.Text = "1/4";
                        pictureBoxSignalStrength.Image = Properties.Resources.wireless_0_bars_red;
                        break;
                }
            }
            catch (Exception e)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
            }
        }


        #endregion  BlinkSignalStrength

        #region Misc GUI controls

        public void SetSearchProgressBar(int Value)
        {
            if (this.InvokeRequired)
            {
                try
                {

                    ThreadStart ts = delegate()
                   {
                       SetSearchProgressBarGUIThread(Value);
                   };

                    this.Invoke(ts);
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }

            }
            else
            {
                SetSearchProgressBarGUIThread(Value);
            }
        }

        public void SetSearchProgressBarGUIThread(int Value)
        {
            // Values above Maximum are clamped. Values are not clamped at Minimum, so callers must
            // not pass a value below it.
            if (Value > progressBarSearching.Maximum)
            {
                progressBarSearching.Value = progressBarSearching.Maximum;
                return;
            }

            progressBarSearching.Value = Value;
        }


        private void textBoxModel_Click(object sender, EventArgs e)
        {
            string Model;
            ErrorCodes error = ErrorCodes.NO_ERROR;
            Model = DeviceData.Model_ID;
            // The dialog opens with the current model ID through the ref argument and returns the
            // edited value in the same variable.
            using (var form = new ModelForm())
            {
                var result = form.ShowDialog(ref Model);
                // A value is written only over an open device stream. With the simulator, nothing
                // is written and the display is not refreshed.
                if (result == DialogResult.OK && BC.peerStream != null)
                {
                    error = CP.SetModelID(Model);
                    if (error == ErrorCodes.NO_ERROR)
                    {
                        // After a successful write, the value is read back so the screen shows
                        // what the device stored.
                        error = ReadModelID();
                        if (error != ErrorCodes.NO_ERROR)
                        {
                            MessageBox.Show("Error Reading Model ID" + Environment.NewLine + error.ToString(), Application.ProductName, MessageBoxButtons.OK);
                        }

                    }
                    else
                    {
                        MessageBox.Show("Error Writing Model ID" + Environment.NewLine + error.ToString(), Application.ProductName, MessageBoxButtons.OK);
                    }
                }
            }

        }

        #endregion Misc GUI Controls

        #region Connection Lost

        internal void CheckForDroppedConnection()
        {
            // Only the simulator is checked for a drop here. A signal strength of exactly 0 counts
            // as a lost connection.
            if (UsingInternalSimulator)
            {
                //  If the signal strength is 0, assume we have lost connection
                if (DeviceData.SignalStrength == 0)
                {
                    ConnectionLost();
                }
            }
        }

        internal void ConnectionLost()
        {
            // With the simulator, AreWeConnected is always true, so a simulated drop always
            // reaches the prompt. Over the radio link, nothing happens unless BC reports a
            // connection.
            if (AreWeConnected())
            {
                // The prompt is a modal message box, so it must run on the GUI thread. Invoke
                // keeps the calling thread waiting until the user answers.
                if (this.InvokeRequired)
                {
                    try
                    {

                        ThreadStart ts = delegate()
                       {
                           ConnectionLostFromGUI();
                       };

                        this.Invoke(ts);
                    }
                    catch (Exception ex)
                    {
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                    }

                }
                else
                {
                    ConnectionLostFromGUI();
                }
            }
        }

        public void SetGUILabel(Label GUILabel, String buf)
        {
            if (GUILabel.InvokeRequired)
            {
                try
                {
                    // Any exception from the cross-thread update is dropped without logging.
                    GUILabel.Invoke((ThreadStart)delegate()
                    {
                        GUILabel.Text = buf;
                    });
                }
                catch (Exception)
                {
                }

            }
            else
            {
                GUILabel.Text = buf;
            }
        }



        internal void ConnectionLostFromGUI()
        {
            // Auto update is turned off before the Closing check, so background polling stops even
            // while the form is closing.
            MainWindowBackgroundTask.AutoUpdtate = false;

            if (Closing)
                return;

            // The red no-bar icon is set and DoEvents lets it paint before the modal box blocks
            // the message loop.
            BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.NO_BARS_RED);
            Application.DoEvents();

            DialogResult result = MessageBox.Show("Connection Lost.  Reconnect?", Application.ProductName, MessageBoxButtons.OKCancel);

            // OK starts a reconnect to the selected device. Cancel, or closing the box,
            // disconnects.
            if (result == DialogResult.OK)
            {
                ConnecttoSelectedDevice();
            }
            else
            {
                DisconnectFromDevice();
            }
        }


        #endregion Connection Lost

        #region Correct Entry Controls - Initial implementation as pop up text boxes


        private void textBoxTag_Click(object sender, EventArgs e)
        {
            string TagTag = "";
            ErrorCodes error = ErrorCodes.NO_ERROR;
            Point ControlPoint = textBoxTag.PointToScreen(Point.Empty);

            // The dialog opens 150 px left of and 50 px below the tag box's screen position, is
            // prefilled with the current tag, and limits input to 25 characters.
            DialogResult Result = GetUserInput("Tag ID", "Enter Tag ID  (" + 25.ToString() + " Characters Max)", DeviceData.Tag_ID, ref TagTag, ControlPoint.X - 150, ControlPoint.Y + 50, false, 25);
            if (Result == DialogResult.OK)
            {
                if (UsingInternalSimulator)
                {
                    // In simulator mode the new tag goes into the simulator values, and the
                    // simulator window is refreshed if it exists.
                    SimulatorItems.Tag_ID = TagTag;
                    if (InternalSimulatorForm != null)
                        InternalSimulatorForm.UpdateControlsFromValues();
                }
                else if (BC.peerStream != null)
                {
                    error = CP.SetTag(TagTag);
                }
                // A failed write is reported but the tag is still read back, so the box shows what
                // is actually stored.
                if (error != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show("Error Setting Tag ID" + Environment.NewLine + "Error: " + error.ToString(), Application.ProductName, MessageBoxButtons.OK);
                }
                error = ReadTagID();
                if (error != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show("Error Reading Tag ID" + Environment.NewLine + "Error: " + error.ToString(), Application.ProductName, MessageBoxButtons.OK);
                }
            }
        }

        private void textBoxCommissionedDate_Click(object sender, EventArgs e)
        {
            string CommissionedDate = "";
            ErrorCodes error = ErrorCodes.NO_ERROR;
            Point ControlPoint = textBoxCommissionedDate.PointToScreen(Point.Empty);

            DateTime CommissionedDateParsed = new DateTime();
            bool Cancelled = false;

            // ValidDate is set true before parsing, so a successful parse ends the loop. A parse
            // exception sets it false again so the dialog reopens after Retry.
            bool ValidDate = false;
            while (!ValidDate)
            {
                DialogResult result = GetUserInput("Commissioned Date", "Enter Commissioned Date (MM/dd/yyyy)", DeviceData.Commission_Date.ToString("M/d/yyyy", CultureInfo.InvariantCulture), ref CommissionedDate, ControlPoint.X - 150, ControlPoint.Y + 50, false);
                if (result == DialogResult.OK)
                {
                    try
                    {
                        ValidDate = true;
                        // The invariant culture reads month before day, matching the prompt
                        // and the way the default text was formatted.
                        CommissionedDateParsed = DateTime.Parse(CommissionedDate, CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        result = MessageBox.Show("Invalid date", Application.ProductName, MessageBoxButtons.RetryCancel);
                        if (result == DialogResult.Cancel)
                        {
                            Cancelled = true;
                            ValidDate = false;
                            break;
                        }
                        ValidDate = false;
                    }
                }
                else
                {
                    // Cancelling the input dialog sets ValidDate true only to leave the loop.
                    // Cancelled stops the write below.
                    Cancelled = true;
                    ValidDate = true;
                }
            }

            if (!Cancelled)
            {
                // Reaching here needs both no cancel and a parsed date. Cancel in the retry box
                // leaves the loop by break with Cancelled set.
                if (ValidDate)
                {
                    if (UsingInternalSimulator)
                    {
                        SimulatorItems.Commission_Date = CommissionedDateParsed;
                        if (InternalSimulatorForm != null)
                            InternalSimulatorForm.UpdateControlsFromValues();
                    }
                    else if (BC.peerStream != null)
                    {
                        error = CP.SetCommissionedDate(CommissionedDateParsed);
                    }
                    if (error != ErrorCodes.NO_ERROR)
                    {
                        MessageBox.Show("Error Setting Commissioned Date" + Environment.NewLine + "Error: " + error.ToString(), Application.ProductName, MessageBoxButtons.OK);
                    }

                    error = ReadCommissionedDate();
                    if (error != ErrorCodes.NO_ERROR)
                    {
                        MessageBox.Show("Error Reading Commissioned Date" + Environment.NewLine + "Error: " + error.ToString(), Application.ProductName, MessageBoxButtons.OK);
                    }
                }
            }
        }

        private void textBoxDeviceClock_Click(object sender, EventArgs e)
        {
            string DeviceClock = "";
            ErrorCodes error = ErrorCodes.NO_ERROR;
            Point ControlPoint = textBoxDeviceClock.PointToScreen(Point.Empty);

            DateTime DeviceClockParsed = new DateTime();
            bool Cancelled = false;

            bool ValidDate = false;
            while (!ValidDate)
            {
                // The default text is in the prompted form, which DateTime.Parse below reads back
                // with the invariant culture.
                DialogResult result = GetUserInput("Device Clock Date & Time", "Enter Device Clock date and Time (MM/dd/yyyy hh:mm:ss AM/PM)", DeviceData.RTC.ToString("MM/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture), ref DeviceClock, ControlPoint.X - 150, ControlPoint.Y + 50, false);
                if (result == DialogResult.OK)
                {
                    try
                    {
                        ValidDate = true;
                        DeviceClockParsed = DateTime.Parse(DeviceClock, CultureInfo.InvariantCulture);
                    }
                    catch
                    {
                        result = MessageBox.Show("Invalid time and date", Application.ProductName, MessageBoxButtons.RetryCancel);
                        if (result == DialogResult.Cancel)
                        {
                            Cancelled = true;
                            ValidDate = false;
                            break;
                        }
                        ValidDate = false;
                    }
                }
                else
                {
                    Cancelled = true;
                    ValidDate = true;
                }
            }

            if (!Cancelled)
            {
                if (ValidDate)
                {
                    if (UsingInternalSimulator)
                    {
                        // In the simulator the entered time becomes an offset from now. Entering
                        // 10:30 at 10:00 stores +30 min, and ReadRTC then reports the current time
                        // plus 30 minutes.
                        SimulatorItems.DateTimeDiff = DeviceClockParsed - DateTime.Now;
                        if (InternalSimulatorForm != null)
                            InternalSimulatorForm.UpdateControlsFromValues();
                    }
                    else if (BC.peerStream != null)
                    {
                        error = CP.SetRTC(DeviceClockParsed);
                    }
                    if (error != ErrorCodes.NO_ERROR)
                    {
                        MessageBox.Show("Error Setting Commissioned Date" + Environment.NewLine + "Error: " + error.ToString(), Application.ProductName, MessageBoxButtons.OK);
                    }

                    // The clock is read back even after a failed write, so DeviceData.RTC and
                    // RTCDifference reflect the device.
                    error = ReadRTC();
                    if (error != ErrorCodes.NO_ERROR)
                    {
                        MessageBox.Show("Error Reading Commissioned Date" + Environment.NewLine + "Error: " + error.ToString(), Application.ProductName, MessageBoxButtons.OK);
                    }
                }
            }
        }

        public void SetTransferringDataLabel(String buf)
        {
            if (this.InvokeRequired)
            {
                try
                {

                    ThreadStart ts = delegate()
                   {
                       labelTransferringData.Text = buf;

                   };

                    this.Invoke(ts);
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }

            }
            else
            {
                labelTransferringData.Text = buf;
            }

        }

        #endregion Correct Entry Controls

        #region Resize Stuff
        private void ResizeCalibrationTab(int ResizeWidth, int ResizeHeight)
        {
            panelStrokeLimits.Left = 0;
            panelStrokeLimits.Top = 0;

            panelStrokeLimits.Width = groupBox1.Width;
            panelStrokeLimits.Height = groupBox1.Height;
            panelStrokeLimits.BackColor = Color.Transparent;
        }

        private void ResizeConnectionTab(int ResizeWidth, int ResizeHeight)
        {
			// The language box sits 75 px from the right edge (a 25 px margin plus 50). The
			// options label and GUI version label align with its left edge.
			comboBoxLanguage.Left = ResizeWidth - comboBoxLanguage.Width - 25 - 50;
            labelLanguageOptions.Left = comboBoxLanguage.Left;

            labelGUIVersion.Left = comboBoxLanguage.Left;

        }


        private void ResizeStatusTab(int ResizeWidth, int ResizeHeight)
        {
            // Order matters below. The display position box is placed first, the warning panel
            // above it, and then the command panel stretches down to the warning panel.
            panelActuatorOutput.Left = ResizeWidth - panelActuatorOutput.Width - 25;

            groupBoxDisplayPosition.Top = ResizeHeight - groupBoxDisplayPosition.Height - 25;

            panelWarningAndAlarmStatus.Top = groupBoxDisplayPosition.Top - panelWarningAndAlarmStatus.Height - 5;
            panelCommandAndPosition.Height = panelWarningAndAlarmStatus.Top - textBoxControlCommand.Top - textBoxControlCommand.Height - 7;
     
            groupBoxOdometer.Top = ResizeHeight - groupBoxOdometer.Height - 25;
            groupBoxOdometer.Left = (ResizeWidth / 2) - (groupBoxOdometer.Width / 2);

            // The accumulator panel sits 5 px above the odometer box, which must already be
            // placed. Both are centred horizontally.
            panelAccumulatorPressure.Top = groupBoxOdometer.Top - panelAccumulatorPressure.Height - 5;
            panelAccumulatorPressure.Left = (ResizeWidth / 2) - (panelAccumulatorPressure.Width / 2);


			labelGUIVersion2.Left = ResizeWidth - labelGUIVersion2.Width - 25 - 50;

            pictureBoxActuatorPicture.Left = groupBoxFeedbackType.Left + groupBoxFeedbackType.Width + 16;
            pictureBoxActuatorPicture.Top = groupBoxFeedbackType.Top;

            pictureBoxActuatorPicture.Left = groupBoxFeedbackType.Left + groupBoxFeedbackType.Width + 10;
            // The picture fills the gap between the feedback group and the actuator output panel,
            // and stops 50 px above the accumulator panel. So both panels must be positioned
            // first.
            pictureBoxActuatorPicture.Width = panelActuatorOutput.Left - pictureBoxActuatorPicture.Left - 10;
            pictureBoxActuatorPicture.Height = panelAccumulatorPressure.Top - pictureBoxActuatorPicture.Top - 50;

            buttonResetOdometer.Left = groupBoxOdometer.Left + groupBoxOdometer.Width + 10;
            buttonResetOdometer.Top = groupBoxOdometer.Top + (groupBoxOdometer.Height / 2) - (buttonResetOdometer.Height / 2 );

            // The output panel stretches from its top down to the accumulator panel.
            panelActuatorOutput.Height = panelAccumulatorPressure.Top - panelActuatorOutput.Top;

            // Tells the drawing code to repaint the actuator picture at its new size.
            ForceActuatorPictureDraw = true;
        }


        private void ResizePSTTab(int ResizeWidth, int ResizeHeight)
        {
            // The width is floored at 100 px so the column widths never fall to zero or below.
            double width = Math.Max(listViewPSTLog.Width, 100);

            // The guard makes sure the columns exist before they are indexed by the enum.
            if (listViewPSTLog.Columns.Count > 5)
            {
                // The fractions add up to 0.96, so at 1000 px the columns take 100, 130, 150, 200,
                // 130 and 250 px, 960 in all.
                listViewPSTLog.Columns[(int)PST_SESSION_COLS.Number].Width = (int)(width * .1);
                listViewPSTLog.Columns[(int)PST_SESSION_COLS.Date].Width = (int)(width * .13);
                listViewPSTLog.Columns[(int)PST_SESSION_COLS.StrokesTraveled].Width = (int)(width * .15);
                listViewPSTLog.Columns[(int)PST_SESSION_COLS.TestResults].Width = (int)(width * .2);
                listViewPSTLog.Columns[(int)PST_SESSION_COLS.NextRequired].Width = (int)(width * .13);
                listViewPSTLog.Columns[(int)PST_SESSION_COLS.Notes].Width = (int)(width * .25);
            }

            // The last-PST panel sits 60 px above the bottom. The log group box ends 10 px above
            // it, and the buttons are placed in the group box's own coordinates.
            panelLastPSTGroup.Top = ResizeHeight - 60;

            groupBoxPSTLog.Height = panelLastPSTGroup.Top - groupBoxPSTLog.Top - 10;
            listViewPSTLog.Height = groupBoxPSTLog.Height - 100;
            buttonClearPSTData.Top = groupBoxPSTLog.Height - 60;
            buttonExportPST.Top = groupBoxPSTLog.Height - 60;

        }


        #region Trend Tab Resizing and Init
        private void ResizeTrendsTab(int ResizeWidth, int ResizeHeight)
        {
            panelTrendsSettings.Left = ResizeWidth - panelTrendsSettings.Width - 20;
            panelTrendsSettings.Top = 40;

            groupBoxTrendsDataFromFirstPositionChange.Left = panelTrendsSettings.Left + 3;
            // Both trend group boxes share the same top, 20 px plus the saved box's height above
            // the bottom.
            groupBoxTrendsDataFromFirstPositionChange.Top = ResizeHeight - groupBoxTrendsSaved.Height - 20;
            groupBoxTrendsDataFromFirstPositionChange.Width = groupBoxTrendsTrend.Width;

            groupBoxTrendsSaved.Left = 10;
            panelTrendsGraph.Height = ResizeHeight - groupBoxTrendsSaved.Height - 120;
            panelTrendsGraph.Width = ResizeWidth - panelTrendsSettings.Width - 60;
            panelTrendsGraph.Left = 10;


            // The saved box follows the graph width, so the graph must be sized first.
            groupBoxTrendsSaved.Width = panelTrendsGraph.Width;
            groupBoxTrendsSaved.Top = groupBoxTrendsDataFromFirstPositionChange.Top;

            buttonTrendsExport.Left = groupBoxTrendsSaved.Width - buttonTrendsExport.Width - 15;
            buttonTrendsDelete.Left = groupBoxTrendsSaved.Width - buttonTrendsDelete.Width - 15;
            
            listViewTrendsSaved.Left = 5;
            listViewTrendsSaved.Width = groupBoxTrendsSaved.Width - buttonTrendsExport.Width - 40;
            listViewTrendsSaved.Height = groupBoxTrendsSaved.Height - 35;

            listViewTrendsDataFromFirstPositionChange.Left = 5;
            listViewTrendsDataFromFirstPositionChange.Width = groupBoxTrendsDataFromFirstPositionChange.Width - 10;
            listViewTrendsDataFromFirstPositionChange.Height = groupBoxTrendsDataFromFirstPositionChange.Height - 35;


            double width = Math.Max(listViewTrendsSaved.Width, 100);
            SetListViewSavedTrendsColumnWidth();

            width = Math.Max(listViewTrendsDataFromFirstPositionChange.Width, 100);
            if (listViewTrendsDataFromFirstPositionChange.Columns.Count > 2)
            {
                // The fractions add up to 0.96. At 500 px this gives 300, 90 and 90 px.
                listViewTrendsDataFromFirstPositionChange.Columns[(int)TREND_COLUMNS.Function].Width = (int)(width * .6);
                listViewTrendsDataFromFirstPositionChange.Columns[(int)TREND_COLUMNS.Cycles].Width = (int)(width * .18);
                listViewTrendsDataFromFirstPositionChange.Columns[(int)TREND_COLUMNS.Last].Width = (int)(width * .18);
            }

            progressBarTrendLoading.Left = 148;
            progressBarTrendLoading.Top = panelTrendsGraph.Bottom - 5;
            progressBarTrendLoading.Width = groupBoxTrendsSaved.Width - 132;

            labelTrendRecodState.Top = progressBarTrendLoading.Top;
            labelTrendRecodState.Left = groupBoxTrendsSaved.Left;
        }

        public void SetListViewSavedTrendsColumnWidth()
        {
            if (listViewTrendsSaved.Columns.Count > 2)
            {

                // A ColumnHeader width of -1 makes the ListView size the column to its longest
                // item.
                listViewTrendsSaved.Columns[(int)TREND_SAVED_COLUMNS.Name].Width = -1;
                listViewTrendsSaved.Columns[(int)TREND_SAVED_COLUMNS.DateTimeCreated].Width = -1;
                listViewTrendsSaved.Columns[(int)TREND_SAVED_COLUMNS.Function].Width = -1;
            }
        }

        #endregion Trend Tab Resizing and Init

        private void ResizeDiagnosticsTab(int ResizeWidth, int ResizeHeight)
        {

            // The error totals box gets ten rows of the first item's height, or 200 px when empty.
            // It is capped at the tab height minus 350. With 17 px rows and a height of 480, this
            // gives min(170, 130) = 130.
            int ListViewErrorVeiwHeight = 200;
            if (listViewErrorTotals.Items.Count > 0)
            {
                //the hight that the items are listed int
                ListViewErrorVeiwHeight = listViewErrorTotals.Items[0].Bounds.Height * 10;
            }
            double width = Math.Max(listViewRunningErrorLog.Width, 100);

            if (listViewRunningErrorLog.Columns.Count > 3)
            {
                // Only three columns are sized here. They take 8%, 23% and 32% of the width, 63%
                // in all, and the other columns keep their widths.
                listViewRunningErrorLog.Columns[(int)ERROR_COLUMNS.Count].Width = (int)(width * .08);
                listViewRunningErrorLog.Columns[(int)ERROR_COLUMNS.DateTime].Width = (int)(width * .23);
                listViewRunningErrorLog.Columns[(int)ERROR_COLUMNS.Description].Width = (int)(width * .32);
            }

            listViewErrorTotals.Height = Math.Min(ListViewErrorVeiwHeight, ResizeHeight - 350);

            // The group box is sized first. The clear button, the totals list above it and the
            // running log that fills the rest are all measured from its height.
            groupBoxRunningErrorLog.Height = ResizeHeight - groupBoxRunningErrorLog.Top - 15;
            buttonClearErrors.Top = groupBoxRunningErrorLog.Height - buttonClearErrors.Height - 12;
            listViewErrorTotals.Top = groupBoxRunningErrorLog.Height - buttonClearErrors.Height - listViewErrorTotals.Height - 20;
            
            
            listViewRunningErrorLog.Height = groupBoxRunningErrorLog.Height - buttonClearErrors.Height - listViewErrorTotals.Height - 60;

            buttonGenerateServiceReport.Top = ResizeHeight - buttonGenerateServiceReport.Height - 20;
            buttonEditServiceLog.Top = ResizeHeight - buttonGenerateServiceReport.Height - 20;
            
            // The error report fills the space between the factory service label and the buttons
            // at the bottom.
            groupBoxErrorReport.Height = buttonGenerateServiceReport.Top - labelFactoryServiceLine.Top - labelFactoryServiceLine.Height - 20;
            textBoxErrorReport.Height = groupBoxErrorReport.Height - 36;            
            textBoxErrorReport.Width = groupBoxErrorReport.Width - 36;           
        }
        #endregion Resize Stuff

        #region Form Resize
        private void BluetoothMainForm_Resize(object sender, EventArgs e)
        {
            ResizeMe();
        }



        /// <summary>
        /// Handler for Resize Message 
        /// Resizes all tab panels based on width and height of form
        /// </summary>
        private void ResizeMe()
        {
            tabControl1.Width = this.ClientSize.Width - 30;
            tabControl1.Height = this.ClientSize.Height - 30;


            panelConnectionTab.Width = tabBluetoothConnection.ClientSize.Width - 30;
            panelConnectionTab.Height = tabBluetoothConnection.ClientSize.Height - 30;
            // The tab size is floored at MinPanelWidth and MinPanelHeight, then AutoScrollPosition
            // is added. That value is zero or negative when scrolled, so the layout follows the
            // scrolled content. The connection panel is 30 px smaller than its tab.
            ResizeConnectionTab(Math.Max(MinPanelWidth, panelConnectionTab.Width) + panelConnectionTab.AutoScrollPosition.X, Math.Max(MinPanelHeight, panelConnectionTab.Height) + panelConnectionTab.AutoScrollPosition.Y);

            panelStatusTab.Width = tabStatus.ClientSize.Width;
            panelStatusTab.Height = tabStatus.ClientSize.Height;
            // The status layout gets 10 px less height than its panel.
            ResizeStatusTab(Math.Max(MinPanelWidth, panelStatusTab.Width) + panelStatusTab.AutoScrollPosition.X, Math.Max(MinPanelHeight, panelStatusTab.Height - 10) + panelStatusTab.AutoScrollPosition.Y);


            panelCalibrationTab.Width = tabCalibration.ClientSize.Width;
            panelCalibrationTab.Height = tabCalibration.ClientSize.Height;
            ResizeCalibrationTab(Math.Max(MinPanelWidth, panelCalibrationTab.Width) + panelCalibrationTab.AutoScrollPosition.X, Math.Max(MinPanelHeight, panelCalibrationTab.Height) + panelCalibrationTab.AutoScrollPosition.Y);
            
            // The configuration panel is sized but has no layout routine of its own.
            panelConfiguration.Width = tabConfiguration.ClientSize.Width;
            panelConfiguration.Height = tabConfiguration.ClientSize.Height;


            panelDiagnostics.Width = tabDiagnostics.ClientSize.Width;
            panelDiagnostics.Height = tabDiagnostics.ClientSize.Height;
            // The diagnostics layout is the only one called without the scroll offset.
            ResizeDiagnosticsTab(Math.Max(MinPanelWidth, panelDiagnostics.Width), Math.Max(MinPanelHeight, panelDiagnostics.Height));

            panelPST.Width = tabPST.ClientSize.Width;
            panelPST.Height = tabPST.ClientSize.Height;
            ResizePSTTab(Math.Max(MinPanelWidth, panelPST.Width) + panelPST.AutoScrollPosition.X, Math.Max(MinPanelHeight, panelPST.Height) + panelPST.AutoScrollPosition.Y);

            panelTrendsTab.Width = tabTrends.ClientSize.Width;
            panelTrendsTab.Height = tabTrends.ClientSize.Height;
            ResizeTrendsTab(Math.Max(MinPanelWidth, panelTrendsTab.Width) + panelTrendsTab.AutoScrollPosition.X, Math.Max(MinPanelHeight, panelTrendsTab.Height) + panelTrendsTab.AutoScrollPosition.Y);

        } // end ResizeMe()


        private void BluetoothMainForm_ResizeBegin(object sender, EventArgs e)
        {
        }

        private void BluetoothMainForm_ResizeEnd(object sender, EventArgs e)
        {
        }
        #endregion Form Resize

        #region Travel unit handlers

        private void radioButtonTravelUnitChanged(object sender, EventArgs e)
        {
            SetDisplayPosition();
        }

        #endregion Travel Unit Handlers

        #region Tab Index Changed///////////////////////////////////////////////

        private PANEL TabIndexToPanel(int TabPageIndex)
        {
            PANEL panel = PANEL.CONNECTION_PANEL;
            // The tab page index is turned straight into PANEL, so the tab order must match the
            // order of the PANEL enum. The default assigned above is always overwritten.
            panel = Utilities.ToEnum<PANEL>(TabPageIndex);
            return panel;
        }

        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            Panel = TabIndexToPanel(e.TabPageIndex);

            switch (Panel)
            {
                // Only the trends tab loads device data when it is selected. The other tabs do
                // nothing here.
                case PANEL.TRENDS_PANEL:
                    ReadAllTrendsPanelData();
                    break; //end case TRENDS_PANEL
                case PANEL.CONNECTION_PANEL:
                    break;
                case PANEL.STATUS_PANEL:
                    break;
                case PANEL.PST_PANEL:
                    break;
                case PANEL.DIAGNOSTIC_PANEL:
                    break;
                case PANEL.CALIBRATION_PANEL:
                    break;
                case PANEL.CONFIGURATION_PANEL:
                    break;
               
            }

            // When the simulator window is open, it switches to the tab matching the panel now
            // shown.
            if ((InternalSimulatorForm != null) && UsingInternalSimulator)
            {
                if (InternalSimulatorForm.Visible)
                {
                    switch (Panel)
                    {
                        case PANEL.CONNECTION_PANEL:
                        case PANEL.STATUS_PANEL:
                            InternalSimulatorForm.SelectTab(SIMULATOR_TABS.STATUS);
                            break;
                        case PANEL.PST_PANEL:
                        case PANEL.DIAGNOSTIC_PANEL:
                            InternalSimulatorForm.SelectTab(SIMULATOR_TABS.DIAGNOSTICS);
                            break;
                        case PANEL.CALIBRATION_PANEL:
                        case PANEL.CONFIGURATION_PANEL:
                            InternalSimulatorForm.SelectTab(SIMULATOR_TABS.CAL_CONFIG);
                            break;
                        case PANEL.TRENDS_PANEL:
                            InternalSimulatorForm.SelectTab(SIMULATOR_TABS.TRENDS);
                            break;
                    }
                }
            }
        }
        #endregion Tab Index Changed////////////////////////////////////////////

        #region Connection

        public Boolean AreWeConnected()
        {
            // The simulator always counts as connected, and a missing BC counts as not connected.
            if (UsingInternalSimulator)
                return true;

            if (BC == null)
                return false;

            if (BC.AreWeConnected)
                return true;

            return false;
        }
        #endregion  Connection
    }//end class
}
