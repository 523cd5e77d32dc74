#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Bluetooth_GUI.Properties;
using SecurityAPIs;

#endregion

namespace Bluetooth_GUI {
    public partial class BluetoothMainForm {
        /// <summary>
        /// Click handler shared by the configuration text boxes. It asks for a value, checks it
        /// against the limits in the box's ControlTagClass tag, stores it, updates dependent
        /// limits, then sends it to the device or copies it to the simulator. Cancel at any prompt
        /// leaves the stored value unchanged.
        /// </summary>
        private void textBoxCalAndConfig_Click(object sender, EventArgs e) {
            //this is a method for the configuration tab, where we need the popup window for changing data
            var tempPoint = ((TextBox)sender).PointToScreen(Point.Empty);
              
            // The sender's Tag must be a ControlTagClass, because the cast throws otherwise. Its
            // DataType picks the integer or double branch, and CommandID picks which command
            // carries the value.
            var CT = (ControlTagClass)((TextBox)sender).Tag;
            string myCaption = CT.PopupBoxLabel;
            string myMessage;
            var userInput = "";
            var userInputInt = 0;
            var userInputDouble = 0d;
            DialogResult UserOption;
            DialogResult MessageOption;
            var GoodData = false;
            var Reps = 0;
            ErrorCodes ConfigError;
            // Background auto-update is switched off while the popup is open. Every return path
            // below must restore TempAutoUpdate, or auto-update stays off after the edit.
            var TempAutoUpdate = MainWindowBackgroundTask.AutoUpdtate;

            MainWindowBackgroundTask.AutoUpdtate = false;

            // Any stroke limit field that is blinking gets its original text back and is stopped
            // before the popup opens.
            DeselectStrokeLimitBlinkingTextBox();
            switch (CT.DataType) {
                case TextBoxDataTypeEnum.INTEGER:
                    if (CT.IntegerData.StepSizeImpOrMetric > 1)
                        myMessage = "Enter value for " + CT.PopupBoxLabel + " (" + CT.IntegerData.LowLimitImpOrMetric.ToString(CT.IntegerData.FormatString) + " - " +
                                      CT.IntegerData.HighLimitImpOrMetric.ToString(CT.IntegerData.FormatString) + ") in multiples of " + CT.IntegerData.StepSizeImpOrMetric.ToString(CT.IntegerData.FormatString) + " " +
                                      CT.IntegerData.UnitsImpOrMetric + ")";
                    else
                        myMessage = "Enter value for " + CT.PopupBoxLabel + " (" + CT.IntegerData.LowLimitImpOrMetric.ToString(CT.IntegerData.FormatString) + " - " +
                                      CT.IntegerData.HighLimitImpOrMetric.ToString(CT.IntegerData.FormatString) + " " + CT.IntegerData.UnitsImpOrMetric + ")";

                    // Prompts until a value passes every check. After a rejected entry, myMessage
                    // holds the error text, so the next popup shows that text instead of the range
                    // prompt.
                    do {
                        // The popup opens 150 px left of and 50 px below the box's screen position
                        // and is prefilled with the current value.
                        UserOption = GetUserInput(myCaption, myMessage, CT.IntegerData.ValueImpOrMetric.ToString(CT.IntegerData.FormatString), ref userInput, tempPoint.X - 150, tempPoint.Y + 50, false);
                        // A read that replaced DeviceData while the popup was open refilled the
                        // tag, so the value goes into the one in use now.
                        CT = (ControlTagClass)((TextBox)sender).Tag;
                        if (UserOption == DialogResult.OK) {
                            if (userInput.IsInteger()) {
                                userInputInt = Convert.ToInt32(userInput);
                                if (userInputInt < CT.IntegerData.LowLimitImpOrMetric || userInputInt > CT.IntegerData.HighLimitImpOrMetric) {
                                    myMessage = userInputInt + " was out of range\n" +
                                                  CT.PopupBoxLabel + " needs to be between " + CT.IntegerData.LowLimitImpOrMetric.ToString(CT.IntegerData.FormatString) + " and " + CT.IntegerData.HighLimitImpOrMetric.ToString(CT.IntegerData.FormatString) + " " +
                                                  CT.IntegerData.UnitsImpOrMetric;
                                    // OK on the error box loops back to the popup. Cancel abandons
                                    // the edit.
                                    MessageOption = MessageBox.Show(myMessage, Application.ProductName, MessageBoxButtons.OKCancel);
                                    if (MessageOption == DialogResult.Cancel) {
                                        MainWindowBackgroundTask.AutoUpdtate = TempAutoUpdate;
                                        return;
                                    }
                                }
                                else {
                                    // This check runs even when the step is 1, and then every
                                    // integer passes. The step must be nonzero for the % operator.
                                    if (userInputInt % CT.IntegerData.StepSizeImpOrMetric != 0) {
                                        myMessage = CT.PopupBoxLabel + " needs to be a multiple of " +
                                                      CT.IntegerData.StepSizeImpOrMetric.ToString(CT.IntegerData.FormatString) + " " + CT.IntegerData.UnitsImpOrMetric;
                                        MessageOption = MessageBox.Show(myMessage, Application.ProductName, MessageBoxButtons.OKCancel);
                                        if (MessageOption == DialogResult.Cancel) {
                                              
                                            MainWindowBackgroundTask.AutoUpdtate = TempAutoUpdate;
                                            return;
                                        }
                                    }
                                    else {
                                        GoodData = true;
                                        // The value is written in the units currently shown,
                                        // through ValueImpOrMetric.
                                        CT.IntegerData.ValueImpOrMetric = userInputInt;

                                    }
                                }
                            }
                            else {
                                myMessage = userInput + " was not an integer\n" + CT.PopupBoxLabel + " needs to be between " + CT.IntegerData.LowLimitImpOrMetric.ToString(CT.IntegerData.FormatString) + " and " + CT.IntegerData.HighLimitImpOrMetric.ToString(CT.IntegerData.FormatString) + " " + CT.IntegerData.UnitsImpOrMetric;
                                MessageOption = MessageBox.Show(myMessage, Application.ProductName, MessageBoxButtons.OKCancel);
                                if (MessageOption == DialogResult.Cancel) {
                                    MainWindowBackgroundTask.AutoUpdtate = TempAutoUpdate;
                                    return;
                                }
                            }
                        }
                          
                        else {
                            MainWindowBackgroundTask.AutoUpdtate = TempAutoUpdate;
                            return;
                        }
                    } while (GoodData == false);
                    break;
                case TextBoxDataTypeEnum.DOUBLE:
                    if (CT.DoubleData.StepSize > 1)
                        myMessage = "Enter value for " + CT.PopupBoxLabel + " (" + CT.DoubleData.LowLimitImpOrMetric.ToString(CT.DoubleData.FormatString) + " - " + CT.DoubleData.HighLimitImpOrMetric.ToString(CT.DoubleData.FormatString) + "  in multiples of" + CT.DoubleData.StepSizeImpOrMetric.ToString(CT.DoubleData.FormatString) + " " +
                                      CT.DoubleData.UnitsImpOrMetric + ")";
                    else
                        myMessage = "Enter value for " + CT.PopupBoxLabel + " (" + CT.DoubleData.LowLimitImpOrMetric.ToString(CT.DoubleData.FormatString) + " - " + CT.DoubleData.HighLimitImpOrMetric.ToString(CT.DoubleData.FormatString) + " " +
                                      CT.DoubleData.UnitsImpOrMetric + ")";

                    do {
                        // This overload also fills Reps, which is used in the out-of-range test
                        // below.
                        UserOption = GetUserInput(myCaption, myMessage, CT.DoubleData.ValueImpOrMetric.ToString(CT.DoubleData.FormatString), ref userInput, tempPoint.X - 150, tempPoint.Y + 50, ref Reps, false, 0);
                        CT = (ControlTagClass)((TextBox)sender).Tag;
                        if (UserOption == DialogResult.OK) {
                            // Text that is not a double gets no message, so the loop simply shows
                            // the popup again.
                            if (userInput.IsDouble()) {
                                userInputDouble = Convert.ToDouble(userInput);
                                // Zero is always accepted for the surge deviation box, even
                                // outside its range, and it skips the step check. It is stored
                                // through Value.SetDouble rather than ValueImpOrMetric.
                                if (((TextBox)sender) == textBoxDrivesSurgeDeviation && userInputDouble == 0.0) {
                                    GoodData = true;
                                    CT.DoubleData.Value.SetDouble(userInputDouble);
                                }
                                // Range and step checks run only when the zero shortcut above did
                                // not accept the value.
                                if (!GoodData) {
                                    if (userInputDouble < CT.DoubleData.LowLimitImpOrMetric || userInputDouble > CT.DoubleData.HighLimitImpOrMetric) {
                                        // An out-of-range entry is still accepted when it is close
                                        // to SpecialVal and Reps is above 4000. It is stored
                                        // through Value.SetDouble.
                                        if (Utilities.IsCloseTo(userInputDouble, CT.DoubleData.SpecialVal) && Reps > 4000) {
                                            GoodData = true;
                                            CT.DoubleData.Value.SetDouble(userInputDouble);
                                        }
                                        else {
                                            myMessage = userInputDouble.ToString(CT.DoubleData.FormatString) + " was out of range\n" + CT.PopupBoxLabel + " needs to be between " + CT.DoubleData.LowLimitImpOrMetric.ToString(CT.DoubleData.FormatString) + " and " + CT.DoubleData.HighLimitImpOrMetric.ToString(CT.DoubleData.FormatString) + " " + CT.DoubleData.UnitsImpOrMetric;
                                            MessageOption = MessageBox.Show(myMessage, Application.ProductName, MessageBoxButtons.OKCancel);
                                            if (MessageOption == DialogResult.Cancel) {
                                                MainWindowBackgroundTask.AutoUpdtate = TempAutoUpdate;
                                                return;
                                            }
                                        }
                                    }
                                    else {
                                        // The multiple check uses StepSize, while the message
                                        // shows StepSizeImpOrMetric.
                                        if (!Utilities.IsMultiple(userInputDouble, CT.DoubleData.StepSize)) {
                                            myMessage = CT.PopupBoxLabel + " needs to be a multiple of " + CT.DoubleData.StepSizeImpOrMetric.ToString(CT.DoubleData.FormatString) + " " + CT.DoubleData.UnitsImpOrMetric;
                                            MessageOption = MessageBox.Show(myMessage, Application.ProductName, MessageBoxButtons.OKCancel);
                                            if (MessageOption == DialogResult.Cancel) {
                                                MainWindowBackgroundTask.AutoUpdtate = TempAutoUpdate;
                                                return;
                                            }
                                        }
                                        else {
                                            GoodData = true;
                                            CT.DoubleData.ValueImpOrMetric = userInputDouble;

                                        }
                                    }
                                }
                            }
                        }
                          
                        else {
                            MainWindowBackgroundTask.AutoUpdtate = TempAutoUpdate;
                            return;
                        }
                    } while (GoodData == false);
                    break;
            }

            // Dependent limits are updated only after the new value is stored, so each helper
            // reads the value just entered.
            if (IsThisSignitureHoldOrRecordTime((TextBox)sender)) {
                SetSignatureRecordLimits();
            }

            // The surge deviation box matches both this test and the breakpoint test below.
            // SetSurgeLimits therefore runs first and sets the off-point high limit to 0.1 when
            // the breakpoint is 5 or less.
            if (IsThisASurgeTextBox((TextBox)sender)) {
                SetSurgeLimits();
            }

            if (IsThisASurgeBreakPointTextBox((TextBox)sender)) {
                // With a breakpoint of 5 or less, the off point is forced to 0.1, matching the 0.1
                // high limit. It is sent at once, whether or not a simulator is in use.
                if (DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.ScaledVal <= 5) {
                    ControlTagClass textBoxSurgeCT = (ControlTagClass)textBoxDrivesSurgeOffPoint.Tag;
                    textBoxSurgeCT.DoubleData.Value.SetDouble(0.1);
                    var ConfigSuccessful = false;
                    CP.SetConfigurationSpeedDrivesRelays(ref DeviceData, textBoxSurgeCT.ModifyIndex, ref ConfigSuccessful);
                }
            }

            if (IsThisAPSTSettingTextBox((TextBox)sender)) {
                SetPSTSettingsLimits();
            }

            // Recharge pressure and accumulator warning pressure bound each other. Editing either
            // one recomputes the limit on the other.
            if (((TextBox)sender) == textBoxDrivesRechargePressure) {
                SetAccumulatorWarningPressureLimits();
            }

            if (((TextBox)sender) == textBoxDiagnosticsAccumulatorWarningPressure) {
                SetRechargePressureLimits();
            }


            
            // With the simulator, the whole CalAndConfig, PST and trend sections are copied rather
            // than only the changed field. Nothing is sent over the link.
            if (UsingInternalSimulator) {
                SimulatorItems.CalAndConfig = DeviceData.CalAndConfig.GetCopy();
                SimulatorItems.PSTSettings = DeviceData.PSTSettings.GetCopy();
                SimulatorItems.TrendsSettings = DeviceData.TrendsSettings.GetCopy();
                // The warning and alarm parameters are copied again separately after the
                // CalAndConfig copy.
                SimulatorItems.CalAndConfig.WarningAndAlarmParameters = DeviceData.CalAndConfig.WarningAndAlarmParameters.GetCopy();
                Utilities.CheckDeviceDataItems(ref SimulatorItems);
                // Only trend settings need the memory estimate and panel refreshed after a change.
                switch (CT.CommandID) {
                    case COMMAND_IDS.SET_TREND_SETTINGS:
                        SetTrendsPctMemRequired();
                        ReadTrendsPanelSettings();
                        break;
                }
                if (InternalSimulatorForm != null)
                    InternalSimulatorForm.UpdateControlsFromValues();
            }
            else {
                var ConfigSuccessful = false;

                // One command is sent per edit, chosen by the tag's CommandID, and ModifyIndex
                // tells it which item changed. ConfigSuccessful is not checked afterwards.
                switch (CT.CommandID) {
                    case COMMAND_IDS.SET_CALIBRATION_DATA:
                        CP.SetCalibrationData(ref DeviceData, CT.ModifyIndex, ref ConfigSuccessful, true);
                        break;
                    case COMMAND_IDS.SET_CONFIGURATION_PARAMETERS:
                        CP.SetConfigurationParameters(ref DeviceData, CT.ModifyIndex, ref ConfigSuccessful);
                        break;
                    case COMMAND_IDS.SET_CONFIGURATION_SPEED_DRIVES_RELAYS:
                        CP.SetConfigurationSpeedDrivesRelays(ref DeviceData, CT.ModifyIndex, ref ConfigSuccessful);
                        break;
                    case COMMAND_IDS.SET_ADJUSTABLE_WARNING_AND_ALARM_PARAMS:
                        CP.SetAdjustableWarningAndAlarmParameters(ref DeviceData, CT.ModifyIndex, ref ConfigSuccessful);
                        break;
                    case COMMAND_IDS.SET_PST_SETTINGS:
                        CP.SetPSTSettings(ref DeviceData, CT.ModifyIndex, ref ConfigSuccessful);
                        break;
                    case COMMAND_IDS.SET_TREND_SETTINGS:
                        // Only the trend command returns an error code, which is shown to the
                        // user. The panel is re-read whether or not it succeeded.
                        ConfigError = CP.SetTrendsSettings(ref DeviceData, CT.ModifyIndex, ref ConfigSuccessful);
                        if (ConfigError != ErrorCodes.NO_ERROR)
                            MessageBox.Show("Error Setting Trend Parameter:  " + ConfigError, Application.ProductName, MessageBoxButtons.OK);
                        ReadTrendsPanelSettings();
                        break;
                    default:
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Unknown Parameter to Modify");
                        break;
                }
            }
            // Restores the auto-update state saved on entry.
            MainWindowBackgroundTask.AutoUpdtate = TempAutoUpdate;
        }

