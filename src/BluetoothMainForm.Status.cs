using System;
using Microsoft.Win32;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using InTheHand.Net;
using ClosedXML.Excel;
using System.Reflection;

namespace Bluetooth_GUI
{
    public partial class BluetoothMainForm : Form
    {
        #region Drawing

        private void PaintActuatorOutput()
        {
            Graphics g;
            Graphics offScreenGraphic = null;

            // The graph is drawn off-screen first and then copied to the panel in one DrawImage
            // call, so the panel never shows a half-drawn graph.
            if (offScreenActuatorPositionBMP != null) offScreenActuatorPositionBMP.Dispose();
            offScreenActuatorPositionBMP = new Bitmap(panelActuatorOutput.Width, panelActuatorOutput.Height);
            offScreenGraphic = Graphics.FromImage(offScreenActuatorPositionBMP);
            offScreenGraphic.Clear(Color.White);

            // Delta pressure is passed negated. The scale maximum is converted to the current
            // output units.
            GraphDrawing.DrawActuatorOutput(ref offScreenGraphic, 
                -DeviceData.DeltaPressure, 
                panelActuatorOutput.Width, 
                panelActuatorOutput.Height, 
                DeviceData.OutputImpOrMetric(DeviceData.MaxActuatorOutput));
            offScreenGraphic.Dispose();

            // The bitmap is still built while closing, but nothing is drawn to the panel once the
            // form is closing.
            if (Closing == true)
                return;

            g = panelActuatorOutput.CreateGraphics();
            g.DrawImage(offScreenActuatorPositionBMP, 0, 0);
            g.Dispose();
        }


        private void SetDisplayPosition()
        {
            if (radioButtonPositionTravelUnits.Checked == true)
            {
                DisplayPositionType = DISPLAY_POSITION_TYPE.TRAVEL_UNITS;
            }
            else
            {
                DisplayPositionType = DISPLAY_POSITION_TYPE.PERCENTAGE;
            }
            // The choice is saved to the registry, and the status window is then redrawn so that
            // every reading switches units at once.
            Utilities.WriteRegistryKeyInt("DisplayPositionType", (int)DisplayPositionType);

            DrawStatusWindowItems(DeviceData);
        }


        private void SetStatusWindowActuatorPicture(STATUS_WINDOW_PICTURE Picture)
        {
            Bitmap image;
            System.IO.Stream stream;

            // The picture is reloaded only when the requested picture changes or a redraw has been
            // forced. The force flag is cleared so that it acts once.
            if (Picture != LastStatusWindowPicture || ForceActuatorPictureDraw == true)
            {
                LastStatusWindowPicture = Picture;
                ForceActuatorPictureDraw = false;

                Assembly myAssembly;
                myAssembly = Assembly.GetExecutingAssembly();

                // These names must match the embedded resource names. GetManifestResourceStream
                // returns null for a missing resource, and that clears the picture just as NO_DATA
                // does.
                switch (Picture)
                {
                    case STATUS_WINDOW_PICTURE.NO_DATA:
                        stream = null;
                        break;

                    case STATUS_WINDOW_PICTURE.ROTARY:
                        stream = myAssembly.GetManifestResourceStream(
                            "Bluetooth_GUI.rotary_5in.jpg");
                        break;

                    case STATUS_WINDOW_PICTURE.DRIVE:
                        stream = myAssembly.GetManifestResourceStream(
                            "Bluetooth_GUI.drive_5in.jpg");
                        break;

                    case STATUS_WINDOW_PICTURE.LINEAR:
                        stream = myAssembly.GetManifestResourceStream(
                            "Bluetooth_GUI.linear_5in.jpg");
                        break;

                    // Picture values not listed above fall back to the rotary image.
                    default: // Default to Rotary
                        stream = myAssembly.GetManifestResourceStream(
                            "Bluetooth_GUI.rotary_5in.jpg");
                        break;

                }
                if (stream != null)
                {
                    Rectangle r;

                    image = new Bitmap(stream);
                    r = ImageHandling.GetScaledRectangle(image, pictureBoxActuatorPicture.ClientRectangle);
                    pictureBoxActuatorPicture.Image = ImageHandling.GetResizedImage(image, r);
                }
                else
                {
                    pictureBoxActuatorPicture.Image = null;
                }
            }
        }

        #endregion

        #region BC stuff

