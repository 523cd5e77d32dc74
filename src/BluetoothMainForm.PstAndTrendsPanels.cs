using System;
using System.Collections.Generic;
using System.Windows.Forms;
using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;
using ClosedXML.Excel;
using System.IO;
using System.Data;
using System.ComponentModel;
using System.Drawing.Text;
using System.Drawing;

namespace Bluetooth_GUI
{
	public partial class BluetoothMainForm : Form
	{
		#region PST
		/// <summary>
		/// Applies one scalar setting from a loaded configuration file to the device, if the file
		/// value differs from the device value. The comparison uses RawVal rather than the doubles
		/// in the log text, so two values that print the same but differ in raw form still get
		/// written.
		/// </summary>
		public ErrorCodes SetOneDeviceSetting(DeviceStorage TempDeviceData, ScaledIntClass DeviceValue, ScaledIntClass FileValue, int ChangedIndex, string LCFText, LoadConfigurationForm LCF,
												SetOneDeviceSettingDelegate SetSettingFunction, ref int SettingsUpdated)
		{
			ErrorCodes ErrorCode = ErrorCodes.NO_ERROR;
			bool FactorySettingsLost = false;

			string LCFString = "Device Load - Setting " + LCFText + " from " + DeviceValue.GetDouble().ToString() + " to " + FileValue.GetDouble().ToString();
			DeviceStorage TempData = TempDeviceData.GetCopy();

			// This check comes before WriteToTextBox, so unchanged settings never reach the load
			// window or the debug log.
			if (DeviceValue.RawVal == FileValue.RawVal)
				return ErrorCodes.NO_ERROR;

			// A true return means the user cancelled the load; nothing is sent and the caller gets
			// CANCEL_PRESSED.
			if (LCF.WriteToTextBox(LCFString))
				return ErrorCodes.CANCEL_PRESSED;

			DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, LCFString);

			// With the internal simulator nothing is sent, but ErrorCode stays NO_ERROR, so the
			// setting is still counted as updated.
			if (!UsingInternalSimulator)
				ErrorCode = SetSettingFunction(ref TempData, ChangedIndex, ref FactorySettingsLost);

			if (ErrorCode == ErrorCodes.NO_ERROR)
				SettingsUpdated++;

			return ErrorCode;
		}

		/// <summary>
		/// Enum overload of the scalar version above. Enum.CompareTo throws ArgumentException if
		/// the two values are of different enum types, so both must come from the same enum.
		/// </summary>
		public ErrorCodes SetOneDeviceSetting(DeviceStorage TempDeviceData, Enum DeviceValue, Enum FileValue, int ChangedIndex, string LCFText, LoadConfigurationForm LCF,
												SetOneDeviceSettingDelegate SetSettingFunction, ref int SettingsUpdated)
		{
			ErrorCodes ErrorCode = ErrorCodes.NO_ERROR;
			bool FactorySettingsLost = false;

			string LCFString = "Device Load - Setting " + LCFText + " from " + DeviceValue.ToString() + " to " + FileValue.ToString();
			DeviceStorage TempData = TempDeviceData.GetCopy();

			if (DeviceValue.CompareTo(FileValue) == 0)
				return ErrorCodes.NO_ERROR;

			if (LCF.WriteToTextBox(LCFString))
				return ErrorCodes.CANCEL_PRESSED;

			DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, LCFString);

			if (!UsingInternalSimulator)
				ErrorCode = SetSettingFunction(ref TempData, ChangedIndex, ref FactorySettingsLost);

			if (ErrorCode == ErrorCodes.NO_ERROR)
				SettingsUpdated++;