        private bool IsThisSignitureHoldOrRecordTime(TextBox ThisTextBox) {
            if (ThisTextBox == textBoxTrendsSignatureHoldTime)
                return true;
            if (ThisTextBox == textBoxTrendsSignatureRecordTime)
                return true;
            return false;
        }

        private bool IsThisASurgeTextBox(TextBox ThisTextBox) {
            if (ThisTextBox == textBoxDrivesSurgeDeviation)
                return true;
            if (ThisTextBox == textBoxDrivesSurgeOffPoint)
                return true;
            return false;
        }

        private bool IsThisASurgeBreakPointTextBox(TextBox ThisTextBox) {
            if (ThisTextBox == textBoxDrivesSurgeDeviation)
                return true;
            return false;
        }

        private bool IsThisAPSTSettingTextBox(TextBox ThisTextBox) {
            if (ThisTextBox == textBoxPSTSignalDeviationValue)
                return true;
            if (ThisTextBox == textBoxPSTAutoScheduleValue)
                return true;
            if (ThisTextBox == textBoxPSTTime)
                return true;
            if (ThisTextBox == textBoxPSTMaxTarget)
                return true;
            if (ThisTextBox == textBoxPSTOffPoint)
                return true;
            if (ThisTextBox == textBoxPSTTarget)
                return true;
            return false;
        }