        /// <summary>
        /// Read operational data which is updated very fast
        /// The Operational data can either be real, or an internally generated simulated set
        /// </summary>
        ErrorCodes ReadOperationalData()
        {
            ErrorCodes CPResult = ErrorCodes.NO_ERROR;

            // With neither the simulator nor an open peer stream, nothing is read. The result is
            // NO_ERROR, and the display is redrawn from the existing DeviceData.
            if (UsingInternalSimulator == true)
            {
                DeviceData.Warning = SimulatorItems.Warning;
                DeviceData.Alarm = SimulatorItems.Alarm;
                DeviceData.SignalStrength = SimulatorItems.SignalStrength;
                DeviceData.OperationalMode = SimulatorItems.OperationalMode;
                DeviceData.ActiveErrors = SimulatorItems.ActiveErrors.GetCopy();
                DeviceData.OperationalSubmodeAuto = SimulatorItems.OperationalSubmodeAuto;
                DeviceData.OperationalSubmodeManual = SimulatorItems.OperationalSubmodeManual;
                DeviceData.LastPSTStatus = SimulatorItems.LastPSTStatus;
                // LastError is taken from the first active error only when the list is non-empty.
                // With no errors it keeps its previous value.
                if (DeviceData.ActiveErrors.ErrorList.Count != 0)
                {
                    DeviceData.LastError = DeviceData.ActiveErrors.ErrorList[0].DeviceErrorCode;
                }
            }
            else if (BC.peerStream != null)
            {
                CPResult = CP.GetOperationalData(ref DeviceData); //Gets the Warning, Alarm, and Status which is updated very frequently
            }

            DrawOperationalData();

            return (CPResult);
        }

