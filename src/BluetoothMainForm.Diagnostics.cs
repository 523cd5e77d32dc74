using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;

namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {
        private void DrawDiagnosticPanelWarningAndAlarmItemsFromGUIThread(DeviceStorage DeviceData)
        {
            // Drawing is skipped while the form is minimized or closing. The next call after
            // restore redraws from current data.
            if (WindowState == FormWindowState.Minimized)
                return;

            if (Closing == true)
                return;

            try
            {
                // When the link is down, the disconnected layout is drawn instead of the device
                // values.
                if (AreWeConnected() == false)
                {
                    DrawDiagnosticPanelItemsDisconnected();
                    return;
                }


                // Diagnostic text boxes are enabled only in setup mode. The control states set
                // below can narrow this further for single fields.
                if (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
                    SetDiagnosticTextBoxEnables(true);
                else
                    SetDiagnosticTextBoxEnables(false);

                /***************************** Warning and Alarm Parameters ************************/

                // Accumulator Recharge Timedout
                textBoxDiagnosticsAccumulatorRechargeTimeout.Text = DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.Value.ToString(
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.FormatString);

                // Accumulator Warning Pressure
                textBoxDiagnosticsAccumulatorWarningPressure.Text = DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.ValueImpOrMetric.ToString(
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.FormatString);

                // Redundant FB Deviation
                textBoxDiagnosticsRedundantFbOffset.Text = DeviceData.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation.Value.GetDouble().ToString(
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation.FormatString);

                labelDiagnosticsAccumulatorWarningPressure.Text = DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.UnitsImpOrMetric;

                // Delta Pressure Output Warning
                if (DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value > 0)
                {
                    // Value above 0 means the warning is on (combo index 1), and 0 means off
                    // (index 0). While the drop-down list is open, the periodic redraw leaves the
                    // selection and the text as they are.
                    if (comboDeltaPressureWarning.DroppedDown == false)
                    {
                        comboDeltaPressureWarning.SelectedIndex = 1;
                        textBoxDiagnosticsDeltaPressureOutputWarning.Text = DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.ValueImpOrMetric.ToString(
                                            DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.FormatString);

                        labelDiagnosticsDeltaPressureOutputWarning.Text = DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.UnitsImpOrMetric.ToString();
                    }
                }
                else
                {
                    if (comboDeltaPressureWarning.DroppedDown == false)
                    {
                        comboDeltaPressureWarning.SelectedIndex = 0;
                        textBoxDiagnosticsDeltaPressureOutputWarning.Text = "";
                        labelDiagnosticsDeltaPressureOutputWarning.Text = "-";
                    }
                }

                // Delta Pressure Output Alarm
                if (DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value > 0)
                {
                    // Same rule as the warning: Value above 0 selects index 1. Nothing changes
                    // while the drop-down list is open.
                    if (comboDeltaPressureAlarm.DroppedDown == false)
                    {
                        comboDeltaPressureAlarm.SelectedIndex = 1;
                        textBoxDiagnosticsDeltaPressureOutputAlarm.Text = DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.ValueImpOrMetric.ToString(
                                            DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.FormatString);

                        labelDiagnosticsDeltaPressureOutputAlarm.Text = DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.UnitsImpOrMetric.ToString();
                    }
                }
                else
                {
                    if (comboDeltaPressureAlarm.DroppedDown == false)
                    {
                        comboDeltaPressureAlarm.SelectedIndex = 0;
                        textBoxDiagnosticsDeltaPressureOutputAlarm.Text = "";
                        labelDiagnosticsDeltaPressureOutputAlarm.Text = "-";
                    }
                }

                ((ControlTagClass)textBoxDiagnosticsAccumulatorRechargeTimeout.Tag).IsBlinking = DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.IsBlinking;
                ((ControlTagClass)textBoxDiagnosticsAccumulatorWarningPressure.Tag).IsBlinking = DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.IsBlinking;
                ((ControlTagClass)textBoxDiagnosticsDeltaPressureOutputAlarm.Tag).IsBlinking = DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.IsBlinking;
                ((ControlTagClass)textBoxDiagnosticsDeltaPressureOutputWarning.Tag).IsBlinking = DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.IsBlinking;
                ((ControlTagClass)textBoxDiagnosticsRedundantFbOffset.Tag).IsBlinking = DeviceData.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation.IsBlinking;




                // The redundant feedback offset and its two labels appear only in manufacturing
                // mode.
                if (ManufacturingMode == true)
                {
                    textBoxDiagnosticsRedundantFbOffset.Visible = true;
                    label126.Visible = true;
                    label122.Visible = true;
                }
                else
                {
                    textBoxDiagnosticsRedundantFbOffset.Visible = false;
                    label126.Visible = false;
                    label122.Visible = false;
                }



                // The redundant feedback offset can be edited only in setup mode with redundant
                // feedback fitted. Without redundant feedback it is disabled in every mode.
                if(DeviceData.CalAndConfig.RedundantFeedbackPresent == true)
                {
                    if (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
                        SetControlState(textBoxDiagnosticsRedundantFbOffset, ControlState.Writable);
                    else
                        SetControlState(textBoxDiagnosticsRedundantFbOffset,ControlState.ReadOnly);
                }
                else
                    SetControlState(textBoxDiagnosticsRedundantFbOffset,ControlState.Disabled);






                // The accumulator fields are enabled only when an accumulator is fitted and the
                // device is in setup mode.
                if (DeviceData.CalAndConfig.Accumulator == true && DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
                {
                    Utilities.SetTextBoxEnableBlank(textBoxDiagnosticsAccumulatorRechargeTimeout, true);
                    Utilities.SetTextBoxEnableBlank(textBoxDiagnosticsAccumulatorWarningPressure, true);
                }
                else
                {
                    Utilities.SetTextBoxEnableBlank(textBoxDiagnosticsAccumulatorRechargeTimeout, false);
                    Utilities.SetTextBoxEnableBlank(textBoxDiagnosticsAccumulatorWarningPressure, false);
                }


                // Without delta pressure sensors, both combos and both text boxes are disabled
                // whatever the operational mode.
                if (DeviceData.CalAndConfig.DeltaPressureSensors == true)
                {
                    if (DeviceData.OperationalMode == OPERATIONAL_MODE.SETUP)
                    {
                        SetControlState(comboDeltaPressureWarning, ControlState.Writable);
                        SetControlState(comboDeltaPressureAlarm, ControlState.Writable);

                        // In setup mode a limit's text box can be edited only while that limit is
                        // on. An off limit keeps its units label at "-".
                        if (DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value > 0)
                            SetControlState(textBoxDiagnosticsDeltaPressureOutputWarning, ControlState.Writable);
                        else
                        {
                            SetControlState(textBoxDiagnosticsDeltaPressureOutputWarning,ControlState.Disabled);
                            labelDiagnosticsDeltaPressureOutputWarning.Text = "-";
                        }

                        if (DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value > 0)
                            SetControlState(textBoxDiagnosticsDeltaPressureOutputAlarm, ControlState.Writable);
                        else
                        {
                            SetControlState(textBoxDiagnosticsDeltaPressureOutputAlarm, ControlState.Disabled);
                            labelDiagnosticsDeltaPressureOutputAlarm.Text = "-";
                        }


                    }
                    else
                    {
                        SetControlState(textBoxDiagnosticsDeltaPressureOutputWarning,ControlState.ReadOnly);
                        SetControlState(textBoxDiagnosticsDeltaPressureOutputAlarm,ControlState.ReadOnly);
                        SetControlState(comboDeltaPressureWarning, ControlState.ReadOnly);
                        SetControlState(comboDeltaPressureAlarm, ControlState.ReadOnly);
                    }

                }
                else
                {
                    SetControlState(textBoxDiagnosticsDeltaPressureOutputWarning, ControlState.Disabled);
                    SetControlState(textBoxDiagnosticsDeltaPressureOutputAlarm, ControlState.Disabled);
                    SetControlState(comboDeltaPressureWarning, ControlState.Disabled);
                    SetControlState(comboDeltaPressureAlarm, ControlState.Disabled);
                }
            }
            catch(Exception x1)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, x1.ToString());
            }
        }

        /// <summary>
        /// Draw the device error totals (current and historic). This is the font end.
        /// </summary>
        /// <param name="DeviceErrors">Current device errors.</param>
        private void DrawDiagnosticPanelErrorTotals(DeviceErrorsClass DeviceErrors)
        {
            // Calls from other threads are marshalled to the GUI thread with Invoke, which waits
            // until the draw finishes. Any failure to invoke is ignored, so that draw is simply
            // skipped.
            if (this.InvokeRequired == true)
            {
                try
                {
                    ThreadStart MyThreadDelegate = delegate() { DrawDiagnosticPanelErrorsTotalsFromGUIThread(DeviceErrors); };
                    this.Invoke(MyThreadDelegate);
                }
                catch // Thread or handle hasn't been created, or you're unable to invoke.
                {

                }
            }
            else
            {
                DrawDiagnosticPanelErrorsTotalsFromGUIThread(DeviceErrors);
            }
        }

        /// <summary>
        /// Draw the device error totals (current and historic). This is the back end.
        /// </summary>
        /// <param name="DeviceErrors">Current device errors.</param>
        private void DrawDiagnosticPanelErrorsTotalsFromGUIThread(DeviceErrorsClass DeviceErrors)
        {
            if (WindowState == FormWindowState.Minimized)
                return;

            if (Closing == true)
                return;

            try
            {
                if (AreWeConnected() == false)
                {
                    DrawDiagnosticPanelItemsDisconnected();
                    return;
                }

                // Remove all items
                listViewErrorTotals.Items.Clear();

                // The "No Errors Present" row is added first. The loop below can still add rows if
                // the list holds codes that pass the filter.
                if (DeviceErrors.AreErrorsPresent() == false)
                {
                    Utilities.AddTo3ColListView("No Errors Present", "", "", listViewErrorTotals);
                }

                foreach (DeviceErrorClass DeviceError in DeviceErrors.ErrorList)
                {
                    // Only codes from 1 to 4091 are listed as totals. Entries whose text is
                    // "Reserved" or "Bumpless" are also left out.
                    if ((int)DeviceError.DeviceErrorCode > 0 && (int)DeviceError.DeviceErrorCode < 4092
                         && DeviceError.ErrorString != "Reserved" && DeviceError.ErrorString != "Bumpless")
                    {
                        Utilities.AddTo3ColListView(DeviceError.ErrorString, DeviceError.CurrentTotal.ToString(), DeviceError.HistoricTotal.ToString(), listViewErrorTotals);
                    }
                }
            }
            catch (Exception x1)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, x1.ToString());
            }
        }

        private void DrawDiagnosticPanelDeviceErrors(DeviceRunningErrorLogFinalClass RunningErrorLog)
        {
            if (this.InvokeRequired == true)
            {
                try
                {
                    ThreadStart MyThreadDelegate = delegate() { DrawDiagnosticPanelDeviceErrorListFromGUIThread(RunningErrorLog); };
                    this.Invoke(MyThreadDelegate);
                }
                catch // Thread or handle hasn't been created, or you're unable to invoke.
                {

                }
            }
            else
            {
                DrawDiagnosticPanelDeviceErrorListFromGUIThread(RunningErrorLog);
            }
        }

        /// <summary>
        /// Draw the device error list.
        /// </summary>
        /// <param name="RunningErrorLog">Device error log struct.</param>
        private void DrawDiagnosticPanelDeviceErrorListFromGUIThread(DeviceRunningErrorLogFinalClass RunningErrorLog)
        {
            if (WindowState == FormWindowState.Minimized)
                return;

            if (Closing == true)
                return;

            try
            {
                if (AreWeConnected() == false)
                {
                    DrawDiagnosticPanelItemsDisconnected();
                    return;
                }

                // Remove all items
                listViewRunningErrorLog.Items.Clear();

                int i = 0;

                // The list is drawn from the last entry to the first, so the newest entry is on
                // top. The first column shows the entry's position in the list, not its row on
                // screen.
                for (i = RunningErrorLog.ErrorLogList.Count - 1; i >= 0; i--)
                {
                    // Only cleared entries show a clear time; active ones show "-". The format
                    // "yyy" pads the year to at least three digits, so four-digit years print in
                    // full.
                    if (RunningErrorLog.ErrorLogList[i].IsCleared == true)
                    {
                        Utilities.AddTo4ColListView(i.ToString(), DeviceData.DeviceErrors.GetErrorString(RunningErrorLog.ErrorLogList[i].ErrorType),
                         RunningErrorLog.ErrorLogList[i].Occurred.ToString("M/d/yyy HH:mm:ss"),
                         RunningErrorLog.ErrorLogList[i].Cleared.ToString("M/d/yyy HH:mm:ss"), listViewRunningErrorLog);
                    }
                    else
                    {
                        Utilities.AddTo4ColListView(i.ToString(), DeviceData.DeviceErrors.GetErrorString(RunningErrorLog.ErrorLogList[i].ErrorType),
                         RunningErrorLog.ErrorLogList[i].Occurred.ToString("M/d/yyy HH:mm:ss"),
                         "-", listViewRunningErrorLog);
                    }
                }

                // The count comes from the raw log, which holds both set and clear events. It can
                // therefore differ from the number of rows drawn from the final list.
                groupBoxRunningErrorLog.Text = "Running Error Log  (" + DeviceData.RunningErrorLogRaw.ErrorLogList.Count.ToString() + " entries)";
            }
            catch (Exception x1)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, x1.ToString());
            }
        }


        /// <summary>
        /// Draw the device error help. This is the font end.
        /// </summary>
        /// <param name="ActiveErrors">Device error state struct.</param>
        private void DrawDiagnosticPanelErrorHelp(DeviceErrorsClass ActiveErrors)
        {
            if (this.InvokeRequired == true)
            {
                try
                {
                    ThreadStart MyThreadDelegate = delegate() { DrawDiagnosticPanelDeviceErrorHelpFromGUIThread(ActiveErrors); };
                    this.Invoke(MyThreadDelegate);
                }
                catch // Thread or handle hasn't been created, or you're unable to invoke.
                {

                }
            }
            else
            {
                DrawDiagnosticPanelDeviceErrorHelpFromGUIThread(ActiveErrors);
            }
        }


        /// <summary>
        /// Draw the device error help.This is the back end.
        /// </summary>
        /// <param name="ActiveErrors">Device error state struct.</param>
        private void DrawDiagnosticPanelDeviceErrorHelpFromGUIThread(DeviceErrorsClass ActiveErrors)
        {
            DEVICE_ERROR_CODES ActiveErrorCode = DEVICE_ERROR_CODES.NO_ERROR;

            if (WindowState == FormWindowState.Minimized)
                return;

            if (Closing == true)
                return;

            // Don't draw unless the active device errors have changed
            if (ActiveErrors.AreErrorCodesEqual(LastActiveErrors) == true)
                return;

            // Make a copy of the current active errors to compare what we at next time this function is called.
            LastActiveErrors = ActiveErrors.GetCopy();

            // LastActiveErrors is replaced before anything is drawn. An early return below still
            // counts these errors as shown, and they are not drawn again until the active set
            // changes.
            StringBuilder sb = new StringBuilder();


            // If there are no errors ...
            if (ActiveErrors.ErrorList.Count == 0)
            {
                textBoxErrorReport.Rtf = "";
                return;
            }

            ActiveErrorCode = ActiveErrors.ErrorList[0].DeviceErrorCode;


            // The RTF group opened here is closed only at the end of the try block. Any return
            // before that leaves the box holding its previous text.
            sb.Append(@"{\rtf1\ansi ");


            try
            {
                if (AreWeConnected() == false)
                    return;

                sb.Append((@"\b " + DeviceData.DeviceErrors.GetErrorString(ActiveErrorCode) + @" \b0 \par"));

                if (ErrorHelp.ErrorHelpList == null)
                    return;

                if (ErrorHelp.ErrorHelpList.Count == 0)
                    return;

                // Each suggestion becomes its own bulleted paragraph. The text goes into the RTF
                // as is, so a backslash or brace in it is read as RTF markup.
                foreach (string Suggestion in ErrorHelp.GetErrorHelp(ActiveErrorCode).ErrorHelpList)
                {
                    sb.Append("    " + @"\bullet   " + Suggestion + @"\par");
                }


                sb.Append(@"}");

                textBoxErrorReport.SelectionBullet = false;
                textBoxErrorReport.BulletIndent = 10;

                //Populate the rich text editor
                textBoxErrorReport.Rtf = sb.ToString();
            }
            catch (Exception x1)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, x1.ToString());

                if (DebugLog != null)
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, x1.ToString());
            }
        }


        public ErrorCodes ReadErrorLogData()
        {
            ErrorCodes RetCode = ErrorCodes.NO_ERROR;
            bool DataChanged = false;

            if (UsingInternalSimulator == true)
            {
                // The simulator log is drawn again only when it differs from the last copy taken.
                if (DeviceData.RunningErrorLogRaw.IsEqual(SimulatorItems.RunningErrorLogRaw) == false)
                {
                    DeviceData.RunningErrorLogRaw = SimulatorItems.RunningErrorLogRaw.GetCopy();

                    // The final log must be rebuilt before drawing, because the draw reads
                    // RunningErrorLogFinal, not the raw log.
                    BuildFinalErrorLog();

                    DrawDiagnosticPanelDeviceErrors(DeviceData.RunningErrorLogFinal);
                }
            }
            else
            {
                // With no open stream nothing is read and DataChanged stays false, so the call
                // returns NO_ERROR without drawing.
                if (BC.peerStream != null)
                {
                    RetCode = CP.GetRunningErrorLogData(ref DeviceData.RunningErrorLogRaw, ref DataChanged);

                    // A failed read returns its code at once and nothing is redrawn.
                    if (RetCode != ErrorCodes.NO_ERROR)
                        return RetCode;
                }

                if (DataChanged == true)
                {
                    BuildFinalErrorLog();
                    DrawDiagnosticPanelDeviceErrors(DeviceData.RunningErrorLogFinal);
                }
            }

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Assembles the final error list from the raw error events.
        /// </summary>
        private void BuildFinalErrorLog()
        {
            int i = 0;
            int j = 0;
            DEVICE_ERROR_CODES ErrorCode;
            DateTime Occurred;
            DateTime Cleared;
            bool Valid = false;

            List<DeviceRunningErrorLogItemRawClass> ErrorLog = DeviceData.RunningErrorLogRaw.ErrorLogList;

            // The final list is rebuilt in full from the raw events on every call, so no entry is
            // kept from an earlier build.
            DeviceData.RunningErrorLogFinal.ErrorLogList.Clear();

            for (i = 0; i < ErrorLog.Count; i++)
            {
                // Codes of 4092 and above are one-off events with no separate clear record. Each
                // becomes one finished entry whose clear time equals its occurrence time, and it
                // is always marked valid.
                if ((int)ErrorLog[i].ErrorType >= 4092)
                {
                    Occurred = ErrorLog[i].Occurred;
                    Cleared = ErrorLog[i].Occurred;
                    ErrorCode = ErrorLog[i].ErrorType;
                    Valid = true;
                    DeviceData.RunningErrorLogFinal.ErrorLogList.Add(new DeviceRunningErrorLogItemFinalClass(ErrorCode, Occurred, Cleared, Valid));

                    continue;
                }
                else if (ErrorLog[i].SetCleared == SET_CLEARED.SET)
                {
                    Occurred = ErrorLog[i].Occurred;
                    Cleared = default(DateTime);
                    ErrorCode = ErrorLog[i].ErrorType;
                    Valid = false;

                    // The first CLEARED event of the same code at or after this position closes
                    // the entry. If none is found, Cleared stays default(DateTime) and Valid stays
                    // false, so the entry reads as still active.
                    for (j = i; j < ErrorLog.Count; j++)
                    {
                        if (ErrorLog[j].ErrorType == ErrorCode && ErrorLog[j].SetCleared == SET_CLEARED.CLEARED)
                        {
                            Cleared = ErrorLog[j].Occurred;
                            Valid = true;
                            break;
                        }
                    }

                    DeviceData.RunningErrorLogFinal.ErrorLogList.Add(new DeviceRunningErrorLogItemFinalClass(ErrorCode, Occurred, Cleared, Valid));
                }
            }
        }


        public ErrorCodes ReadErrorTotalData()
        {
            ErrorCodes RetCode = ErrorCodes.NO_ERROR;
            bool DataChanged = false;

            if (UsingInternalSimulator == true)
            {
                // The simulator totals are drawn again only when they differ from the stored
                // totals.
                if (DeviceData.DeviceErrors.IsEqual(SimulatorItems.DeviceErrors) == false)
                {
                    DeviceData.DeviceErrors = SimulatorItems.DeviceErrors.GetCopy();
                    DrawDiagnosticPanelErrorTotals(DeviceData.DeviceErrors);
                }
            }
            else
            {
                if (BC.peerStream != null)
                {
                    RetCode = CP.GetErrorTotals(ref DeviceData, ref DataChanged);

                    if (RetCode != ErrorCodes.NO_ERROR)
                        return RetCode;
                }

                if (DataChanged == true)
                    DrawDiagnosticPanelErrorTotals(DeviceData.DeviceErrors);
            }

            return ErrorCodes.NO_ERROR;
        }



        /// <summary>
        /// Read the Diagnostics -> Errors -> Warnings and Alarms -> Adjustable Parameters
        /// </summary>
        /// <returns></returns>
        public ErrorCodes ReadAdjustableWarningAndAlarmParameters()
        {
            ErrorCodes RetCode = ErrorCodes.NO_ERROR;

            if (Closing == true)
                return RetCode;

            if (UsingInternalSimulator == true)
            {
                DeviceData.CalAndConfig.WarningAndAlarmParameters = SimulatorItems.CalAndConfig.WarningAndAlarmParameters.GetCopy();
            }
            else
            {
                if (BC.peerStream != null)
                {
                    bool DummyBool = false;
                    // The change flag is not used here. The panel is always redrawn after a read.
                    RetCode = CP.GetAdjustableWarningAndAlarmParameters(ref DeviceData, ref DummyBool);

                    if (RetCode != ErrorCodes.NO_ERROR)
                        return RetCode;
                }
            }

            // The flag is set after any path that did not return an error, including when no
            // stream is open.
            HaveLoadedAdjustableWarningAndAlarmParameters = true;

            // Limits are worked out from the values just read, and before the tags and controls
            // are set up from them.
            SetDeltaPressureLimits();

            InitDiagnosticTexBoxTags();

            DrawDiagnosticPanelWarningAndAlarmItemsItems(DeviceData);

            return ErrorCodes.NO_ERROR;
        }

        private void SetDeltaPressureLimits() 
        {
            // Delta Pressure Output Alarm

            DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.LowLimit = 600;

            // The alarm low limit starts at 600 but must stay at least 100 above the warning
            // value. For example, a warning of 650 gives an alarm low limit of 750, and a warning
            // of 400 leaves it at 600.
            if (DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.LowLimit <= DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value)
                DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.LowLimit = DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value + 100;

            // Delta Pressure Output Warning

            DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.HighLimit = 2300;

            // The warning high limit starts at 2300 but must stay 100 below a set alarm. For
            // example, an alarm of 2000 gives a warning high limit of 1900. An alarm of 0 means
            // the alarm is off, so the limit stays at 2300.
            if(DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.HighLimit >= DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value && DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value != 0)
                DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.HighLimit = DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value - 100;




        }



        /// <summary>
        /// Clear the device errors.
        /// </summary>
        private void buttonClearErrors_Click(object sender, EventArgs e)
        {
            if (AreWeConnected() == false)
                return;

            // Manufacturing mode offers a choice of what to clear. The choice window opens 50
            // pixels below the top-left corner of the button.
            if (ManufacturingMode == true)
            {
                ErrorCodes RetCode = ErrorCodes.NO_ERROR;
                ClearErrorOptions ClearErrorsOptions = new ClearErrorOptions();
                Point LocationOfButton = buttonClearErrors.PointToScreen(Point.Empty);
                CLEAR_ERRORS_OPTIONS ClearOptions = ClearErrorsOptions.Show(LocationOfButton.X, LocationOfButton.Y + 50);

                if (ClearOptions != CLEAR_ERRORS_OPTIONS.NONE)
                {
                    if (UsingInternalSimulator == true)
                    {
                        // Current totals are always zeroed. Historic totals are zeroed only for
                        // the HISTORIC option, and the running log is emptied in both cases.
                        foreach (DeviceErrorClass deviceError in SimulatorItems.DeviceErrors.ErrorList)
                             deviceError.CurrentTotal = 0;

                        if (ClearOptions == CLEAR_ERRORS_OPTIONS.HISTORIC)
                        {
                            foreach (DeviceErrorClass deviceError in SimulatorItems.DeviceErrors.ErrorList)
                                deviceError.HistoricTotal = 0;
                        }

                        SimulatorItems.RunningErrorLogRaw.ErrorLogList.Clear();

                        // The simulator state is saved to the registry, so the cleared values
                        // survive a restart.
                        Utilities.SaveSimulatorSettingsToRegistry(ref SimulatorItems, DebugLog);
                    }
                    else
                    {
                        if (BC.peerStream != null)
                        {
                            RetCode = CP.ClearErrorTotals(ClearOptions);

                            if (RetCode != ErrorCodes.NO_ERROR)
                            {
                                MessageBox.Show("Error Clearing Errors" + Environment.NewLine + "Error: " + RetCode.ToString(), Application.ProductName, MessageBoxButtons.OK);
                                // A failed clear in manufacturing mode is reported and ends the
                                // handler.
                                return;
                            }
                        }
                    }
                }
            }
            else
            {
                // Outside manufacturing mode only current totals can be cleared, and only after a
                // yes answer.
                DialogResult Result = MessageBox.Show("Clear Errors?", Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (Result == DialogResult.Yes)
                {
                    ErrorCodes RetCode = ErrorCodes.NO_ERROR;

                    if (UsingInternalSimulator == true)
                    {
                        foreach (DeviceErrorClass deviceError in SimulatorItems.DeviceErrors.ErrorList)
                             deviceError.CurrentTotal = 0;

                        SimulatorItems.RunningErrorLogRaw.ErrorLogList.Clear();

                        Utilities.SaveSimulatorSettingsToRegistry(ref SimulatorItems, DebugLog);
                    }
                    else
                    {
                        if (BC.peerStream != null)
                        {
                            // Historic totals on the device are left untouched here.
                            RetCode = CP.ClearErrorTotals(CLEAR_ERRORS_OPTIONS.CURRENT);

                            if (RetCode != ErrorCodes.NO_ERROR)
                                MessageBox.Show("Error Clearing Errors" + Environment.NewLine + "Error: " + RetCode.ToString(), Application.ProductName, MessageBoxButtons.OK);
                        }
                    }
                }
            }
        }

        private void buttonExportErrorsToExcel_Click(object sender, EventArgs e)
        {
            ExportErrorReport();
        }

        private void buttonGenerateServiceReport_Click(object sender, EventArgs e)
        {
            ExportServiceReport();
        }

        /// <summary>
        /// Export the service report to excel.
        /// </summary>
        private void ExportServiceReport()
        {
            ErrorCodes RetCode = ErrorCodes.NO_ERROR;
            System.Windows.Forms.SaveFileDialog fd = new SaveFileDialog();      // Create an operator for the save dialog box
            FileInfo fi;
            string ErrorMessage = "";       // Variable to store an error message
            string x3Log = "";              // Variable to store the X3 log

            fd.Filter = "Excel Files (*.xlsx)|*.xlsx";
            fd.FilterIndex = 1;
            // The dialog opens in the folder used for the last export, read from the registry.
            fd.InitialDirectory = Utilities.ReadRegistryKeyString("ExcelExportPath");

            if (fd.ShowDialog() == DialogResult.OK)
            {
                string FileExtension = Path.GetExtension(fd.FileName);

                // Get the operational mode
                RetCode = ReadOperationalData();

                if (RetCode != ErrorCodes.NO_ERROR)
                {
                    Utilities.ShowError(RetCode.ToString(), DebugLog);
                    return;
                }

                // Get the calibration status
                RetCode = ReadCalibrationStatus();

                if (RetCode != ErrorCodes.NO_ERROR)
                {
                    Utilities.ShowError(RetCode.ToString(), DebugLog);
                    return;
                }

                // Get the configuration status
                RetCode = ReadConfigurationStatus();

                if (RetCode != ErrorCodes.NO_ERROR)
                {
                    Utilities.ShowError(RetCode.ToString(), DebugLog);
                    return;
                }

                RetCode = CP.ReadServiceData(ref x3Log);
                RetCode = ExcelExport.ExportServiceDataToExcel(DeviceData, x3Log, DebugLog, fd.FileName, ref ErrorMessage, VersionString);

                if (RetCode != ErrorCodes.NO_ERROR)
                    MessageBox.Show("Error writing error log to " + fd.FileName + "\n" + ErrorMessage, Application.ProductName);

                // The chosen folder is stored whether or not the export succeeded.
                fi = new FileInfo(fd.FileName);
                Utilities.WriteRegistryKeyString("ExcelExportPath", fi.DirectoryName);
            }
        }

        private void ExportErrorReport()
        {
        }

        private void buttonEditServiceLog_Click(object sender, EventArgs e)
        {
            // Each click creates a new service log form. It is shown before the read so it is on
            // screen while the read runs, and DoEvents lets it paint.
            formServiceLogTextForm = new ServiceLogTextForm();
            formServiceLogTextForm.ParentControl = this;
            formServiceLogTextForm.Show();
            formServiceLogTextForm.ReadFromX3();
            Application.DoEvents();
        }

        private void textBoxDiag_Enter(object sender, EventArgs e)
        {
            // Entering one of these text boxes moves the focus to panelFocus3, so the boxes never
            // keep keyboard focus.
            panelFocus3.Focus();
        }

        private void OpenInternalSimulatorInput()
        {
            // The simulator always starts with a signal strength of 4.
            SimulatorItems.SignalStrength = 4;
            // The simulated device always answers, so the copies taken from SimulatorItems carry status data.
            SimulatorItems.HaveStatusData = true;

            if (InternalSimulatorForm == null)
                InternalSimulatorForm = new InternalSimulator(this);

            InternalSimulatorForm.Parent = this;
            InternalSimulatorForm.Show();
            InternalSimulatorForm.UpdateControlsFromValues();

            // The simulator opens beside the right edge of this form, but is kept inside the
            // primary screen's working area. For example, with a width of 1920, a simulator 400
            // wide and a main form ending at 1700, its left edge becomes 1520.
            InternalSimulatorForm.Left = this.Left + this.Width;

            if ((InternalSimulatorForm.Left + InternalSimulatorForm.Width) > Screen.PrimaryScreen.WorkingArea.Width)
            {
                InternalSimulatorForm.Left = Screen.PrimaryScreen.WorkingArea.Width - InternalSimulatorForm.Width;
            }

            InternalSimulatorForm.Top = this.Top;

            // The top edge is kept on screen. If the bottom edge would fall below the working
            // area, the window moves to the top.
            if (InternalSimulatorForm.Top < 0)
            {
                InternalSimulatorForm.Top = 0;
            }

            if ((InternalSimulatorForm.Top + InternalSimulatorForm.Height) > Screen.PrimaryScreen.WorkingArea.Height)
            {
                InternalSimulatorForm.Top = 0;
            }
        }

        /// <summary>
        /// Calculate and store the trends percentage memory.
        /// </summary>
        public void SetTrendsPctMemRequired()
        {
            // The sample count is the record time divided by the sample rate over 1000, and 10000
            // samples count as one percent. For example, 3600 at a rate of 10 gives 360000
            // samples, which is 36 percent. Results are capped at 100 and cut to a whole number,
            // and a rate of 0 gives 100.
            double PctMemRequired = SimulatorItems.TrendsSettings.TrendRecordTime.Value / (SimulatorItems.TrendsSettings.TrendSampleRate.Value / 1000.0) / 10000.0;
            SimulatorItems.TrendsSettings.TrendPercentMemRequired.Value = (int)Math.Min(PctMemRequired, 100.0);

            // The signature memory uses the same formula with the signature settings.
            PctMemRequired = SimulatorItems.TrendsSettings.SignatureRecordTime.Value / (SimulatorItems.TrendsSettings.SignatureSampleRate.Value / 1000.0) / 10000.0;
            SimulatorItems.TrendsSettings.SignatureMemRequired.Value = (int)Math.Min(PctMemRequired, 100.0);
        }

        /// <summary>
        /// Get main program settings from registry
        /// </summary>
        public void GetMainProgramSettingsFromRegistry()
        {

        }

        /// <summary>
        /// Clear the statistics.
        /// </summary>
        public ErrorCodes ClearStatistics()
        {
            ErrorCodes RetCode = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator == true)
            {
                Utilities.ClearStatistics(SimulatorItems);
            }
            else
            {
                // With no open stream nothing is cleared and NO_ERROR is returned.
                if (BC.peerStream != null)
                    RetCode = CP.ClearStatistics();
            }

            return RetCode;
        }

        public ErrorCodes TestCycleMode(UInt16 TestCycleCounts, TEST_CYCLE_MODE_TYPE TestCycleModeType)
        {
            ErrorCodes RetCode = ErrorCodes.NO_ERROR;

            // The simulator has no test cycle, so this returns NO_ERROR without doing anything, as
            // it does when no stream is open.
            if (UsingInternalSimulator == false)
            {
                if (BC.peerStream != null)
                    RetCode = CP.TestCycleMode(TestCycleCounts, TestCycleModeType);
            }

            return RetCode;
        }

        public ErrorCodes ReadTestCycleData()
        {
            ErrorCodes RetCode = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator == false)
            {
                if (BC.peerStream != null)
                    RetCode = CP.GetTestCycleData(ref TestCycle);
            }

            return RetCode;
        }


        /// <summary>
        /// Simulation only function to bump up odometer data.
        /// </summary>
        /// <param name="DataIn">Existing device data.</param>
        private void AddToOdometer(ref DeviceStorage DataIn)
        {
            Random RandomNumberGenerator = new Random();
            double TempDouble = Math.Floor(RandomNumberGenerator.Next(0, 10) / 10.0);

            // Each simulated step adds 0.14 to the three-month average, 2 to auto time and 1 to
            // motor starts.
            DataIn.Odometer3MonthAvg.SetDouble(DataIn.Odometer3MonthAvg.GetDouble() + 0.14);
            DataIn.OdometerActuatorStrokes = DataIn.OdometerActuatorStrokes + (UInt32)Math.Floor(RandomNumberGenerator.Next(0, 10) / 10.0);

            DataIn.OdometerAutoTime = DataIn.OdometerAutoTime + 2;
            DataIn.OdometerMotorStarts = DataIn.OdometerMotorStarts + 1;
        }



        /// <summary>
        /// Gives Copy, a copy of the simulated device that is to replace DeviceData, DeviceData's
        /// error log, error totals and PST log, so that their own reads still compare the
        /// simulator's with what they last drew, and draw them when they differ.
        /// </summary>
        private DeviceStorage KeepDrawnLogs(DeviceStorage Copy)
        {
            Copy.RunningErrorLogRaw = DeviceData.RunningErrorLogRaw;
            Copy.RunningErrorLogFinal = DeviceData.RunningErrorLogFinal;
            Copy.DeviceErrors = DeviceData.DeviceErrors;
            Copy.PSTLog = DeviceData.PSTLog;
            return Copy;
        }

        /// <summary>
        /// Return a modified copy of the device data.
        /// Used only for simulation of pilot responses.
        /// </summary>
        /// <param name="DataIn">Current device data.</param>
        private DeviceStorage AddRandom(DeviceStorage DataIn)
        {
            Random RandomNumberGenerator = new Random();
            DeviceStorage DataOut = new DeviceStorage();
            DataOut = KeepDrawnLogs(DataIn.GetCopy());

            // Next(-2, 2) returns -2 to 1, so the position moves by -0.02 to +0.01 per call.
            DataOut.ActuatorPosition.SetDouble(DataIn.ActuatorPosition.GetDouble() + 0.01f * RandomNumberGenerator.Next(-2, 2));
            DataOut.AccumulatorPressure = DataIn.AccumulatorPressure + (UInt32)RandomNumberGenerator.Next(-2, 2);

            if (DataOut.AccumulatorPressure < 0)
                DataOut.AccumulatorPressure = 0;

            return DataOut;
        }
    }
}
