using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {
        /// <summary>
        /// This can be called from a non-GUI thread. The text and color are chosen first, and only
        /// the two assignments are marshalled. A submode not handled below is logged and leaves the
        /// label empty and the panel black. NO_DATA gives an empty label on a transparent panel.
        /// </summary>
        private void DrawPanelOperationalMode(OPERATIONAL_MODE OperationalMode, OPERATIONAL_SUBMODE_AUTO SubModeAuto, OPERATIONAL_SUBMODE_MANUAL SubModeManual, Label ModeLabel, Panel ModePanel)
        {
            string NewModeLabelText = "";
            Color NewModePanelColor = Color.Black;
            // Nothing is drawn once the form is closing.
            if (Closing)
                return;
            try
            {
                switch (OperationalMode)
                {
                    case OPERATIONAL_MODE.NO_DATA:
                        NewModeLabelText = "";
                        NewModePanelColor = Color.Transparent;
                        break;

                    case OPERATIONAL_MODE.AUTO:
                        switch (SubModeAuto)
                        {
                            case OPERATIONAL_SUBMODE_AUTO.AUTO:
                                NewModeLabelText = "AUTO";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.AUTO_BT:
                                NewModeLabelText = "AUTO-BT";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.AUTO_MM:
                                NewModeLabelText = "AUTO-MM";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.AUTO_RECHARGE:
                                NewModeLabelText = "AUTO-RECHARGE";
                                NewModePanelColor = Color.Orange;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.AUTO_TRIP:
                                NewModeLabelText = "AUTO-TRIP";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.AUTO_BACKUP:
                                NewModeLabelText = "AUTO-BACKUP";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.AUTO_SEAT:
                                NewModeLabelText = "AUTO-SEAT";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.AUTO_TEST:
                                NewModeLabelText = "AUTO-TEST";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.AUTO_PST:
                                NewModeLabelText = "AUTO-PST";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.AUTO_REMOTE:
                                NewModeLabelText = "AUTO-REMOTE";
                                NewModePanelColor = Color.Yellow;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.REMO_BT:
                                NewModeLabelText = "REMO-BT";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.REMO_MM:
                                NewModeLabelText = "REMO-MM";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.REMO_RECHARGE:
                                NewModeLabelText = "REMO-RECHARGE";
                                NewModePanelColor = Color.Orange;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.REMO_TRIP:
                                NewModeLabelText = "REMO-TRIP";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.REMO_BACKUP:
                                NewModeLabelText = "REMO-BACKUP";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.REMO_SEAT:
                                NewModeLabelText = "REMO-SEAT";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.REMO_TEST:
                                NewModeLabelText = "REMO-TEST";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            case OPERATIONAL_SUBMODE_AUTO.REMO_PST:
                                NewModeLabelText = "REMO-PST";
                                NewModePanelColor = COLORS.COLOR_OK;
                                break;
                            default:
                                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "**** Invalid Operational Mode: " + OperationalMode.ToString() + "\nSub Mode Auto " + SubModeAuto.ToString() + "\nSubMode Manual " + SubModeManual.ToString() + "\n" + Utilities.DeviceDataToString(DeviceData) + "\n");
                                break;
                        }
                        break;

                    case OPERATIONAL_MODE.MANUAL:
                        switch (SubModeManual)
                        {
                            case OPERATIONAL_SUBMODE_MANUAL.LOCAL_MANUAL:
                                NewModeLabelText = "LOCAL-MANUAL";
                                NewModePanelColor = Color.Yellow;
                                break;
                            case OPERATIONAL_SUBMODE_MANUAL.LOCAL_PST:
                                NewModeLabelText = "MANUAL-PST";
                                NewModePanelColor = Color.Yellow;
                                break;
                            default:
                                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "**** Invalid Operational Mode: " + OperationalMode.ToString() + "\nSub Mode Auto " + SubModeAuto.ToString() + "\nSubMode Manual " + SubModeManual.ToString() + "\n" + Utilities.DeviceDataToString(DeviceData) + "\n");
                                break;
                        }
                        break;

                    case OPERATIONAL_MODE.SETUP:
                        NewModeLabelText = "SETUP";
                        NewModePanelColor = Color.Red;
                        break;

                    default:
                        DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "**** Invalid Operational Mode: " + OperationalMode.ToString() + "\nSub Mode Auto " + SubModeAuto.ToString() + "\nSubMode Manual " + SubModeManual.ToString() + "\n" + Utilities.DeviceDataToString(DeviceData) + "\n");
                        break;
                } // end of switch

                // The label and the panel are checked separately, so each one is updated on its
                // own thread. Invoke waits for the assignment, so the captured locals are still
                // valid.
                if (ModeLabel.InvokeRequired)
                {
                    ModeLabel.Invoke(new ThreadStart(delegate() { ModeLabel.Text = NewModeLabelText; }));
                }
                else
                {
                    ModeLabel.Text = NewModeLabelText;
                }

                if (ModePanel.InvokeRequired)
                {
                    ModePanel.Invoke(new ThreadStart(delegate() { ModePanel.BackColor = NewModePanelColor; }));
                }
                else
                {
                    ModePanel.BackColor = NewModePanelColor;
                }
            } //end of try
            catch (Exception ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
            }
        }


        /// <summary>
        /// Both branches list the same seven controls. A new hydraulic-output control must be added
        /// to both.
        /// </summary>
        private void ShowHydraulicOutput(bool isEnabled)
        {

            if (isEnabled)
            {
                this.label12.Visible = true;
                this.labeActuatorOutput.Visible = true;
                this.label80.Visible = true;
                this.textBoxDeltaPressure.Visible = true;
                this.textBoxActuatorOutput.Visible = true;
                this.textBoxActuatorOutputPerc.Visible = true;
                this.panelActuatorOutput.Visible = true;
            }
            else
            {
                this.label12.Visible = false;
                this.labeActuatorOutput.Visible = false;
                this.label80.Visible = false;
                this.textBoxDeltaPressure.Visible = false;
                this.textBoxActuatorOutput.Visible = false;
                this.textBoxActuatorOutputPerc.Visible = false;
                this.panelActuatorOutput.Visible = false;
            }
        }

        /// <summary>
        /// When the device read fails, this returns the error before redrawing, so the panel keeps
        /// its previous values. With no peer stream, nothing is read, but the panel is still
        /// redrawn from the current DeviceData and NO_ERROR is returned. Tags are set before
        /// drawing.
        /// </summary>
        public ErrorCodes ReadPSTSettings()
        {
            ErrorCodes ec = ErrorCodes.NO_ERROR;
            if (UsingInternalSimulator)
            {
                DeviceData.PSTSettings = SimulatorItems.PSTSettings.GetCopy();
            }
            else
            {
                if (BC.peerStream != null)
                {
                    bool BluetoothStackOrAlarmError = false;
                    ec = CP.GetPSTSettings(ref DeviceData, ref BluetoothStackOrAlarmError);
                    if (ec != ErrorCodes.NO_ERROR)
                    {
                        return ec;
                    }
                }
            }
            InitPSTTexBoxTags();
            DrawPSTSettings(DeviceData);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// The order of steps matters. The mode-based state is applied first, then values are
        /// written, then the trigger handlers and the off-point and increment checks disable
        /// subsets. Because Disabled clears Text, those boxes end up blank even though values were
        /// just written. In AUTO mode neither ReadOnly nor Writable is applied, so controls keep
        /// whatever state they had before. Nothing runs while the form is minimized or closing.
        /// </summary>
        private void SetPstControls(DeviceStorage DeviceData)
        {

            if(this.WindowState == FormWindowState.Minimized)
                return;
            if (Closing)
                return;
            try {
                if (!AreWeConnected())
                {
                    DrawPSTPanelItemsDisconnected();
                }
                else
                {
                    // The PST board is absent: all fields are disabled and blanked, and no values
                    // are shown.
                    if (DeviceData.CalAndConfig.PSTAvailable == false)
                    {
                        lblPstBoard2.Text = "Not Present";
                        lblPstBoard2.ForeColor = Color.Red;
                        SetAllPstControlsState(ControlState.Disabled);
                    }
                    else
                    {
                        // With no data or in manual mode, the values are visible but cannot be
                        // edited. Only SETUP allows editing.
                        if (DeviceData.OperationalMode == OPERATIONAL_MODE.NO_DATA || DeviceData.OperationalMode == OPERATIONAL_MODE.MANUAL)
                        {
                            SetAllPstControlsState(ControlState.ReadOnly);
                        }
                        if (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
                        {
                            SetAllPstControlsState(ControlState.Writable);
                        }


                        textBoxPSTTime.Text = DeviceData.PSTSettings.Time.Value.ToString(DeviceData.PSTSettings.Time.FormatString);
                        textBoxPSTOffPoint.Text = DeviceData.PSTSettings.OffPoint.Value.ScaledVal.ToString(DeviceData.PSTSettings.OffPoint.FormatString);
                        textBoxPSTTarget.Text = DeviceData.PSTSettings.Target.Value.ScaledVal.ToString(DeviceData.PSTSettings.Target.FormatString);
                        textBoxPSTSignalDeviationValue.Text = DeviceData.PSTSettings.SignalDeviationValue.Value.ScaledVal.ToString(DeviceData.PSTSettings.SignalDeviationValue.FormatString);

                        textBoxPSTAutoScheduleValue.Text = DeviceData.PSTSettings.AutoScheduleValue.Value.ToString(DeviceData.PSTSettings.AutoScheduleValue.FormatString);



                        textBoxPSTOffPoint.Text = DeviceData.PSTSettings.OffPoint.Value.ScaledVal.ToString(DeviceData.PSTSettings.OffPoint.FormatString); ;
                        textBoxPSTTarget.Text = DeviceData.PSTSettings.Target.Value.ScaledVal.ToString(DeviceData.PSTSettings.Target.FormatString);
                        textBoxPSTMaxTarget.Text = DeviceData.PSTSettings.MaxTarget.Value.ScaledVal.ToString(DeviceData.PSTSettings.MaxTarget.FormatString); ;

                        /*  set the limits after restting the texbox values */
                        this.SetPSTSettingsLimits();

                        // The default is "Off". A PstTrigger value not listed below therefore ends
                        // in PstTriggerOff, which disables every field except the trigger combo.
                        TempPstTrigger = "Off";
                        switch (DeviceData.PSTSettings.PstTrigger)
                        {
                            case PstTrigerType.Off:
                                TempPstTrigger = "Off";
                                break;
                            case PstTrigerType.Signal:
                                TempPstTrigger = "Signal";
                                break;
                            case PstTrigerType.Auto:
                                TempPstTrigger = "Auto";
                                break;
                            case PstTrigerType.ContactPowered:
                                TempPstTrigger = "Contact-Powered";
                                break;
                            case PstTrigerType.ContactUnpowered:
                                TempPstTrigger = "Contact-Unpowered";
                                break;

                            case PstTrigerType.ContactPoweredAuto:
                                TempPstTrigger = "Contact-Powered-Auto";
                                break;
                            case PstTrigerType.ContactUnpoweredAuto:
                                TempPstTrigger = "Contact-Unpowered-Auto";
                                break;
                        }
                        // This is skipped while the list is open, so a refresh does not change the
                        // item the user is choosing. The same rule guards every combo assignment
                        // below. FindStringExact returns -1 for an unknown string, which clears
                        // the selection.
                        if (this.comboPstTrigger.DroppedDown == false)
                        {
                            comboPstTrigger.SelectedIndex = comboPstTrigger.FindStringExact(TempPstTrigger);

                        }
                        switch (TempPstTrigger)
                        {
                            case "Off":
                                this.PstTriggerOff();
                                break;
                            case "Signal":
                                this.PstTriggerSignal();
                                break;
                            case "Auto":
                                this.PstTriggerAuto();
                                break;
                            case "Contact-Powered":
                                this.PstTriggerContact();
                                break;
                            case "Contact-Unpowered":
                                this.PstTriggerContact();
                                break;

                            case "Contact-Powered-Auto":
                                this.PstTriggerAutoContact();
                                break;
                            case "Contact-Unpowered-Auto":
                                this.PstTriggerAutoContact();
                                break;
                            default:
                                break;
                        }


                        // An off point of 0 means off (combo index 0); any other value means on
                        // (index 1). OffPointYesNo is derived here from the value rather than read
                        // from the device. The limits are recomputed only when the combo is
                        // closed.
                        if (DeviceData.PSTSettings.OffPoint.Value.ScaledVal == 0)
                        {
                            if(this.comboPstOffPointOnOff.DroppedDown == false)
                            {
                                comboPstOffPointOnOff.SelectedIndex = 0;
                                DeviceData.PSTSettings.OffPointYesNo = false;
                                /* need to reset the signal deviation factor */
                                this.SetPSTSettingsLimits();                                

                            }
                        }
                        else
                        {
                            if (this.comboPstOffPointOnOff.DroppedDown == false)
                            {
                                comboPstOffPointOnOff.SelectedIndex = 1;
                                DeviceData.PSTSettings.OffPointYesNo = true;
                                /* need to reset the signal deviation factor */
                                this.SetPSTSettingsLimits(); 

                            }
                        }



                        if (this.comboIncrement.DroppedDown == false)
                        {
                            // The combo index and the increment raw value are the same number, as
                            // in comboIncrement_SelectionChangeCommitted. A raw value outside the
                            // item range makes SelectedIndex throw ArgumentOutOfRangeException.
                            // The catch below then logs it, and the remaining steps are skipped.
                            this.comboIncrement.SelectedIndex = DeviceData.PSTSettings.IncrementValue.Value.RawVal;
                        }

                        // This blanks the off-point box when no off point is set. The disable
                        // applies after the trigger handlers have run.
                        if (DeviceData.PSTSettings.OffPoint.Value.ScaledVal == 0 )
                            this.SetControlState(this.textBoxPSTOffPoint, ControlState.Disabled);

                        // With no increment, max target has no meaning, so it is blanked and the
                        // combo is shown at index 0.
                        if ((DeviceData.PSTSettings.IncrementYesNo == false ) || (DeviceData.PSTSettings.IncrementValue.Value.GetDouble() == 0))
                        {

                            this.SetControlState(this.textBoxPSTMaxTarget, ControlState.Disabled);
                            if(this.comboIncrement.DroppedDown == false)
                                this.comboIncrement.SelectedIndex = 0;
                        }

                    }  //end of else PST present
                }      //end of else connected
            }//end of try
            catch (Exception ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
            }

        }

        /// <summary>
        /// The trigger combo itself stays as it is, so the user can still pick another trigger.
        /// </summary>
        private void PstTriggerOff()
        {
            SetControlState(textBoxPSTSignalDeviationValue,ControlState.Disabled);
            SetControlState(textBoxPSTAutoScheduleValue,ControlState.Disabled);
            this.SetControlState(this.textBoxPSTTime, ControlState.Disabled);
            this.SetControlState(this.textBoxPSTOffPoint, ControlState.Disabled);
            this.SetControlState(this.comboPstOffPointOnOff, ControlState.Disabled);
            this.SetControlState(this.textBoxPSTTarget, ControlState.Disabled);
            this.SetControlState(this.textBoxPSTMaxTarget, ControlState.Disabled);
            this.SetControlState(this.comboIncrement, ControlState.Disabled);
        }

        /// <summary>
        /// Powered and unpowered contact triggers share this handler. Time, off point, target, max
        /// target and increment keep their mode-based state.
        /// </summary>
        private void PstTriggerContact()
        {
            SetControlState(textBoxPSTSignalDeviationValue, ControlState.Disabled);
            SetControlState(textBoxPSTAutoScheduleValue, ControlState.Disabled);            
        }

        /// <summary>
        /// Signal deviation and time keep their mode-based state; the schedule and off-point and
        /// target fields are disabled.
        /// </summary>
        private void PstTriggerSignal()
        {
            SetControlState(textBoxPSTAutoScheduleValue, ControlState.Disabled);
            this.SetControlState(this.textBoxPSTOffPoint, ControlState.Disabled);
            this.SetControlState(this.comboPstOffPointOnOff, ControlState.Disabled);
            this.SetControlState(this.textBoxPSTTarget, ControlState.Disabled);
            this.SetControlState(this.textBoxPSTMaxTarget, ControlState.Disabled);
            this.SetControlState(this.comboIncrement, ControlState.Disabled);
 
        }

        /// <summary>
        /// Only signal deviation is disabled. The schedule, time and target fields keep their
        /// mode-based state.
        /// </summary>
        private void PstTriggerAuto()
        {
            SetControlState(textBoxPSTSignalDeviationValue, ControlState.Disabled);
        }

        /// <summary>
        /// This has the same effect as PstTriggerAuto for both contact-auto triggers.
        /// </summary>
        private void PstTriggerAutoContact()
        {
            SetControlState(textBoxPSTSignalDeviationValue, ControlState.Disabled);
        }


        /// <summary>
        /// This applies one state to every PST control, including the trigger combo.
        /// </summary>
        private void SetAllPstControlsState(ControlState contrState)
        {
            SetControlState(comboPstTrigger, contrState);
            SetControlState(comboPstOffPointOnOff, contrState);
            SetControlState(comboIncrement, contrState);

            SetControlState(textBoxPSTSignalDeviationValue, contrState);
            SetControlState(textBoxPSTAutoScheduleValue, contrState);
            SetControlState(textBoxPSTTime, contrState);
            SetControlState(textBoxPSTOffPoint, contrState);
            SetControlState(textBoxPSTTarget, contrState);
            SetControlState(textBoxPSTMaxTarget, contrState);
        }

        /// <summary>
        /// Disabled blanks the control: Text is cleared and a CheckBox is unchecked. ReadOnly and
        /// Writable keep the current text. Any value written into a textbox before it is disabled
        /// is lost. The type checks compare exact types, so a class derived from ComboBox or
        /// CheckBox falls into the last branch and is treated like a textbox.
        /// </summary>
        private void SetControlState(Control c, ControlState contrState)
        {
            switch (contrState)
            {
                case ControlState.Disabled:
                    c.Enabled = false;
                    if (c.GetType() == typeof(ComboBox))
                    {
                        c.BackColor = SystemColors.Control;
                        c.Text = "";
                    }
                    else if (c.GetType() == typeof(CheckBox))
                    {
                        c.BackColor = Color.Transparent;
                        ((System.Windows.Forms.CheckBox)c).Checked = false;
                    }
                        
                    else
                    {
                        c.BackColor = SystemColors.Control;
                        c.Text = "";
                    }

                    break;

                case ControlState.ReadOnly:
                    c.Enabled = false;
                    if (c.GetType() == typeof(ComboBox))
                    {
                        c.BackColor = SystemColors.Control;
                        // The current item is re-selected so Text shows it again, for example
                        // after a Disabled state had blanked it. An index of -1 leaves the text as
                        // it is.
                        if (((ComboBox)c).SelectedIndex >= 0)
                        {
                            ((ComboBox)c).SelectedItem = ((ComboBox)c).Items[((ComboBox)c).SelectedIndex];
                            c.Text = ((ComboBox)c).SelectedItem.ToString();
                        }
                    }
                    else if (c.GetType() == typeof(CheckBox))
                    {
                        c.BackColor = Color.Transparent;
                    }
                    else
                    {
                        c.BackColor = SystemColors.Control;
                    }
                    break;

                case ControlState.Writable:
                    c.Enabled = true;
                    if (c.GetType() == typeof(ComboBox))
                    {
                        c.BackColor = Color.White;
                        // While the list is open, the selection is left alone so the item under
                        // the cursor is not reset.
                        if (((ComboBox)c).SelectedIndex >= 0 && (((ComboBox)c).DroppedDown == false))
                        {
                            ((ComboBox)c).SelectedItem = ((ComboBox)c).Items[((ComboBox)c).SelectedIndex];
                            c.Text = ((ComboBox)c).SelectedItem.ToString();
                        }        
                    }
                    else if (c.GetType() == typeof(CheckBox)) 
                    {
                        c.BackColor = Color.Transparent;
                    }
                    else
                    {
                        c.BackColor = Color.White;
                    }
                    break;
            }
        }


        /// <summary>
        /// When disconnected, this shows "N/A" in black. This differs from "Not Present" in red,
        /// which is shown when connected but no board is reported.
        /// </summary>
        public void DrawPSTPanelItemsDisconnected()
        {
            lblPstBoard2.Text = "N/A";
            lblPstBoard2.ForeColor = Color.Black;
            this.SetAllPstControlsState(ControlState.Disabled);
        }

        public void DrawPSTPanelItemsEnabled(bool Enable)
        {
            switch (DeviceData.OperationalMode)
            {
                case OPERATIONAL_MODE.AUTO:
                    break;

                case OPERATIONAL_MODE.MANUAL:
                    break;

                case OPERATIONAL_MODE.SETUP:
                    break;

            }
            
        }

        /**
         *  change the trigger depending on which item is selected from the combo box
         * @param sender
         * @param e
         */
        private void comboPstTrigger_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool BluetoothStackOrAlarmError = false;
            string combo_new = (string)comboPstTrigger.SelectedItem;
            if (this.AreWeConnected())
            {
                switch (combo_new)
                {
                    case "Off":
                        DeviceData.PSTSettings.PstTrigger = PstTrigerType.Off;
                        CP.SetPSTSettings(ref DeviceData, (int)PSTSetPointIndex.PST_TRIGGER, ref BluetoothStackOrAlarmError);
                        break;
                    case "Signal":
                        DeviceData.PSTSettings.PstTrigger = PstTrigerType.Signal;
                        CP.SetPSTSettings(ref DeviceData, (int)PSTSetPointIndex.PST_TRIGGER, ref BluetoothStackOrAlarmError);
                        break;
                    case "Auto":
                        DeviceData.PSTSettings.PstTrigger = PstTrigerType.Auto;
                        CP.SetPSTSettings(ref DeviceData, (int)PSTSetPointIndex.PST_TRIGGER, ref BluetoothStackOrAlarmError);
                        break;
                    case "Contact-Powered":
                        DeviceData.PSTSettings.PstTrigger = PstTrigerType.ContactPowered;
                        CP.SetPSTSettings(ref DeviceData, (int)PSTSetPointIndex.PST_TRIGGER, ref BluetoothStackOrAlarmError);
                        break;
                    case "Contact-Unpowered":
                        DeviceData.PSTSettings.PstTrigger = PstTrigerType.ContactUnpowered;
                        CP.SetPSTSettings(ref DeviceData, (int)PSTSetPointIndex.PST_TRIGGER, ref BluetoothStackOrAlarmError);
                        break;

                    case "Contact-Powered-Auto":
                        DeviceData.PSTSettings.PstTrigger = PstTrigerType.ContactPoweredAuto;
                        CP.SetPSTSettings(ref DeviceData, (int)PSTSetPointIndex.PST_TRIGGER, ref BluetoothStackOrAlarmError);
                        break;

                    case "Contact-Unpowered-Auto":
                        DeviceData.PSTSettings.PstTrigger = PstTrigerType.ContactUnpoweredAuto;
                        CP.SetPSTSettings(ref DeviceData, (int)PSTSetPointIndex.PST_TRIGGER, ref BluetoothStackOrAlarmError);
                        break;


                    default:
                        break;
                }
                // The simulator takes the change through SimulatorItems, as the numeric editor hands it on.
                if (UsingInternalSimulator)
                    SimulatorItems.PSTSettings = DeviceData.PSTSettings.GetCopy();
            }
        }

        private void comboIncrement_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool BluetoothStackOrAlarmError = false;
            if (this.AreWeConnected())
            {
                // The selected index is stored as the raw increment value before it is sent.
                DeviceData.PSTSettings.IncrementValue.Value.SetRawVal(comboIncrement.SelectedIndex);
                CP.SetPSTSettings(ref DeviceData, (int)PSTSetPointIndex.PST_INCREMENT, ref BluetoothStackOrAlarmError);
                if (UsingInternalSimulator)
                    SimulatorItems.PSTSettings = DeviceData.PSTSettings.GetCopy();
            }
        }

        private void comboPstOffPointOnOff_SelectionChangeCommitted(object sender, EventArgs e)
        {
            bool BluetoothStackOrAlarmError = false;
            if (this.AreWeConnected())
            {
                switch (comboPstOffPointOnOff.SelectedIndex)
                {
                    // A raw value of 0 is what SetPstControls reads as "no off point". The device
                    // value and the combo index stay consistent on the next refresh.
                    case 0:
                        /* user is selecting 0, so we can set the value to 0 */
                        DeviceData.PSTSettings.OffPointYesNo = false;
                        DeviceData.PSTSettings.OffPoint.Value.SetRawVal(0);                        
                        CP.SetPSTSettings(ref DeviceData, (int)PSTSetPointIndex.PST_OFFPOINT, ref BluetoothStackOrAlarmError);
                       /* need to reset the signal deviation factor */ 
                        this.SetPSTSettingsLimits();
                        break;

                    // Index 1 writes only when the off point is still 0. If an off point is
                    // already set, nothing is sent. From 0, the off point becomes the target raw
                    // value plus one. For example, target raw 50 gives off point raw 51, which
                    // SetPstControls then reads as "on".
                    case 1:
                       /*
                        * the user is selecting that an offpoint iis required, so we should set the offpint
                        * value if it is currently at 0, by incrementing the target
                        */
                        if (DeviceData.PSTSettings.OffPoint.Value.RawVal == 0)
                        {
                           /* 
                            * user is selecting that the offpoint should be set, but the value is zero, 
                            * */
                            DeviceData.PSTSettings.OffPointYesNo = true;  
                            int offpointsetvalue = DeviceData.PSTSettings.Target.Value.RawVal;
                            //off point has to be one larger than the target
                               
                            offpointsetvalue++;
                            DeviceData.PSTSettings.OffPoint.Value.SetRawVal(offpointsetvalue);                            
                            CP.SetPSTSettings(ref DeviceData, (int)PSTSetPointIndex.PST_OFFPOINT, ref BluetoothStackOrAlarmError);
                           /* need to reset the signal deviation factor */               
                            this.SetPSTSettingsLimits();
                        }
                        break;

                    default:
                        break;
                }
                if (UsingInternalSimulator)
                    SimulatorItems.PSTSettings = DeviceData.PSTSettings.GetCopy();
            }

        }


        public void InitializeDiagnosticPanel()
        {
            InitDiagnosticTexBoxTags();
        }

        /// <summary>
        /// This marshals to the GUI thread when needed. An exception from Invoke is logged and the
        /// tags are left as they were.
        /// </summary>
        public void InitDiagnosticTexBoxTags()
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new ThreadStart(delegate() { InitDiagnosticTexBoxTagsFromGUI(); }));
                }
                catch (Exception ex)
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                }
            }
            else
            {
                InitDiagnosticTexBoxTagsFromGUI();
            }
        }

        /// <summary>
        /// Each Tag binds a textbox to its parameter field, a display name, the write command and a
        /// trailing number. The numbers are not contiguous, so keep each one paired with its field
        /// when adding or moving parameters.
        /// </summary>
        public void InitDiagnosticTexBoxTagsFromGUI()
        {
            textBoxDiagnosticsAccumulatorWarningPressure.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure, "Accumulator Warning Pressure", COMMAND_IDS.SET_ADJUSTABLE_WARNING_AND_ALARM_PARAMS, 0);
            textBoxDiagnosticsAccumulatorRechargeTimeout.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut, "Accumulator Recharge Time Out", COMMAND_IDS.SET_ADJUSTABLE_WARNING_AND_ALARM_PARAMS, 1);
            textBoxDiagnosticsDeltaPressureOutputWarning.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning, "Delta Pressure Output Warning", COMMAND_IDS.SET_ADJUSTABLE_WARNING_AND_ALARM_PARAMS, 3);
            textBoxDiagnosticsDeltaPressureOutputAlarm.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm, "Delta Pressure Output Alarm", COMMAND_IDS.SET_ADJUSTABLE_WARNING_AND_ALARM_PARAMS, 4);
            textBoxDiagnosticsRedundantFbOffset.Tag = new ControlTagClass(ref DeviceData.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation, "Redundant Feedback Deviation", COMMAND_IDS.SET_ADJUSTABLE_WARNING_AND_ALARM_PARAMS, 6);
        }

        /// <summary>
        /// Each field is disabled and blanked, including both delta-pressure combos, before the
        /// text boxes are passed to SetTextBoxEnableBlank.
        /// </summary>
        private void DrawDiagnosticPanelItemsDisconnected()
        {
            SetControlState(textBoxDiagnosticsAccumulatorRechargeTimeout, ControlState.Disabled);
            SetControlState(textBoxDiagnosticsAccumulatorWarningPressure, ControlState.Disabled);
            SetControlState(textBoxDiagnosticsDeltaPressureOutputWarning, ControlState.Disabled);
            SetControlState(textBoxDiagnosticsDeltaPressureOutputAlarm, ControlState.Disabled);
            SetControlState(textBoxDiagnosticsRedundantFbOffset, ControlState.Disabled);

            
            SetControlState(comboDeltaPressureWarning, ControlState.Disabled);
            SetControlState(comboDeltaPressureAlarm, ControlState.Disabled);

            SetDiagnosticTextBoxEnables(false);
        }

        private void SetDiagnosticTextBoxEnables(bool Enable)
        {
            Utilities.SetTextBoxEnableBlank(textBoxDiagnosticsAccumulatorWarningPressure, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxDiagnosticsAccumulatorRechargeTimeout, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxDiagnosticsDeltaPressureOutputWarning, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxDiagnosticsDeltaPressureOutputAlarm, Enable);
            Utilities.SetTextBoxEnableBlank(textBoxDiagnosticsRedundantFbOffset, Enable);
        }

        /// <summary>
        /// This marshals to the GUI thread when needed. Unlike InitDiagnosticTexBoxTags, any
        /// exception from Invoke is discarded without logging.
        /// </summary>
        private void DrawDiagnosticPanelWarningAndAlarmItemsItems(DeviceStorage DeviceData)
        {
            if (this.InvokeRequired)
            {
                try
                {
                    this.Invoke(new ThreadStart(delegate() { DrawDiagnosticPanelWarningAndAlarmItemsFromGUIThread(DeviceData); }));
                }
                catch
                {
                }
            }
            else
            {
                DrawDiagnosticPanelWarningAndAlarmItemsFromGUIThread(DeviceData);
            }
        }


    }
}