        public void DrawOperationalData()
        {
            COMBINED_WARNING_AND_ALARM_STATUS LastGlobalWarningAndAlarmStatus;

            LastGlobalWarningAndAlarmStatus = GlobalWarningAndAlarmStatus;
            GlobalLastPDSTStatus = DeviceData.LastPSTStatus;
            // Precedence is alarm, then warning, then a failed PST with at least one active error,
            // then OK. A failed PST with an empty error list still shows OK.
            if (DeviceData.Alarm == WARNING_AND_ALARM_STATUS.ACTIVE)
            {
                GlobalWarningAndAlarmStatus = COMBINED_WARNING_AND_ALARM_STATUS.ALARM;
            }
            else if (DeviceData.Warning == WARNING_AND_ALARM_STATUS.ACTIVE)
            {
                GlobalWarningAndAlarmStatus = COMBINED_WARNING_AND_ALARM_STATUS.WARNING;
            }
            else if ((DeviceData.LastPSTStatus == PST_STATUS.FAIL) && (DeviceData.ActiveErrors.ErrorList.Count != 0))
            {
                GlobalWarningAndAlarmStatus = COMBINED_WARNING_AND_ALARM_STATUS.WARNING;
            }
            else
            {
                GlobalWarningAndAlarmStatus = COMBINED_WARNING_AND_ALARM_STATUS.OK;
            }
            // The tab repaint and mode/status refresh run only when the combined status changes
            // from the value saved at the top of this method. Moving the save after the update
            // would stop these redraws from ever firing.
            if (GlobalWarningAndAlarmStatus != LastGlobalWarningAndAlarmStatus)  //These only get drawn if it has changed
            {
                DrawWarningAndAlarmStatus(true);        
                tabControl1.Invalidate();   //We want to force a tab refresh so that the tab color will be correct
                UpdateOperationalModeAndStatusDisplays();
            }
            switch (Panel)
            {
                case PANEL.CONNECTION_PANEL:
                case PANEL.STATUS_PANEL:
                case PANEL.PST_PANEL:
                case PANEL.DIAGNOSTIC_PANEL:
                case PANEL.CALIBRATION_PANEL:
                case PANEL.CONFIGURATION_PANEL:
                case PANEL.TRENDS_PANEL:
                    // Call DrawPanelsOperationalModeAndStatus, which updates mode, warning, and alarm status
                    // Since this is a base class, and this function is updated (Delegated) from the background thread,
                    //need to check if an error occurs, and if so use the Invoke function to push the display change onto the GUI's thread.

                    if (this.InvokeRequired == true)
                    {
                        try
                        {
                            this.Invoke((ThreadStart)delegate()
                            {
                                // The connection is re-checked inside the delegate because it runs
                                // later on the GUI thread. If the link has dropped by then, the
                                // panels are not redrawn.
                                if (BC.AreWeConnected == true)
                                {
                                    DrawPanelsOperationalModeAndStatus(DeviceData.OperationalMode, DeviceData.OperationalSubmodeAuto, DeviceData.OperationalSubmodeManual);
                                }

                            });
                        }
                        catch (Exception e)  //If the Exception occurs, we are either closing, or not connected anymore
                        {
                            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
                        }
                    }
                    else
                    {
                        DrawPanelsOperationalModeAndStatus(DeviceData.OperationalMode, DeviceData.OperationalSubmodeAuto, DeviceData.OperationalSubmodeManual);
                    }

                    //And finally update the error help button based on the current errors in the device.
                    DrawDiagnosticPanelErrorHelp(DeviceData.ActiveErrors);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Invoke marshals the draw onto the GUI thread when called from the reader thread. An
        /// exception from Invoke during shutdown or disconnect is logged, not rethrown.
        /// </summary>
        private void DrawWarningAndAlarmStatus(bool WarningAndAlarmStatusChanged)
        {
            if (this.InvokeRequired == true)
            {
                try
                {
                    this.Invoke((ThreadStart)delegate()
                    {
                        DrawWarningAndAlarmStatusFromGUIThread(WarningAndAlarmStatusChanged);
                    });
                }
                catch (Exception e)  //If the Exception occurs, we are either closing, or not connected anymore
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
                }
            }
            else
            {
                DrawWarningAndAlarmStatusFromGUIThread(WarningAndAlarmStatusChanged);
            }
        }

        private void DrawWarningAndAlarmStatusFromGUIThread(bool WarningAndAlarmStatusChanged)
        {
            if (WarningAndAlarmStatusChanged == true)
            {
                tabControl1.Invalidate();   //We want to force a tab refresh so that the tab color will be correct
            }
            // Only the status panel has warning and alarm indicators here; on every other panel
            // only the tab invalidate applies.
            switch (Panel)
            {
                case PANEL.STATUS_PANEL:
                    switch (DeviceData.OperationalMode)
                    {
                        case OPERATIONAL_MODE.MANUAL:
                        case OPERATIONAL_MODE.SETUP:
                            // In MANUAL and SETUP the status panel shows both warning and alarm as
                            // ACTIVE, whatever the device reports. Only AUTO shows the real flags,
                            // and any other mode blanks them.
                            DrawStatusWarningAndAlarmStatus(WARNING_AND_ALARM_STATUS.ACTIVE, WARNING_AND_ALARM_STATUS.ACTIVE);
                            break;

                        case OPERATIONAL_MODE.AUTO:
                            DrawStatusWarningAndAlarmStatus(DeviceData.Warning, DeviceData.Alarm);
                            break;

                        default:
                            DrawStatusWarningAndAlarmStatus(WARNING_AND_ALARM_STATUS.NO_DATA, WARNING_AND_ALARM_STATUS.NO_DATA);
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Reads all of the data that can be gathered from the Connection Panel, 
        /// which are mostly Text Boxes which get updated every 200msec
        /// </summary>
        ErrorCodes ReadCombinedConnectionPanelItems()
        {
            ErrorCodes CPResult = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator == true)
            {
                // In simulator mode DeviceData is replaced by a new randomised object. The tags
                // and model info must therefore be refilled, and HaveStatusData set, after the
                // assignment and not before. Each call also advances the simulator's odometer.
                DeviceData = AddRandom(SimulatorItems);
                InitCalAndConfigTextBoxTags();

                FillInInfoFromModelData(ref DeviceData);
                AddToOdometer(ref SimulatorItems);

                DeviceData.HaveStatusData = true;
            }
            else if (BC.peerStream != null)
            {
                CPResult = CP.RequestConnectionPanelItems(ref DeviceData);  //These items are grouped as such for fast updating
                // HaveStatusData follows the result of the latest request, so one failed read
                // blanks the status window on the next draw.
                if (CPResult == ErrorCodes.NO_ERROR)
                {
                    DeviceData.HaveStatusData = true;
                }
                else
                {
                    DeviceData.HaveStatusData = false;
                }
            }

            return (CPResult);
        }

        ErrorCodes ReadCombinedStatusPanelItems()
        {
            ErrorCodes CPResult = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator == true)
            {
                DeviceData = AddRandom(SimulatorItems);
                InitCalAndConfigTextBoxTags();

                FillInInfoFromModelData(ref DeviceData);
                AddToOdometer(ref SimulatorItems);

                DeviceData.HaveStatusData = true;
            }
            else if (BC.peerStream != null)
            {
                CPResult = CP.RequestStatusPanelItems(ref DeviceData);  //These items are grouped so as to get all of and only those items which need to be updated now for efficient packet utilization.
                if (CPResult == ErrorCodes.NO_ERROR)
                {
                    DeviceData.HaveStatusData = true;
                }
                else
                {
                    DeviceData.HaveStatusData = false;
                }
            }

            return (CPResult);
        }

        /* Reads the calibration and configuration items
           Inputs: NONE Outputs: None, Comments: Reads all cal, config, factory, and config status items */
        ErrorCodes ReadCombinedCalibrationPanelItems()
        {
            // The snapshot is taken before the read so that CheckForChangedConfigValues can
            // compare the old and new configuration. The tags and the comparison run even when the
            // read failed.
            DeviceStorage OldDeviceData = DeviceData.GetCopy();
            DeviceStorage FromActuatorDeviceData = new DeviceStorage();
            ErrorCodes CPResult = ErrorCodes.NO_ERROR;
            bool HaveNewCalibrationData = false;


            if (UsingInternalSimulator == true)
            {
                // The simulator path replaces DeviceData with a copy of SimulatorItems and leaves
                // HaveStatusData as the simulator holds it.
                DeviceData = KeepDrawnLogs(SimulatorItems.GetCopy());
            }
            else if (BC.peerStream != null)
            {
                CPResult = CP.RequestCalibrationPanelItems(ref DeviceData, ref HaveNewCalibrationData);
                if (CPResult == ErrorCodes.NO_ERROR)
                {
                    DeviceData.HaveStatusData = true;
                }
                else
                {
                    DeviceData.HaveStatusData = false;
                }
            }

            InitCalAndConfigTextBoxTags();
            CheckForChangedConfigValues(OldDeviceData, DeviceData);

            return (CPResult);
        }


        /// <summary>
        /// Reads Operational Status from the Actuator
        /// </summary>
        /// <returns></returns>
        public ErrorCodes ReadActuatorStatus()
        {
            ErrorCodes CPResult = ErrorCodes.NO_ERROR;

            if (UsingInternalSimulator == true)
            {
                DeviceData = AddRandom(SimulatorItems);
                InitCalAndConfigTextBoxTags();
                // Read while an edit is open too: the PST, Diagnostics and Trends tags held the
                // replaced object.
                InitPSTTexBoxTags();
                InitDiagnosticTexBoxTags();
                InitTrendsTexBoxTags();

                FillInInfoFromModelData(ref DeviceData);
                AddToOdometer(ref SimulatorItems);

                DeviceData.HaveStatusData = true;
            }
            else if (BC.peerStream != null)
            {
                CPResult = CP.GetActuatorStatus(ref DeviceData);
                if (CPResult == ErrorCodes.NO_ERROR)
                {
                    DeviceData.HaveStatusData = true;
                }
                else
                {
                    DeviceData.HaveStatusData = false;
                }
            }

            return (CPResult);
        }

        /// <summary>
        /// The same marshalling pattern is used here. DeviceData is passed in, so the draw uses the
        /// object this call was given.
        /// </summary>
        private void DrawStatusWindowItems(DeviceStorage DeviceData)
        {
            if (this.InvokeRequired == true)
            {
                try
                {
                    this.Invoke((ThreadStart)delegate()
                    {
                        DrawStatusWindowItemsFromGUIThread(DeviceData);
                    });
                }
                catch (Exception e)  //If the Exception occurs, we are either closing, or not connected anymore
                {
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
                }
            }
            else
            {
                DrawStatusWindowItemsFromGUIThread(DeviceData);
            }
        }

        private void DrawStatusWindowItemsFromGUIThread(DeviceStorage DeviceData)
        {
            // Nothing is drawn while the form is minimized or closing, and the controls keep their
            // last values.
            if (WindowState == FormWindowState.Minimized)
            {
                return;
            }

            if (Closing == true)
                return;

            try
            {
                bool HaveADriveType;
                // The length check guards Substring(0, 3). Model IDs shorter than three
                // characters, or a read with no status data, fall back to NO_DATA.
                if ((DeviceData.Model_ID.Length >= 3) && (DeviceData.HaveStatusData == true))
                {
                    if (DeviceData.Model_ID.Substring(0, 3) == "X3R")
                    {
                        SetStatusWindowActuatorPicture(STATUS_WINDOW_PICTURE.ROTARY);
                        HaveADriveType = true;
                    }
                    else if (DeviceData.Model_ID.Substring(0, 3) == "X3D")
                    {
                        SetStatusWindowActuatorPicture(STATUS_WINDOW_PICTURE.DRIVE);
                        HaveADriveType = true;
                    }
                    else if (DeviceData.Model_ID.Substring(0, 3) == "X3L")
                    {
                        SetStatusWindowActuatorPicture(STATUS_WINDOW_PICTURE.LINEAR);
                        HaveADriveType = true;
                    }
                    else
                    {
                        SetStatusWindowActuatorPicture(STATUS_WINDOW_PICTURE.NO_DATA);
                        HaveADriveType = false;
                    }
                }
                else
                {
                    SetStatusWindowActuatorPicture(STATUS_WINDOW_PICTURE.NO_DATA);
                    HaveADriveType = false;
                }


                // The hydraulic output is shown only for a recognised model prefix on a device
                // that has delta pressure sensors.
                if ((DeviceData.CalAndConfig.DeltaPressureSensors == true) && (HaveADriveType != false))
                {
                    ShowHydraulicOutput(true);
                }
                else
                {
                    ShowHydraulicOutput(false);
                }
                if (DeviceData.HaveStatusData == false)
                {
                    textBoxControlCommand.Text = "";
                    textBoxActuatorPosition.Text = "";
                    panelActiveFeedbackMain.BackColor = Color.Transparent;
                    panelActiveFeedbackRedundant.BackColor = Color.Transparent;
                    textBoxDeviation.Text = "";
                    textBoxPositionTransmitter.Text = "";
                    textBoxAccumulatorPressure.Text = "";
                    textBoxDeltaPressure.Text = "";
                    textBoxActuatorOutput.Text = "";
                    textBoxOdometer3MonthAveragePosition.Text = "";
                    textBoxOdometerActuatorStrokes.Text = "";
                    textBoxOdometerTotalAutoTime.Text = "";
                    textBoxOdomoterMotorStats.Text = "";
                    textBoxOdometerBoosterStarts.Text = "";
                    textBoxOdomoterAccumulatorStarts.Text = "";
                }
                else
                {
                    textBoxControlCommand.Text = GetCommandFromPercent(DeviceData.ControlCommand.GetDouble()).ToString(GetNumberFormat()) + " " + GetTravelUnitsOrPercentage();
                    textBoxActuatorPosition.Text = GetPositionFromPercent(DeviceData.ActuatorPosition.GetDouble()).ToString(GetNumberFormat()) + " " + GetTravelUnitsOrPercentage();

                    // Out-of-range flags replace the formatted position text. When both flags are
                    // set, "High" is written last and wins.
                    if (DeviceData.ActuatorPosition.LowerThanLow == true)
                    {
                        textBoxActuatorPosition.Text = "Low";
                    }
                    if (DeviceData.ActuatorPosition.HigherThanHigh == true)
                    {
                        textBoxActuatorPosition.Text = "High";
                    }

                     textBoxDeviation.Text = GetScaledValueFromPercent(DeviceData.Deviation.GetDouble()).ToString(GetNumberFormat()) + " " + GetTravelUnitsOrPercentage();
                     textBoxPositionTransmitter.Text = GetTransmitterValueString();


                    // FeedbackType values other than MAIN and REDUNDANT leave both indicator
                    // colours as they were.
                    switch (DeviceData.FeedbackType)
                    {
                        case FEEDBACK_TYPE.MAIN:
                            panelActiveFeedbackMain.BackColor = COLORS.COLOR_OK;
                            panelActiveFeedbackRedundant.BackColor = Color.Transparent;
                            break;

                        case FEEDBACK_TYPE.REDUNDANT:
                            panelActiveFeedbackMain.BackColor = Color.Transparent;
                            panelActiveFeedbackRedundant.BackColor = COLORS.COLOR_OK;
                            break;
                    }




                    // The accumulator pressure is truncated to int before unit conversion, so any
                    // fractional part is dropped.
                    textBoxAccumulatorPressure.Text =
                        DeviceData.PressureImpOrMetric((int)DeviceData.AccumulatorPressure).ToString("N0") + " " + DeviceData.GetPressureUnits();

                    textBoxActuatorOutputPerc.Text = DeviceData.ActuatorOutputPerc.ToString("N1") + " %";


                    textBoxDeltaPressure.Text =
                        DeviceData.PressureImpOrMetric(DeviceData.DeltaPressure).ToString("N0") + " " + DeviceData.GetPressureUnits();
                    textBoxActuatorOutput.Text =
                        DeviceData.OutputImpOrMetric(DeviceData.ActuatorOutput).ToString("N0") + " " + DeviceData.GetForceOrTorqueUnits();

                    textBoxOdomoterMotorStats.Text = DeviceData.OdometerMotorStarts.ToString("N0");
                    textBoxOdometerActuatorStrokes.Text = DeviceData.OdometerActuatorStrokes.ToString("N0");
                    textBoxOdometerBoosterStarts.Text = DeviceData.OdometerBoosterStarts.ToString("N0");
                    textBoxOdomoterAccumulatorStarts.Text = DeviceData.OdometerAccumulatorStarts.ToString("N0");
                    textBoxOdometerTotalAutoTime.Text = DeviceData.OdometerAutoTime.ToString("N0") + " hrs";
                    textBoxOdometer3MonthAveragePosition.Text = DeviceData.Odometer3MonthAvg.GetDouble().ToString("N1") + " %";
                }
                // Each paint is wrapped in its own semaphore, so it waits for any other holder of
                // that semaphore before drawing.
                OKToDrawCommandAndPositionSem.WaitOne();
                try
                {
                    PaintCommandAndPosition();
                }
                finally
                {
                    OKToDrawCommandAndPositionSem.Release();
                }

                OKToDrawActuatorOutputSem.WaitOne();
                try
                {
                    PaintActuatorOutput();
                }
                finally
                {
                    OKToDrawActuatorOutputSem.Release();
                }

                // false means this call does not invalidate the tab control; only a change in the
                // combined status does that.
                DrawWarningAndAlarmStatus(false);


                if (DeviceData.CalAndConfig.Accumulator == true)
                {
                    Utilities.SetTextBoxEnableBlank(textBoxAccumulatorPressure, true);
                }
                else
                {
                    Utilities.SetTextBoxEnableBlank(textBoxAccumulatorPressure, false);
                }
            }
            catch (Exception E)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, E.ToString());
            }
        }

