using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using System.Net.Sockets;



using InTheHand.Net;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;



namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {
        /*---------------------------------------------------------------------------------
                              Bluetooth Commands and Interactions
         ---------------------------------------------------------------------------------*/


        private ErrorCodes PairThisDevice(BluetoothDeviceInfo BDI)
        {
            string PassKey = "";
            DialogResult DR;

            ErrorCodes ErrorCode = ErrorCodes.PAIRING_CANCELLED;

            bool Done = false;

            // The prompt is placed at the wait form's left edge, 15 pixels below its bottom, so it
            // does not cover the progress dialog.
            DR = GetUserInput("Evranix Bluetooth", "Enter Password to Connect", "", ref PassKey, formWaitProgressBarForm.GetLeft(), formWaitProgressBarForm.GetTop()+formWaitProgressBarForm.Height+15, false, 5);

            if (DR == DialogResult.OK)
            {
                // The simulator has no radio link, so it checks the key against a fixed value
                // instead of sending a pair request. BDI is null on this path.
                if(InternalSimulatorSelected)
                {
                    if (PassKey == "1234")
                        ErrorCode = ErrorCodes.NO_ERROR;
                    else
                        ErrorCode = ErrorCodes.INVALID_PAIRING_KEY;
                }
                else
                {
                    ErrorCode = BC.PairRequest(BDI, PassKey);
                }

                if (ErrorCode != ErrorCodes.NO_ERROR)
                {
                    // Done is set only by a successful pair or a cancel, so this loop has no retry
                    // limit.
                    while (!Done)
                    {
                        DR = GetUserInput("Evranix Bluetooth", "Invalid Pairing Key.  Enter Password to Connect", "", ref PassKey, formWaitProgressBarForm.GetLeft(), formWaitProgressBarForm.GetTop() + formWaitProgressBarForm.Height + 15, false, 5);

                        if (DR == DialogResult.OK)
                        {
                            if (InternalSimulatorSelected)
                            {
                                if (PassKey == "1234")
                                    ErrorCode = ErrorCodes.NO_ERROR;
                                else
                                    ErrorCode = ErrorCodes.INVALID_PAIRING_KEY;
                            }
                            else
                            {
                                ErrorCode = BC.PairRequest(BDI, PassKey);
                            }

                            if (ErrorCode == ErrorCodes.NO_ERROR)
                            {
                                Done = true;
                            }
                        }
                        else
                            Done = true;
                    }
                }

                
            }
            return ErrorCode;
        }


        /// <summary>
        /// This is public and can be called from a non-GUI thread. Invoke is synchronous, so the
        /// caller waits until the disconnect has finished on the GUI thread. If Invoke throws, the
        /// exception is only logged and the disconnect does not run.
        /// </summary>
        public void GUIDisconnect()
        {
            ThreadStart starter;

            // We need to invoke button operations in a GUI thread
            if (this.InvokeRequired)
            {
                try
                {
                    starter = delegate
                    {
                        DisconnectFromDevice();
                    };

                    Invoke(starter);
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                    ;
                }
            }
            else
            {
                DisconnectFromDevice();
            }
        }

      
        /*---------------------------------------------------------------------------------
                              Connection Panel Items
         ---------------------------------------------------------------------------------*/


        private void buttonConnect_Click(object sender, EventArgs e)
        {
            ConnecttoSelectedDevice();
        }

        /// <summary>
        /// Pairs, connects, checks firmware compatibility and reads the first data, in that order.
        /// Any failure after pairing resets the panel to the search state and returns. BTD is null
        /// when the simulator is selected, so every use of BTD here is guarded by the simulator
        /// flag or a null check.
        /// </summary>
        private void ConnecttoSelectedDevice()
        {
            ErrorCodes PairResult = ErrorCodes.NO_ERROR;
            string Error = "";
          
            // Connecting is ignored while a device search is still running.
            if (BC.AreWeSeaching)
                return;
    
            BluetoothDeviceInfo BTD = GetSelectedDevice();

            if (BTD != null || InternalSimulatorSelected)
            {
                if(InternalSimulatorSelected)
                    SetConnectionPanelForConnecting("Internal Simulator");
                else
                    SetConnectionPanelForConnecting(BTD.DeviceName);

                // Lets the wait form paint before the passkey prompt blocks this thread.
                Application.DoEvents();

                PairResult = PairThisDevice(BTD);
                

                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Pair Result: " + PairResult.ToString());

                if (PairResult == ErrorCodes.NO_ERROR)
                {
                    if(InternalSimulatorSelected)
                        formWaitProgressBarForm.SetDialogText("Connecting to Internal Simulator" + Environment.NewLine + "Please Wait...");
                    else
                        formWaitProgressBarForm.SetDialogText("Connecting to " + BTD.DeviceName  + Environment.NewLine + "Please Wait...");

                    // The wait form shows 40 during pairing and 80 during the connect step.
                    formWaitProgressBarForm.SetProgressBar(80);
                    Application.DoEvents();

                    

                    if (BTD != null)
                    {
                        // PairResult is reused for the connect result, so the check below covers
                        // both pairing and connecting. On the simulator path it is still the
                        // pairing result, which is NO_ERROR here.
                        PairResult = BC.ConnectToDevice(BTD, ref Error);

                        // This opens the test cycle window straight after connecting, but only
                        // when both debug settings are on and the link is up.
                        if ((DebugSettings.ShowAllActuatorSearchResults)
                           && (DebugSettings.SetFriendlyName)
                           && (AreWeConnected()))
                        {
                            ReadTestCycleData();

                            TestCycleReset Frm = new TestCycleReset();

                            Frm.ParentForm = this;

                            Frm.DrawTestCycle(ref TestCycle);

                            Frm.Text = "TestCycleForm";
                            Frm.Show();
                        }
                    }
                    else if (InternalSimulatorSelected)
                    {
                        UsingInternalSimulator = true;
                        OpenInternalSimulatorInput();
                        // The simulator has no link object to set this, so the connected flag is
                        // set by hand.
                        BC.AreWeConnected = true;
                    }
                    

                    if (PairResult != ErrorCodes.NO_ERROR)
                    {
                        MessageBox.Show("Error Connecting to Bluetooth Device\n", Application.ProductName, MessageBoxButtons.OK);
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error Connecting to Device: " + PairResult.ToString());
                        SetConnectionPanelForWaitForSearch();
                        return;
                    }


                    // This runs before any panel data is read, so an incompatible unit is dropped
                    // without its data being loaded.
                    if(!CheckForFirmwareCompatability())
                    {
                        MessageBox.Show("GUI update is required, please update to a newer version to connect.", Application.ProductName, MessageBoxButtons.OK);
                        DisconnectFromDevice();
                        return;
                    }


                    // The initial read is the first real exchange with the unit. A failure here is
                    // reported as no response.
                    PairResult = ReadConnectionPanelItems(true);

                    

                    if (PairResult != ErrorCodes.NO_ERROR)
                    {
                        MessageBox.Show("Error - No Response From Device", Application.ProductName, MessageBoxButtons.OK);
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error - No Response From Device: " + PairResult.ToString());
                        DisconnectFromDevice();
                        return;
                    }

                    // The name shown is the radio device name for a real unit and the simulator's
                    // own name otherwise.
                    if (BTD != null)
                    {
                        DeviceData.Friendly_Name = BTD.DeviceName;
                        textBoxConnectedTo.Text = DeviceData.Friendly_Name;
                    }
                    else
                    {
                        textBoxConnectedTo.Text = SimulatorItems.Friendly_Name;
                        DeviceData.Friendly_Name = SimulatorItems.Friendly_Name;
                    }

                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Connected to: " + textBoxConnectedTo.Text);
       
                    SetConnectionPanelForConnected();
                }
                else
                {
                    // A failed or cancelled pairing still goes through the full disconnect, which
                    // closes the wait form and clears the form.
                    EraseDataFromForm();
                    DisconnectFromDevice();
                }
            }
            else
            {
                MessageBox.Show("Please select a device to connect to", Application.ProductName, MessageBoxButtons.OKCancel);
            }
        }

        /// <summary>
        /// With the simulator, or with no open stream, ID stays 0 and the check passes. Only an ID
        /// above 2 blocks the connection.
        /// </summary>
        private bool CheckForFirmwareCompatability()
        {
            int ID = 0;


            if (UsingInternalSimulator)
                return true;

            if (BC.peerStream != null)
            {
                CP.RequestFirmwareGUICompatabilityID(ref ID);
            }

            if (ID > 2)
                return false;



            return true;
        }


        /// <summary>
        /// The panel reset runs first. It turns background auto-update off and closes the wait form
        /// before the link is closed.
        /// </summary>
        private void DisconnectFromDevice()
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Disconnecting");

 

            SetConnectionPanelForWaitForSearch();

            BC.DisconnectFromDevice();

            tabControl1.SelectTab(0);

            UsingInternalSimulator = false;
            if(InternalSimulatorForm != null)
                InternalSimulatorForm.Hide();

            // Session data and the test cycle window are cleared before the form is wiped, so the
            // next connection starts from nothing.
            CP.ClearSessionData();

            TestCycleClose();

            
            EraseDataFromForm();
        }

        /// <summary>
        /// Resets every displayed value to the no-data state. The calibration and configuration
        /// block is copied and carried into the new storage, so it survives a disconnect.
        /// </summary>
        private void EraseDataFromForm()
        {
            CalAndConfigClass CAC;

            CAC = DeviceData.CalAndConfig.GetCopy();

            DeviceData = new DeviceStorage();

            DeviceData.CalAndConfig = CAC;
            DeviceData.OperationalMode = OPERATIONAL_MODE.NO_DATA;

            FillInInfoFromModelData(ref DeviceData);

            InitCalAndConfigTextBoxTags();
            InitDiagnosticTexBoxTags();
            InitTrendsTexBoxTags();
            InitPSTTexBoxTags();

            DrawStatusWindowItems(DeviceData);

            GlobalWarningAndAlarmStatus = COMBINED_WARNING_AND_ALARM_STATUS.OK;
            GlobalLastPDSTStatus = PST_STATUS.PASS;
            tabControl1.Invalidate();

            DrawPanelsOperationalModeAndStatus(OPERATIONAL_MODE.NO_DATA, OPERATIONAL_SUBMODE_AUTO.NO_DATA, OPERATIONAL_SUBMODE_MANUAL.NO_DATA);
            DrawStatusWarningAndAlarmStatus(WARNING_AND_ALARM_STATUS.NO_DATA, WARNING_AND_ALARM_STATUS.NO_DATA);
           
            // Clearing these flags makes the next panel reads fetch configuration, calibration and
            // warning and alarm data again instead of reusing stale values.
            HaveLoadedCalData = false;
            HaveLoadedConfigData = false;
            HaveLoadedAdjustableWarningAndAlarmParameters = false;

            DrawCalibrationPanelItems(DeviceData);
            DrawConfigurationPanelItems(DeviceData);

            ShowHydraulicOutput(false);

            lblActuatorDirection.Text = "N/A";
            lblTransmitterDirection.Text = "N/A";

            listViewPSTLog.Items.Clear();
            groupBoxPSTLog.Text = "PST Log";

            comboPstTrigger.SelectedIndex = -1;
            comboPstOffPointOnOff.SelectedIndex = -1;
            comboIncrement.SelectedIndex = -1;

            SetControlState(textBoxDiagnosticsAccumulatorWarningPressure, BluetoothMainForm.ControlState.Disabled);
            SetControlState(textBoxDiagnosticsAccumulatorRechargeTimeout, BluetoothMainForm.ControlState.Disabled);
            SetControlState(textBoxDiagnosticsDeltaPressureOutputWarning, BluetoothMainForm.ControlState.Disabled);
            SetControlState(textBoxDiagnosticsDeltaPressureOutputAlarm, BluetoothMainForm.ControlState.Disabled);
            SetControlState(textBoxDiagnosticsRedundantFbOffset, BluetoothMainForm.ControlState.Disabled);
            SetControlState(comboDeltaPressureWarning, BluetoothMainForm.ControlState.Disabled);
            SetControlState(comboDeltaPressureAlarm, BluetoothMainForm.ControlState.Disabled);

            labelDiagnosticsAccumulatorWarningPressure.Text = "-";
            labelDiagnosticsDeltaPressureOutputWarning.Text = "-";
            labelDiagnosticsDeltaPressureOutputAlarm.Text = "-";

            // Resetting the error count lets the next error log read start from an empty log.
            CP.LastTotalErrors = 0;
            listViewRunningErrorLog.Items.Clear();
            listViewErrorTotals.Items.Clear();

            groupBoxRunningErrorLog.Text = "Running Error Log";
  

            textBoxCalibrationPrimaryFeedback.Text = "";
            textBoxCalibrationRedundantFeedback.Text = "";
            comboBoxOperationalModeCalibration.SelectedIndex = -1;
            comboBoxPositionTransmitter.SelectedIndex = -1;

            textBoxConfigCalStroke.Text = "";
            textBoxConfigLossOfControlPercent.Text = "";
            textBoxConfigMinimumModulatingPercent.Text = "";
            comboBoxOperationalModeConfig.SelectedIndex = -1;
            comboBoxConfigControlSignal.SelectedIndex = -1;
            comboBoxConfigPowerUpMode.SelectedIndex = -1;
            comboBoxESDTripSignal.SelectedIndex = -1;
            comboBoxFailsafe.SelectedIndex = -1;
            comboBoxConfigBumplessTransfer.SelectedIndex = -1;
            comboBoxConfigMinimumModulating.SelectedIndex = -1;
            comboBoxConfigSolinoidSeat.SelectedIndex = -1;
            comboBoxTwoSpeed.SelectedIndex = -1;
            comboBoxDrivesFailDirection.SelectedIndex = -1;
            comboBoxRelayControl3.SelectedIndex = -1;
            comboBoxDrivesSurgeDirection.SelectedIndex = -1;
            // The surge direction combo has to be set up again after the next connect.
            SurgeDirectionBothInitialized = false;

            textBoxDrivesRechargePressure.Text = "";
            labelDrivesRechargePressure.Text = "-";
        }

        /// <summary>
        /// Returns the panel to the idle state. This also closes the wait form, so every failure
        /// path in the connect sequence calls it.
        /// </summary>
        private void SetConnectionPanelForWaitForSearch()
        {
            labelSearching1.Visible = false;
            labelTransferringData.Text = "";
            listViewFoundDevices.Visible = false;
            buttonConnect.Visible = false;
            buttonSearch.Text = "Search";
            buttonConnect.Visible = false;
            buttonSearch.Top = 143;
            labelSearching.Visible = false;
            PanelSubMode = PANEL_SUB_MODE.NOT_CONNECTED;

            // Stops the periodic reads while no unit is connected.
            MainWindowBackgroundTask.AutoUpdtate = false;

            SetConnectedItemsVisible(false);

            formWaitProgressBarForm.Close();

            BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.THREE_BARS_BLUE);
            
        }

        private void SetConnectionPanelForSearching()
        {
            LabelSearchingText = "Searching ";
            labelSearching.Text = LabelSearchingText;
            labelSearching.Visible = true;
            labelSearching1.Visible = true;
            labelTransferringData.Text = "";
            progressBarSearching.Visible = true;
            listViewFoundDevices.Visible = true;
            listViewFoundDevices.Items.Clear();
            SetSearchProgressBar(0);
            buttonSearch.Text = "Searching...";
            buttonConnect.Visible = false;


            // The search start time is recorded here.
            StartSearchTime = DateTime.Now;
            PanelSubMode = PANEL_SUB_MODE.BT_SEARCHING;

            SetConnectedItemsVisible(false);

            formWaitProgressBarForm.Close();
        }

        /// <summary>
        /// Shows the results list and the Connect button. It also reselects the previously chosen
        /// device; -1 means nothing was selected.
        /// </summary>
        private void SetConnectionPanelForSearchComplete()
        {
            LabelSearchingText = "";
            labelSearching.Text = LabelSearchingText;
            labelSearching.Visible = true;
            labelSearching1.Visible = true;
            labelTransferringData.Text = "";
            progressBarSearching.Visible = false;
            BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.THREE_BARS_BLUE);

            formWaitProgressBarForm.Close();

            buttonSearch.Text = "Search";
            buttonConnect.Visible = true;
            PanelSubMode = PANEL_SUB_MODE.NOT_CONNECTED;

            if (listViewFoundDevices.Items != null)
            {
                if (listViewFoundDevices.Items.Count > 0)
                {
                    if (SelectedBtDevice != -1)
                        listViewFoundDevices.Items[SelectedBtDevice].Selected = true;

                }
            }
        }

        /// <summary>
        /// Marshals the panel change onto the GUI thread. If Invoke throws, the exception is only
        /// logged and the panel is left as it was.
        /// </summary>
        private void SetConnectionPanelForConnecting(string DeviceAddress)
        {
            ThreadStart starter;

            // We need to invoke button operations in a GUI thread
            if (this.InvokeRequired)
            {
                try
                {
                    starter = delegate
                    {
                        SetConnectionPanelForConnectingGUIThread(DeviceAddress);
                    };

                    Invoke(starter);
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                    ;
                }
            }
            else
            {
                SetConnectionPanelForConnectingGUIThread(DeviceAddress);
            }
        }


        /// <summary>
        /// A new wait form is created on each attempt. Later steps update and close whichever
        /// instance this field holds at that time.
        /// </summary>
        private void SetConnectionPanelForConnectingGUIThread(string DeviceAddress)
        {
            labelTransferringData.Text = "";

           
            PanelSubMode = PANEL_SUB_MODE.BT_CONNECTING;



            formWaitProgressBarForm = new WaitProgressBarForm();
            formWaitProgressBarForm.SetDialogTitle("Bluetooth Connection");

            if(InternalSimulatorSelected)
                formWaitProgressBarForm.SetDialogText("Pairing Local Simulator" + Environment.NewLine + "Please Wait...");
            else
                formWaitProgressBarForm.SetDialogText("Pairing " + DeviceAddress  + Environment.NewLine + "Please Wait...");


            formWaitProgressBarForm.SetProgressBar(40);

            formWaitProgressBarForm.Show();

            // Position is set after Show. The form sits to the left of the device list with a 10
            // pixel gap, and 200 pixels below the main form's top.
            formWaitProgressBarForm.SetLeft(Left + listViewFoundDevices.Left - formWaitProgressBarForm.Width - 10);
            formWaitProgressBarForm.SetTop(Top + 200);
            Application.DoEvents();
        }


        /// <summary>
        /// Switches to the connected state. The search button is reused as the Disconnect button
        /// and moved to the Connect button's place.
        /// </summary>
        private void SetConnectionPanelForConnected()
        {
            bool DifferencesFound = false;

            labelSearching1.Visible = false;
            labelSearching.Visible = false;
            labelTransferringData.Text = "";
            listViewFoundDevices.Visible = false;
            buttonSearch.Text = "Disconnect";
            buttonConnect.Visible = false;
            buttonSearch.Top = buttonConnect.Top;
            PanelSubMode = PANEL_SUB_MODE.BT_CONNECTED;

            // Turns on the background polling that calls the Read*PanelItems methods.
            MainWindowBackgroundTask.AutoUpdtate = true;


            // ConnectedTime is the start point for the connection time shown.
            ConnectedTime = DateTime.Now;

            BlinkSignalStrength(SIGNAL_STRENGTH_INDICATOR_MODES.THREE_BARS_GREEN);

            SetConnectedItemsVisible(true);

            /* Transfer calibration parameters to reference so we won't get false ups for requiring calibration */
            CP.SetTrendsSettings(ref DeviceData, 0, ref DifferencesFound);

            formWaitProgressBarForm.Close();
        }


        private void SetConnectedItemsVisible(bool Visible)
        {
            labelConnected1.Visible = Visible;
            labelConnected2.Visible = Visible;
            labelConnected3.Visible = Visible;
            labelConnected4.Visible = Visible;

            labelConnected5.Visible = Visible;
            labelConnected6.Visible = Visible;
            labelConnected7.Visible = Visible;
            labelConnected8.Visible = Visible;

            labelConnected9.Visible = Visible;

            textBoxConnectedTo.Visible = Visible;

            textBoxModel.Visible = Visible;
            textBoxTag.Visible = Visible;
            labelSoftwareVersion.Visible = Visible;
            textBoxCommissionedDate.Visible = Visible;
            textBoxDeviceClock.Visible = Visible;

            labelDuration.Visible = Visible;

            labelSignalStrength.Visible = Visible;

            labelTransferringData.Visible = Visible;

            Utilities.SetControlEnableFromGUIThread(buttonGenerateServiceReport, Visible);
            Utilities.SetControlEnableFromGUIThread(buttonEditServiceLog, Visible);
            Utilities.SetControlEnableFromGUIThread(buttonClearErrors, Visible);
            Utilities.SetControlEnableFromGUIThread(buttonResetOdometer, Visible);
            Utilities.SetControlEnableFromGUIThread(buttonExportPST, Visible);
            Utilities.SetControlEnableFromGUIThread(buttonClearPSTData, Visible);
            Utilities.SetControlEnableFromGUIThread(listViewPSTLog, Visible);
            Utilities.SetControlEnableFromGUIThread(listViewRunningErrorLog, Visible);
            Utilities.SetControlEnableFromGUIThread(listViewErrorTotals, Visible);
        }

        /// <summary>
        /// Reads status, operational and calibration data, stopping at the first failed read and
        /// returning its code. While the form is closing it reads nothing and reports success.
        /// </summary>
        public ErrorCodes ReadStatusPanelItems()
        {
            ErrorCodes ErrorCode;
            PANEL CurrentPanel;

            if (Closing)
                return ErrorCodes.NO_ERROR;

            ErrorCode = ReadActuatorStatus();

            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            ErrorCode = ReadOperationalData();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            ErrorCode = ReadCalibrationStatus();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;
            // Set only after the calibration read succeeds, so a failed read leaves it to be
            // fetched again next time.
            HaveLoadedCalData = true;

            DeviceData.MechanicalTravel = Utilities.GetMechanicalTravel(DeviceData);

            // The data is always read, but it is drawn only if the status panel is the one
            // showing.
            CurrentPanel = Panel;
            if (CurrentPanel == PANEL.STATUS_PANEL)
                DrawStatusWindowItems(DeviceData);

            return ErrorCodes.NO_ERROR;
        }

        public ErrorCodes ReadTrendsPanelItems()
        {
            ErrorCodes ErrorCode;

            if (Closing)
                return ErrorCodes.NO_ERROR;

            ErrorCode = ReadTrendsPanelPolledData();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;


            ErrorCode = ReadOperationalData();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Configuration and calibration are fetched only if they are not loaded yet. The remaining
        /// reads run on every call.
        /// </summary>
        public ErrorCodes ReadDiagnosticsPanelItems()
        {
            ErrorCodes ErrorCode;

            if (Closing)
                return ErrorCodes.NO_ERROR;

            if (!HaveLoadedConfigData)
            {
                ErrorCode = ReadConfigurationPanelItems();
                if (ErrorCode != ErrorCodes.NO_ERROR)
                    return ErrorCode;
            }

            if (!HaveLoadedCalData)
            {
                ErrorCode = ReadCalibrationPanelItems();
                if (ErrorCode != ErrorCodes.NO_ERROR)
                    return ErrorCode;
            }



            ErrorCode = ReadOperationalData();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            ErrorCode = ReadErrorLogData();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            ErrorCode = ReadErrorTotalData();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            ErrorCode = ReadPSTLogData();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            ErrorCode = ReadAdjustableWarningAndAlarmParameters();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;


            return ErrorCodes.NO_ERROR;
        }


        /// <summary>
        /// Configuration is loaded first when missing. A debug setting chooses between one combined
        /// calibration request and separate operational and calibration reads.
        /// </summary>
        public ErrorCodes ReadCalibrationPanelItems()
        {
            PANEL CurrentPanel;
            ErrorCodes ErrorCode;

            if (Closing)
                return ErrorCodes.NO_ERROR;

            if (!HaveLoadedConfigData)
            {
                ErrorCode = ReadConfigurationPanelItems();
                if (ErrorCode != ErrorCodes.NO_ERROR)
                    return ErrorCode;
            }


            if(DebugSettings.UseGET_CALIBRATION_PANEL_ITEMS)
            {
                ErrorCode = ReadCombinedCalibrationPanelItems();
                if (ErrorCode != ErrorCodes.NO_ERROR)
                    return ErrorCode;
            }
            else
            {
                ErrorCode = ReadOperationalData();
                if (ErrorCode != ErrorCodes.NO_ERROR)
                    return ErrorCode;

                ErrorCode = ReadCalibrationStatus();
                if (ErrorCode != ErrorCodes.NO_ERROR)
                    return ErrorCode;
            }

            DrawOperationalData();

            HaveLoadedCalData = true;

            CurrentPanel = Panel;
            if (CurrentPanel == PANEL.CALIBRATION_PANEL)
                DrawCalibrationPanelItems(DeviceData);

            return ErrorCodes.NO_ERROR;

        }


        /// <summary>
        /// Calls ReadCalibrationStatus directly rather than ReadCalibrationPanelItems.
        /// ReadCalibrationPanelItems calls back into this method when configuration is not loaded.
        /// </summary>
        public ErrorCodes ReadConfigurationPanelItems()
        {
            DeviceStorage LocalDeviceData;
            ErrorCodes ErrorCode;

            if (Closing)
                return ErrorCodes.NO_ERROR;

            LocalDeviceData = DeviceData.GetCopy();

            if (!HaveLoadedCalData)
            {
                ErrorCode = ReadCalibrationStatus();
                if (ErrorCode != ErrorCodes.NO_ERROR)
                    return ErrorCode;
                HaveLoadedCalData = true;
            }

            // Warning and alarm parameters are read only once per connection. The reset in
            // EraseDataFromForm clears the flag.
            if (!HaveLoadedAdjustableWarningAndAlarmParameters)
                ReadAdjustableWarningAndAlarmParameters();



            ErrorCode = ReadOperationalData();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;
                          
            ErrorCode = ReadConfigurationStatus();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            ErrorCode = ReadPSTSettings();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            // Set only after all three reads succeed.
            HaveLoadedConfigData = true;

            PANEL CurrentPanel = Panel;
            if (CurrentPanel == PANEL.CONFIGURATION_PANEL)
                DrawConfigurationPanelItems(DeviceData);

            return ErrorCodes.NO_ERROR;

        }


        /// <summary>
        /// The PST text box tags are reset before each read.
        /// </summary>
        public ErrorCodes ReadPSTPanelItems()
        {
            ErrorCodes ErrorCode;

            if (Closing)
                return ErrorCodes.NO_ERROR;

            InitPSTTexBoxTags();


            ErrorCode = ReadOperationalData();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            ErrorCode = ReadPSTSettings();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            ErrorCode = ReadPSTLogData();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            ErrorCode = ReadCalibrationStatus();
            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;
            HaveLoadedCalData = true;

            PANEL CurrentPanel = Panel;
            if (CurrentPanel == PANEL.PST_PANEL)
                DrawPSTSettings(DeviceData);
            return ErrorCodes.NO_ERROR;
        }


        private void EraseStatusPanel()
        {
            DrawPanelsOperationalModeAndStatus(OPERATIONAL_MODE.NO_DATA, OPERATIONAL_SUBMODE_AUTO.NO_DATA, OPERATIONAL_SUBMODE_MANUAL.NO_DATA);
            DrawStatusWarningAndAlarmStatus(WARNING_AND_ALARM_STATUS.NO_DATA, WARNING_AND_ALARM_STATUS.NO_DATA);
            SetStatusWindowActuatorPicture(STATUS_WINDOW_PICTURE.NO_DATA);
        }

        /// <summary>
        /// With no open stream and no simulator, Model_ID is left unchanged and the result is
        /// NO_ERROR. The model-derived fields are filled in before the error check, so they follow
        /// whatever Model_ID holds even after a failed request.
        /// </summary>
        private ErrorCodes ReadModelID()
        {
            ErrorCodes ErrorCode = ErrorCodes.NO_ERROR;


            if (UsingInternalSimulator)
                DeviceData.Model_ID = SimulatorItems.Model_ID;
            else if (BC.peerStream != null)
                ErrorCode = CP.RequestModelID(ref DeviceData.Model_ID);

            FillInInfoFromModelData(ref DeviceData);

            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            // Failure to update the model text box is logged only and does not fail the read.
            try
            {
                textBoxModel.Text = DeviceData.Model_ID;
            }
            catch (Exception e)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
                ;
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// With neither the simulator nor an open stream, SignalStrength is left unchanged and the
        /// result is NO_ERROR.
        /// </summary>
        private ErrorCodes ReadSignalStrength()
        {
            ErrorCodes ErrorCode = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator)
                DeviceData.SignalStrength = SimulatorItems.SignalStrength;
            else if (BC.peerStream != null)
                ErrorCode = CP.RequestSignalStrength(ref DeviceData.SignalStrength);

            if (ErrorCode != ErrorCodes.NO_ERROR)
                return ErrorCode;

            return ErrorCodes.NO_ERROR;
        }

        

        /// <summary>
        /// Derives the output limit, travel range, units and stroke limits from the model ID. The
        /// first three characters pick the travel type and units. The numbers after them give the
        /// maximum output, then the travel range.
        /// </summary>
        private void FillInInfoFromModelData(ref DeviceStorage DeviceData)
        {
            string ModelNumber;
            List<double> Doubles;



            string ModelType;

            // These defaults stay in place when the model ID has fewer than three characters,
            // because the method returns before parsing.
            DeviceData.MaxActuatorOutput = 10000;
            DeviceData.TorqueUnits = "";
            DeviceData.TravelUnits = "";

            if (DeviceData.Model_ID.Length < 3)
                return;

            // Commas are removed before the three-character prefix is cut off, so "1,500" in the
            // number part reads as 1500.
            ModelNumber = DeviceData.Model_ID.Replace(",", string.Empty).Substring(3);
            Doubles = Utilities.ExtractDubles(ModelNumber);
            // A null result leaves MaxActuatorOutput at 10000 and TravelRange unchanged. An empty
            // list gives 100 and 15.
            if (Doubles != null)
            {
                // The cast truncates toward zero, so 1500.7 becomes 1500.
                if (Doubles.Count > 0)
                    DeviceData.MaxActuatorOutput = (int)Doubles[0];
                else
                    DeviceData.MaxActuatorOutput = 100;

                if (Doubles.Count > 1)
                    DeviceData.TravelRange = Doubles[1];
                else
                    DeviceData.TravelRange = 15;
            }

            //Correct the travel range
            if (DeviceData.Model_ID.Substring(0, 3) == "X3L")
            {
                // These comparisons are exact equality on doubles, so only values parsed exactly
                // as listed are mapped. For example, 16 becomes 17.7, and any value not in the
                // list is kept as parsed.
                if (DeviceData.TravelRange == 0.75)
                    DeviceData.TravelRange = 1;
                if (DeviceData.TravelRange == 2)
                    DeviceData.TravelRange = 2.5;
                if (DeviceData.TravelRange == 4)
                    DeviceData.TravelRange = 4.5;
                if (DeviceData.TravelRange == 6)
                    DeviceData.TravelRange = 6.5;
                if (DeviceData.TravelRange == 8)
                    DeviceData.TravelRange = 8.9;
                if (DeviceData.TravelRange == 11)
                    DeviceData.TravelRange = 11.8;
                if (DeviceData.TravelRange == 16)
                    DeviceData.TravelRange = 17.7;
                if (DeviceData.TravelRange == 18)
                    DeviceData.TravelRange = 19.68;
                if (DeviceData.TravelRange == 22)
                    DeviceData.TravelRange = 23.6;
                if (DeviceData.TravelRange == 12)
                    DeviceData.TravelRange = 14.17;
                if (DeviceData.TravelRange == 24)
                    DeviceData.TravelRange = 25.59;
                if (DeviceData.TravelRange == 28)
                    DeviceData.TravelRange = 29.53;
                if (DeviceData.TravelRange == 30)
                    DeviceData.TravelRange = 34.46;
                if (DeviceData.TravelRange == 36)
                    DeviceData.TravelRange = 39.37;
                if (DeviceData.TravelRange == 42)
                    DeviceData.TravelRange = 47.24;
                if (DeviceData.TravelRange == 48)
                    DeviceData.TravelRange = 51.18;
                if (DeviceData.TravelRange == 54)
                    DeviceData.TravelRange = 59.06;
                if (DeviceData.TravelRange == 60)
                    DeviceData.TravelRange = 62.99;
                if (DeviceData.TravelRange == 66)
                    DeviceData.TravelRange = 66.93;
                if (DeviceData.TravelRange == 72)
                    DeviceData.TravelRange = 74.8;
                if (DeviceData.TravelRange == 77)
                    DeviceData.TravelRange = 78.74;
                if (DeviceData.TravelRange == 84)
                    DeviceData.TravelRange = 88.58;
                if (DeviceData.TravelRange == 96)
                    DeviceData.TravelRange = 108.27;
                if (DeviceData.TravelRange == 108)
                    DeviceData.TravelRange = 118.11;
                if (DeviceData.TravelRange == 120)
                    DeviceData.TravelRange = 127.95;
              

            }
            else
            {
                // Rotary ranges are mapped the same way, by exact match. For example, 90 becomes
                // 105 and 270 becomes 310.
                if (DeviceData.TravelRange == 90)
                    DeviceData.TravelRange = 105;
                if (DeviceData.TravelRange == 120)
                    DeviceData.TravelRange = 190;
                if (DeviceData.TravelRange == 180)
                    DeviceData.TravelRange = 190;
                if (DeviceData.TravelRange == 270)
                    DeviceData.TravelRange = 310;
                if (DeviceData.TravelRange == 280)
                    DeviceData.TravelRange = 310;
                if (DeviceData.TravelRange == 305)
                    DeviceData.TravelRange = 310;
                if (DeviceData.TravelRange == 320)
                    DeviceData.TravelRange = 360;
                if (DeviceData.TravelRange == 350)
                    DeviceData.TravelRange = 360;
            }

            if (DeviceData.Model_ID.Length >= 3)
            {
                ModelType = DeviceData.Model_ID.Substring(0, 3);
                // Any prefix other than X3R, X3D or X3L leaves the type UNKNOWN, with empty torque
                // and travel units.
                DeviceData.DeviceTravelType = DEVICE_TRAVEL_TYPE.UNKNOWN;
                if (ModelType == "X3R" || ModelType == "X3D")
                {
                    DeviceData.TorqueUnits = "lbf·in";
                    DeviceData.TravelUnits = "°";

                    DeviceData.DeviceTravelType = DEVICE_TRAVEL_TYPE.ROTARY;

                    // For rotary models the stroke limit is 0 to 350 in whole degrees. The current
                    // value is not clamped here.
                    DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.LowLimit = 0;
                    DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.HighLimit = 350;
                    DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.StepSize = 1.0;
                    DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.FormatString = "0";
                    DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.Units = "°";




                }
                if (ModelType == "X3L")
                {
                    DeviceData.TorqueUnits = "lbf";
                    DeviceData.TravelUnits = "in";

                    DeviceData.DeviceTravelType = DEVICE_TRAVEL_TYPE.LINEAR;


                    // For linear models the stroke limit is 0.1 to 200 inches in steps of 0.001.
                    // The current value is clamped into that range below.
                    DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.LowLimit = 0.1;
                    DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.HighLimit = 200;
                    DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.StepSize = 0.001;
                    DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.FormatString = "0.00";
                    DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.Units = "in";

                    if (DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.Value.GetDouble() > DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.HighLimit)
                        DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.Value.SetDouble(DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.HighLimit);

                    if (DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.Value.GetDouble() < DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.LowLimit)
                        DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.Value.SetDouble(DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.LowLimit);
                }
            }

            // This runs last, so a zero output value sets the torque units to lbf even for a
            // rotary prefix.
            if (DeviceData.MaxActuatorOutput == 0)
                DeviceData.TorqueUnits = "lbf";


        }
    }
}
