  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Threading;
  using InTheHand.Net.Bluetooth;
  using ClosedXML.Excel;

  namespace Bluetooth_GUI
  {
  	public partial class BluetoothMainForm : Form
  	{
          /// <summary>
          /// Fills the configuration panel from DeviceData. It does nothing while the form is
          /// minimised or closing, and blanks the panel when calibration data should not be drawn.
          /// </summary>
          void DrawConfigurationPanelItemsFromGUIThread(DeviceStorage DeviceData)
  		{
              if (WindowState == FormWindowState.Minimized)
                  return;
              if (Closing)
                  return;

              try
              {
                  // The disconnected path is reached from the GUI thread here, so the helper draws
                  // directly without Invoke.
                  if (!ShouldWeDrawCalData())
                  {
                      DrawConfigurationPanelItemsDisconnected();
                      return;
                  }

                  // Held true while the code sets selections and text, and cleared both on normal
                  // exit and in the catch. The early return above happens before it is set, so it
                  // is never left raised.
                  UpdatingComboBoxes = true;
                  textBoxMaxHighSpeed.Text = DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value.ToString(DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed.FormatString);
                  textBoxMaxDownSpeed.Text = DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed.Value.ToString(DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed.FormatString);
                  // Equal up and down speeds leave no break point, so that box is disabled and
                  // blanked. Otherwise it is enabled only in setup mode. In other modes it is
                  // disabled again below.
                  if (DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value == DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed.Value)
                      Utilities.SetTextBoxEnableBlank(textBoxSpeedBreakPoint, false);
                  else if (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
                      Utilities.SetTextBoxEnableBlank(textBoxSpeedBreakPoint, true);
                  textBoxSpeedBreakPoint.Text = DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint.Value.GetDouble().ToString(DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint.FormatString);


                  textBoxMaxManualSpeed.Text = DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed.Value.ToString(DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed.FormatString);

                  // When the deadband is close to its special value it is shown with a fixed two
                  // decimals instead of its own FormatString.
                  if (Utilities.IsCloseTo(DeviceData.CalAndConfig.ControlDeadband.Value.GetDouble(), DeviceData.CalAndConfig.ControlDeadband.SpecialVal))
                  {
                      textBoxDeadband.Text = DeviceData.CalAndConfig.ControlDeadband.Value.GetDouble().ToString("0.00");
                  }
                  else
                      textBoxDeadband.Text = DeviceData.CalAndConfig.ControlDeadband.Value.GetDouble().ToString(DeviceData.CalAndConfig.ControlDeadband.FormatString);

                  // Format "0" gives whole digits with no group separators, and any fraction is
                  // rounded.
                  textBoxHistoricActuatorStrokes.Text = DeviceData.OdometerActuatorStrokesHistoric.ToString("0");
                  textBoxHistoricMotorStarts.Text = DeviceData.OdometerMotorStartsHistoric.ToString("0");
                  textBoxHistoricBoosterStarts.Text = DeviceData.OdometerBoosterStartsHistoric.ToString("0");
                  textBoxHistoricAccumulatorStarts.Text = DeviceData.OdometerAccumulatorStartsHistoric.ToString("0");
                  textBoxHistoricTotalAutoTime.Text = DeviceData.OdometerAutoTimeHistoric.ToString("0");

                  textBoxGain.Text = DeviceData.CalAndConfig.Gain.ToString();
                  textBoxDrivesBoosterPumpOff.Text = DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.Value.GetDouble().ToString(DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.FormatString);
                  // The value and its unit label both come from the same imperial-or-metric
                  // setting, so the number and unit stay consistent.
                  textBoxDrivesRechargePressure.Text = DeviceData.CalAndConfig.ConfigDrives.RechargePressure.ValueImpOrMetric.ToString(DeviceData.CalAndConfig.ConfigDrives.RechargePressure.FormatString);
                  labelDrivesRechargePressure.Text = DeviceData.CalAndConfig.ConfigDrives.RechargePressure.UnitsImpOrMetric;

                  // A surge breakpoint of exactly 100 displays as "Off". The off point and
                  // direction are then left as they were, not refreshed.
                  if (DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.GetDouble() == 100.0)
                  {
                      textBoxDrivesSurgeDeviation.Text = "Off";
                  }
                  else
                  {
                      textBoxDrivesSurgeDeviation.Text = DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.GetDouble().ToString(DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.FormatString);
                      textBoxDrivesSurgeOffPoint.Text = DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.Value.GetDouble().ToString(DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.FormatString);

                      // Skipped while the list is open so a refresh does not override what the
                      // user is choosing. The same guard is used on every list below.
                      if (!comboBoxDrivesSurgeDirection.DroppedDown)
                          comboBoxDrivesSurgeDirection.SelectedIndex = (int)DeviceData.CalAndConfig.ConfigDrives.SurgeDirection;
                  }

                  textBoxRelayControlPosition1.Text = DeviceData.CalAndConfig.RelayControl.Relay1Value.Value.GetDouble().ToString(DeviceData.CalAndConfig.RelayControl.Relay1Value.FormatString);
                  textBoxRelayControlPosition2.Text = DeviceData.CalAndConfig.RelayControl.Relay2Value.Value.GetDouble().ToString(DeviceData.CalAndConfig.RelayControl.Relay2Value.FormatString);

                  if (!comboBoxConfigControlSignal.DroppedDown)
                  {
                      InitComboBoxConfigControlSignal(DeviceData);
                      // Rebuilds the control signal list for this device, then selects the item
                      // whose Data equals the device's control signal code.
                      foreach (ItemDataClass Item in comboBoxConfigControlSignal.Items)
                      {
                          if (Item.Data == ((int)DeviceData.CalAndConfig.ControlSignal))
                              comboBoxConfigControlSignal.SelectedItem = Item;
                          if (comboBoxConfigControlSignal.SelectedItem == null)
                              comboBoxConfigControlSignal.SelectedItem = 0;
                      }

                  }

                  // The fail direction list ends up enabled only in setup mode with an accumulator
                  // and PST off. Every other path below disables it again.
                  bool PST = IsPSTEnabled();

                  if (PST)
                      comboBoxDrivesFailDirection.Enabled = false;
                  else
                      comboBoxDrivesFailDirection.Enabled = true;

                  if (!comboBoxConfigPowerUpMode.DroppedDown)
                      comboBoxConfigPowerUpMode.SelectedIndex = (int)DeviceData.CalAndConfig.PowerUpMode;
                  if (!comboBoxESDTripSignal.DroppedDown)
                      comboBoxESDTripSignal.SelectedIndex = (int)DeviceData.CalAndConfig.ESDTripSignal;

                  if (!comboBoxConfigBumplessTransfer.DroppedDown)
                      comboBoxConfigBumplessTransfer.SelectedIndex = (int)DeviceData.CalAndConfig.BumplessTransfer;
                  if (!comboBoxConfigMinimumModulating.DroppedDown)
                      comboBoxConfigMinimumModulating.SelectedIndex = (int)DeviceData.CalAndConfig.MinimumModulating;
                  if (!comboBoxRelayControl3.DroppedDown)
                      comboBoxRelayControl3.SelectedIndex = (int)DeviceData.CalAndConfig.RelayControl.Relay3Value;
                  if (!comboBoxPositionTransmitter.DroppedDown)
                      comboBoxPositionTransmitter.SelectedIndex = (int)DeviceData.CalAndConfig.CalPositionTransmitter.PositionTransmitterType;

                  if (!comboBoxTwoSpeed.DroppedDown)
                      comboBoxTwoSpeed.SelectedIndex = (int)DeviceData.CalAndConfig.TwoSpeed;

                  if (!comboBoxConfigSolinoidSeat.DroppedDown)
                      comboBoxConfigSolinoidSeat.SelectedIndex = (int)DeviceData.CalAndConfig.SolinoidSeat;

                  // Failsafe codes above 2 leave the list's current selection unchanged here.
                  if (((int)DeviceData.CalAndConfig.Failsafe <= 2) && !comboBoxFailsafe.DroppedDown)
                      comboBoxFailsafe.SelectedIndex = (int)(DeviceData.CalAndConfig.Failsafe);

                  // Sets only visibility and labels. A TwoSpeed value not listed here leaves them
                  // unchanged. OFF hides the low speed and break point, and UPDOWN hides only the
                  // break point.
                  switch (DeviceData.CalAndConfig.TwoSpeed)
                  {
                      case TWO_SPEED_OPTIONS.OFF:
                          textBoxMaxDownSpeed.Visible = false;
                          textBoxSpeedBreakPoint.Visible = false;
                          labelSpeedBreakpoint.Text = "";
                          labelMaxHigh.Text = "Max High Speed";
                          labelMaxDown.Text = "";
                          labelPCTDown.Visible = false;
                          labelPCTBreakpoint.Visible = false;

                          break;
                      case TWO_SPEED_OPTIONS.BREAKPOINT:
                          textBoxMaxDownSpeed.Visible = true;
                          textBoxSpeedBreakPoint.Visible = true;
                          labelSpeedBreakpoint.Text = "Speed Break Point";
                          labelMaxHigh.Text = "Max High Speed";
                          labelMaxDown.Text = "Max Low Speed";
                          labelPCTDown.Visible = true;
                          labelPCTBreakpoint.Visible = true;
                          break;

                      case TWO_SPEED_OPTIONS.UPDOWN:
                          textBoxMaxDownSpeed.Visible = true;
                          textBoxSpeedBreakPoint.Visible = false;
                          labelSpeedBreakpoint.Text = "";
                          labelMaxHigh.Text = "Max Up Speed";
                          labelMaxDown.Text = "Max Down Speed";
                          labelPCTDown.Visible = true;
                          labelPCTBreakpoint.Visible = false;
                          break;
                  }

                  // Enabling is decided apart from visibility. Outside setup mode both boxes are
                  // disabled whatever the two-speed option.
                  if (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
                  {
                      switch (DeviceData.CalAndConfig.TwoSpeed)
                      {
                          case TWO_SPEED_OPTIONS.OFF:
                              Utilities.SetTextBoxEnableBlank(textBoxMaxDownSpeed, false);
                              Utilities.SetTextBoxEnableBlank(textBoxSpeedBreakPoint, false);
                              break;

                          case TWO_SPEED_OPTIONS.BREAKPOINT:
                              Utilities.SetTextBoxEnableBlank(textBoxMaxDownSpeed, true);
                              Utilities.SetTextBoxEnableBlank(textBoxSpeedBreakPoint, true);
                              break;

                          case TWO_SPEED_OPTIONS.UPDOWN:
                              Utilities.SetTextBoxEnableBlank(textBoxMaxDownSpeed, true);
                              Utilities.SetTextBoxEnableBlank(textBoxSpeedBreakPoint, false);
                              break;
                      }
                  }
                  else
                  {
                      Utilities.SetTextBoxEnableBlank(textBoxMaxDownSpeed, false);
                      Utilities.SetTextBoxEnableBlank(textBoxSpeedBreakPoint, false);
                  }

                  SetBoosterPumpEnableOptions();
                  SetSurgeEnableOptions();
                  SetSolenoidSeatEnableOptions();

                  // Skipped if either the calibration or the configuration mode list is open.
                  if (!comboBoxOperationalModeCalibration.DroppedDown && !comboBoxOperationalModeConfig.DroppedDown)
                      comboBoxOperationalModeConfig.SelectedIndex = (int)DeviceData.OperationalMode;

                  // In setup mode each dependent box is enabled only when its controlling option
                  // is on. Otherwise it is disabled and emptied.
                  if (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
                  {
                      if (DeviceData.CalAndConfig.Failsafe == FAILSAFE_TYPE.POSITION)
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigLossOfControlPercent, true);
                          textBoxConfigLossOfControlPercent.Text = DeviceData.CalAndConfig.LossOfControlValue.Value.GetDouble().ToString(DeviceData.CalAndConfig.LossOfControlValue.FormatString);
                      }
                      else
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigLossOfControlPercent, false);
                          textBoxConfigLossOfControlPercent.Text = "";
                      }
                      if (DeviceData.CalAndConfig.MinimumModulating == ON_OFF_TYPE.ON)
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigMinimumModulatingPercent, true);
                          textBoxConfigMinimumModulatingPercent.Text = DeviceData.CalAndConfig.MinimumModulatingValue.Value.GetDouble().ToString(DeviceData.CalAndConfig.MinimumModulatingValue.FormatString);
                      }
                      else
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigMinimumModulatingPercent, false);
                          textBoxConfigMinimumModulatingPercent.Text = "";
                      }
                      if (DeviceData.CalAndConfig.SolinoidSeat == ON_OFF_TYPE.ON)
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigCalStroke, true);
                          // "N2" gives two decimals with group separators, e.g. 1234.5 becomes
                          // "1,234.50" in an en-US culture, followed by the length units.
                          textBoxConfigCalStroke.Text = DeviceData.CalAndConfig.CalStroke.ValueImpOrMetric.ToString("N2") + " " + DeviceData.GetLengthUnits();
                      }
                      else
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigCalStroke, false);
                          textBoxConfigCalStroke.Text = "";
                      }
                      // Without an accumulator, recharge pressure, fail direction and power fail
                      // have no meaning. They are then disabled and blanked, and the unit label
                      // shows "-".
                      if (DeviceData.CalAndConfig.Accumulator)
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxDrivesRechargePressure, true);
                          comboBoxDrivesPowerFail.Enabled = true;
                          
                          if (IsPSTEnabled())
                              comboBoxDrivesFailDirection.Enabled = false;
                          else
                              comboBoxDrivesFailDirection.Enabled = true;

                          if (!comboBoxDrivesFailDirection.DroppedDown)
                              comboBoxDrivesFailDirection.SelectedIndex = (int)DeviceData.CalAndConfig.ConfigDrives.FailDirection;
                          if (!comboBoxDrivesPowerFail.DroppedDown)
                              comboBoxDrivesPowerFail.SelectedIndex = (int)DeviceData.CalAndConfig.ConfigDrives.PowerFail;
                      }
                      else
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxDrivesRechargePressure, false);
                          comboBoxDrivesFailDirection.Enabled = false;
                          comboBoxDrivesPowerFail.Enabled = false;
                          textBoxDrivesRechargePressure.Text = "";
                          labelDrivesRechargePressure.Text = "-";
                          // Setting index -1 clears the selection. It has no DroppedDown guard
                          // because without an accumulator there is no value to show.
                          comboBoxDrivesFailDirection.SelectedIndex = -1;
                          comboBoxDrivesPowerFail.SelectedIndex = -1;
                      }

                      // Blink and enabled flags are refreshed only in setup mode.
                      InitConfigIsBlinking();
                          
                  }
                  else
                  {
                      // Outside setup mode every dependent field is disabled, but values are still
                      // shown where their option is on, so the panel stays readable.
                      Utilities.SetTextBoxEnableBlank(textBoxConfigLossOfControlPercent, false);
                      Utilities.SetTextBoxEnableBlank(textBoxConfigMinimumModulatingPercent, false);
                      Utilities.SetTextBoxEnableBlank(textBoxDrivesRechargePressure, false);
                      comboBoxDrivesFailDirection.Enabled = false;
                      comboBoxDrivesPowerFail.Enabled = false;


                      if (DeviceData.CalAndConfig.Accumulator)
                      {
                          if (!comboBoxDrivesFailDirection.DroppedDown)
                              comboBoxDrivesFailDirection.SelectedIndex = (int)DeviceData.CalAndConfig.ConfigDrives.FailDirection;
                          if (!comboBoxDrivesPowerFail.DroppedDown)
                              comboBoxDrivesPowerFail.SelectedIndex = (int)DeviceData.CalAndConfig.ConfigDrives.PowerFail;
                      }
                      else
                      {
                          textBoxDrivesRechargePressure.Text = "";
                          labelDrivesRechargePressure.Text = "-";
                          comboBoxDrivesFailDirection.SelectedIndex = -1;
                          comboBoxDrivesPowerFail.SelectedIndex = -1;
                      }

                      if (DeviceData.CalAndConfig.Failsafe == FAILSAFE_TYPE.POSITION)
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigLossOfControlPercent, false);
                          textBoxConfigLossOfControlPercent.Text = DeviceData.CalAndConfig.LossOfControlValue.Value.GetDouble().ToString(DeviceData.CalAndConfig.LossOfControlValue.FormatString);
                      }
                      else
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigLossOfControlPercent, false);
                          textBoxConfigLossOfControlPercent.Text = "";
                      }
                      if (DeviceData.CalAndConfig.MinimumModulating == ON_OFF_TYPE.ON)
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigMinimumModulatingPercent, false);
                          textBoxConfigMinimumModulatingPercent.Text = DeviceData.CalAndConfig.MinimumModulatingValue.Value.GetDouble().ToString(DeviceData.CalAndConfig.MinimumModulatingValue.FormatString);
                      }
                      else
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigMinimumModulatingPercent, false);
                          textBoxConfigMinimumModulatingPercent.Text = "";
                      }
                      if (DeviceData.CalAndConfig.SolinoidSeat == ON_OFF_TYPE.ON)
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigCalStroke, false);
                          textBoxConfigCalStroke.Text = DeviceData.CalAndConfig.CalStroke.ValueImpOrMetric.ToString("N2") + " " + DeviceData.GetLengthUnits();
                      }
                      else
                      {
                          Utilities.SetTextBoxEnableBlank(textBoxConfigCalStroke, false);
                          textBoxConfigCalStroke.Text = "";
                      }
                  }


                  // These run after the setup and non-setup branches so they see the enable states
                  // just set.
                  EnableModeControlDropdowns();
                  SetSurgeLimits();


                  // This block runs last on purpose: in setup mode with a one- or two-contact
                  // control signal or a redundant CPU it disables the failsafe list, clears its
                  // selection and disables the loss-of-control box, overriding the enabling done
                  // further up.
                  if (((DeviceData.CalAndConfig.ControlSignal == CONTROL_SIGNAL_TYPE.ONE_CONTACT) | (DeviceData.CalAndConfig.ControlSignal == CONTROL_SIGNAL_TYPE.TWO_CONTACT)
                      | DeviceData.CalAndConfig.RedundantCPU) && (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP) && (AreWeConnected()))
                  {
                      comboBoxFailsafe.Enabled = false;
                      comboBoxFailsafe.SelectedIndex = -1;
                      textBoxConfigLossOfControlPercent.Enabled = false;
                  }
                  else if ((DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP) && (AreWeConnected()))
                  {
                      comboBoxFailsafe.Enabled = true;
                      textBoxConfigLossOfControlPercent.Enabled = true;

                      if (!comboBoxFailsafe.DroppedDown)
                          comboBoxFailsafe.SelectedIndex = (int)DeviceData.CalAndConfig.Failsafe;
                  }
                  else
                  {
                      comboBoxFailsafe.Enabled = false;
                      textBoxConfigLossOfControlPercent.Enabled = false;
                  }

                  UpdatingComboBoxes = false;
              }
              catch
              {
                  // Any exception while drawing is swallowed. The flag is still cleared so later
                  // user changes are not treated as programmatic.
                  UpdatingComboBoxes = false;
              }
          }



          /// <summary>
          /// Copies each device value's IsBlinking and IsEnabled flags into the ControlTagClass
          /// held in its text box's Tag. Every box listed must carry such a Tag or the cast throws.
          /// Values come from the form's DeviceData member, not from the argument given to the draw
          /// method.
          /// </summary>
          void InitConfigIsBlinking()
          {
              ((ControlTagClass)textBoxConfigLossOfControlPercent.Tag).IsBlinking = DeviceData.CalAndConfig.LossOfControlValue.IsBlinking;
              ((ControlTagClass)textBoxConfigMinimumModulatingPercent.Tag).IsBlinking = DeviceData.CalAndConfig.MinimumModulatingValue.IsBlinking;
              ((ControlTagClass)textBoxMaxHighSpeed.Tag).IsBlinking = DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed.IsBlinking;
              ((ControlTagClass)textBoxMaxDownSpeed.Tag).IsBlinking = DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed.IsBlinking;
              ((ControlTagClass)textBoxSpeedBreakPoint.Tag).IsBlinking = DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint.IsBlinking;
              ((ControlTagClass)textBoxMaxManualSpeed.Tag).IsBlinking = DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed.IsBlinking;
              ((ControlTagClass)textBoxDeadband.Tag).IsBlinking = DeviceData.CalAndConfig.ControlDeadband.IsBlinking;
              ((ControlTagClass)textBoxDrivesSurgeDeviation.Tag).IsBlinking = DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.IsBlinking;
              ((ControlTagClass)textBoxDrivesSurgeOffPoint.Tag).IsBlinking = DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.IsBlinking;
              ((ControlTagClass)textBoxDrivesRechargePressure.Tag).IsBlinking = DeviceData.CalAndConfig.ConfigDrives.RechargePressure.IsBlinking;
              ((ControlTagClass)textBoxRelayControlPosition1.Tag).IsBlinking = DeviceData.CalAndConfig.RelayControl.Relay1Value.IsBlinking;
              ((ControlTagClass)textBoxRelayControlPosition2.Tag).IsBlinking = DeviceData.CalAndConfig.RelayControl.Relay2Value.IsBlinking;
              ((ControlTagClass)textBoxDrivesBoosterPumpOff.Tag).IsBlinking = DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.IsBlinking;
              
              SetBoosterPumpEnableOptions();
              SetSurgeEnableOptions();
              SetSolenoidSeatEnableOptions();

              ((ControlTagClass)textBoxConfigLossOfControlPercent.Tag).IsEnabled = DeviceData.CalAndConfig.LossOfControlValue.IsEnabled;
              ((ControlTagClass)textBoxConfigMinimumModulatingPercent.Tag).IsEnabled = DeviceData.CalAndConfig.MinimumModulatingValue.IsEnabled;
              ((ControlTagClass)textBoxMaxHighSpeed.Tag).IsEnabled = DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed.IsEnabled;
              ((ControlTagClass)textBoxMaxDownSpeed.Tag).IsEnabled = DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed.IsEnabled;
              ((ControlTagClass)textBoxSpeedBreakPoint.Tag).IsEnabled = DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint.IsEnabled;
              ((ControlTagClass)textBoxMaxManualSpeed.Tag).IsEnabled = DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed.IsEnabled;
              ((ControlTagClass)textBoxDeadband.Tag).IsEnabled = DeviceData.CalAndConfig.ControlDeadband.IsEnabled;
              ((ControlTagClass)textBoxDrivesSurgeDeviation.Tag).IsEnabled = DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.IsEnabled;
              ((ControlTagClass)textBoxDrivesSurgeOffPoint.Tag).IsEnabled = DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.IsEnabled;
              ((ControlTagClass)textBoxRelayControlPosition1.Tag).IsEnabled = DeviceData.CalAndConfig.RelayControl.Relay1Value.IsEnabled;
              ((ControlTagClass)textBoxRelayControlPosition2.Tag).IsEnabled = DeviceData.CalAndConfig.RelayControl.Relay2Value.IsEnabled;
              ((ControlTagClass)textBoxDrivesBoosterPumpOff.Tag).IsEnabled = DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.IsEnabled;

          }


          /// <summary>
          /// Marshals onto the GUI thread when called from another thread. A failed Invoke is
          /// logged at level 1 and not rethrown.
          /// </summary>
          private void DrawConfigurationPanelItemsDisconnected()
          {
              if (this.InvokeRequired)
              {
                  try
                  {
                      this.Invoke(new ThreadStart(() =>
                          {
                              DrawConfigurationPanelItemsDisconnectedFromGUIThread();
                          }));
                  }
                  catch (Exception e)
                  {
                      DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
                  }
              }
              else
                  DrawConfigurationPanelItemsDisconnectedFromGUIThread();
          }


          /// <summary>
          /// Empties every value box and disables the mode, fail direction and power fail lists.
          /// List selections are left as they were.
          /// </summary>
          private void DrawConfigurationPanelItemsDisconnectedFromGUIThread()
          {
              textBoxMaxHighSpeed.Text = "";
              textBoxMaxDownSpeed.Text = "";
              textBoxSpeedBreakPoint.Text = "";
              textBoxMaxManualSpeed.Text = "";
              textBoxDeadband.Text = "";
              textBoxHistoricActuatorStrokes.Text = "";
              textBoxHistoricMotorStarts.Text = "";
              textBoxHistoricBoosterStarts.Text = "";
              textBoxHistoricAccumulatorStarts.Text = "";
              textBoxHistoricTotalAutoTime.Text = "";
              textBoxDrivesBoosterPumpOff.Text = "";
              textBoxDrivesRechargePressure.Text = "";
              textBoxDrivesSurgeDeviation.Text = "";
              textBoxDrivesSurgeOffPoint.Text = "";
              comboBoxDrivesFailDirection.Enabled = false;
              textBoxRelayControlPosition1.Text = "";
              textBoxRelayControlPosition2.Text = "";
              textBoxGain.Text = "";
              Utilities.SetTextBoxEnableBlank(textBoxConfigLossOfControlPercent, false);
              textBoxConfigLossOfControlPercent.Text = "";
              Utilities.SetTextBoxEnableBlank(textBoxConfigMinimumModulatingPercent, false);
              Utilities.SetTextBoxEnableBlank(textBoxDrivesRechargePressure, false);
              Utilities.SetTextBoxEnableBlank(textBoxConfigCalStroke, false);
              comboBoxConfigSolinoidSeat.Enabled = false;
              Utilities.SetTextBoxEnableBlank(textBoxConfigMinimumModulatingPercent, false);
              Utilities.SetTextBoxEnableBlank(textBoxDrivesRechargePressure, false);
              comboBoxDrivesFailDirection.Enabled = false;

              comboBoxOperationalModeConfig.Enabled = false;
              comboBoxDrivesPowerFail.Enabled = false;
          }
    }
  }
