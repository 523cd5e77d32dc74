using InTheHand.Net;
using InTheHand.Net.Sockets;
using ClosedXML.Excel;
using System;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {
        private void InitComboBoxConfigControlSignalFromGUIThread(DeviceStorage DeviceData)
        {
            comboBoxConfigControlSignal.Items.Clear();

            // The item values don't follow list order: "1 Contact" carries 2 and "2 Contact"
            // carries 1. The list also shrinks without contact or FieldBUS boards, so a list
            // position is never the signal value.
            comboBoxConfigControlSignal.Items.Add(new ItemDataClass(0, "Analog", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 0));
            if (DeviceData.CalAndConfig.ContactBoard)
            {
                comboBoxConfigControlSignal.Items.Add(new ItemDataClass(2, "1 Contact", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 0));
                comboBoxConfigControlSignal.Items.Add(new ItemDataClass(1, "2 Contact", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 0));
            }
            if (DeviceData.CalAndConfig.FieldBUSCard)
            {
                comboBoxConfigControlSignal.Items.Add(new ItemDataClass(3, "FieldBUS", COMMAND_IDS.SET_CONFIGURATION_PARAMETERS, 0));
            }

            // Nothing stays selected until a device value is applied.
            comboBoxConfigControlSignal.SelectedIndex = -1;

        }
        /// <summary>
        /// Loaded calibration data is shown even when no device is connected.
        /// </summary>
        bool ShouldWeDrawCalData()
        {
            return HaveLoadedCalData || AreWeConnected();
        }
        void DrawCalibrationPanelItems(DeviceStorage DeviceData)
        {
            // Invoke blocks the calling thread until the GUI thread has finished the draw. Any
            // exception from it is swallowed here, so a failed draw leaves the panel as it was.
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        DrawCalibrationPanelItemsFromGUIThread(DeviceData);
                    }));
                }
                catch
                { }

            }
            else
                DrawCalibrationPanelItemsFromGUIThread(DeviceData);
        }

        void DrawCalibrationPanelItemsFromGUIThread(DeviceStorage DeviceData)
        {
            // While minimized nothing is drawn or cached. The first draw after restore therefore
            // still sees any endpoint change and invalidates the diagram.
            if (this.WindowState == FormWindowState.Minimized)
                return;

            if (Closing)
                return;


            try
            {
                // This runs before the connection check, so the diagram is repainted whenever the
                // transmitter endpoint limits differ from the last drawn ones, even while
                // disconnected.
                if ((LastDrawnPositionTransmitterEndpointHighLows.High != DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.High) ||
                    (LastDrawnPositionTransmitterEndpointHighLows.Low != DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.Low))
                {
                    LastDrawnPositionTransmitterEndpointHighLows = DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.GetCopy();
                    panelCalibrationDiagram.Invalidate();
                }



                if (!ShouldWeDrawCalData())
                {
                    DrawCalibrationPanelItemsDisconnected();
                    return;
                }
                // Both flags stay set while fields are filled from device data. They are cleared
                // at the end and also in the catch, so an exception never leaves them set.
                UpdatingComboBoxes = true;
                UpdatingTextBoxes = true;

                textBoxPrimaryPositionLow.Text = DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow.GetDouble().ToString("0.00");
                textBoxPrimaryPositionHigh.Text = DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh.GetDouble().ToString("0.00");
                textBoxPrimaryCylinderEndLow.Text = DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow.GetDouble().ToString("0.00");
                textBoxPrimaryCylinderEndHigh.Text = DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh.GetDouble().ToString("0.00");

                if (DeviceData.CalAndConfig.RedundantFeedbackPresent)
                {
                    textBoxRedundantPositionLow.Text = DeviceData.CalAndConfig.StrokeLimitRedundant.PositionLow.GetDouble().ToString("0.00");
                    textBoxRedundantPositionHigh.Text = DeviceData.CalAndConfig.StrokeLimitRedundant.PositionHigh.GetDouble().ToString("0.00");
                    textBoxRedundantCylinderEndLow.Text = DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndLow.GetDouble().ToString("0.00");
                    textBoxRedundantCylinderEndHigh.Text = DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndHigh.GetDouble().ToString("0.00");
                }
                else
                {
                    textBoxRedundantPositionLow.Text = "0.00";
                    textBoxRedundantPositionHigh.Text = "0.00";
                    textBoxRedundantCylinderEndLow.Text = "0.00";
                    textBoxRedundantCylinderEndHigh.Text = "0.00";

                }

                // This must follow the normal fill so the blinking value wins. It overwrites the
                // primary and the redundant box for the same field, even when no redundant
                // feedback is fitted. A Tag of another type throws on the cast, and the catch
                // below handles it.
                if ((BlinkingTextBox1 != null) && (BlinkingTextBox1.Tag!=null))
                {
                    switch (((StrokeLimitControlTagClass)BlinkingTextBox1.Tag).Field)
                    {
                        case STROKE_LIMIT_FIELD.POSITION_LOW:
                            {
                                textBoxPrimaryPositionLow.Text = DeviceData.CalAndConfig.StrokeLimitBlinking.PositionLow.GetDouble().ToString("0.00");
                                textBoxRedundantPositionLow.Text = DeviceData.CalAndConfig.StrokeLimitBlinking.PositionLow.GetDouble().ToString("0.00");
                            }
                            break;

                        case STROKE_LIMIT_FIELD.POSITION_HIGH:
                            {
                                textBoxPrimaryPositionHigh.Text = DeviceData.CalAndConfig.StrokeLimitBlinking.PositionHigh.GetDouble().ToString("0.00");
                                textBoxRedundantPositionHigh.Text = DeviceData.CalAndConfig.StrokeLimitBlinking.PositionHigh.GetDouble().ToString("0.00");

                            }
                            break;
                        case STROKE_LIMIT_FIELD.CYLINDER_END_LOW:
                            {
                                textBoxPrimaryCylinderEndLow.Text = DeviceData.CalAndConfig.StrokeLimitBlinking.CylinderEndLow.GetDouble().ToString("0.00");
                                textBoxRedundantCylinderEndLow.Text = DeviceData.CalAndConfig.StrokeLimitBlinking.CylinderEndLow.GetDouble().ToString("0.00");
                            }
                            break;
                        case STROKE_LIMIT_FIELD.CYLINDER_END_HIGH:
                            {
                                textBoxPrimaryCylinderEndHigh.Text = DeviceData.CalAndConfig.StrokeLimitBlinking.CylinderEndHigh.GetDouble().ToString("0.00");
                                textBoxRedundantCylinderEndHigh.Text = DeviceData.CalAndConfig.StrokeLimitBlinking.CylinderEndHigh.GetDouble().ToString("0.00");

                            }
                            break;

                    }                    
                }
                // Only linear travel is converted by LengthImpOrMetric; rotary span is shown as
                // computed. Abs keeps a span from reversed endpoints positive. "N2" adds group
                // separators, e.g. 1234.5 shows as "1,234.50" in a culture using commas, unlike
                // the "0.00" fields. UNKNOWN leaves the previous text.
                double SpanTraveled;
                switch (DeviceData.DeviceTravelType)
                {
                    case DEVICE_TRAVEL_TYPE.LINEAR:
                        SpanTraveled = Utilities.GetTravelSpan(DeviceData);
                        SpanTraveled = Math.Abs(SpanTraveled);
                        SpanTraveled = DeviceData.LengthImpOrMetric(SpanTraveled);

                        textBoxDrivenDeviceMechanicalTravel.Text = SpanTraveled.ToString("N2") + " " + DeviceData.GetTravelUnits();
                        break;
                    case DEVICE_TRAVEL_TYPE.ROTARY:
                        SpanTraveled = Utilities.GetTravelSpan(DeviceData);
                        SpanTraveled = Math.Abs(SpanTraveled);
                        textBoxDrivenDeviceMechanicalTravel.Text = SpanTraveled.ToString("N2") + " " + DeviceData.GetTravelUnits();
                        break;
                    case DEVICE_TRAVEL_TYPE.UNKNOWN:
                        break;
                }

                textBoxAnalogInputSignalLow.Text = DeviceData.CalAndConfig.AnalogInput.SignalLow.Value.GetDouble().ToString("0.00");
                textBoxAnalogInputSignalHigh.Text = DeviceData.CalAndConfig.AnalogInput.SignalHigh.Value.GetDouble().ToString("0.00");
                textBoxAnalogInputCurrentCSInput.Text = DeviceData.CalAndConfig.AnalogInput.CurrentCSInput.GetDouble().ToString("0.00");


                if (DeviceData.CalAndConfig.PrimaryFeedbackPresent)
                {
                    textBoxCalibrationPrimaryFeedback.Text =
                        DeviceData.CalAndConfig.PrimaryFeedback.ScaledVal.ToString("0.00");
                    // HigherThanHigh is tested last, so if both flags are set the box shows
                    // "High".
                    if (DeviceData.CalAndConfig.PrimaryFeedback.LowerThanLow)
                    {
                        textBoxCalibrationPrimaryFeedback.Text = "Low";
                    }
                    if (DeviceData.CalAndConfig.PrimaryFeedback.HigherThanHigh)
                    {
                        textBoxCalibrationPrimaryFeedback.Text = "High";

                    }
                }
                else
                {
                    textBoxCalibrationPrimaryFeedback.Text = "0.00";
                }
                if (DeviceData.CalAndConfig.RedundantFeedbackPresent)
                {
                    textBoxCalibrationRedundantFeedback.Text =
                        DeviceData.CalAndConfig.RedundantFeedback.ScaledVal.ToString("0.00");
                    if (DeviceData.CalAndConfig.RedundantFeedback.LowerThanLow)
                    {
                        textBoxCalibrationRedundantFeedback.Text = "Low";
                    }
                    if (DeviceData.CalAndConfig.RedundantFeedback.HigherThanHigh)
                    {
                        textBoxCalibrationRedundantFeedback.Text = "High";
                    }
                }
                else
                {
                    textBoxCalibrationRedundantFeedback.Text = "0.00";
                }


                // These helpers read and update the form's DeviceData member, not the parameter
                // passed to this draw.
                SetBoosterPumpEnableOptions();
                SetSurgeEnableOptions();
                SetSolenoidSeatEnableOptions();


                // The list is left alone while the user has it open. Going through -1 first makes
                // the assignment always a change, since setting the same index again raises no
                // change event. The enum value must equal the item's position in the list.
                if (!comboBoxPositionTransmitter.DroppedDown)
                {
                    comboBoxPositionTransmitter.SelectedIndex = -1;
                    comboBoxPositionTransmitter.SelectedIndex = (int)DeviceData.CalAndConfig.CalPositionTransmitter.PositionTransmitterType;
                }
                else
                {
                    Closing = false;
                }

                textBoxPositionTransmitterLow.Text = DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.Value.ToString(DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.FormatString);
                textBoxPositionTransmitterHigh.Text = DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.Value.ToString(DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.FormatString);


                // The mode is not overwritten while either mode list is open, and its enum value
                // is used directly as the list index.
                if (!comboBoxOperationalModeCalibration.DroppedDown &&
                    !comboBoxOperationalModeConfig.DroppedDown)
                {
                    comboBoxOperationalModeCalibration.SelectedIndex = (int)DeviceData.OperationalMode;
                }

                // Redundant feedback is editable only when fitted, connected and in SETUP mode.
                if (DeviceData.CalAndConfig.RedundantFeedbackPresent && AreWeConnected() && DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
                {
                    EnableRedundantFeedback(true);
                }
                else
                {
                    EnableRedundantFeedback(false);
                }

                if (AreWeConnected())
                {
                    if(DeviceData.FeedbackType==FEEDBACK_TYPE.REDUNDANT)
                    {
                        labelCalibrationWhichFB.Text = "Using Redundant Feedback";
                    }
                    else
                    { labelCalibrationWhichFB.Text = "Using Primary Feedback"; }
                }
                else
                {
                    labelCalibrationWhichFB.Text = "";
                }




                InitCalIsBlinking();
                EnableModeControlDropdowns();

                UpdatingComboBoxes = false;
                UpdatingTextBoxes = false;

                // This comes after the flags are cleared. The group is shown only for an analog
                // control signal; the disconnected draw always shows it.
                if (DeviceData.CalAndConfig.ControlSignal == CONTROL_SIGNAL_TYPE.ANALOG)
                {
                    groupBox3.Visible = true;
                }
                else
                {
                    groupBox3.Visible = false;
                }

            }
            catch (System.Exception ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                UpdatingComboBoxes = false;
                UpdatingTextBoxes = false;
            }




        }
        /// <summary>
        /// This copies the blinking and enabled state of the analog input and transmitter range
        /// values into the control tags. Each tag must be a ControlTagClass or the cast throws.
        /// </summary>
        void InitCalIsBlinking()
        {
            ((ControlTagClass)(textBoxAnalogInputSignalLow.Tag)).IsBlinking = DeviceData.CalAndConfig.AnalogInput.SignalLow.IsBlinking;
            ((ControlTagClass)(textBoxAnalogInputSignalHigh.Tag)).IsBlinking = DeviceData.CalAndConfig.AnalogInput.SignalHigh.IsBlinking;

            ((ControlTagClass)(textBoxPositionTransmitterLow.Tag)).IsBlinking = DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.IsBlinking;
            ((ControlTagClass)(textBoxPositionTransmitterHigh.Tag)).IsBlinking = DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.IsBlinking;

            ((ControlTagClass)(textBoxAnalogInputSignalLow.Tag)).IsEnabled = DeviceData.CalAndConfig.AnalogInput.SignalLow.IsEnabled;
            ((ControlTagClass)(textBoxAnalogInputSignalHigh.Tag)).IsEnabled = DeviceData.CalAndConfig.AnalogInput.SignalHigh.IsEnabled;

            ((ControlTagClass)(textBoxPositionTransmitterLow.Tag)).IsEnabled = DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.IsEnabled;
            ((ControlTagClass)(textBoxPositionTransmitterHigh.Tag)).IsEnabled = DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.IsEnabled;
        }
        void EnablePositionTransmitterTextBoxes(bool Enable)
        {
            comboBoxPositionTransmitter.Enabled = Enable;

            Utilities.SetTextBoxEnableBlank(textBoxPositionTransmitterLow, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxPositionTransmitterHigh, Enable);


        }

        void SetAnalogInputTextBoxesEnable(bool Enable)
        {
            Utilities.SetTextBoxEnableBlank(textBoxAnalogInputSignalLow, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxAnalogInputSignalHigh, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxAnalogInputCurrentCSInput, Enable);
        }
        /// <summary>
        /// With surge fitted, fields are read-only outside SETUP and writable in it. The 100 check
        /// runs afterwards, so a deviation of exactly 100 disables off point and direction in every
        /// mode. Without surge, all three are disabled.
        /// </summary>
        private void SetSurgeEnableOptions()
        {
            if (DeviceData.CalAndConfig.SurgeAvailable)
            {
                if (DeviceData.OperationalMode != OPERATIONAL_MODE.SETUP)
                {
                    SetControlState(textBoxDrivesSurgeDeviation, ControlState.ReadOnly);
                    DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.IsEnabled = false;
                    SetControlState(textBoxDrivesSurgeOffPoint, ControlState.ReadOnly);
                    DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.IsEnabled = false;
                    SetControlState(comboBoxDrivesSurgeDirection, ControlState.ReadOnly);
                }
                else
                {
                    SetControlState(textBoxDrivesSurgeDeviation, ControlState.Writable);
                    DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.IsEnabled = true;
                    SetControlState(textBoxDrivesSurgeOffPoint, ControlState.Writable);
                    DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.IsEnabled = true;
                    SetControlState(comboBoxDrivesSurgeDirection, ControlState.Writable);
                }
                if (DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.GetDouble() == 100)   //if deviation is 100 then disable surge off point and surge direction
                {
                    SetControlState(textBoxDrivesSurgeOffPoint, ControlState.Disabled);
                    DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.IsEnabled = false;
                    SetControlState(comboBoxDrivesSurgeDirection, ControlState.Disabled);
                }
            }
            else
            {
                SetControlState(textBoxDrivesSurgeDeviation, ControlState.Disabled);
                DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.IsEnabled = false;
                SetControlState(textBoxDrivesSurgeOffPoint, ControlState.Disabled);
                DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.IsEnabled = false;
                SetControlState(comboBoxDrivesSurgeDirection, ControlState.Disabled);
            }


        }

        /// <summary>
        /// This runs once while connected. The flag is set before the status read, so a failed read
        /// is not tried again.
        /// </summary>
        public void RemoveSurgeBothDirectionsAndTripOptions()
        {
            if (!AreWeConnected())
                return;

            if (SurgeDirectionBothInitialized)
                return;

            SurgeDirectionBothInitialized = true;

            ErrorCodes ReadErrorCode = ReadCalibrationStatus();



            if (ReadErrorCode != ErrorCodes.NoError)
            {
                return;
            }

            // Only a three-item list has its last entry replaced; any other count just gets the
            // new entry appended. The new entry keeps value 2 and has blank text when PST is
            // unavailable.
            if (comboBoxDrivesSurgeDirection.Items.Count == 3)
                comboBoxDrivesSurgeDirection.Items.RemoveAt(2);
            if (DeviceData.CalAndConfig.PSTAvailable)
            {
                comboBoxDrivesSurgeDirection.Items.Add(new ItemDataClass(2, "PL&PH", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 17));
            }
            else
            {
                comboBoxDrivesSurgeDirection.Items.Add(new ItemDataClass(2, "", COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS, 17));

            }
            // With an accumulator, a seven-item list is cut to its first three entries. Removal
            // goes from the highest index down so the remaining indices don't shift.
            if ((DeviceData.CalAndConfig.Accumulator) && (comboBoxESDTripSignal.Items.Count == 7))
            {
                comboBoxESDTripSignal.Items.RemoveAt(6);
                comboBoxESDTripSignal.Items.RemoveAt(5);
                comboBoxESDTripSignal.Items.RemoveAt(4);
                comboBoxESDTripSignal.Items.RemoveAt(3);

            }


        }
        /// <summary>
        /// Only the turn-off textbox is toggled here, though both point flags follow it. Outside
        /// SETUP the textbox keeps its current state and only the flags are cleared.
        /// </summary>
        private void SetBoosterPumpEnableOptions()
        {
            if (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
            {
                if (DeviceData.CalAndConfig.BoosterPump)
                {

                    Utilities.SetTextBoxEnableBlank(textBoxDrivesBoosterPumpOff, true);
                    
                    DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint.IsEnabled = true;
                    DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.IsEnabled = true;

                }
                else
                {

                    Utilities.SetTextBoxEnableBlank(textBoxDrivesBoosterPumpOff, false);
                    DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint.IsEnabled = false;
                    DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.IsEnabled = false;
                }
            }
            else
            {
                
                DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint.IsEnabled = false;
                DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.IsEnabled = false;
            }
        }
        /// <summary>
        /// The seat option can be changed only in SETUP mode and only when no seat load cylinder is
        /// fitted.
        /// </summary>
        private void SetSolenoidSeatEnableOptions()
        {
            if (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
            {
                if (!DeviceData.CalAndConfig.SeatLoadCylinder)
                {
                    comboBoxConfigSolinoidSeat.Enabled = true;
                }
                else
                {
                    comboBoxConfigSolinoidSeat.Enabled = false;
                }
            }
            else
            {
                comboBoxConfigSolinoidSeat.Enabled = false;
            }
        }
        /// <summary>
        /// Every value box is blanked, and redundant feedback, analog input and feedback values are
        /// disabled. Both group boxes are forced visible whatever the control signal.
        /// </summary>
        void DrawCalibrationPanelItemsDisconnected()
        {

            UpdatingTextBoxes = true;
            UpdatingComboBoxes = true;
            textBoxPrimaryPositionLow.Text = "";
            textBoxPrimaryPositionHigh.Text = "";
            textBoxPrimaryCylinderEndLow.Text = "";
            textBoxPrimaryCylinderEndHigh.Text = "";

            textBoxRedundantPositionLow.Text = "";
            textBoxRedundantPositionHigh.Text = "";
            textBoxRedundantCylinderEndLow.Text = "";
            textBoxRedundantCylinderEndHigh.Text = "";

            textBoxAnalogInputSignalLow.Text = "";
            textBoxAnalogInputSignalHigh.Text = "";
            textBoxAnalogInputCurrentCSInput.Text = "";

            textBoxDrivenDeviceMechanicalTravel.Text = "";

            textBoxPositionTransmitterLow.Text = "";
            textBoxPositionTransmitterHigh.Text = "";

            EnableRedundantFeedback(false);
            comboBoxOperationalModeCalibration.Enabled = false;

            Utilities.SetTextBoxEnableBlank(textBoxDrivenDeviceMechanicalTravel, false);

            UpdatingTextBoxes = false;
            UpdatingComboBoxes = false;

            groupBox3.Visible = true;
            groupBox13.Visible = true;

            EnableAnalogInput(false);
            EnableFeedbackValues(false);

        }
        void EnableConfigurationPanelItems(DeviceStorage PreviousDeviceData, DeviceStorage CurrentDeviceData)
        {
        }
        /// <summary>
        /// Like the calibration draw, this marshals to the GUI thread, blocks until it is done, and
        /// swallows any exception from the call.
        /// </summary>
        void DrawConfigurationPanelItems(DeviceStorage DeviceData)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new ThreadStart(() =>
                    {
                        DrawConfigurationPanelItemsFromGUIThread(DeviceData);
                    }));
                }
                catch
                { }

            }
            else
                DrawConfigurationPanelItemsFromGUIThread(DeviceData);
        }
    }
}