        private double GetMaxActuatorPosition()
        {
            double MaxActuatorPosition;


            MaxActuatorPosition = Utilities.GetTravelSpan(DeviceData);
            // English units keep the raw travel span. Metric scales only linear travel by this
            // factor, so a linear span of 2.0 becomes about 50.8; rotary travel is left unscaled.
            // Any other unit setting gives 0.
            if (CurrentUnitsOfMeasure != UnitsOfMeasure.English)
            //Spec change to do nothing unless Metric
            {
                if (CurrentUnitsOfMeasure == UnitsOfMeasure.Metric)
                {
                    if (DeviceData.DeviceTravelType == DEVICE_TRAVEL_TYPE.LINEAR)
                    {
                        MaxActuatorPosition = MaxActuatorPosition * 25.4000508001016;
                    }
                }
                else
                {
                    MaxActuatorPosition = 0;
                }
            }


            switch (DisplayPositionType)
            {
                case DISPLAY_POSITION_TYPE.TRAVEL_UNITS:
                    // A zero travel range forces a maximum of 1.0, so the scaled command and
                    // position stay finite. A negative travel span is shown by its magnitude. In
                    // percentage mode the maximum is always 100, so the percent passes through
                    // unchanged.
                    if (DeviceData.TravelRange == 0)
                    {
                        MaxActuatorPosition = 1.0;
                    }
                    else if (MaxActuatorPosition > 0)
                    {
                        MaxActuatorPosition = MaxActuatorPosition;
                    }
                    else
                    {
                        MaxActuatorPosition = -MaxActuatorPosition;
                    }
                    break;

                case DISPLAY_POSITION_TYPE.PERCENTAGE:
                    MaxActuatorPosition = 100.0;
                    break;

                default:
                    MaxActuatorPosition = 100.0;
                    break;
            }

            return (MaxActuatorPosition);
        }