			return ErrorCode;
		}

		/// <summary>
		/// Bool overload. It follows the same order: skip if equal, let the user cancel, log, send,
		/// then count on success.
		/// </summary>
		public ErrorCodes SetOneDeviceSetting(DeviceStorage TempDeviceData, bool DeviceValue, bool FileValue, int ChangedIndex, string LCFText, LoadConfigurationForm LCF,
												SetOneDeviceSettingDelegate SetSettingFunction, ref int SettingsUpdated)
		{
			ErrorCodes ErrorCode = ErrorCodes.NO_ERROR;
			bool FactorySettingsLost = false;

			string LCFString = "Device Load - Setting " + LCFText + " from " + DeviceValue.ToString() + " to " + FileValue.ToString();
			DeviceStorage TempData = TempDeviceData.GetCopy();

			if (DeviceValue == FileValue)
				return ErrorCodes.NO_ERROR;

			if (LCF.WriteToTextBox(LCFString))
				return ErrorCodes.CANCEL_PRESSED;

			DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, LCFString);

			if (!UsingInternalSimulator)
				ErrorCode = SetSettingFunction(ref TempData, ChangedIndex, ref FactorySettingsLost);

			if (ErrorCode == ErrorCodes.NO_ERROR)
				SettingsUpdated++;

			return ErrorCode;
		}
        #endregion
        #region Data Exhcange

        /// <summary>
        /// Sends the file's extra configuration bytes when they differ from the device's.
        /// StructuralEqualityComparer compares the arrays element by element, so equal contents
        /// with different array instances count as unchanged. Two null arrays are equal; a null
        /// against a non-null array is not.
        /// </summary>
        public ErrorCodes SetExtraConfigurationData(DeviceStorage TempDeviceData, DeviceStorage CurrentDeviceData, int ChangedIndex, string LCFText, LoadConfigurationForm LCF, ref int SettingsUpdated)
        {
            ErrorCodes ErrorCode = ErrorCodes.NO_ERROR;

            string LCFString = "Device Load - Setting extra configuration data";

            // Extra config data is just an array of bytes.  See if it is the same
            if (System.Collections.StructuralComparisons.StructuralEqualityComparer.Equals(TempDeviceData.ExtraConfigData, CurrentDeviceData.ExtraConfigData))
                return ErrorCodes.NO_ERROR;

            if (LCF.WriteToTextBox(LCFString))
                return ErrorCodes.CANCEL_PRESSED;

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, LCFString);

            // The bytes sent are TempDeviceData's (the file's), not CurrentDeviceData's.
            if (!UsingInternalSimulator)
                ErrorCode = CP.SetExtraConfigurationData(TempDeviceData.ExtraConfigData);

            if (ErrorCode == ErrorCodes.NO_ERROR)
                SettingsUpdated++;

            return ErrorCode;
        }
        #endregion
        /// <summary>
        /// Calibration is offered only for a milliamp control signal in SETUP mode. Any other state
        /// ignores the click.
        /// </summary>
        private void textBoxAnalogInputSignal_Click(object sender, EventArgs e)
		{

			try
			{
				if ((DeviceData.CalAndConfig.ControlSignal == CONTROL_SIGNAL_TYPE.ANALOG) && (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP))
				{
					// The sender's Tag must be a ControlTagClass whose ModifyIndex is a
					// SIGNAL_LOW_HIGH value. A bad cast lands in the catch below and is only
					// logged.
					SIGNAL_LOW_HIGH SignalLowHigh = (SIGNAL_LOW_HIGH)((ControlTagClass)((TextBox)sender).Tag).ModifyIndex;

					string str;

					if (SignalLowHigh == SIGNAL_LOW_HIGH.HIGH)
						str = "Calibrate Signal High to Current CS Input?";
					else
						str = "Calibrate Signal Low to Current CS Input?";

					DialogResult dlgResult = MessageBox.Show(str, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (dlgResult == DialogResult.Yes)
					{
						switch (SignalLowHigh)
						{
							case SIGNAL_LOW_HIGH.HIGH:
								{
									DeviceData.CalAndConfig.AnalogInput.SignalHigh.Value.SetDouble(DeviceData.CalAndConfig.AnalogInput.CurrentCSInput.GetDouble());

									// In the simulator, the current CS input is copied into both
									// DeviceData and SimulatorItems so the two stay in step.
									if (UsingInternalSimulator)
										SimulatorItems.CalAndConfig.AnalogInput.SignalHigh.Value.SetDouble(DeviceData.CalAndConfig.AnalogInput.CurrentCSInput.GetDouble());
									else
									{
										DeviceData.CalAndConfig.AnalogInput.SignalHigh.Value.SetDouble(5.4);
										CP.SetCSToCurrent(CALIBRATE_CS_TYPE.CS_HIGH);
									}
								}
								break;

							case SIGNAL_LOW_HIGH.LOW:
								{
									DeviceData.CalAndConfig.AnalogInput.SignalLow.Value.SetDouble(DeviceData.CalAndConfig.AnalogInput.CurrentCSInput.GetDouble());

									if (UsingInternalSimulator)
										SimulatorItems.CalAndConfig.AnalogInput.SignalLow.Value.SetDouble(DeviceData.CalAndConfig.AnalogInput.CurrentCSInput.GetDouble());
									else
									{
										DeviceData.CalAndConfig.AnalogInput.SignalLow.Value.SetDouble(3.4);
										CP.SetCSToCurrent(CALIBRATE_CS_TYPE.CS_LOW);
									}
								}
								break;
						}
					}
					// This runs whether the user answered Yes or No.
					if ((InternalSimulatorForm != null) && UsingInternalSimulator)
						InternalSimulatorForm.UpdateControlsFromValues();
				}
			}
			catch (Exception er)
			{
				DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, er.ToString());
			}
		}

		/// <summary>
		/// Shared by the operational-mode combo boxes on the calibration and configuration panels.
		/// </summary>
		private void comboBoxOperationalMode_SelectedIndexChanged(object sender, EventArgs e)
		{
			ComboBox cbo = (ComboBox)sender;

			// Programmatic selection changes set UpdatingComboBoxes. This return keeps them from
			// sending a mode command back to the device.
			if (UpdatingComboBoxes)
				return;

			// SelectedIndex is cast straight to OPERATIONAL_MODE, so the combo items must be
			// listed in enum order.
			OPERATIONAL_MODE NewOperationalMode = ((OPERATIONAL_MODE)cbo.SelectedIndex);

			if (UsingInternalSimulator)
			{
				DeviceData.OperationalMode = NewOperationalMode;
				SimulatorItems.OperationalMode = NewOperationalMode;

				if (InternalSimulatorForm != null)
					InternalSimulatorForm.UpdateControlsFromValues();
			}
			else
			{
				// The local mode is set before the command is sent, and the CP result is not
				// checked.
				DeviceData.OperationalMode = NewOperationalMode;
				CP.SetOperationalMode(NewOperationalMode, ref DeviceData);

                // Only the panel that raised the change rereads its status, but both panels are
                // redrawn below.
                if (sender == comboBoxOperationalModeCalibration)
                    ReadCalibrationStatus();

                if (sender == comboBoxOperationalModeConfig)
                    ReadConfigurationStatus();
			}

			DrawCalibrationPanelItems(DeviceData);
			DrawConfigurationPanelItems(DeviceData);
		}

        #region PST

        public void InitializePSTPanel()
        {
            InitPSTTexBoxTags();
        }

        public void InitPSTTexBoxTags()
        {
            // Invoke is synchronous, so the tags exist when this returns. Exceptions from the
            // UI-thread call are logged rather than rethrown.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new System.Threading.ThreadStart(() => InitPSTTextBoxTagsFromGUI()));
                }
                catch (Exception exc)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, exc.ToString());
                }
                return;
            }

            // We're good to go, run it on this thread
            InitPSTTextBoxTagsFromGUI();
        }

        private void DrawPSTSettings(DeviceStorage DeviceData)
        {
            if (InvokeRequired)
            {
                try
                {
                    // Exceptions here, for example while the form is being torn down, are
                    // swallowed without logging.
                    this.Invoke(new System.Threading.ThreadStart(() => SetPstControls(DeviceData)));
                }
                catch
                {
                }

                return;
            }

            // We're good to go, run it on this thread
            SetPstControls(DeviceData);
        }

        private void DrawPSTSettingsFromGUIThread(DeviceStorage DeviceData)
        {
            if (WindowState == FormWindowState.Minimized)
                return;

            // Minimized or closing forms skip the redraw entirely. Nothing here queues it for
            // later.
            if (Closing)
                return;

            try
            {
                if (!AreWeConnected())
                {
                    DrawPSTPanelItemsDisconnected();
                    return;
                }
                else
                    UpdatingTextBoxes = true;

                if ((DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP) && DeviceData.CalAndConfig.PSTAvailable)
                {
                    DrawPSTPanelItemsEnabled(true);

                    if (DeviceData.PSTSettings.IncrementYesNo)
                    {
                        textBoxPSTMaxTarget.Text = DeviceData.PSTSettings.MaxTarget.Value.ScaledVal.ToString(DeviceData.PSTSettings.MaxTarget.FormatString);
                        DeviceData.PSTSettings.IncrementValue.IsEnabled = true;
                        DeviceData.PSTSettings.MaxTarget.IsEnabled = true;
                    }
                    else
                    {
                        DeviceData.PSTSettings.IncrementValue.IsEnabled = false;
                        DeviceData.PSTSettings.MaxTarget.IsEnabled = false;
                    }

                    // AutoScheduleValue is enabled only for the three auto trigger types. This
                    // method never clears it for other triggers.
                    if ((DeviceData.PSTSettings.PstTrigger == PstTrigerType.Auto) || (DeviceData.PSTSettings.PstTrigger == PstTrigerType.ContactPoweredAuto) || (DeviceData.PSTSettings.PstTrigger == PstTrigerType.ContactUnpoweredAuto))
                    {
                        textBoxPSTAutoScheduleValue.Text = DeviceData.PSTSettings.AutoScheduleValue.Value.ToString(DeviceData.PSTSettings.AutoScheduleValue.FormatString);
                        DeviceData.PSTSettings.AutoScheduleValue.IsEnabled = true;
                    }

                    SetPSTSettingsLimits();
                    textBoxPSTTime.Text = DeviceData.PSTSettings.Time.Value.ToString(DeviceData.PSTSettings.Time.FormatString);
                    textBoxPSTOffPoint.Text = DeviceData.PSTSettings.OffPoint.Value.ScaledVal.ToString(DeviceData.PSTSettings.OffPoint.FormatString);
                    textBoxPSTTarget.Text = DeviceData.PSTSettings.Target.Value.ScaledVal.ToString(DeviceData.PSTSettings.Target.FormatString);
                }
                else
                    DrawPSTPanelItemsEnabled(false);

                ((ControlTagClass)textBoxPSTAutoScheduleValue.Tag).IsBlinking = DeviceData.PSTSettings.AutoScheduleValue.IsBlinking;
                ((ControlTagClass)textBoxPSTMaxTarget.Tag).IsBlinking = DeviceData.PSTSettings.MaxTarget.IsBlinking;
                ((ControlTagClass)textBoxPSTSignalDeviationValue.Tag).IsBlinking = DeviceData.PSTSettings.SignalDeviationValue.IsBlinking;
                ((ControlTagClass)textBoxPSTTime.Tag).IsBlinking = DeviceData.PSTSettings.Time.IsBlinking;
                ((ControlTagClass)textBoxPSTOffPoint.Tag).IsBlinking = DeviceData.PSTSettings.OffPoint.IsBlinking;
                ((ControlTagClass)textBoxPSTTarget.Tag).IsBlinking = DeviceData.PSTSettings.Target.IsBlinking;
            }
            catch (Exception exc)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, exc.ToString());
            }

            UpdatingTextBoxes = false;
        }

        private bool IsPSTEnabled()
        {
            // Any trigger other than Off counts as enabled.
            if (DeviceData.PSTSettings.PstTrigger == PstTrigerType.Off)
                return false;
            else
                return true;
        }
        private void DrawPSTLog(PSTLogClass PSTLog)
        {
            if (InvokeRequired)
            {
                try
                {
                    this.Invoke(new System.Threading.ThreadStart(() => DrawPSTLogFromGUIThread(PSTLog)));
                }
                catch
                {
                }
                return;
            }
            DrawPSTLogFromGUIThread(PSTLog);
        }

        private void DrawPSTLogFromGUIThread(PSTLogClass PSTLog)
        {
            if (WindowState == FormWindowState.Minimized)
                return;

            if (Closing)
                return;

            try
            {
                if (!AreWeConnected())
                {
                    groupBoxPSTLog.Text = "PST Log";
                    DrawPSTPanelItemsDisconnected();
                    return;
                }

                if (PSTLog.PSTEventList.Count == 0)
                    groupBoxPSTLog.Text = "PST Log";
                else
                    groupBoxPSTLog.Text = "PST Log - " + PSTLog.PSTEventList.Count.ToString() + " Events";

                listViewPSTLog.Items.Clear();
                // Events are numbered down from the count. With 3 events, the first list entry
                // shows 3 and the last shows 1.
                int CurrentIndex = PSTLog.PSTEventList.Count;
                foreach (PSTEventClass PSTEvent in PSTLog.PSTEventList)
                {
                    Utilities.AddTo6ColListView(CurrentIndex.ToString(), PSTEvent.GetStatusString(), PSTEvent.GetTriggerString(), PSTEvent.TimeElapsed.Value.ScaledVal.ToString(PSTEvent.TimeElapsed.FormatString), PSTEvent.Target.Value.ScaledVal.ToString(PSTEvent.Target.FormatString), PSTEvent.Occurred.ToString("M/d/yyy HH:mm:ss"), listViewPSTLog);
                    CurrentIndex--;
                }
            }
            catch (Exception exc)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, exc.ToString());
            }
        }

        public ErrorCodes ReadPSTLogData()
        {
            ErrorCodes Result = ErrorCodes.NO_ERROR;
            bool HasChanged = false;

            // The simulator log is compared first, so the list is redrawn only when it actually
            // differs.
            if (UsingInternalSimulator)
            {
                // Process our internal simulator
                if (!DeviceData.PSTLog.IsEqual(SimulatorItems.PSTLog))
                {
                    DeviceData.PSTLog = SimulatorItems.PSTLog.GetCopy();
                    DrawPSTLog(DeviceData.PSTLog);
                }
            }
            else
            {
                // Process our comms
                if (BC.peerStream != null)
                {
                    Result = CP.GetPSTLogData(ref DeviceData.PSTLog, ref HasChanged);

                    if (Result != ErrorCodes.NO_ERROR)
                        return Result;
                }

                if (HasChanged)
                    DrawPSTLog(DeviceData.PSTLog);
            }

            return ErrorCodes.NO_ERROR;
        }

        private void textBoxPST_Enter(object sender, EventArgs e)
        {
            panelFocus4.Focus();
        }

        private void buttonClearPSTData_Click(object sender, EventArgs e)
        {
            if (!AreWeConnected())
                return;

            DialogResult dlgResult = MessageBox.Show("Clear PST Log?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (dlgResult == DialogResult.Yes)
            {
                if (UsingInternalSimulator)
                {
                    // The simulator state is saved to the registry right after clearing, so the
                    // cleared log persists.
                    SimulatorItems.PSTLog.PSTEventList.Clear();
                    Utilities.SaveSimulatorSettingsToRegistry(ref SimulatorItems, DebugLog);
                }
                else
                {
                    if (BC.peerStream != null)
                    {
                        ErrorCodes ErrorCode;
                        ErrorCode = CP.ClearPSTLog();

                        if (ErrorCode != ErrorCodes.NO_ERROR)
                            MessageBox.Show("Error Clearing PST Log" + Environment.NewLine + "Error: " + ErrorCode.ToString(), Application.ProductName, MessageBoxButtons.OK);

                        // The log is reread even when the clear failed, so the list shows what the
                        // device reports.
                        ReadPSTLogData();
                    }
                }
            }
        }
        #endregion
        private void buttonExportPST_Click(object sender, EventArgs e)
        {
            ExportPSTReport();
        }

        private void ExportPSTReport()
        {
            ErrorCodes ErrorCode;

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string ExportFilename = "";

            saveFileDialog.Filter = "Excel Files (*.xlsx)|*.xlsx|CSV files (*.csv)|*.csv";
            saveFileDialog.FilterIndex = 1;

            saveFileDialog.InitialDirectory = Utilities.ReadRegistryKeyString("ExcelExportPath");

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                String Extension = Path.GetExtension(saveFileDialog.FileName);
                // The comparison is case-sensitive. Any other extension, including ".XLSX", is
                // exported as CSV.
                if (Extension == ".xlsx")
                {
                    ErrorCode = ExcelExport.ExportPSTToExcel(DeviceData.PSTLog, DebugLog, DeviceData, saveFileDialog.FileName, ref ExportFilename);
                }
                else
                {
                    ErrorCode = ExcelExport.ExportPSTToCSV(DeviceData.PSTLog, DebugLog, DeviceData, saveFileDialog.FileName, ref ExportFilename);
                }
                if (ErrorCode != ErrorCodes.NO_ERROR)
                {
                    MessageBox.Show("Error writing error log to " + saveFileDialog.FileName + "\n" + ExportFilename, Application.ProductName);
                }

                // The chosen folder is remembered even when the export reported an error.
                FileInfo Info = new FileInfo(saveFileDialog.FileName);
                Utilities.WriteRegistryKeyString("ExcelExportPath", Info.DirectoryName);
            }
        }

        #region Trending
        public void InitializeTrendsPanel()
        {
            CurrentlyPaintedTrend = 0;
            SelectTrend(CurrentlyPaintedTrend);

            InitTrendsTexBoxTags();

            // A single placeholder entry gives index 0 something to clear and paint before any
            // device list is read.
            TD.Add(new TrendDataClass());
            ClearTrendData(0);

            progressBarTrendLoading.Visible = false;
            // The trend and signature group boxes share one position; SetRecordingType makes sure
            // only one is visible.
            groupBoxTrendsTrend.Top = 80;
            groupBoxTrendsSignature.Top = 80;

            comboBoxRecordingType.Items.Clear();
            comboBoxRecordingType.Items.Add(new ItemDataClass((int)RECORDING_TYPE.TREND, "Trend", COMMAND_IDS.NO_COMMAND_ID, 0));
            comboBoxRecordingType.Items.Add(new ItemDataClass((int)RECORDING_TYPE.SIGNATURE, "Signature", COMMAND_IDS.NO_COMMAND_ID, 0));
            comboBoxRecordingType.Items.Add(new ItemDataClass((int)RECORDING_TYPE.PROFILE, "Profile", COMMAND_IDS.NO_COMMAND_ID, 0));
            // Changing from no selection fires SelectedIndexChanged. SetRecordingType is also
            // called directly so the panel does not depend on that event.
            comboBoxRecordingType.SelectedIndex = 0;
            SetRecordingType(RECORDING_TYPE.TREND);
        }

        private void comboBoxRecordingType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            ItemDataClass Item = (ItemDataClass)cbo.SelectedItem;

            SetRecordingType((RECORDING_TYPE)Item.Data);
        }

        public void SetRecordingType(RECORDING_TYPE NewRecordingType)
        {
            RecordingType = NewRecordingType;
            switch (RecordingType)
            {
                case RECORDING_TYPE.TREND:
                    {
                        groupBoxTrendsTrend.Visible = true;
                        groupBoxTrendsSignature.Visible = false;
                        groupBoxTrendsProfile.Visible = false;
                        groupBoxTrendsSaved.Text = "Trends Saved";
                    }
                    break;

                case RECORDING_TYPE.SIGNATURE:
                    {
                        groupBoxTrendsTrend.Visible = false;
                        groupBoxTrendsSignature.Visible = true;
                        groupBoxTrendsProfile.Visible = false;
                        groupBoxTrendsSaved.Text = "Signatures Saved";
                    }
                    break;

                case RECORDING_TYPE.PROFILE:
                    {
                        groupBoxTrendsTrend.Visible = false;
                        groupBoxTrendsSignature.Visible = false;
                        groupBoxTrendsProfile.Visible = true;
                        groupBoxTrendsSaved.Text = "Profiles Saved";
                    }
                    break;

                // The default branch leaves the profile box's visibility unchanged.
                default:
                    {
                        groupBoxTrendsTrend.Visible = false;
                        groupBoxTrendsSignature.Visible = false;
                        groupBoxTrendsSaved.Text = "";
                    }
                    break;
            }
        }

        public void InitTrendsTexBoxTags()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new System.Threading.ThreadStart(() => InitTrendsTextBoxTagsFromGUI()));
                }
                catch (Exception exc)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, exc.ToString());
                }
                return;
            }

            // We're good to go, run it on this thread
            InitTrendsTextBoxTagsFromGUI();
        }

        public void InitTrendsTextBoxTagsFromGUI()
        {
            // ModifyIndex 0 to 8 under SET_TREND_SETTINGS identifies which trend setting a text
            // box edits. Keep the numbers unique and matching their fields.
            textBoxTrendsTrendRecordTime.Tag = new ControlTagClass(ref DeviceData.TrendsSettings.TrendRecordTime, "Trend Record Time", COMMAND_IDS.SET_TREND_SETTINGS, 0);
            textBoxTrendsTrendSampleRate.Tag = new ControlTagClass(ref DeviceData.TrendsSettings.TrendSampleRate, "Trend Sample Rate", COMMAND_IDS.SET_TREND_SETTINGS, 1);
            textBoxTrendsSignatureRecordTime.Tag = new ControlTagClass(ref DeviceData.TrendsSettings.SignatureRecordTime, "Signature Record Time", COMMAND_IDS.SET_TREND_SETTINGS, 2);
            textBoxTrendsSignatureSampleRate.Tag = new ControlTagClass(ref DeviceData.TrendsSettings.SignatureSampleRate, "Signature Sample Rate", COMMAND_IDS.SET_TREND_SETTINGS, 3);

            textBoxTrendsSignatureStartPoint.Tag = new ControlTagClass(ref DeviceData.TrendsSettings.SignatureStartPoint, "Start Point", COMMAND_IDS.SET_TREND_SETTINGS, 4);
            textBoxTrendsSignatureEndPoint.Tag = new ControlTagClass(ref DeviceData.TrendsSettings.SignatureEndPoint, "End Point", COMMAND_IDS.SET_TREND_SETTINGS, 5);
            textBoxTrendsSignatureHoldTime.Tag = new ControlTagClass(ref DeviceData.TrendsSettings.SignatureHoldTime, "Hold Time", COMMAND_IDS.SET_TREND_SETTINGS, 6);

            textBoxTrendsSignatureName.Tag = new ControlTagClass(ref DeviceData.TrendsSettings.SignatureName, "", COMMAND_IDS.SET_TREND_SETTINGS, 7);
            textBoxTrendsTrendName.Tag = new ControlTagClass(ref DeviceData.TrendsSettings.TrendName, "", COMMAND_IDS.SET_TREND_SETTINGS, 8);
        }

        public void DrawTrendsPanelItemsDisconnected()
        {
            DrawTrendsPanelItemsEnabled(false);

            textBoxTrendsPCTActuatorMemUsed.Text = "";

            textBoxTrendsTrendName.Text = "";
            textBoxTrendsTrendRecordTime.Text = "";
            textBoxTrendsTrendSampleRate.Text = "";
            textBoxTrendsTrendPctMemRequired.Text = "";

            textBoxTrendsSignatureName.Text = "";
            textBoxTrendsSignatureRecordTime.Text = "";
            textBoxTrendsSignatureSampleRate.Text = "";
            textBoxTrendsSignaturePctMemRequired.Text = "";

            textBoxTrendsSignatureStartPoint.Text = "";
            textBoxTrendsSignatureEndPoint.Text = "";
            textBoxTrendsSignatureHoldTime.Text = "";

            labelTrendRecodState.Text = "";

            listViewTrendsDataFromFirstPositionChange.Items.Clear();
        }

        public void DrawTrendsPanelItemsConnected()
        {
            EnableTrendsTextBoxes(true);
        }

        public void DrawTrendsPanelItemsEnabled(bool Enable)
        {
            EnableTrendsTextBoxes(Enable);
        }

        public void EnableTrendsTextBoxes(bool Enable)
        {
            // Whether we are using our internal simulator or not, these should be enabled
            Utilities.SetTextBoxEnableBlank(textBoxTrendsTrendName, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxTrendsPCTActuatorMemUsed, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxTrendsTrendName, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxTrendsTrendRecordTime, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxTrendsTrendSampleRate, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxTrendsTrendPctMemRequired, Enable);

            Utilities.SetTextBoxEnableBlank(textBoxTrendsSignatureName, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxTrendsSignatureRecordTime, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxTrendsSignatureSampleRate, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxTrendsSignaturePctMemRequired, Enable);

            Utilities.SetTextBoxEnableBlank(textBoxTrendsSignatureStartPoint, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxTrendsSignatureEndPoint, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxTrendsSignatureHoldTime, Enable);
        }

        private void textBoxTrends_Enter(object sender, EventArgs e)
        {
            panelFocus5.Focus();
        }

        /// <summary>
        /// Each call starts a new BackgroundWorker; earlier workers are not cancelled. All work
        /// runs off the UI thread, so the draw calls it reaches must marshal to the form.
        /// </summary>
        public void ReadAllTrendsPanelData()
        {
            m_oWorker = new BackgroundWorker();
            m_oWorker.DoWork += new DoWorkEventHandler(ReadAllTrendsPanelDataBackground);
            m_oWorker.RunWorkerAsync();
        }
        public void ReadAllTrendsPanelDataBackground(object sender, DoWorkEventArgs e)
        {
            ErrorCodes ErrorCode;

            // Start out with the polled data
            ErrorCode = ReadTrendsPanelPolledData();

            if (ErrorCode != ErrorCodes.NO_ERROR)
                return;

            ErrorCode = ReadTrendsPanelSettings();

            if (ErrorCode != ErrorCodes.NO_ERROR)
                return;

            ErrorCode = ReadTrendsPanelRecordedTrends();

            if (ErrorCode != ErrorCodes.NO_ERROR)
                return;

            CurrentlyPaintedTrend = 0;
            SelectTrend(CurrentlyPaintedTrend);

            // Full point data is fetched only for the selected trend, and only if it has not been
            // loaded yet.
            if (TD.Count > CurrentlyPaintedTrend)
            {
                if (!TD[CurrentlyPaintedTrend].LoadedToGUI)
                    ReadOneCompleteTrendData(CurrentlyPaintedTrend);

                panelTrendsGraph.Invalidate();
            }
        }

        public ErrorCodes ReadTrendsPanelRecordedTrends()
        {
            ErrorCodes ErrorCode = ErrorCodes.NO_ERROR;

            int RecordingTrendIndex;
            int NumberOfTrendsInList = 0;

            if (UsingInternalSimulator)
            {
                // InternalSimulatorForm is dereferenced without a check, so it must exist whenever
                // UsingInternalSimulator is set.
                InternalSimulatorForm.GetRecordedTrendsList(ref DeviceData);
            }
            else
            {
                if (BC.peerStream != null)
                {
                    bool HasChanged = false;

                    ErrorCode = CP.GetRecordedTrendsList(ref DeviceData, ref HasChanged, ref NumberOfTrendsInList);

                    if (ErrorCode != ErrorCodes.NO_ERROR)
                        return ErrorCode;
                }
            }

            DrawSavedTrends(DeviceData.SavedTrends.TrendList);

            // Now populate the trend data array to let us know what's what
            if (!DoesDeviceTrendListMatchOurCache())
            {
                TD = new List<TrendDataClass>();
                TrendDataClass Temp;
                foreach (OneSavedTrendClass Trend in DeviceData.SavedTrends.TrendList)
                {
                    Temp = new TrendDataClass();

                    // New entries start unloaded with no points; their data is fetched on demand.
                    Temp.LoadedToGUI = false;
                    Temp.TrendIndex = Trend.TrendIndex;
                    Temp.TrendName = Trend.TrendName;
                    Temp.RecordDate = Trend.TrendDate;
                    Temp.CollectedPoints = 0;
                    TD.Add(Temp);
                }
            }

            // If we are currently recording a trend, show it.
            if (DeviceData.SavedTrends.TrendIsRecording)
            {
                // The device reports its own trend index; this maps it to a position in TD before
                // selecting it.
                RecordingTrendIndex = GetTDIndexFromTrendIndex(DeviceData.SavedTrends.RecordingTrendIndex);
                SelectTrend(RecordingTrendIndex);
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Compares by position. The same trends in a different order count as a mismatch, and two
        /// empty lists match.
        /// </summary>
        public bool DoesDeviceTrendListMatchOurCache()
        {
            if (DeviceData.SavedTrends.TrendList.Count != TD.Count)
                return false;

            for (int i = 0; i < DeviceData.SavedTrends.TrendList.Count; i++)
            {
                if (DeviceData.SavedTrends.TrendList[i].TrendDate != TD[i].RecordDate)
                    return false;

                if (DeviceData.SavedTrends.TrendList[i].TrendName != TD[i].TrendName)
                    return false;

                if (DeviceData.SavedTrends.TrendList[i].TrendIndex != TD[i].TrendIndex)
                    return false;
            }

            return true;
        }

        public ErrorCodes ReadTrendsPanelSettings()
        {
            ErrorCodes ErrorCode = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator)
                DeviceData.TrendsSettings = SimulatorItems.TrendsSettings.GetCopy();
            else
            {
                if (BC.peerStream != null)
                {
                    bool HasChanged = false;

                    ErrorCode = CP.GetTrendsSettings(ref DeviceData, ref HasChanged);

                    if (ErrorCode != ErrorCodes.NO_ERROR)
                        return ErrorCode;

                    // Only device data goes through CheckTrendSettings; the simulator copy does
                    // not.
                    CheckTrendSettings();
                }
            }

            // Tags are rebuilt after TrendsSettings is replaced so they take the new settings'
            // fields.
            InitTrendsTexBoxTags();
            DrawTrendsSettings(DeviceData);

            return ErrorCodes.NO_ERROR;
        }
        #endregion
    }
}