        /// <summary>
        /// Starts blinking two matching stroke limit boxes every 500 ms. TextColor is kept so the
        /// boxes can be restored. The text of the first box is saved for reverting and must parse
        /// as a double.
        /// </summary>
        private void BlinkStrokeLimitTextBox(TextBox TextBoxToBlink1, TextBox TextBoxToBlink2, Color TextColor) {
            StrokeLimitTextBoxBlinkingTimer = new Timer();
            StrokeLimitTextBoxBlinkingTimer.Interval = 500;
            StrokeLimitTextBoxBlinkingTimer.Tick += TextBoxStrokeLimitBlinkingTimer_timer_Tick;
            BlinkingTextBox1 = TextBoxToBlink1;
            BlinkingTextBox2 = TextBoxToBlink2;
            BlinkingStrokeLimitTextColor = TextColor;
            StrokeLimitTextBoxBlinkingTimer.Enabled = true;
            BlinkingStrokeLimitTextBoxOriginalVal = Convert.ToDouble(TextBoxToBlink1.Text);
        }

        /// <summary>
        /// On a live link, an ENTER action is sent for the blinking field before blinking stops.
        /// The text colour is restored, the blinking references are cleared, and the calibration
        /// panel is redrawn.
        /// </summary>
        private void StopBlinkingStrokeLimitTextBox() {
            if (!UsingInternalSimulator && BC.peerStream != null) {
                if (BlinkingTextBox1 != null) {
                    CP.SetStrokeLimit(ref DeviceData, STROKE_LIMIT_ACTION.ENTER, STROKE_LIMIT_DIRECTION.DOWN, ((StrokeLimitControlTagClass)BlinkingTextBox1.Tag).Field);
                }
            }
            if (StrokeLimitTextBoxBlinkingTimer != null) {
                StrokeLimitTextBoxBlinkingTimer.Enabled = false;
                if (BlinkingTextBox1 != null) {
                    BlinkingTextBox1.ForeColor = BlinkingStrokeLimitTextColor;
                    BlinkingTextBox2.ForeColor = BlinkingStrokeLimitTextColor;
                    BlinkingTextBox1 = null;
                    BlinkingTextBox2 = null;
                    DrawCalibrationPanelItems(DeviceData);
                }
            }

        }