        /// <summary>
        /// Travel units show two decimals and percentages one; any other display type is rounded to
        /// whole numbers.
        /// </summary>
        private String GetNumberFormat()
        {
            switch (DisplayPositionType)
            {
                case DISPLAY_POSITION_TYPE.TRAVEL_UNITS:
                    return ("0.00");

                case DISPLAY_POSITION_TYPE.PERCENTAGE:
                    return ("0.0");

                default:
                    return ("0");
            }
        }

        /* Maps from command seen by the actuator, to the command in the current units of measure */
        private double GetCommandFromPercent(double Percent)
        {
            // This scales the device's percent by the current maximum. For example, 50 % of a 4.0
            // travel span shows 2.0, and in percentage mode 50 % shows 50.0.
            return (GetMaxActuatorPosition() * Percent / 100.0);
        }

        /* Maps from position seen by the actuator, to the position in the current units of measure */
        private double GetPositionFromPercent(double Percent)
        {
            double Value;

            Value = 0;

            switch (DeviceData.CalAndConfig.CalPositionTransmitter.PositionTransmitterType)
            {
                case DIRECTION_TYPE.DIRECT:
                    Value = GetMaxActuatorPosition() * Percent / 100.0;
                    break;


                case DIRECTION_TYPE.REVERSE:
                    Value = GetMaxActuatorPosition() * Percent / 100.0;
                    break;
            }

            return (Value);
        }

