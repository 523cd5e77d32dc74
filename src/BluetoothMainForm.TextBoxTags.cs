using System;
using System.Threading;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    /// <summary>
    /// The main form of the GUI. Provides the interface for viewing and modifying device data.
    /// </summary>
    public partial class BluetoothMainForm : Form
    {
        private void InitializeCalibrationAndConfigurationPanels()
        {
            // Stays true for the whole refill, including the text box tags and the control-signal
            // list, and is cleared only as the last step. Items.Clear and SelectedIndex = -1 can
            // raise SelectedIndexChanged, and any such event fires while this flag is true.
            UpdatingComboBoxes = true;

            comboBoxPositionTransmitter.Items.Clear();
            // In every list the first ItemDataClass argument equals the item's position, so
            // SelectedIndex and the device value are the same number. Insert or reorder items only
            // together with those values. The command id and the number after it are the same for
            // every item of one box.
            comboBoxPositionTransmitter.Items.Add(new ItemDataClass(0, "Direct", COMMAND_IDS.SET_CALIBRATION_DATA, 6));
            comboBoxPositionTransmitter.Items.Add(new ItemDataClass(1, "Reverse", COMMAND_IDS.SET_CALIBRATION_DATA, 6));
            // -1 leaves the box blank until a device value is shown in it.
            comboBoxPositionTransmitter.SelectedIndex = -1;

            comboBoxConfigPowerUpMode.Items.Clear();
            comboBoxConfigPowerUpMode.Items.Add(new ItemDataClass(0, "Last", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 1));
            comboBoxConfigPowerUpMode.Items.Add(new ItemDataClass(1, "Local", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 1));
            comboBoxConfigPowerUpMode.SelectedIndex = -1;

            comboBoxESDTripSignal.Items.Clear();
            comboBoxESDTripSignal.Items.Add(new ItemDataClass(0, "Off", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 2));
            comboBoxESDTripSignal.Items.Add(new ItemDataClass(1, "Unpowered", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 2));
            comboBoxESDTripSignal.Items.Add(new ItemDataClass(2, "Powered", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 2));
            comboBoxESDTripSignal.Items.Add(new ItemDataClass(3, "UMotPl", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 2));
            comboBoxESDTripSignal.Items.Add(new ItemDataClass(4, "PMotPl", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 2));
            comboBoxESDTripSignal.Items.Add(new ItemDataClass(5, "UMotPh", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 2));
            comboBoxESDTripSignal.Items.Add(new ItemDataClass(6, "PMotPh", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 2));
            comboBoxESDTripSignal.SelectedIndex = -1;

            comboBoxFailsafe.Items.Clear();
            comboBoxFailsafe.Items.Add(new ItemDataClass(0, "In-Place", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 3));
            // comboBoxFailsafe and textBoxConfigLossOfControlPercent both use
            // SET_CONFIGURATION_PARAMETERS with number 3.
            comboBoxFailsafe.Items.Add(new ItemDataClass(1, "Position", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 3));
            comboBoxFailsafe.Items.Add(new ItemDataClass(2, "Off", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 3));
            comboBoxFailsafe.SelectedIndex = -1;

            comboBoxConfigBumplessTransfer.Items.Clear();
            comboBoxConfigBumplessTransfer.Items.Add(new ItemDataClass(0, "Off", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 5));
            comboBoxConfigBumplessTransfer.Items.Add(new ItemDataClass(1, "On", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 5));
            comboBoxConfigBumplessTransfer.SelectedIndex = -1;

            comboBoxConfigSolinoidSeat.Items.Clear();
            comboBoxConfigSolinoidSeat.Items.Add(new ItemDataClass(0, "Off", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 20));
            comboBoxConfigSolinoidSeat.Items.Add(new ItemDataClass(1, "On", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 20));
            comboBoxConfigSolinoidSeat.SelectedIndex = -1;

            comboBoxConfigMinimumModulating.Items.Clear();
            // This list and textBoxConfigMinimumModulatingPercent both use
            // SET_CONFIGURATION_PARAMETERS with number 7.
            comboBoxConfigMinimumModulating.Items.Add(new ItemDataClass(0, "Off", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 7));
            comboBoxConfigMinimumModulating.Items.Add(new ItemDataClass(1, "On", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 7));
            comboBoxConfigMinimumModulating.SelectedIndex = -1;

            comboBoxRelayControl3.Items.Clear();
            comboBoxRelayControl3.Items.Add(new ItemDataClass(0, "Not In Auto", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 13));
            comboBoxRelayControl3.Items.Add(new ItemDataClass(1, "PST Confirm", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 13));
            comboBoxRelayControl3.SelectedIndex = -1;

            comboBoxDrivesFailDirection.Items.Clear();
            comboBoxDrivesFailDirection.Items.Add(new ItemDataClass(0, "Pos Low", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 10));
            comboBoxDrivesFailDirection.Items.Add(new ItemDataClass(1, "Pos High", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 10));
            comboBoxDrivesFailDirection.SelectedIndex = -1;

            comboBoxDrivesPowerFail.Items.Clear();
            comboBoxDrivesPowerFail.Items.Add(new ItemDataClass(0, "Accumulator", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 15));
            comboBoxDrivesPowerFail.Items.Add(new ItemDataClass(1, "In-Place", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 15));
            comboBoxDrivesPowerFail.SelectedIndex = -1;

            comboBoxOperationalModeConfig.Items.Clear();
            // Both operational mode lists hold the same values and the same SET_OPERATIONAL_MODE,
            // 0 pair, so change them together.
            comboBoxOperationalModeConfig.Items.Add(new ItemDataClass(0, "Auto", COMMAND_IDS.SET_OPERATIONAL_MODE, 0));
            comboBoxOperationalModeConfig.Items.Add(new ItemDataClass(1, "Manual", COMMAND_IDS.SET_OPERATIONAL_MODE, 0));
            comboBoxOperationalModeConfig.Items.Add(new ItemDataClass(2, "Setup", COMMAND_IDS.SET_OPERATIONAL_MODE, 0));
            comboBoxOperationalModeConfig.SelectedIndex = -1;

            comboBoxOperationalModeCalibration.Items.Clear();
            comboBoxOperationalModeCalibration.Items.Add(new ItemDataClass(0, "Auto", COMMAND_IDS.SET_OPERATIONAL_MODE, 0));
            comboBoxOperationalModeCalibration.Items.Add(new ItemDataClass(1, "Manual", COMMAND_IDS.SET_OPERATIONAL_MODE, 0));
            comboBoxOperationalModeCalibration.Items.Add(new ItemDataClass(2, "Setup", COMMAND_IDS.SET_OPERATIONAL_MODE, 0));
            comboBoxOperationalModeCalibration.SelectedIndex = -1;

            comboBoxTwoSpeed.Items.Clear();
            comboBoxTwoSpeed.Items.Add(new ItemDataClass(0, "Off", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 18));
            comboBoxTwoSpeed.Items.Add(new ItemDataClass(1, "Up/Down", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 18));
            comboBoxTwoSpeed.Items.Add(new ItemDataClass(2, "Breakpoint", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 18));
            comboBoxTwoSpeed.SelectedIndex = -1;

            comboBoxDrivesSurgeDirection.Items.Clear();
            comboBoxDrivesSurgeDirection.Items.Add(new ItemDataClass(0, "To PL", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 17));
            comboBoxDrivesSurgeDirection.Items.Add(new ItemDataClass(1, "To PH", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 17));
            comboBoxDrivesSurgeDirection.SelectedIndex = -1;
            
            // Called while UpdatingComboBoxes is still true. On the GUI thread it runs directly.
            // From another thread it is marshalled through Invoke.
            InitCalAndConfigTextBoxTags();

            // Fills the control-signal list last, after the other lists, while the flag is still
            // set.
            InitComboBoxConfigControlSignalFromGUIThread(DeviceData);

            UpdatingComboBoxes = false;
        }

        public void InitPSTTextBoxTags()
        {
            // Invoke blocks until the tags are set on the GUI thread. An exception from the
            // marshalled call is logged at LEVEL_1 and not rethrown, so the caller continues even
            // if some tags were not assigned.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new ThreadStart(() => InitPSTTextBoxTagsFromGUI()));
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }
            }
            else
            {
                InitPSTTextBoxTagsFromGUI();
            }
        }

        public void InitCalAndConfigTextBoxTags()
        {
            // Same marshalling and logging as InitPSTTextBoxTags.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(new ThreadStart(() => InitCalAndConfigTextBoxTagsFromGUI()));
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }
            }
            else
            {
                InitCalAndConfigTextBoxTagsFromGUI();
            }
        }

        public void InitPSTTextBoxTagsFromGUI()
        {
            // The fourth argument is the number passed with SET_PST_SETTINGS. The six boxes here
            // use 0, 10, 8, 5, 9 and 7, all different.
            textBoxPSTAutoScheduleValue.Tag = new ControlTagClass(ref DeviceData.PSTSettings.AutoScheduleValue,
                "Auto Schedule Value", COMMAND_IDS.SET_PST_SETTINGS, 0);

            textBoxPSTMaxTarget.Tag = new ControlTagClass(ref DeviceData.PSTSettings.MaxTarget,
                "Max Target", COMMAND_IDS.SET_PST_SETTINGS, 10);

            textBoxPSTOffPoint.Tag = new ControlTagClass(ref DeviceData.PSTSettings.OffPoint,
                "Off Point", COMMAND_IDS.SET_PST_SETTINGS, 8);

            textBoxPSTSignalDeviationValue.Tag = new ControlTagClass(ref DeviceData.PSTSettings.SignalDeviationValue,
                "Signal Deviation", COMMAND_IDS.SET_PST_SETTINGS, 5);

            textBoxPSTTarget.Tag = new ControlTagClass(ref DeviceData.PSTSettings.Target,
                "Target", COMMAND_IDS.SET_PST_SETTINGS, 9);

            textBoxPSTTime.Tag = new ControlTagClass(ref DeviceData.PSTSettings.Time,
                "Time", COMMAND_IDS.SET_PST_SETTINGS, 7);

            // Must stay after the six tag assignments above, because InitPSTIsBlinking reads those
            // tags.
            InitPSTIsBlinking();
        }

        public void InitCalAndConfigTextBoxTagsFromGUI()
        {       
            // Each primary stroke-limit box's tag holds its redundant twin and the matching
            // STROKE_LIMIT_FIELD. Keep the four pairs aligned, low with low and high with high,
            // primary position with redundant position.
            textBoxPrimaryPositionLow.Tag = new StrokeLimitControlTagClass(textBoxRedundantPositionLow, StrokeLimitTextBoxEnum.POSITION_LOW, 
                STROKE_LIMIT_FIELD.POSITION_LOW);

            textBoxPrimaryPositionHigh.Tag = new StrokeLimitControlTagClass(textBoxRedundantPositionHigh, StrokeLimitTextBoxEnum.POSITION_HIGH, 
                STROKE_LIMIT_FIELD.POSITION_HIGH);

            textBoxPrimaryCylinderEndLow.Tag = new StrokeLimitControlTagClass(textBoxRedundantCylinderEndLow, StrokeLimitTextBoxEnum.CYLINDER_END_LOW,
                STROKE_LIMIT_FIELD.CYLINDER_END_LOW);

            textBoxPrimaryCylinderEndHigh.Tag = new StrokeLimitControlTagClass(textBoxRedundantCylinderEndHigh, StrokeLimitTextBoxEnum.CYLINDER_END_HIGH,
                STROKE_LIMIT_FIELD.CYLINDER_END_HIGH);

            // Uses SET_CALIBRATION_DATA with number 10. The position transmitter list uses 6 and
            // the transmitter low and high boxes use 7 and 8.
            textBoxDrivenDeviceMechanicalTravel.Tag = new ControlTagClass(ref DeviceData.StrokeLimitDrivenDeviceMechanicalTravel,
                "Mechanical Travel", COMMAND_IDS.SET_CALIBRATION_DATA, 10);

            // The analog input bounds carry NO_COMMAND_ID and an empty label, unlike every other
            // box here. Only the numbers 0 and 1 tell them apart.
            textBoxAnalogInputSignalLow.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.AnalogInput.SignalLow,
                "", COMMAND_IDS.NO_COMMAND_ID, 0);

            textBoxAnalogInputSignalHigh.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.AnalogInput.SignalHigh,
                "", COMMAND_IDS.NO_COMMAND_ID, 1);


            textBoxConfigLossOfControlPercent.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.LossOfControlValue,
                "Loss of Control Signal", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 3);

            textBoxConfigMinimumModulatingPercent.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.MinimumModulatingValue,
                "Minimum Modulating", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 7);

            textBoxConfigCalStroke.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.CalStroke,
                "Cal Stroke", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 21);



            // The speed, deadband, drive and relay boxes below all use
            // SET_CONFIGURATION_SPEED_DRIVES_RELAYS. The text boxes use 0 to 4, 7 to 9, 11, 12 and
            // 14, and the lists use 10, 13, 15 and 17.
            textBoxMaxHighSpeed.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed,
                "Max Hi Speed", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 0);

            textBoxMaxDownSpeed.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed,
                "Max Down Speed", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 1);

            textBoxSpeedBreakPoint.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint,
                "Speed Break Point", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 2);

            textBoxMaxManualSpeed.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed,
                "Max Manual Speed", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 3);

            textBoxDeadband.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.ControlDeadband,
                "Control Deadband", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 4);


            textBoxDrivesBoosterPumpOff.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint,
                "Booster Pump Turn Off Point", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 14);

            textBoxDrivesSurgeDeviation.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint,
                "Surge Breakpoint (0 for Off)", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 7);

            textBoxDrivesSurgeOffPoint.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint,
                "Surge Off Point", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 8);

            textBoxDrivesRechargePressure.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.ConfigDrives.RechargePressure,
                "Recharge Pressure", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 9);


            textBoxRelayControlPosition1.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.RelayControl.Relay1Value,
                "Relay 1", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 11);

            textBoxRelayControlPosition2.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.RelayControl.Relay2Value,
                "Relay 2", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 12);


            textBoxPositionTransmitterLow.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow,
                "Transmitter Low", COMMAND_IDS.SET_CALIBRATION_DATA, 7);

            textBoxPositionTransmitterHigh.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh,
                "Transmitter High", COMMAND_IDS.SET_CALIBRATION_DATA, 8);

            // The blink, enable and limit setup runs only once every tag in this method is
            // assigned. Moving any of these calls above the assignments would leave it working on
            // an unset or earlier Tag.
            InitCalIsBlinking();

            InitConfigIsBlinking();

            SetSurgeLimits();

            SetPSTSettingsLimits();

            SetAccumulatorWarningPressureLimits();

            SetRechargePressureLimits();
        }

        /// <summary>
        /// Casts each PST text box Tag to ControlTagClass, so it may only run after
        /// InitPSTTextBoxTagsFromGUI has assigned those tags. If a Tag is still unset, the property
        /// access throws NullReferenceException. Both IsBlinking and IsEnabled are copied from the
        /// device data as they stand at the time of the call.
        /// </summary>
        private void InitPSTIsBlinking()
        {
            // PST Settings

            ((ControlTagClass)textBoxPSTAutoScheduleValue.Tag).IsBlinking = DeviceData.PSTSettings.AutoScheduleValue.IsBlinking;
            ((ControlTagClass)textBoxPSTMaxTarget.Tag).IsBlinking = DeviceData.PSTSettings.MaxTarget.IsBlinking;
            ((ControlTagClass)textBoxPSTOffPoint.Tag).IsBlinking = DeviceData.PSTSettings.OffPoint.IsBlinking;
            ((ControlTagClass)textBoxPSTSignalDeviationValue.Tag).IsBlinking = DeviceData.PSTSettings.SignalDeviationValue.IsBlinking;
            ((ControlTagClass)textBoxPSTTarget.Tag).IsBlinking = DeviceData.PSTSettings.Target.IsBlinking;
            ((ControlTagClass)textBoxPSTTime.Tag).IsBlinking = DeviceData.PSTSettings.Time.IsBlinking;

            ((ControlTagClass)textBoxPSTAutoScheduleValue.Tag).IsEnabled = DeviceData.PSTSettings.AutoScheduleValue.IsEnabled;
            ((ControlTagClass)textBoxPSTMaxTarget.Tag).IsEnabled = DeviceData.PSTSettings.MaxTarget.IsEnabled;
            ((ControlTagClass)textBoxPSTOffPoint.Tag).IsEnabled = DeviceData.PSTSettings.OffPoint.IsEnabled;
            ((ControlTagClass)textBoxPSTSignalDeviationValue.Tag).IsEnabled = DeviceData.PSTSettings.SignalDeviationValue.IsEnabled;
            ((ControlTagClass)textBoxPSTTarget.Tag).IsEnabled = DeviceData.PSTSettings.Target.IsEnabled;
            ((ControlTagClass)textBoxPSTTime.Tag).IsEnabled = DeviceData.PSTSettings.Time.IsEnabled;
        }


    }
}