        /// <summary>
        /// Puts the saved original value back into both boxes, formatted to two decimals, then
        /// stops blinking. It does nothing when no box is blinking.
        /// </summary>
        private void DeselectStrokeLimitBlinkingTextBox() {
            if (BlinkingTextBox1 != null) {
                BlinkingTextBox1.Text = BlinkingStrokeLimitTextBoxOriginalVal.ToString("0.00");
                BlinkingTextBox2.Text = BlinkingStrokeLimitTextBoxOriginalVal.ToString("0.00");
                StopBlinkingStrokeLimitTextBox();
            }
        }

        private bool IsStrokeLimitTextBoxBlinking(TextBox TextBoxToCheck) {
            if (BlinkingTextBox1 == TextBoxToCheck)
                return true;
            return false;
        }

        /// <summary>
        /// Blinks by swapping the text colour between the saved colour and the box's back colour,
        /// which hides the text. At a 500 ms interval, each on/off cycle takes 1 s.
        /// </summary>
        private void TextBoxStrokeLimitBlinkingTimer_timer_Tick(object sender, EventArgs e) {
            if (BlinkingTextBox1.ForeColor == BlinkingStrokeLimitTextColor) {
                BlinkingTextBox1.ForeColor = BlinkingTextBox1.BackColor;
                BlinkingTextBox2.ForeColor = BlinkingTextBox2.BackColor;
            }
            else {
                BlinkingTextBox1.ForeColor = BlinkingStrokeLimitTextColor;
                BlinkingTextBox2.ForeColor = BlinkingStrokeLimitTextColor;
            }
        }

