using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Window of the internal device simulator: shows and edits the main form's SimulatorItems and
    /// serves the simulated trend recordings.
    /// </summary>
    public partial class InternalSimulator : Form
    {
        /// <summary>
        /// This hides Form.Parent. Through this field the simulator reaches the main form and its
        /// SimulatorItems.
        /// </summary>
        public new BluetoothMainForm Parent;

        private const int MAX_TREND_POINTS = 4096;
        private const int POINTS_PER_BLOCK = 38;

        private delegate void LabelStringsMethod(ref DeviceStorage DeviceData, ref string Str1, ref string Str2);

        private class SimulatorRecording
        {
            public short TrendIndex;
            public RECORDING_TYPE RecordingType;
            public TrendsSettingsClass Settings;
            public double StartPosition;
            public double Command;

            /// <summary>
            /// Keeps the simulated device's trend settings, position and command that the points
            /// are later computed from.
            /// </summary>
            public SimulatorRecording(short NewTrendIndex, RECORDING_TYPE NewRecordingType, DeviceStorage Items)
            {
                TrendIndex = NewTrendIndex;
                RecordingType = NewRecordingType;
                // The settings are copied, so later edits in the simulator do not change a
                // recording that was already made. Position and command are also fixed at the
                // moment of recording.
                Settings = Items.TrendsSettings.GetCopy();
                StartPosition = Items.ActuatorPosition.GetDouble();
                Command = Items.ControlCommand.GetDouble();
            }
        }

        private List<SimulatorRecording> Recordings = new List<SimulatorRecording>();
        private bool UpdatingControls;

        public InternalSimulator(BluetoothMainForm ParentForm)
        {
            InitializeComponent();
            Parent = ParentForm;

            FillComboFromEnum(comboBoxOperationalMode, typeof(OPERATIONAL_MODE));
            FillComboFromEnum(comboBoxWarning, typeof(WARNING_AND_ALARM_STATUS));
            FillComboFromEnum(comboBoxAlarm, typeof(WARNING_AND_ALARM_STATUS));
            FillComboFromEnum(comboBoxSubmodeAuto, typeof(OPERATIONAL_SUBMODE_AUTO));
            FillComboFromEnum(comboBoxSubmodeManual, typeof(OPERATIONAL_SUBMODE_MANUAL));
            FillComboFromEnum(comboBoxActiveError, typeof(DEVICE_ERROR_CODES));
            FillComboFromEnum(comboBoxLastPSTStatus, typeof(PST_STATUS));
        }

        /// <summary>
        /// The simulated device before anything is saved to SimulatorSettings: a fitted linear
        /// actuator with its model and stroke, on its main feedback, a calibrated transmitter and
        /// 4-20 mA input, an analog control signal, and a listed value in each configuration list.
        /// </summary>
        public static DeviceStorage NewSimulatedDevice()
        {
            DeviceStorage Items = new DeviceStorage();
            CalAndConfigClass CalAndConfig = Items.CalAndConfig;

            Items.Model_ID = "X3L2000-12-C-P";
            Items.FeedbackType = FEEDBACK_TYPE.MAIN;
            Items.StrokeLimitDrivenDeviceMechanicalTravel.Value.SetDouble(12);
            CalAndConfig.StrokeLimitPrimary.PositionHigh.SetDouble(100);
            CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.Value = 400;
            CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.Value = 64000;
            // The raw transmitter value equals the factory low calibration, so the simulated
            // position starts at the low end.
            Items.PositionTransmitter.SetRawVal(400);
            CalAndConfig.AnalogInput.SignalLow.Value.SetDouble(4);
            CalAndConfig.AnalogInput.SignalHigh.Value.SetDouble(20);
            // The input current starts at SignalLow.
            CalAndConfig.AnalogInput.CurrentCSInput.SetDouble(4);

            CalAndConfig.ControlSignal = CONTROL_SIGNAL_TYPE.ANALOG;
            CalAndConfig.PowerUpMode = POWER_UP_TYPE.LAST;
            CalAndConfig.Failsafe = FAILSAFE_TYPE.IN_PLACE;
            CalAndConfig.BumplessTransfer = ON_OFF_TYPE.OFF;
            CalAndConfig.MinimumModulating = ON_OFF_TYPE.OFF;
            CalAndConfig.SolinoidSeat = ON_OFF_TYPE.OFF;
            CalAndConfig.ConfigDrives.PowerFail = DRIVES_POWER_FAIL.ACCUMULATOR;
            // Within the program's own limits: recharge at least warning + 200 psi, surge off
            // point at most breakpoint - 5 %.
            CalAndConfig.ConfigDrives.RechargePressure.Value = 2200;
            CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.SetDouble(15);
            return Items;
        }

        private void FillComboFromEnum(ComboBox Combo, Type EnumType)
        {
            // The items are boxed enum values, not strings. This lets SelectedItem be set straight
            // from the device value and cast back in the handlers.
            Combo.Items.AddRange(Enum.GetValues(EnumType).Cast<object>().ToArray());
        }

        public void SelectTab(SIMULATOR_TABS Tab)
        {
            switch (Tab)
            {
                case SIMULATOR_TABS.STATUS:
                    tabControlSimulator.SelectedTab = tabPageStatus;
                    break;
                case SIMULATOR_TABS.DIAGNOSTICS:
                    tabControlSimulator.SelectedTab = tabPageDiagnostics;
                    break;
                case SIMULATOR_TABS.CAL_CONFIG:
                    tabControlSimulator.SelectedTab = tabPageCalConfig;
                    break;
                case SIMULATOR_TABS.TRENDS:
                    tabControlSimulator.SelectedTab = tabPageTrends;
                    break;
            }
        }

        public void UpdateControlsFromValues()
        {
            // Calls from other threads are moved onto the window's thread before any control is
            // touched.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(UpdateControlsFromValues));
                return;
            }

            DeviceStorage Items = Parent.SimulatorItems;

            // While this is set, the change handlers do not write the control values back into
            // SimulatorItems or refresh the labels again.
            UpdatingControls = true;
            // The values are clamped because NumericUpDown throws when Value lies outside
            // Minimum..Maximum. A device value out of range is shown at the nearest limit, and the
            // device value itself is not changed.
            numericUpDownSignalStrength.Value = Math.Max(numericUpDownSignalStrength.Minimum, Math.Min(numericUpDownSignalStrength.Maximum, Items.SignalStrength));
            numericUpDownControlCommand.Value = Math.Max(numericUpDownControlCommand.Minimum, Math.Min(numericUpDownControlCommand.Maximum, (decimal)Items.ControlCommand.GetDouble()));
            numericUpDownActuatorPosition.Value = Math.Max(numericUpDownActuatorPosition.Minimum, Math.Min(numericUpDownActuatorPosition.Maximum, (decimal)Items.ActuatorPosition.GetDouble()));
            comboBoxOperationalMode.SelectedItem = Items.OperationalMode;
            comboBoxWarning.SelectedItem = Items.Warning;
            comboBoxAlarm.SelectedItem = Items.Alarm;
            comboBoxSubmodeAuto.SelectedItem = Items.OperationalSubmodeAuto;
            comboBoxSubmodeManual.SelectedItem = Items.OperationalSubmodeManual;
            comboBoxLastPSTStatus.SelectedItem = Items.LastPSTStatus;
            checkBoxPSTBoard.Checked = Items.CalAndConfig.PSTAvailable;
            checkBoxAccumulator.Checked = Items.CalAndConfig.Accumulator;
            checkBoxBoosterPump.Checked = Items.CalAndConfig.BoosterPump;
            checkBoxContactBoard.Checked = Items.CalAndConfig.ContactBoard;
            checkBoxFieldBUSCard.Checked = Items.CalAndConfig.FieldBUSCard;
            checkBoxDeltaPressureSensors.Checked = Items.CalAndConfig.DeltaPressureSensors;
            numericUpDownCSInput.Value = Math.Max(numericUpDownCSInput.Minimum, Math.Min(numericUpDownCSInput.Maximum, (decimal)Items.CalAndConfig.AnalogInput.CurrentCSInput.GetDouble()));
            // Only the first active error is shown. With no active errors the combo shows
            // NO_ERROR.
            if (Items.ActiveErrors.ErrorList.Count > 0)
                comboBoxActiveError.SelectedItem = Items.ActiveErrors.ErrorList[0].DeviceErrorCode;
            else
                comboBoxActiveError.SelectedItem = DEVICE_ERROR_CODES.NO_ERROR;
            UpdatingControls = false;

            UpdateLabels();
        }

        private void UpdateLabels()
        {
            SetLabels(labelStatusNames, labelStatusValues, Utilities.SetSimulatorLabelStringsFromDeviceData);
            SetLabels(labelDiagnosticsNames, labelDiagnosticsValues, Utilities.SetSimulatorLabelStringsFromAdjustableWarningAndAlarm, Utilities.SetSimulatorLabelStringsFromPSTSettings);
            SetLabels(labelCalConfigNames, labelCalConfigValues, Utilities.SetSimulatorLabelStringsFromDeviceDataCalAndConfig);
            SetLabels(labelTrendsNames, labelTrendsValues, Utilities.SetSimulatorLabelStringsFromTrendSettings, Utilities.SetSimulatorLabelStringsFromSignatureSettings);
        }

        /// <summary>
        /// Each method gives a names column and a values column; the blocks are joined by a blank
        /// line in both, so the rows stay aligned.
        /// </summary>
        private void SetLabels(Label Names, Label Values, params LabelStringsMethod[] Methods)
        {
            DeviceStorage Items = Parent.SimulatorItems;
            string AllNames = "";
            string AllValues = "";

            foreach (LabelStringsMethod Method in Methods)
            {
                string Str1 = "";
                string Str2 = "";
                // Items is a local copy of the reference, so a method that replaces it does not
                // replace Parent.SimulatorItems.
                Method(ref Items, ref Str1, ref Str2);
                // The separator depends on the names text only, so an empty first block adds no
                // leading line.
                if (AllNames.Length > 0)
                {
                    AllNames += "\n";
                    AllValues += "\n";
                }
                AllNames += Str1;
                AllValues += Str2;
            }

            Names.Text = AllNames;
            Values.Text = AllValues;
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // A hidden window skips the label refresh, and the next change or Show brings it up to
            // date.
            if (Visible)
                UpdateLabels();
        }

        private void InternalSimulator_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The main form keeps this instance and shows it again on the next connection.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void numericUpDownSignalStrength_ValueChanged(object sender, EventArgs e)
        {
            if (UpdatingControls)
                return;
            Parent.SimulatorItems.SignalStrength = (int)numericUpDownSignalStrength.Value;
            UpdateLabels();
        }

        private void numericUpDownControlCommand_ValueChanged(object sender, EventArgs e)
        {
            if (UpdatingControls)
                return;
            Parent.SimulatorItems.ControlCommand.SetDouble((double)numericUpDownControlCommand.Value);
            UpdateLabels();
        }

        private void numericUpDownActuatorPosition_ValueChanged(object sender, EventArgs e)
        {
            if (UpdatingControls)
                return;
            Parent.SimulatorItems.ActuatorPosition.SetDouble((double)numericUpDownActuatorPosition.Value);
            UpdateLabels();
        }

        private void comboBoxOperationalMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // No selection gives a null SelectedItem, which cannot be cast to the enum, so it is
            // ignored.
            if (UpdatingControls || comboBoxOperationalMode.SelectedItem == null)
                return;
            Parent.SimulatorItems.OperationalMode = (OPERATIONAL_MODE)comboBoxOperationalMode.SelectedItem;
            UpdateLabels();
        }

        private void comboBoxWarning_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdatingControls || comboBoxWarning.SelectedItem == null)
                return;
            Parent.SimulatorItems.Warning = (WARNING_AND_ALARM_STATUS)comboBoxWarning.SelectedItem;
            UpdateLabels();
        }

        private void comboBoxAlarm_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdatingControls || comboBoxAlarm.SelectedItem == null)
                return;
            Parent.SimulatorItems.Alarm = (WARNING_AND_ALARM_STATUS)comboBoxAlarm.SelectedItem;
            UpdateLabels();
        }

        private void comboBoxSubmodeAuto_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdatingControls || comboBoxSubmodeAuto.SelectedItem == null)
                return;
            Parent.SimulatorItems.OperationalSubmodeAuto = (OPERATIONAL_SUBMODE_AUTO)comboBoxSubmodeAuto.SelectedItem;
            UpdateLabels();
        }

        private void comboBoxSubmodeManual_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdatingControls || comboBoxSubmodeManual.SelectedItem == null)
                return;
            Parent.SimulatorItems.OperationalSubmodeManual = (OPERATIONAL_SUBMODE_MANUAL)comboBoxSubmodeManual.SelectedItem;
            UpdateLabels();
        }

        /// <summary>
        /// The hardware fitted and the wiring: the installed options and the control signal input.
        /// </summary>
        private void checkBoxOption_CheckedChanged(object sender, EventArgs e)
        {
            if (UpdatingControls)
                return;
            // All six boxes share this handler, so every option is rewritten from its box
            // whichever one changed.
            CalAndConfigClass CalAndConfig = Parent.SimulatorItems.CalAndConfig;
            CalAndConfig.PSTAvailable = checkBoxPSTBoard.Checked;
            CalAndConfig.Accumulator = checkBoxAccumulator.Checked;
            CalAndConfig.BoosterPump = checkBoxBoosterPump.Checked;
            CalAndConfig.ContactBoard = checkBoxContactBoard.Checked;
            CalAndConfig.FieldBUSCard = checkBoxFieldBUSCard.Checked;
            CalAndConfig.DeltaPressureSensors = checkBoxDeltaPressureSensors.Checked;
            UpdateLabels();
        }

        private void numericUpDownCSInput_ValueChanged(object sender, EventArgs e)
        {
            if (UpdatingControls)
                return;
            Parent.SimulatorItems.CalAndConfig.AnalogInput.CurrentCSInput.SetDouble((double)numericUpDownCSInput.Value);
            UpdateLabels();
        }

        /// <summary>
        /// A passed or failed PST is logged first, as the newest event, with its time, trigger NONE,
        /// the PST time setting and target. The log is replaced, not changed in place, as the main
        /// form's threads read it.
        /// </summary>
        private void comboBoxLastPSTStatus_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdatingControls || comboBoxLastPSTStatus.SelectedItem == null)
                return;
            DeviceStorage Items = Parent.SimulatorItems;
            Items.LastPSTStatus = (PST_STATUS)comboBoxLastPSTStatus.SelectedItem;
            if (Items.LastPSTStatus == PST_STATUS.PASS || Items.LastPSTStatus == PST_STATUS.FAIL)
            {
                PSTLogClass Log = Items.PSTLog.GetCopy();
                // The time stamp is the simulated device clock: local time shifted by
                // DateTimeDiff.
                Log.PSTEventList.Insert(0, new PSTEventClass(Items.LastPSTStatus, PST_TRIGGER.NONE, Items.PSTSettings.Time.Value * 10, Items.PSTSettings.Target.Value.RawVal, DateTime.Now + Items.DateTimeDiff));
                Items.PSTLog = Log;
            }
            UpdateLabels();
        }

        private void comboBoxActiveError_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (UpdatingControls || comboBoxActiveError.SelectedItem == null)
                return;

            DEVICE_ERROR_CODES Code = (DEVICE_ERROR_CODES)comboBoxActiveError.SelectedItem;
            // Starts empty, so choosing NO_ERROR leaves no active error.
            DeviceErrorsClass ActiveErrors = new DeviceErrorsClass();
            DeviceStorage Items = Parent.SimulatorItems;
            DeviceRunningErrorLogRawClass Log = Items.RunningErrorLogRaw.GetCopy();
            DateTime Now = DateTime.Now + Items.DateTimeDiff;

            // The error that stops being active is logged CLEARED; a new one is logged SET and
            // counted in both its totals. Log and totals are replaced, not changed in place.
            if (Items.ActiveErrors.ErrorList.Count > 0)
                Log.Add(new DeviceRunningErrorLogItemRawClass(Items.ActiveErrors.ErrorList[0].DeviceErrorCode, Now, SET_CLEARED.CLEARED));

            if (Code != DEVICE_ERROR_CODES.NO_ERROR)
            {
                Log.Add(new DeviceRunningErrorLogItemRawClass(Code, Now, SET_CLEARED.SET));
                // The totals are changed on a copy and then put back as a whole.
                DeviceErrorsClass Totals = Items.DeviceErrors.GetCopy();
                Totals.SetCurrentTotal(Code, Totals.GetCurrentTotal(Code) + 1);
                Totals.SetHistoricTotal(Code, Totals.GetHistoricTotal(Code) + 1);
                Items.DeviceErrors = Totals;

                DeviceErrorClass Known = Items.DeviceErrors.ErrorList.Find(E => E.DeviceErrorCode == Code);
                // Uses the error text the device already lists for the code, and falls back to the
                // enum name when it has none.
                ActiveErrors.ErrorList.Add(new DeviceErrorClass(Code, (Known != null) ? Known.ErrorString : Code.ToString(), 0, 0));
                // The device keeps its last error after the error clears; reads that copy the
                // whole simulated device (service report, calibration reads) take it from here.
                Items.LastError = Code;
            }

            // The log and the active errors are set last, after the totals, and are replaced
            // whole.
            Items.RunningErrorLogRaw = Log;
            Items.ActiveErrors = ActiveErrors;
            UpdateLabels();
        }

        private void buttonRecordTrend_Click(object sender, EventArgs e)
        {
            RecordTrend(RECORDING_TYPE.TREND);
        }

        private void buttonRecordSignature_Click(object sender, EventArgs e)
        {
            RecordTrend(RECORDING_TYPE.SIGNATURE);
        }

        /// <summary>
        /// Adds a finished recording to the simulated device's saved trends, keeping the settings and
        /// simulated values it is later computed from. The lists are replaced, not changed in place,
        /// because the main form's background threads read them.
        /// </summary>
        private void RecordTrend(RECORDING_TYPE RecordingType)
        {
            DeviceStorage Items = Parent.SimulatorItems;
            List<OneSavedTrendClass> TrendList = new List<OneSavedTrendClass>(Items.SavedTrends.TrendList);

            short TrendIndex = 0;
            // Takes the lowest index not yet in use. With 0, 1 and 3 saved, the new trend gets 2.
            while (TrendList.Exists(T => T.TrendIndex == TrendIndex))
                TrendIndex++;

            SimulatorRecording Recording = new SimulatorRecording(TrendIndex, RecordingType, Items);
            // The recordings are replaced by a new list rather than added to in place, in the same
            // way as the saved trends.
            List<SimulatorRecording> NewRecordings = new List<SimulatorRecording>(Recordings);
            NewRecordings.Add(Recording);
            Recordings = NewRecordings;

            string Name = (RecordingType == RECORDING_TYPE.SIGNATURE) ? Recording.Settings.SignatureName : Recording.Settings.TrendName;
            TrendList.Add(new OneSavedTrendClass(TrendIndex, Name, DateTime.Now + Items.DateTimeDiff));
            Items.SavedTrends.TrendList = TrendList;

            Parent.DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Simulator recorded " + RecordingType.ToString() + " " + TrendIndex.ToString());
        }

        public ErrorCodes GetRecordedTrendsList(ref DeviceStorage DeviceData)
        {
            // The caller gets its own copy of the list, not the simulator's.
            DeviceData.SavedTrends.TrendList = new List<OneSavedTrendClass>(Parent.SimulatorItems.SavedTrends.TrendList);
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Fills the next block of points, from TrendData.PointsReadToHost on, the way the device
        /// answers a trend data request. The points come from ActuatorSimulatorClass: a trend
        /// follows the simulated command from the simulated position; a signature moves from its
        /// start point to its end point, holds there for the hold time and returns.
        /// </summary>
        public ErrorCodes GetOneTrendDataBlock(int TrendIndex, TrendDataClass TrendData, ref int NumberOfPointsInThisPacket)
        {
            NumberOfPointsInThisPacket = 0;

            // Only trends still listed in the simulated device's saved trends can be read. A
            // deleted index fails here even if its recording were still kept.
            if (!Parent.SimulatorItems.SavedTrends.TrendList.Exists(T => T.TrendIndex == TrendIndex))
                return ErrorCodes.ERROR_READING_TREND_DATA;

            SimulatorRecording Recording = Recordings.Find(R => R.TrendIndex == TrendIndex);
            if (Recording == null)
            {
                // Saved before this window existed: computed as a trend from the current values.
                Recording = new SimulatorRecording((short)TrendIndex, RECORDING_TYPE.TREND, Parent.SimulatorItems);
            }

            TrendsSettingsClass Settings = Recording.Settings;
            bool IsSignature = (Recording.RecordingType == RECORDING_TYPE.SIGNATURE);
            double SampleRateMs = IsSignature ? Settings.SignatureSampleRate.Value : Settings.TrendSampleRate.Value;
            double RecordTime = IsSignature ? Settings.SignatureRecordTime.Value : Settings.TrendRecordTime.Value;
            double HoldTime = Settings.SignatureHoldTime.Value;
            double StartValue = IsSignature ? Settings.SignatureStartPoint.Value : Recording.StartPosition;
            double EndValue = IsSignature ? Settings.SignatureEndPoint.Value : Recording.Command;
            // A signature turns back halfway through record time plus hold time: 20 s with a 4 s
            // hold returns at 12 s. For a trend this equals the record time, and every point lies
            // before it, so the command stays at EndValue throughout.
            double ReturnTime = IsSignature ? (RecordTime + HoldTime) / 2.0 : RecordTime;
            // For a 10 s record time at 50 ms this gives 200 points, and a fraction of a point is
            // cut off. The count never goes above 4096, however long the record time.
            int NumPoints = (int)Math.Min(RecordTime * 1000.0 / SampleRateMs, MAX_TREND_POINTS);

            TrendData.NumPoints = NumPoints;
            TrendData.CollectedPoints = NumPoints;
            TrendData.SampleRate = SampleRateMs / 1000.0;
            // The record time is taken from the point count, so it matches the points actually
            // sent. At 30 ms, 10 s gives 333 points and a record time of 9.99 s.
            TrendData.RecordTime = NumPoints * TrendData.SampleRate;
            // Array.Resize keeps the elements already present, so points filled by earlier blocks
            // stay in place while the arrays are sized to NumPoints.
            Array.Resize(ref TrendData.CS, NumPoints);
            Array.Resize(ref TrendData.FB, NumPoints);
            Array.Resize(ref TrendData.AO, NumPoints);

            int StartingPoint = TrendData.PointsReadToHost;
            // Blocks hold at most 38 points. For 200 points the blocks start at 0, 38, 76, 114,
            // 152 and 190, and the last one holds 10. Once every point has been read this is 0 and
            // the block adds nothing.
            NumberOfPointsInThisPacket = Math.Max(0, Math.Min(POINTS_PER_BLOCK, NumPoints - StartingPoint));

            ActuatorSimulatorClass Actuator = new ActuatorSimulatorClass(StartValue, SampleRateMs);
            // The simulated actuator's state depends on every earlier step, so each block replays
            // from point 0 and stores only the points from StartingPoint on. A later block costs
            // more than an earlier one, but its values match a single continuous run.
            for (int Index = 0; Index < StartingPoint + NumberOfPointsInThisPacket; Index++)
            {
                // The command is EndValue before ReturnTime and StartValue after it. Time is the
                // point number times the sample rate in seconds.
                Actuator.Command = (Index * TrendData.SampleRate < ReturnTime) ? EndValue : StartValue;
                Actuator.ProcessMove();
                if (Index >= StartingPoint)
                {
                    TrendData.CS[Index] = Actuator.Command;
                    TrendData.FB[Index] = Actuator.Feedback;
                    TrendData.AO[Index] = Actuator.Output;
                }
            }
            TrendData.PointsReadToHost += NumberOfPointsInThisPacket;

            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// TrendPosition is the trend's place in the saved-trends list, as the main form's list
        /// shows it.
        /// </summary>
        public ErrorCodes DeleteTrend(int TrendPosition)
        {
            DeviceStorage Items = Parent.SimulatorItems;

            if (TrendPosition < 0 || TrendPosition >= Items.SavedTrends.TrendList.Count)
                return ErrorCodes.RANGE_ERROR;

            List<OneSavedTrendClass> TrendList = new List<OneSavedTrendClass>(Items.SavedTrends.TrendList);
            // The index is read before the entry is removed, so that the matching recording can
            // still be found.
            short TrendIndex = TrendList[TrendPosition].TrendIndex;
            TrendList.RemoveAt(TrendPosition);
            // Filtering into a new list keeps Recordings replaced rather than changed in place.
            Recordings = Recordings.Where(R => R.TrendIndex != TrendIndex).ToList();
            Items.SavedTrends.TrendList = TrendList;

            Parent.DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Simulator deleted trend " + TrendIndex.ToString());
            return ErrorCodes.NO_ERROR;
        }
    }
}