        private String GetTransmitterValueString()
        {
            int FactoryLow, FactoryHigh, FactorySpan, SpanAboveFactoryLow;
            String ReturnValue;
            DIRECTION_TYPE TransmitterType, ActuatorDirection;
            double PercentValue;
            double TransmitterValue;

            FactoryLow = DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.Value;
            FactoryHigh = DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.Value;
            // The factory span is the divisor for every reading below. Because the division is
            // done in double, a span of zero gives Infinity or NaN in the text rather than an
            // exception.
            FactorySpan = FactoryHigh - FactoryLow;
            SpanAboveFactoryLow = DeviceData.PositionTransmitter.RawVal - FactoryLow;

            TransmitterType = DeviceData.CalAndConfig.CalPositionTransmitter.PositionTransmitterType;
            // The actuator counts as REVERSE whenever the primary stroke-limit low raw value is
            // above the high one. An equal low and high count as DIRECT.
            if (DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow.RawVal > DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh.RawVal)
            {
                ActuatorDirection = DIRECTION_TYPE.REVERSE;
            }
            else
            {
                ActuatorDirection = DIRECTION_TYPE.DIRECT;
            }

            lblActuatorDirection.Text = ActuatorDirection.ToString();
            lblTransmitterDirection.Text = TransmitterType.ToString();

            if (DisplayPositionType == DISPLAY_POSITION_TYPE.PERCENTAGE)
            {
                // When the transmitter direction matches the actuator direction, the fraction runs
                // upward from the factory low. Otherwise it is mirrored. For example, with factory
                // low 1000, high 5000 and raw 2000, the span is 4000 and the offset is 1000, so
                // matched directions show 25.0 % and mismatched ones show 75.0 %.
                if (TransmitterType == ActuatorDirection)
                {
                    PercentValue = (double)SpanAboveFactoryLow / (double)FactorySpan;
                }
                else
                {
                    PercentValue = ((double)FactorySpan - (double)SpanAboveFactoryLow) / (double)FactorySpan;
                }
                DeviceData.PositionTransmitterWithReverse = PercentValue;

                ReturnValue = (PercentValue * 100.0).ToString("F1") + " %";
            }
            else
            {
                // In mA mode the transmitter reading ignores direction and maps the fraction onto
                // 4–20 mA. For example, a fraction of 0.25 gives 4 + 0.25 × 16 = 8.0 mA, and a
                // fraction of 1.0 gives 20.0 mA.
                PercentValue = (double)SpanAboveFactoryLow / (double)FactorySpan;
                DeviceData.PositionTransmitterWithReverse = PercentValue;


                TransmitterValue = 4.0 + PercentValue * 16.0;
                ReturnValue = (TransmitterValue).ToString("F1") + " mA";
            }
            return (ReturnValue);
        }