        private void EnableStrokeLimitButtons(bool Enable) {
            roundButtonStrokeDown.Enabled = Enable;
            roundButtonStrokeUp.Enabled = Enable;
            roundButtonStrokeEnter.Enabled = Enable;
        }

        private void EnableStrokeLimitTextBoxes(bool Enable) {
            // Outside manufacturing mode every stroke limit box is disabled, whatever Enable says.
            if (!ManufacturingMode) Enable = false;
            //******* primary, always ******/
            Utilities.SetTextBoxEnableBlank(textBoxPrimaryPositionLow, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxPrimaryPositionHigh, Enable);
            // Cylinder end boxes can be enabled only in manufacturing mode.
            if (ManufacturingMode) {
                Utilities.SetTextBoxEnableBlank(textBoxPrimaryCylinderEndLow, Enable);
                Utilities.SetTextBoxEnableBlank(textBoxPrimaryCylinderEndHigh, Enable);
            } else {
                Utilities.SetTextBoxEnableBlank(textBoxPrimaryCylinderEndLow, false);
                Utilities.SetTextBoxEnableBlank(textBoxPrimaryCylinderEndHigh, false);
            }

            //******* redundant, maybe ***** /
            if (DeviceData.CalAndConfig.RedundantFeedbackPresent) {
                Utilities.SetTextBoxEnableBlank(textBoxRedundantPositionLow, Enable);
                Utilities.SetTextBoxEnableBlank(textBoxRedundantPositionHigh, Enable);
                Utilities.SetTextBoxEnableBlank(textBoxRedundantCylinderEndLow, Enable);
                Utilities.SetTextBoxEnableBlank(textBoxRedundantCylinderEndHigh, Enable);
            } else {
                Utilities.SetTextBoxEnableBlank(textBoxRedundantPositionLow, false);
                Utilities.SetTextBoxEnableBlank(textBoxRedundantPositionHigh, false);
                Utilities.SetTextBoxEnableBlank(textBoxRedundantCylinderEndLow, false);
                Utilities.SetTextBoxEnableBlank(textBoxRedundantCylinderEndHigh, false);
            }
            //****** driven, always ******/
            Utilities.SetTextBoxEnableBlank(textBoxDrivenDeviceMechanicalTravel, Enable);
        }

