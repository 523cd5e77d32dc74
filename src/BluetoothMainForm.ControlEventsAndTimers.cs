using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;


namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {
        #region Form Events  

        private void buttonResetOdometer_Click(object sender, EventArgs e)
        {
            if (!AreWeConnected()) return;

            ErrorCodes Error;
            DialogResult dr = MessageBox.Show("Reset Odometer?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dr == DialogResult.Yes)
            {
                if (UsingInternalSimulator)
                {
                    // In the simulator the four odometer counters are zeroed and saved to the
                    // registry, so the reset survives a restart.
                    SimulatorItems.Odometer3MonthAvg.SetDouble(0);
                    SimulatorItems.OdometerActuatorStrokes = 0;
                    SimulatorItems.OdometerAutoTime = 0;
                    SimulatorItems.OdometerMotorStarts = 0;
                    Utilities.SaveSimulatorSettingsToRegistry(ref SimulatorItems, DebugLog);

                }
                else
                {
                    // Without an open stream nothing is sent and no message is shown.
                    if (BC.peerStream != null)
                    {
                        Error = CP.ResetOdometer();
                        if (Error != ErrorCodes.NO_ERROR)
                        {
                            MessageBox.Show("Error Resetting Odometer" + Environment.NewLine + "Error: " + Error.ToString(), Application.ProductName, MessageBoxButtons.OK);
                        }
                    }
                }
            }
        }


        public void UpdateSignalStrength(int SignalStrength)
        {
            // 0 shows red, 1 yellow, 2 and 3 green bars. Any other value, including a negative
            // one, shows three green bars.
            switch (SignalStrength)
            {
                case 0: BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.NO_BARS_RED); break;
                case 1: BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.ONE_BAR_YELLOW); break;
                case 2: BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.TWO_BARS_GREEN); break;
                case 3: BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.THREE_BARS_GREEN); break;

                default: BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.THREE_BARS_GREEN); break;
            }
        }

        public void AddTo3ColListView(string string1, string string2, string string3, BluetoothDeviceInfo BI, ListView listv)
        {
            ListViewItem.ListViewSubItem listvsi1 = new ListViewItem.ListViewSubItem();
            ListViewItem.ListViewSubItem listvsi2 = new ListViewItem.ListViewSubItem();
            ListViewItem lvi = new ListViewItem();

            // string2 and string3 must not be null, since ToString is called on them.
            listvsi1.Text = string2.ToString();
            listvsi2.Text = string3.ToString();

            lvi.SubItems.Add(listvsi1);
            lvi.SubItems.Add(listvsi2);
            lvi.Text = string1;
            // With no device info the item's Tag stays null.
            if (BI != null)
            {
                lvi.Tag = BI;
            }
            listv.Items.Add(lvi);
        }

        public void AddTo1ColListView(string string1, BluetoothDeviceInfo BI, ListView listv)
        {
            ListViewItem lvi = new ListViewItem();

            lvi.Text = string1;
            if (BI != null)
            {
                lvi.Tag = BI;
            }
            listv.Items.Add(lvi);
        }

        public static String BlutettothDeviceInfoToString(BluetoothDeviceInfo BDI)
        {
            // BDI must not be null.
            return (BDI.DeviceName + "  " + BDI.DeviceAddress + "  " + BDI.Authenticated + "  " + BDI.ClassOfDevice +
                "  " + BDI.Connected + "  " + BDI.InstalledServices + "  " + BDI.LastSeen + "  " + BDI.LastUsed + "  " + BDI.Remembered);
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResizeMe();
            if (((System.Windows.Forms.TabControl)sender).SelectedTab == tabConfiguration)
            {
                RemoveSurgeBothDirectionsAndTripOptions();
            }
        }

        private void BluetoothMainForm_MaximizedBoundsChanged(object sender, EventArgs e)
        {
            CheckScreenDimentions();
        }

        private void roundButtonStrokeEnter_Click(object sender, EventArgs e)
        {
            StopBlinkingStrokeLimitTextBox();
        }

        private void roundButtonCancel_Click(object sender, EventArgs e)
        {
            DeselectStrokeLimitBlinkingTextBox();
        }

        private void listViewFoundDevices_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ConnecttoSelectedDevice();
            }
        }

        private void textBoxConfig_Enter(object sender, EventArgs e)
        {
            // Entering the text box hands focus straight to a panel, so these boxes never keep
            // keyboard focus.
            panelFocus.Focus();
        }

        private void textBoxCal_Enter(object sender, EventArgs e)
        {
            panelFocus2.Focus();
        }

        private void tabBluetoothConnection_DoubleClick(object sender, EventArgs e)
        {
        }

        public void InitConnectedToHiddenMenu()
        {
            timerConnectedToHiddenMenu = new System.Windows.Forms.Timer();
            timerConnectedToHiddenMenu.Interval = 1000;
            timerConnectedToHiddenMenu.Tick += new EventHandler(timerConnectedToHiddenMenu_Tick);
        }

      private void timerConnectedToHiddenMenu_Tick(object sender, EventArgs e)
        {
            // One-shot: the timer turns itself off, so one hold triggers one rename prompt.
            timerConnectedToHiddenMenu.Enabled = false;
            DebugSettings.SetFriendlyName = true;
            BackColor = Color.Green;
            SetFriendlyName(DeviceData);
        }
      private void connectedTo_MouseLeave(object sender, EventArgs e)
      {
        timerConnectedToHiddenMenu.Enabled = false;

      }
      private void connectedTo_MouseDown(object sender, MouseEventArgs e)
      {
        // Holding the mouse on the connected-to box for 3.5 s opens the rename. This overrides the
        // 1000 ms set at init, and MouseLeave cancels the hold.
        timerConnectedToHiddenMenu.Interval = 3500;
        timerConnectedToHiddenMenu.Enabled = true;
      }

        public void InitOperationalModeDisplayTimer()
        {
            timerChangeOperationalStatusDisplay = new System.Windows.Forms.Timer();
            // This period sets how long each active error stays on screen before the next one
            // replaces it. The timer starts running as soon as it is created.
            timerChangeOperationalStatusDisplay.Interval = 3000;
            timerChangeOperationalStatusDisplay.Tick += new EventHandler(timerChangeOperationalStatusDisplay_Tick);
            timerChangeOperationalStatusDisplay.Enabled = true;
        }

        private void timerChangeOperationalStatusDisplay_Tick(object sender, EventArgs e)
        {
            UpdateOperationalModeAndStatusDisplays();
        }

        private void UpdateOperationalModeAndStatusDisplays()
        {
            // May be called from a non-UI thread. Invoke runs the update on the UI thread, and any
            // exception is logged rather than thrown back to the caller.
            if (this.InvokeRequired)
            {
                try
                {
                    var safeUpdate = new ThreadStart(() =>
                    {
                        UpdateOperationalModeAndStatusDisplaysFromGUI();
                    });

                    this.Invoke(safeUpdate);
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }
            }
            else
            {
                UpdateOperationalModeAndStatusDisplaysFromGUI();
            }
        }

        private void UpdateOperationalModeAndStatusDisplaysFromGUI()
        {

            // With no data yet, all six status panels are blanked rather than shown as OK.
            if (DeviceData.OperationalMode == OPERATIONAL_MODE.NO_DATA)
            {
                DrawPanelsOperationalStatus(Color.Transparent, "");
            }
            else
            {
                if (DeviceData.ActiveErrors.ErrorList.Count == 0)
                {
                    DrawPanelsOperationalStatus(COLORS.COLOR_OK, "OK");
                }
                else
                {
                    LastDisplayedErrorIndex++;

                    if (LastDisplayedErrorIndex >= DeviceData.ActiveErrors.ErrorList.Count) LastDisplayedErrorIndex = 0;
                    DrawPanelsOperationalStatus(COLORS.COLOR_ERROR, DeviceData.ActiveErrors.ErrorList[LastDisplayedErrorIndex].ErrorString);
                }

            }

            switch (DeviceData.LastPSTStatus)
            {
                case PST_STATUS.PASS:
                    labelLastPST.Text = "Pass";
                    panelLastPST.BackColor = COLORS.COLOR_OK;
                    break;

                case PST_STATUS.FAIL:
                    labelLastPST.Text = "Fail";
                    panelLastPST.BackColor = COLORS.COLOR_WARNING;
                    break;

                case PST_STATUS.NO_PST:
                    labelLastPST.Text = "None";
                    panelLastPST.BackColor = COLORS.COLOR_OK;
                    break;

                default:
                    labelLastPST.Text = "";
                    panelLastPST.BackColor = Color.Transparent;
                    break;
            }

            if (DeviceData.LastError == DEVICE_ERROR_CODES.NO_ERROR)
            {
                labelOpStatusDiagnostics2.Text = "None";
                panelOperationalStatusDiagnostics2.BackColor = COLORS.COLOR_OK;

            }
            else
            {
                labelOpStatusDiagnostics2.Text = DeviceData.DeviceErrors.GetErrorString(DeviceData.LastError);
                panelOperationalStatusDiagnostics2.BackColor = COLORS.COLOR_ERROR;
            }

        }


        /// <summary>
        /// The same text and colour are copied to the status panel on every tab, so all tabs always
        /// agree.
        /// </summary>
        private void DrawPanelsOperationalStatus(Color BackColor, string OperationalStatusString)
        {
            labelOpStatusStatus.Text = OperationalStatusString;
            panelOperationalStatus.BackColor = BackColor;
            labelOpStatusCalibration.Text = OperationalStatusString;
            panelOperationalStatusCalibration.BackColor = BackColor;
            labelOpStatusConfig.Text = OperationalStatusString;
            panelOperationalStatusConfig.BackColor = BackColor;
            labelOpStatusDiagnostics.Text = OperationalStatusString;
            panelOperationalStatusDiagnostics.BackColor = BackColor;
            labelOpStatusTrends.Text = OperationalStatusString;
            panelOperationalStatusTrends.BackColor = BackColor;
            labelOpStatusPST.Text = OperationalStatusString;
            panelOperationalStatusPST.BackColor = BackColor;
        }
        #endregion 


        private void roundButtonStrokeUp_MouseDown(object sender, MouseEventArgs e)
        {
            // Pressing a stroke button only sends a command when a stroke-limit text box is
            // selected, since its tag supplies the field to move. The diagram is redrawn in every
            // case, including the simulator.
            if ((!UsingInternalSimulator) && (BC.peerStream != null) && (BlinkingTextBox1 != null))
            {
                CP.SetStrokeLimit(ref DeviceData, STROKE_LIMIT_ACTION.BUTTON_PRESSED, STROKE_LIMIT_DIRECTION.UP, ((StrokeLimitControlTagClass)BlinkingTextBox1.Tag).Field);
            }
            DrawCalibrationPanelItems(DeviceData);
        }

        private void roundButtonStrokeUp_MouseUp(object sender, MouseEventArgs e)
        {
            if ((!UsingInternalSimulator) && (BC.peerStream != null) && (BlinkingTextBox1 != null))
            {
                CP.SetStrokeLimit(ref DeviceData, STROKE_LIMIT_ACTION.BUTTON_RELEASE, STROKE_LIMIT_DIRECTION.UP, STROKE_LIMIT_FIELD.POSITION_LOW);
            }
            DrawCalibrationPanelItems(DeviceData);
        }

        private void roundButtonStrokeDown_MouseDown(object sender, MouseEventArgs e)
        {
            if ((!UsingInternalSimulator) && (BC.peerStream != null) && (BlinkingTextBox1 != null))
            {
                CP.SetStrokeLimit(ref DeviceData, STROKE_LIMIT_ACTION.BUTTON_PRESSED, STROKE_LIMIT_DIRECTION.DOWN, ((StrokeLimitControlTagClass)BlinkingTextBox1.Tag).Field);
            }
            DrawCalibrationPanelItems(DeviceData);
        }

        private void roundButtonStrokeDown_MouseUp(object sender, MouseEventArgs e)
        {
            if ((!UsingInternalSimulator) && (BC.peerStream != null) && (BlinkingTextBox1 != null))
            {
                CP.SetStrokeLimit(ref DeviceData, STROKE_LIMIT_ACTION.BUTTON_RELEASE, STROKE_LIMIT_DIRECTION.DOWN, STROKE_LIMIT_FIELD.POSITION_LOW);
            }
            DrawCalibrationPanelItems(DeviceData);
        }

        private void textBoxConnectedTo_Click(object sender, EventArgs e)
        {
            string NewName = "";
            // Renaming is only offered after the hidden long-press has set this flag.
            if (!DebugSettings.SetFriendlyName) return;

            ErrorCodes Error = ErrorCodes.NO_ERROR;
            Point InputLocation = textBoxTag.PointToScreen(Point.Empty);
            DialogResult dr = GetUserInput("Bluetooth Name", "Enter Bluetooth Name", DeviceData.Friendly_Name, ref NewName, InputLocation.X - 150, InputLocation.Y + 50, false, 16);
            if (dr == DialogResult.OK)
            {
                if (UsingInternalSimulator)
                {
                    SimulatorItems.Friendly_Name = NewName;
                    DeviceData.Friendly_Name = NewName;
                    if (InternalSimulatorForm != null)
                    {
                        InternalSimulatorForm.UpdateControlsFromValues();
                    }
                    textBoxConnectedTo.Text = DeviceData.Friendly_Name;
                }
                else if (BC.peerStream != null)
                {
                    // The name comes back through the ref argument, so the box shows what the call
                    // left in DeviceData.Friendly_Name, not necessarily NewName.
                    Error = CP.SetFriendlyName(NewName, ref DeviceData.Friendly_Name);
                    textBoxConnectedTo.Text = DeviceData.Friendly_Name;
                }

                // Error stays NO_ERROR on the simulator path and when there is no stream, so only
                // a device-side failure reaches this message.
                if (Error != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show("Error Setting Friendly Name" + Environment.NewLine + "Error: " + Error.ToString(), Application.ProductName, MessageBoxButtons.OK);
                }
            }
        }

        public void InitTransferingDataLabelTimer()
        {
            timerTransferingDataLabel = new System.Windows.Forms.Timer();
            timerTransferingDataLabel.Interval = 200;
            timerTransferingDataLabel.Tick += new EventHandler(timerTransferingDataLabel_Tick);
        }

        public void SetTransferingDataLabelTimer()
        {
            timerTransferingDataLabel.Interval = 200;
            timerTransferingDataLabel.Enabled = true;
        }

        private void timerTransferingDataLabel_Tick(object sender, EventArgs e)
        {
            // One-shot: the tick disables the timer, so "Complete" is written once per arming.
            timerTransferingDataLabel.Enabled = false;
            labelTransferringData.Text = "Complete";

        }

        private void textBoxConnectionPanel_Enter(object sender, EventArgs e)
        {
            panelFocus6.Focus();
        }
        private void roundButtonStroke_Leave(object sender, EventArgs e)
        {
            DeactivateCalTextBox();

        }

        private void tabCalibration_Enter(object sender, EventArgs e)
        {
            DeactivateCalTextBox();
        }


        private void DeactivateCalTextBox()
        {
            // Keep the blinking selection while focus is on the stroke buttons or one of the four
            // limit boxes. Any other focus target deselects it and parks focus on panelFocus2.
            if ((this.ActiveControl != roundButtonStrokeUp) && (this.ActiveControl != roundButtonStrokeDown) &&
               (this.ActiveControl != textBoxPrimaryPositionLow) && (this.ActiveControl != textBoxPrimaryPositionHigh)
                && (this.ActiveControl != textBoxPrimaryCylinderEndLow) && (this.ActiveControl != textBoxPrimaryCylinderEndHigh))
            {
                DeselectStrokeLimitBlinkingTextBox();
                panelFocus2.Focus();
            }
        }

        private void BluetoothMainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if ((Panel == PANEL.CALIBRATION_PANEL) && (e.KeyCode == Keys.Escape))
            {
                DeactivateCalTextBox();
            }
        }
        private void buttonResetToDefault_Click(object sender, EventArgs e)
        {
            // Factory reset is refused outside setup mode.
            if (DeviceData.OperationalMode != OPERATIONAL_MODE.SETUP)
            {
                MessageBox.Show("Configuration can only be reset in setup mode.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                return;
            }

            DialogResult dr = MessageBox.Show("This will reset the X3 back to the factory defaults!\r\nDo you wish to continue?", Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
            if (dr == DialogResult.Cancel) return;
            if (!UsingInternalSimulator)
            {
                if (BC.peerStream != null)
                {
                    // The result of the reset is not checked. The panel is re-read afterwards
                    // either way.
                    CP.ResetToDefaultConfiguration();
                }
            }
            ReadConfigurationPanelItems();

        }

        private void buttonLoadProfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFile1 = new OpenFileDialog();
            OpenFile1.Filter = "X3 Profile files (*.csv)|*.csv|All files (*.*)|*.*";
            OpenFile1.FilterIndex = 1;

            if (OpenFile1.ShowDialog() == DialogResult.OK)
            {
                ReadProfileFile(OpenFile1.FileName);
            }

        }

        private void ReadProfileFile(string FileName)
        {
            String line = "";
            int result;
            int tally = 0;


            StreamReader reader;
            try
            {
                reader = new StreamReader(FileName);
            }
            catch
            {
                MessageBox.Show("Error Reading file: " + FileName, Application.ProductName, MessageBoxButtons.OK);
                return;
            }

            line = reader.ReadLine();

            // Skip header lines until the first whole-number line, which is taken as the data
            // rate. The loop gives up silently after about 1000 non-numeric lines and leaves the
            // current TrendProfile untouched.
            while (Utilities.IsInteger(line) == false)
            {
                line = reader.ReadLine();
                if (tally++ > 1000)
                {
                    reader.Close();
                    return;
                }
            }

            // The old profile is replaced only once a rate line has been found.
            TrendProfile = new TrendProfileClass();

            TrendProfile.ProfileDataRateMS = Convert.ToInt32(line);
            // The profile name is the file name without extension, cut to 32 characters.
            TrendProfile.ProfileName = StringHelper.Truncate(Path.GetFileNameWithoutExtension(FileName), 32);
            textBoxProfileName.Text = TrendProfile.ProfileName;
            TrendProfile.Data = new List<byte>();

            // At most 200 points are kept. Non-integer lines and values outside 0-255 are skipped
            // and do not count toward the limit. Example: lines "Rate", "100", "0", "128", "300",
            // "255" give a rate of 100 ms and the data 0, 128, 255.
            while ((reader.EndOfStream == false) && (TrendProfile.Data.Count < 200))
            {
                line = reader.ReadLine();
                if (Utilities.IsInteger(line) == true)
                {
                    result = Convert.ToInt32(line);
                    if ((result >= 0) && (result < 256))
                        TrendProfile.Data.Add((byte)result);
                }
            }

            reader.Close();
            labelProfile1.Visible = true;
            labelProfile2.Visible = true;
            labelProfile1.Text = "File Name\r\nFile Date\r\nData Rate (ms)\r\nPoints";
            // This shows the file's creation time, not its last-write time.
            labelProfile2.Text = (Path.GetFileName(FileName) + "\r\n" + File.GetCreationTime(FileName) + "\r\n" +
                TrendProfile.ProfileDataRateMS.ToString() + "\r\n" + TrendProfile.Data.Count().ToString());

        }

        public ErrorCodes ReadServiceLog(ref string ServiceLog)
        {
            return (CP.ReadServiceData(ref ServiceLog));
        }

        public ErrorCodes WriteServiceLog(string ServiceLog)
        {
            return (CP.WriteServiceData(ServiceLog, CompressServiceLog));
        }

        public void SetAutoUpdate(bool NewAutoUpdate)
        {
            MainWindowBackgroundTask.AutoUpdtate = NewAutoUpdate;
        }

        public bool GetAutoUpdate()
        {
            return (MainWindowBackgroundTask.AutoUpdtate);
        }

        public string GetDeviceTitle()
        {
            return (DeviceData.Model_ID + " " + DeviceData.Tag_ID);
        }

        private void buttonMessagesOn_Click(object sender, EventArgs e)
        {

            MainWindowBackgroundTask.AutoUpdtate = true;
        }

        private void buttonMessagesOff_Click(object sender, EventArgs e)
        {
            MainWindowBackgroundTask.AutoUpdtate = false;
        }



        private void comboDeltaPressureAlarm_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool Result = false;
            // When not connected, the combo selection still changes but no value is written.
            if (AreWeConnected())
            {
                // Selection 0 turns the alarm off by writing 0.
                if (comboDeltaPressureAlarm.SelectedIndex == 0)
                {
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value = 0;
                }
                else
                {
                    // The alarm must sit above the warning. It defaults to 2300, or to warning +
                    // 100 when the warning is already 2300 or more. Example: warning 2200 gives
                    // alarm 2300; warning 2400 gives alarm 2500.
                    if (2300 > DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value)
                    {
                        DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value = 2300;
                    }
                    else
                        DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value = DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value + 100;

                }
                CP.SetAdjustableWarningAndAlarmParameters(ref DeviceData, 4, ref Result);
                if (UsingInternalSimulator)
                    SimulatorItems.CalAndConfig.WarningAndAlarmParameters = DeviceData.CalAndConfig.WarningAndAlarmParameters.GetCopy();
            }
        }

        private void comboDeltaPressureWarning_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool Result = false;
            if (AreWeConnected())
            {
                if (comboDeltaPressureWarning.SelectedIndex == 0)
                {
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value = 0;
                }
                else
                {
                    // The warning must sit below the alarm. It defaults to 2200 unless an alarm is
                    // set (non-zero) at 2200 or less, in which case it becomes alarm - 100.
                    // Example: alarm 2200 gives warning 2100; alarm 0 (off) gives warning 2200.
                    if ((2200 < DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value) || (DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value == 0))
                    {
                        DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value = 2200;
                    }
                    else
                        DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value = DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value - 100;

                }
                CP.SetAdjustableWarningAndAlarmParameters(ref DeviceData, 3, ref Result);
                if (UsingInternalSimulator)
                    SimulatorItems.CalAndConfig.WarningAndAlarmParameters = DeviceData.CalAndConfig.WarningAndAlarmParameters.GetCopy();
            }

        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show(DeviceData.CalAndConfig.SolinoidSeat.ToString());
        }

        private void comboBoxUnits_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo item order must match the UnitsOfMeasure enum order, because the index is
            // cast directly.
            CurrentUnitsOfMeasure = (UnitsOfMeasure)comboBoxUnits.SelectedIndex;
        }

        private void comboBoxUnits_SelectedValueChanged(object sender, EventArgs e)
        {
            // The metric note is shown only for "Metric". Any other text hides it.
            if (comboBoxUnits.Text == "Imperial")
            {
                labelMetricNote.Visible = false;
            }
            else if (comboBoxUnits.Text == "Metric")
            {
                labelMetricNote.Visible = true;
            }
            else
            {
                labelMetricNote.Visible = false;
            }
        }
        private void listViewFoundDevices_SelectedIndexChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ListView chk_dev = (ListView)sender;
            // Selection changes raised while the list is not focused are ignored, so
            // SelectedBtDevice only follows the user's own selection.
            if (chk_dev.Focused == false)
            {
                return;
            }
            if (listViewFoundDevices.SelectedItems.Count > 0)
            {
                SelectedBtDevice = listViewFoundDevices.SelectedItems[0].Index;
            }
        }

        private void listViewFoundDevices_DoubleClick(object sender, EventArgs e)
        {
            // Stop the search and mute its events before connecting, so a late search-complete
            // event cannot reset the panel during the connect.
            BC.AreWeSeaching = false;
            deviceSearchEventsDisabled = true;
            BC_DeviceSearchCompleteManual();
            ConnecttoSelectedDevice();
        }

        private void BC_DeviceSearchCompleteManual()
        {
            labelSearching.Text = "Search Complete: User selected a device";
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, labelSearching.Text);

            SetConnectionPanelForSearchComplete();
        }

        private void button1_Click_1(object sender, EventArgs e)
        {
            MessageBox.Show(DeviceData.PSTSettings.OffPointYesNo.ToString());
        }

        private void InitCalibrationAndConfigurationPanels()
        {
            RoundButtonsEnable(false);
        }

        private void InitBlinkingTextBoxes()
        {
            BlinkingTextBoxes = new List<TextBox>();
            BlinkingTextBoxes.Add(textBoxPSTAutoScheduleValue);
            BlinkingTextBoxes.Add(textBoxPSTMaxTarget);
            BlinkingTextBoxes.Add(textBoxPSTSignalDeviationValue);
            BlinkingTextBoxes.Add(textBoxPSTTime);
            BlinkingTextBoxes.Add(textBoxPSTOffPoint);
            BlinkingTextBoxes.Add(textBoxPSTTarget);
            BlinkingTextBoxes.Add(textBoxAnalogInputSignalLow);
            BlinkingTextBoxes.Add(textBoxAnalogInputSignalHigh);
            BlinkingTextBoxes.Add(textBoxPositionTransmitterLow);
            BlinkingTextBoxes.Add(textBoxPositionTransmitterHigh);
            BlinkingTextBoxes.Add(textBoxConfigLossOfControlPercent);
            BlinkingTextBoxes.Add(textBoxConfigMinimumModulatingPercent);
            BlinkingTextBoxes.Add(textBoxMaxHighSpeed);
            BlinkingTextBoxes.Add(textBoxMaxDownSpeed);
            BlinkingTextBoxes.Add(textBoxSpeedBreakPoint);
            BlinkingTextBoxes.Add(textBoxMaxManualSpeed);
            BlinkingTextBoxes.Add(textBoxDeadband);
            BlinkingTextBoxes.Add(textBoxDrivesSurgeDeviation);
            BlinkingTextBoxes.Add(textBoxDrivesSurgeOffPoint);
            BlinkingTextBoxes.Add(textBoxDrivesRechargePressure);
            BlinkingTextBoxes.Add(textBoxRelayControlPosition1);
            BlinkingTextBoxes.Add(textBoxRelayControlPosition2);
            BlinkingTextBoxes.Add(textBoxDrivesBoosterPumpOff);
            BlinkingTextBoxes.Add(textBoxDiagnosticsAccumulatorRechargeTimeout);
            BlinkingTextBoxes.Add(textBoxDiagnosticsAccumulatorWarningPressure);
            BlinkingTextBoxes.Add(textBoxDiagnosticsDeltaPressureOutputAlarm);
            BlinkingTextBoxes.Add(textBoxDiagnosticsDeltaPressureOutputWarning);
            BlinkingTextBoxes.Add(textBoxDiagnosticsRedundantFbOffset);
            

            TextBoxBlinkingTimer = new System.Windows.Forms.Timer();
            TextBoxBlinkingTimer.Interval = 500;
            TextBoxBlinkingTimer.Tick += new EventHandler(TextBoxMaxHighSpeedBlinkingTimer_timer_Tick);

            // Both colours are taken from textBoxMaxHighSpeed, which assumes every listed box
            // shares its fore and back colours.
            BlinkingTextColor_Visible = textBoxMaxHighSpeed.ForeColor;
            BlinkingTextColor_Hidden = textBoxMaxHighSpeed.BackColor;
            TextBoxBlinkingTimer.Enabled = true;
        }

        private void TextBoxMaxHighSpeedBlinkingTimer_timer_Tick(object sender, EventArgs e)
        {
            // Blinking and hiding only run in setup mode. In other modes the boxes keep whatever
            // colour they last had.
            if (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
            {


                foreach (TextBox Box in BlinkingTextBoxes)
                {
                    // Boxes without a tag are left alone. Any tag present must be a
                    // ControlTagClass, or the cast throws.
                    if (Box.Tag != null)
                    {
                        ControlTagClass Tag = (ControlTagClass)Box.Tag;
                        if (Tag.IsEnabled)
                        {
                            // Toggling on each 500 ms tick gives a 1 s blink cycle. A box that has
                            // stopped blinking is set back to the visible colour.
                            if (Tag.IsBlinking)
                            {
                                if (Box.ForeColor == BlinkingTextColor_Visible)
                                {
                                    Box.ForeColor = BlinkingTextColor_Hidden;
                                }
                                else
                                {
                                    Box.ForeColor = BlinkingTextColor_Visible;
                                }
                            }
                            else if (Box.ForeColor != BlinkingTextColor_Visible)
                            {
                                Box.ForeColor = BlinkingTextColor_Visible;
                            }
                        }
                        else
                        {
                            // A disabled box draws its text in the back colour, so the value is
                            // invisible.
                            Box.ForeColor = BlinkingTextColor_Hidden;
                        }
                    }
                }
            }
        }

        private void RoundButtonsEnable(bool Enable)
        {
            roundButtonStrokeDown.Enabled = Enable;
            roundButtonStrokeUp.Enabled = Enable;
            roundButtonStrokeEnter.Enabled = Enable;
        }


        private void panelCalibrationDiagram_Paint(object sender, PaintEventArgs e)
        {
            PaintCalibrationDiagram();
        }

        private void PaintCalibrationDiagram()
        {

            if (Closing == true) return;
            // Draw into an off-screen bitmap first, then copy it to the panel in one step.
            // Painting is skipped while the form is closing.
            if (offScreenCalibrationDiagramBMP != null) offScreenCalibrationDiagramBMP.Dispose();
            offScreenCalibrationDiagramBMP = new Bitmap(panelCalibrationDiagram.Width, panelCalibrationDiagram.Height);
            Graphics gOffscreen = Graphics.FromImage(offScreenCalibrationDiagramBMP);
            gOffscreen.Clear(Color.White);
            GraphDrawing.DrawCalibrationDiagram(ref gOffscreen, DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.Low, DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.High, panelCalibrationDiagram.Width, panelCalibrationDiagram.Height);
            gOffscreen.Dispose();
            if (Closing == true) return;
            Graphics g = panelCalibrationDiagram.CreateGraphics();
            g.DrawImage(offScreenCalibrationDiagramBMP, 0, 0);
            g.Dispose();
        }

        private ErrorCodes ReadCalibrationStatus()
        {
            bool IsReady = false;
            DeviceStorage NewValues;
            DeviceStorage OldValues;
            // Snapshot the values before the refresh so CheckForChangedConfigValues can compare
            // old against new.
            OldValues = DeviceData.GetCopy();
            NewValues = new DeviceStorage();
            if (UsingInternalSimulator == true)
            {
                // In the simulator the device data is taken from SimulatorItems instead of being
                // read from the device.
                DeviceData = KeepDrawnLogs(SimulatorItems.GetCopy());
                // The PST tags held the replaced object, so they are refilled too, and the model's
                // travel range is filled in as in the other simulator reads.
                InitPSTTexBoxTags();
                FillInInfoFromModelData(ref DeviceData);
            }
            else
            {
                CP.GetCalibrationData(ref DeviceData, ref IsReady);
            }

            InitCalAndConfigTextBoxTags();
            CheckForChangedConfigValues(OldValues, DeviceData);
            return (ErrorCodes.NO_ERROR);
        }

        private ErrorCodes ReadConfigurationStatus()
        {
            bool IsReady = false;
            DeviceStorage OldValues = DeviceData.GetCopy();

            // In the simulator the configuration is taken from SimulatorItems. Then the limits and
            // tags are rebuilt from the current DeviceData.
            if (!UsingInternalSimulator)
            {
                CP.GetConfigurationParameters(ref DeviceData, ref IsReady);
                CP.GetConfigurationSpeedDrivesRelays(ref DeviceData, ref IsReady);
            }
            else
                DeviceData.CalAndConfig = SimulatorItems.CalAndConfig.GetCopy();
            SetSurgeLimits();
            SetPSTSettingsLimits();
            HaveLoadedConfigData = true;
            FillInInfoFromModelData(ref DeviceData);
            InitCalAndConfigTextBoxTags();
            CheckForChangedConfigValues(OldValues, DeviceData);
            SetAccumulatorWarningPressureLimits();
            SetRechargePressureLimits();
            return (ErrorCodes.NO_ERROR);
        }

        private void CheckForChangedConfigValues(DeviceStorage OldValues, DeviceStorage NewValues)
        {
            // The control-signal combo is rebuilt only when the contact board or fieldbus card
            // differs from the previous read.
            if ((OldValues.CalAndConfig.ContactBoard != NewValues.CalAndConfig.ContactBoard) ||
                (OldValues.CalAndConfig.FieldBUSCard != NewValues.CalAndConfig.FieldBUSCard))
            {
                InitComboBoxConfigControlSignal(NewValues);
            }



        }

        private void InitComboBoxConfigControlSignal(DeviceStorage DeviceData)
        {
            // Same marshalling as the status display: Invoke runs the combo rebuild on the UI
            // thread, and exceptions are only logged.
            if (this.InvokeRequired)
            {
                try
                {
                    var safeUpdate = new ThreadStart(() =>
                    {
                        InitComboBoxConfigControlSignalFromGUIThread(DeviceData);
                    });

                    this.Invoke(safeUpdate);
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }
            }
            else
            {
                InitComboBoxConfigControlSignalFromGUIThread(DeviceData);
            }
        }

    }
}