        private double GetReversedPosition(double PositionIn)
        {
            double ReturnValue;

            ReturnValue = 0;

            GetMaxActuatorPosition();

            switch (DeviceData.CalAndConfig.CalPositionTransmitter.PositionTransmitterType)
            {
                case DIRECTION_TYPE.DIRECT:
                    ReturnValue = PositionIn;
                    break;


                case DIRECTION_TYPE.REVERSE:
                    ReturnValue = PositionIn;
                    break;
            }

            return (ReturnValue);
        }


        private double GetScaledValueFromPercent(double Percent)
        {
            switch (DisplayPositionType)
            {
                case DISPLAY_POSITION_TYPE.TRAVEL_UNITS:
                    // Deviation in travel units scales by MechanicalTravel rather than by
                    // GetMaxActuatorPosition. For example, 10 % of a mechanical travel of 3.0
                    // shows 0.30. In percentage mode the value is returned unchanged.
                    return (Percent * DeviceData.MechanicalTravel / 100.0);

                case DISPLAY_POSITION_TYPE.PERCENTAGE:
                    return (Percent);

                default:
                    return (Percent);
            }
        }

        private double GetMinimumActuatorTravel()
        {
            // The minimum travel is 0 in every display type.
            switch (DisplayPositionType)
            {
                case DISPLAY_POSITION_TYPE.TRAVEL_UNITS:
                    return (0);

                case DISPLAY_POSITION_TYPE.PERCENTAGE:
                    return (0);

                default:
                    return (0);
            }
        }



        private void DrawStatusWarningAndAlarmStatus(WARNING_AND_ALARM_STATUS WarningStatus, WARNING_AND_ALARM_STATUS AlarmStatus)
        {
            try
            {
                // Warnings use the warning colour and alarms use the error colour. Status values
                // not listed leave the label and colour unchanged.
                switch (WarningStatus)
                {
                    case WARNING_AND_ALARM_STATUS.NO_DATA:
                        labelWarningStatus.Text = "";
                        panelWarningStatus.BackColor = Color.Transparent;
                        break;

                    case WARNING_AND_ALARM_STATUS.OK:
                        labelWarningStatus.Text = "OK";
                        panelWarningStatus.BackColor = COLORS.COLOR_OK;
                        break;

                    case WARNING_AND_ALARM_STATUS.ACTIVE:
                        labelWarningStatus.Text = "ACTIVE";
                        panelWarningStatus.BackColor = COLORS.COLOR_WARNING;
                        break;
                }

                switch (AlarmStatus)
                {
                    case WARNING_AND_ALARM_STATUS.NO_DATA:
                        labelAlarmStatus.Text = "";
                        panelAlarmStatus.BackColor = Color.Transparent;
                        break;

                    case WARNING_AND_ALARM_STATUS.OK:
                        labelAlarmStatus.Text = "OK";
                        panelAlarmStatus.BackColor = COLORS.COLOR_OK;
                        break;

                    case WARNING_AND_ALARM_STATUS.ACTIVE:
                        labelAlarmStatus.Text = "ACTIVE";
                        panelAlarmStatus.BackColor = COLORS.COLOR_ERROR;
                        break;
                }
            }
            catch (Exception e)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
            }
        }



        /// <summary>
        /// The mode and submode are drawn on all six panels on every call, whichever panel is
        /// visible.
        /// </summary>
        private void DrawPanelsOperationalModeAndStatus(OPERATIONAL_MODE OperationalMode, OPERATIONAL_SUBMODE_AUTO SubModeAuto, OPERATIONAL_SUBMODE_MANUAL SubModeManual)
        {        // The OperationalMode and OPERATIONAL_SUBMODE_AUTO / MANUAL are found on every panel

            //Operational Mode
            DrawPanelOperationalMode(OperationalMode, SubModeAuto, SubModeManual, labelOperationalModeStatus, panelOperationalModeStatus);
            DrawPanelOperationalMode(OperationalMode, SubModeAuto, SubModeManual, labelOperationalModeCalibration, panelOperationalModeCalibration);
            DrawPanelOperationalMode(OperationalMode, SubModeAuto, SubModeManual, labelOperationalModeConfig, panelOperationalModeConfig);
            DrawPanelOperationalMode(OperationalMode, SubModeAuto, SubModeManual, labelOperationalModeDiagnostics, panelOperationalModeDiagnostics);
            DrawPanelOperationalMode(OperationalMode, SubModeAuto, SubModeManual, labelOperationalModeTrends, panelOperationalModeTrends);
            DrawPanelOperationalMode(OperationalMode, SubModeAuto, SubModeManual, labelOperationalModePST, panelOperationalModePST);

            if (LastOperationalMode != OperationalMode)
            {
                // Need to force a repaint of the tabs, since the mode change may have changed the status indication for the tab
                // Make sure it's painted according to the operational mode
                tabControl1.Invalidate();

                // Controls are enabled or disabled only on a mode transition. LastOperationalMode
                // is updated afterwards, so each transition is applied exactly once.
                EnableControlsBasedOnOperationalMode(OperationalMode, DeviceData);

                LastOperationalMode = OperationalMode;
            }



            // Trend states not listed here leave the label text unchanged.
            switch (DeviceData.TrendRecordState)
            {
                case (TREND_RECORD_STATE.NOT_RECORDING):
                    labelTrendRecodState.Text = "";
                    break;

                case (TREND_RECORD_STATE.SIGNATURE_COMPLETE):
                    labelTrendRecodState.Text = "Signature Complete";
                    break;

                case (TREND_RECORD_STATE.SIGNATURE_HOLD):
                    labelTrendRecodState.Text = "Hold";
                    break;

                case (TREND_RECORD_STATE.SIGNATURE_MOVING_TO_END):
                    labelTrendRecodState.Text = "Moving to End";
                    break;

                case (TREND_RECORD_STATE.SIGNATURE_MOVING_TO_START):
                    labelTrendRecodState.Text = "Moving to Start";
                    break;

                case (TREND_RECORD_STATE.SIGNATURE_RETURN_TO_START):
                    labelTrendRecodState.Text = "Return to Start";
                    break;

                case (TREND_RECORD_STATE.TREND_RECORDING):
                    labelTrendRecodState.Text = "Trend Recorning";
                    break;

                case (TREND_RECORD_STATE.PROFILE_MOVING_TO_START):
                    labelTrendRecodState.Text = "Profile Moving to Start";
                    break;

                case (TREND_RECORD_STATE.PROFILE_RECORDING):
                    labelTrendRecodState.Text = "Profile Recorning";
                    break;

                case (TREND_RECORD_STATE.PROFILE_COMPLETE):
                    labelTrendRecodState.Text = "Profile Complete";
                    break;
            }
        }