        private void EnableConfigurationParameterPullDowns(bool Enable) {
            comboBoxConfigControlSignal.Enabled = Enable;
            comboBoxConfigPowerUpMode.Enabled = Enable;
            comboBoxESDTripSignal.Enabled = Enable;
            comboBoxFailsafe.Enabled = Enable;
            comboBoxConfigBumplessTransfer.Enabled = Enable;
            comboBoxConfigMinimumModulating.Enabled = Enable;
            // Solenoid seat options are enabled by their own rules, not by Enable.
            SetSolenoidSeatEnableOptions();
             
            Utilities.SetTextBoxEnableBlank(textBoxConfigLossOfControlPercent, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxConfigMinimumModulatingPercent, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxConfigCalStroke, Enable);

            comboBoxTwoSpeed.Enabled = Enable;
        }

        private void EnableSpeedTextBoxes(bool Enable) {
            Utilities.SetTextBoxEnableBlank(textBoxMaxHighSpeed, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxMaxDownSpeed, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxSpeedBreakPoint, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxMaxManualSpeed, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxDeadband, Enable);
            // Gain and the historic counters are always disabled, whatever Enable says.
            Utilities.SetTextBoxEnableBlank(textBoxGain, false);
            Utilities.SetTextBoxEnableBlank(textBoxHistoricMotorStarts, false);
            Utilities.SetTextBoxEnableBlank(textBoxHistoricActuatorStrokes, false);
            Utilities.SetTextBoxEnableBlank(textBoxHistoricAccumulatorStarts, false);
            Utilities.SetTextBoxEnableBlank(textBoxHistoricBoosterStarts, false);
            Utilities.SetTextBoxEnableBlank(textBoxHistoricTotalAutoTime, false);
        }

        private void EnableDrivesTextBoxes(bool Enable) {
            Utilities.SetTextBoxEnableBlank(textBoxDrivesBoosterPumpOff, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxDrivesSurgeDeviation, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxDrivesSurgeOffPoint, Enable);
            comboBoxDrivesSurgeDirection.Enabled = Enable;
            Utilities.SetTextBoxEnableBlank(textBoxDrivesRechargePressure, Enable);
            comboBoxDrivesFailDirection.Enabled = Enable;
            comboBoxDrivesPowerFail.Enabled = Enable;
        }

        private void EnableRelayControl(bool Enable) {
            Utilities.SetTextBoxEnableBlank(textBoxRelayControlPosition1, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxRelayControlPosition2, Enable);
            comboBoxRelayControl3.Enabled = Enable;
        }

        private void EnableLoadSaveConfigButtons(bool Enable) {
            buttonLoadSavedConfiguration.Enabled = Enable;
            buttonSaveConfigurationToFile.Enabled = Enable;
            buttonResetToDefault.Enabled = Enable;
        }

        private void textBoxRedundant_Click(object sender, EventArgs e) {
              
            StopBlinkingStrokeLimitTextBox();
        }

        /// <summary>
        /// Selects a stroke limit pair for adjustment. Any pair already blinking is reverted first.
        /// The round buttons are enabled only while a pair is blinking.
        /// </summary>
        private void ActivateTextBox(TextBox TextBoxToActivate1, TextBox TextBoxToActivate2) {
            if (BlinkingTextBox1 != null)
                DeselectStrokeLimitBlinkingTextBox();
            if (IsStrokeLimitTextBoxBlinking(TextBoxToActivate1)) {
                RoundButtonsEnable(false);
                StopBlinkingStrokeLimitTextBox();
            }
            else {
                RoundButtonsEnable(true);
                BlinkStrokeLimitTextBox(TextBoxToActivate1, TextBoxToActivate2, TextBoxToActivate1.ForeColor);
            }
            // On a live link, the device is told to start a stroke limit change for the field in
            // the box's StrokeLimitControlTagClass tag.
            if (!UsingInternalSimulator && (BC.peerStream != null) && TextBoxToActivate1 != null) {
                CP.SetStrokeLimit(ref DeviceData, STROKE_LIMIT_ACTION.INITIATE_STROKE_LIMIT_CHANGE, STROKE_LIMIT_DIRECTION.DOWN, ((StrokeLimitControlTagClass)TextBoxToActivate1.Tag).Field);
            }
            ReadCalibrationStatus();
        }

        private void textBoxStrokeLimit_Click(object sender, EventArgs e) {
            // Stroke limits can be selected only in manufacturing mode. The tag supplies the
            // matching box that blinks along with this one.
            if(ManufacturingMode) ActivateTextBox((TextBox)sender, ((StrokeLimitControlTagClass)((TextBox)sender).Tag).MatchingTextBox);
        }

        private void textBoxStrokeLimits_TextChanged(object sender, EventArgs e) {
        }

        private void radioButtonRelayNONC_CheckedChanged(object sender, EventArgs e) {

            // UpdatingComboBoxes is set while the form fills its own controls, so those changes
            // are not sent back as edits.
            if (UpdatingComboBoxes == false) {
                ControlTagClass SolenoidSeatRadioButtonCT = ((ControlTagClass)((RadioButton)sender).Tag);
                var ConfigSuccessful = false;
                // With the simulator, CalAndConfig is copied. Otherwise the value is sent only
                // when connected. With neither, nothing happens.
                if (UsingInternalSimulator) {
                    SimulatorItems.CalAndConfig = DeviceData.CalAndConfig.GetCopy();
                    if (InternalSimulatorForm != null)
                        InternalSimulatorForm.UpdateControlsFromValues();
                }
                else if (AreWeConnected()) {
                    CP.SetConfigurationSpeedDrivesRelays(ref DeviceData, SolenoidSeatRadioButtonCT.ModifyIndex, ref ConfigSuccessful);
                }
            }
        }