        private void EnableControlsBasedOnOperationalMode(OPERATIONAL_MODE OperationalMode, DeviceStorage DeviceData)
        {
            // The PST panel follows the mode: it is disconnected for NO_DATA, read-only in AUTO,
            // and editable in MANUAL and SETUP.
            switch (OperationalMode)
            {
                case OPERATIONAL_MODE.NO_DATA:
                    DrawPSTPanelItemsDisconnected();
                    break;

                case OPERATIONAL_MODE.AUTO:
                    DrawPSTPanelItemsEnabled(false);
                    break;

                case OPERATIONAL_MODE.MANUAL:
                case OPERATIONAL_MODE.SETUP:
                    DrawPSTPanelItemsEnabled(true);
                    break;
            }


            // The editing controls are enabled only in SETUP. The mechanical travel box stays
            // disabled in every mode, including SETUP.
            switch (OperationalMode)
            {
                case OPERATIONAL_MODE.NO_DATA:
                case OPERATIONAL_MODE.AUTO:
                case OPERATIONAL_MODE.MANUAL:
                    EnableStrokeLimitButtons(false);
                    EnableStrokeLimitTextBoxes(false);
                    EnablePositionTransmitterTextBoxes(false);
                    EnableConfigurationParameterPullDowns(false);
                    EnableSpeedTextBoxes(false);
                    EnableDrivesTextBoxes(false);
                    EnableRelayControl(false);
                    EnableLoadSaveConfigButtons(false);
                    Utilities.SetTextBoxEnableBlank(textBoxDrivenDeviceMechanicalTravel, false);
                    SetAnalogInputTextBoxesEnable(false);
                    break;

                case OPERATIONAL_MODE.SETUP:
                    EnableStrokeLimitButtons(true);
                    EnableStrokeLimitTextBoxes(true);
                    EnablePositionTransmitterTextBoxes(true);
                    EnableConfigurationParameterPullDowns(true);
                    EnableSpeedTextBoxes(true);
                    EnableDrivesTextBoxes(true);
                    EnableRelayControl(true);
                    EnableLoadSaveConfigButtons(true);
                    Utilities.SetTextBoxEnableBlank(textBoxDrivenDeviceMechanicalTravel, false);
                    // The configuration status is re-read on entering SETUP so that the newly
                    // enabled controls start from current values.
                    ReadConfigurationStatus();

                    // The analog input boxes are enabled only in SETUP with a 0–20 mA control
                    // signal. In SETUP with any other signal they keep their previous state.
                    if (DeviceData.CalAndConfig.ControlSignal == CONTROL_SIGNAL_TYPE.ANALOG)
                    {
                        SetAnalogInputTextBoxesEnable(true);
                    }

                    break;
            }
        }

        private void EnableRedundantFeedback(bool isEnabled)
        {
            textBoxRedundantCylinderEndHigh.Enabled = isEnabled;
            textBoxRedundantCylinderEndLow.Enabled = isEnabled;
            textBoxRedundantPositionHigh.Enabled = isEnabled;
            textBoxRedundantPositionLow.Enabled = isEnabled;
        }

        private void EnableAnalogInput(bool isEnabled)
        {
            textBoxAnalogInputCurrentCSInput.Enabled = isEnabled;
            textBoxAnalogInputSignalHigh.Enabled = isEnabled;
            textBoxAnalogInputSignalLow.Enabled = isEnabled;
        }

        private void EnableFeedbackValues(bool isEnabled)
        {
            
        }


        #endregion
    }
}