        /// <summary>
        /// Keeps the surge off point at least 5 below the breakpoint. For example, a breakpoint of
        /// 30 gives a high limit of 25, and an off point of 28 is lowered to 25 and sent. A
        /// breakpoint of 5 or less gives a high limit of 0.1.
        /// </summary>
        private void SetSurgeLimits() {
            if (DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.ScaledVal > 5) {
                DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.HighLimit = DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.ScaledVal - 5;
                if (DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.Value.ScaledVal > DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.HighLimit) {
                    DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.Value.SetDouble(DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.HighLimit);
                    ControlTagClass textBoxSurgeCT = (ControlTagClass)textBoxDrivesSurgeOffPoint.Tag;
                    textBoxSurgeCT.DoubleData.Value.SetDouble(DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.HighLimit);
                    var ConfigSuccessful = false;
                    CP.SetConfigurationSpeedDrivesRelays(ref DeviceData, textBoxSurgeCT.ModifyIndex, ref ConfigSuccessful);
                }
            }
            else
                DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.HighLimit = 0.1;
        }

        /// <summary>
        /// Keeps the PST off point at least 0.1 above the target when the off point is in use. For
        /// example, target 60 gives an off-point low limit of 60.1, clamped to 50.2–95.1.
        /// </summary>
        private void SetPSTSettingsLimits() {
            if (DeviceData.PSTSettings.OffPointYesNo) {
                DeviceData.PSTSettings.OffPoint.LowLimit = DeviceData.PSTSettings.Target.Value.GetDouble() + 0.1;
                if (DeviceData.PSTSettings.OffPoint.LowLimit < 50.2)
                    DeviceData.PSTSettings.OffPoint.LowLimit = 50.2;
                if (DeviceData.PSTSettings.OffPoint.LowLimit > 95.1)
                    DeviceData.PSTSettings.OffPoint.LowLimit = 95.1;
            }
            // Off point 70 gives a target high limit of 69.9, clamped to 50.1–95. Without an off
            // point, the target may go up to 95.
            if (DeviceData.PSTSettings.OffPointYesNo) {
                DeviceData.PSTSettings.Target.HighLimit = (DeviceData.PSTSettings.OffPoint.Value.GetDouble()) - 0.1;
                if (DeviceData.PSTSettings.Target.HighLimit > 95)
                    DeviceData.PSTSettings.Target.HighLimit = 95;
                if (DeviceData.PSTSettings.Target.HighLimit < 50.1)
                    DeviceData.PSTSettings.Target.HighLimit = 50.1;
            }
            else
                DeviceData.PSTSettings.Target.HighLimit = 95;

        }

        /// <summary>
        /// The warning pressure high limit is the lower of 2800 and recharge − 200. For example,
        /// recharge 2500 gives a limit of 2300.
        /// </summary>
        private void SetAccumulatorWarningPressureLimits() {
            DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.HighLimit = 2800;
            if (DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.HighLimit > (DeviceData.CalAndConfig.ConfigDrives.RechargePressure.Value - 200))
                DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.HighLimit = DeviceData.CalAndConfig.ConfigDrives.RechargePressure.Value - 200;
        }

        /// <summary>
        /// The recharge pressure low limit is the higher of 1200 and warning + 200. For example,
        /// warning 1500 gives a limit of 1700.
        /// </summary>
        private void SetRechargePressureLimits() {
            DeviceData.CalAndConfig.ConfigDrives.RechargePressure.LowLimit = 1200;
            if (DeviceData.CalAndConfig.ConfigDrives.RechargePressure.LowLimit < (DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.Value + 200))
                DeviceData.CalAndConfig.ConfigDrives.RechargePressure.LowLimit = DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.Value + 200;
        }
    }
}
