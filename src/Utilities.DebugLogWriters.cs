using System;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    static partial class Utilities
    {

        /// <summary>
        /// Writes the calibration settings, one labelled entry per value. Entries are written in
        /// this order, so each line lands in the log as soon as its own value is read. If
        /// DeviceData, or any member on the path to a value, is null, a NullReferenceException
        /// stops the method partway, and the lines before it stay in the log.
        /// </summary>
        public static void WriteCalibrationSettingDataToDebugLog(DeviceStorage DeviceData, DebugLog_Class DebugLog)
        {
            // PadRight(30) only pads and never truncates. "Analog Input Signal Low:" has 24
            // characters and gets 6 spaces. Labels of 30 characters or more are written unchanged,
            // and their value follows the colon directly.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Actuator Position Lower Than Low:".PadRight(30) + DeviceData.ActuatorPosition.LowerThanLow.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Actuator PositionHigher Than High:".PadRight(30) + DeviceData.ActuatorPosition.HigherThanHigh.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Primary Feedback:");
            // Indented entries pad to 26 instead of 30. These labels are already longer than 26,
            // so no spaces are added.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    Stroke Limit Primary Position Low:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    Stroke Limit Primary Position High:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    Stroke Limit Primary Cylinder End Low:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    Stroke Limit Primary Cylinder End High:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            // Each value is formatted with the FormatString stored beside it, and the result
            // follows the current culture's number format. Changing the format string changes the
            // decimal places shown in the log.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Analog Input Signal Low:".PadRight(30) + DeviceData.CalAndConfig.AnalogInput.SignalLow.Value.GetDouble().ToString(DeviceData.CalAndConfig.AnalogInput.SignalLow.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Analog Input Signal High:".PadRight(30) + DeviceData.CalAndConfig.AnalogInput.SignalHigh.Value.GetDouble().ToString(DeviceData.CalAndConfig.AnalogInput.SignalHigh.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Cal Position Transmitter Position Transmitter Type:".PadRight(30) + DeviceData.CalAndConfig.CalPositionTransmitter.PositionTransmitterType.ToString());
            // The factory cal values are written with their default ToString, not a stored format
            // string.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Cal Position Transmitter Factory Cal Transmitter Low:".PadRight(30) + DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Cal Position Transmitter Factory Cal Transmitter High:".PadRight(30) + DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Stroke Limit Drive nDevice Mechanical Travel:".PadRight(30) + DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.ValueImpOrMetric.ToString());
            // A double written with plain ToString() uses the default "G" format. In .NET
            // Framework that gives up to 15 significant digits in the current culture.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Analog Input Current CS Input:".PadRight(30) + DeviceData.CalAndConfig.AnalogInput.CurrentCSInput.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Position Transmitter Endpoint Limits.Low:".PadRight(30) + DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.Low.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Position Transmitter Endpoint Limits.High:".PadRight(30) + DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.High.ToString());
        }

        
        /// <summary>
        /// Writes the calibration readback. The first block repeats the settings method's entries
        /// with the same labels and order, so the two logs can be compared line by line. Keep both
        /// methods in step when an entry is added or renamed.
        /// </summary>
        public static void WriteCalibrationReadbackDataToDebugLog(DeviceStorage DeviceData, DebugLog_Class DebugLog)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Actuator Position Lower Than Low:".PadRight(30) + DeviceData.ActuatorPosition.LowerThanLow.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Actuator PositionHigher Than High:".PadRight(30) + DeviceData.ActuatorPosition.HigherThanHigh.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Primary Feedback:");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    Stroke Limit Primary Position Low:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    Stroke Limit Primary Position High:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    Stroke Limit Primary Cylinder End Low:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    Stroke Limit Primary Cylinder End High:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Analog Input Signal Low:".PadRight(30) + DeviceData.CalAndConfig.AnalogInput.SignalLow.Value.GetDouble().ToString(DeviceData.CalAndConfig.AnalogInput.SignalLow.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Analog Input Signal High:".PadRight(30) + DeviceData.CalAndConfig.AnalogInput.SignalHigh.Value.GetDouble().ToString(DeviceData.CalAndConfig.AnalogInput.SignalHigh.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Cal Position Transmitter Position Transmitter Type:".PadRight(30) + DeviceData.CalAndConfig.CalPositionTransmitter.PositionTransmitterType.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Cal Position Transmitter Factory Cal Transmitter Low:".PadRight(30) + DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Cal Position Transmitter Factory Cal Transmitter High:".PadRight(30) + DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Stroke Limit Drive nDevice Mechanical Travel:".PadRight(30) + DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.ValueImpOrMetric.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Analog Input Current CS Input:".PadRight(30) + DeviceData.CalAndConfig.AnalogInput.CurrentCSInput.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Position Transmitter Endpoint Limits.Low:".PadRight(30) + DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.Low.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Position Transmitter Endpoint Limits.High:".PadRight(30) + DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.High.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            // The installed options are logged only in the readback, not in the settings.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "InstalledOptions:");
            // "    BoosterPump:" has 16 characters and gets 10 spaces, so the option values start
            // in column 27.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    BoosterPump:".PadRight(26) + DeviceData.CalAndConfig.BoosterPump.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    PSTAvailable:".PadRight(26) + DeviceData.CalAndConfig.PSTAvailable.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    SurgeAvailable:".PadRight(26) + DeviceData.CalAndConfig.SurgeAvailable.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    Accumulator:".PadRight(26) + DeviceData.CalAndConfig.Accumulator.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    ContactBoard:".PadRight(26) + DeviceData.CalAndConfig.ContactBoard.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    FieldBUSCard:".PadRight(26) + DeviceData.CalAndConfig.FieldBUSCard.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    PrimaryFeedbackPresent:".PadRight(26) + DeviceData.CalAndConfig.PrimaryFeedbackPresent.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    RedundantFeedbackPresent:".PadRight(26) + DeviceData.CalAndConfig.RedundantFeedbackPresent.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    DeltaPressureSensors:".PadRight(26) + DeviceData.CalAndConfig.DeltaPressureSensors.ToString());
            // The blank line and header use the same level as the entries under them. When only
            // level 2 entries appear, the whole blinking block disappears without leaving an empty
            // separator.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "Blinking values:");
            // These are the numeric values of StrokeLimitBlinking. The IsBlinking flags of the
            // other values are logged separately at the end.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitBlinking.PositionLow".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitBlinking.PositionLow.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitBlinking.PositionHigh".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitBlinking.PositionHigh.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitBlinking.CylinderEndLow".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitBlinking.CylinderEndLow.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitBlinking.CylinderEndHigh".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitBlinking.CylinderEndHigh.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Redundant Feedback:");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    StrokeLimitRedundant.PositionLow".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitRedundant.PositionLow.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    StrokeLimitRedundant.PositionHig".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitRedundant.PositionHigh.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    StrokeLimitRedundant.CylinderEndLow".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndLow.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "    StrokeLimitRedundant.CylinderEndHigh".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndHigh.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            // The out-of-range flags are written before each feedback reading, so a flagged
            // reading can be read in context.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Primary Feedback Lower Than Low:".PadRight(30) + DeviceData.CalAndConfig.PrimaryFeedback.LowerThanLow.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Primary Feedback Higher Than High:".PadRight(30) + DeviceData.CalAndConfig.PrimaryFeedback.HigherThanHigh.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Primary Feedback:".PadRight(30) + DeviceData.CalAndConfig.PrimaryFeedback.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Redundant Feedback Lower Than Low:".PadRight(30) + DeviceData.CalAndConfig.RedundantFeedback.LowerThanLow.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Redundant Feedback Higher Than High:".PadRight(30) + DeviceData.CalAndConfig.RedundantFeedback.HigherThanHigh.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Redundant Feedback:".PadRight(30) + DeviceData.CalAndConfig.RedundantFeedback.GetDouble().ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "Blinking Bitfields:");
            // Each entry logs the IsBlinking flag of a calibration value read through DeviceData.
            // These flags are verbose-level only.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.AnalogInput.SignalLow.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.AnalogInput.SignalHigh.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.AnalogInput.SignalLow.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.AnalogInput.SignalHigh.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    StrokeLimitPrimary.PositionLow:".PadRight(26) + DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.IsBlinking.ToString());

        }

        
        /// <summary>
        /// Writes the configuration parameters. The same null and partial-write behaviour applies
        /// as for the calibration methods.
        /// </summary>
        public static void WriteConfigurationParametersToDebugLog(DeviceStorage DeviceData, DebugLog_Class DebugLog)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Primary Feedback Lower Than Low:".PadRight(30) + DeviceData.CalAndConfig.PrimaryFeedback.LowerThanLow.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Control Signal".PadRight(30) + DeviceData.CalAndConfig.ControlSignal.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Power Up Mode".PadRight(30) + DeviceData.CalAndConfig.PowerUpMode.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "ESD Trip Signal".PadRight(30) + DeviceData.CalAndConfig.ESDTripSignal.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Failsafe".PadRight(30) + DeviceData.CalAndConfig.Failsafe.ToString());
            // Only some values carry a FormatString; the enumerated settings around them are
            // written by name through ToString.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Loss Of Control Value".PadRight(30) + DeviceData.CalAndConfig.LossOfControlValue.Value.GetDouble().ToString(DeviceData.CalAndConfig.LossOfControlValue.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Bumpless Transfer".PadRight(30) + DeviceData.CalAndConfig.BumplessTransfer.ToString());
            // BumplessTransferValue is written with its default ToString, not a format string.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Bumpless Transfer Value".PadRight(30) + DeviceData.CalAndConfig.BumplessTransferValue.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Minimum Modulating".PadRight(30) + DeviceData.CalAndConfig.MinimumModulating.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Minimum Modulating Value".PadRight(30) + DeviceData.CalAndConfig.MinimumModulatingValue.Value.GetDouble().ToString(DeviceData.CalAndConfig.MinimumModulatingValue.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Two Speed".PadRight(30) + DeviceData.CalAndConfig.TwoSpeed.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Gain".PadRight(30) + DeviceData.CalAndConfig.Gain.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Solinoid Seat".PadRight(30) + DeviceData.CalAndConfig.SolinoidSeat.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Cal Stroke".PadRight(30) + DeviceData.CalAndConfig.CalStroke.Value.GetDouble().ToString(DeviceData.CalAndConfig.CalStroke.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "Blinking Bitfields");
            // The indented entries pad to 26 and the unindented ones to 30, so each style of label
            // lines up with the block it sits in.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    Loss Of ControlValue".PadRight(26) + DeviceData.CalAndConfig.LossOfControlValue.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "    Minimum Modulating Value".PadRight(26) + DeviceData.CalAndConfig.MinimumModulatingValue.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "Loss Of Control Value".PadRight(30) + DeviceData.CalAndConfig.LossOfControlValue.IsBlinking.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_3, "Minimum Modulating Value".PadRight(30) + DeviceData.CalAndConfig.MinimumModulatingValue.IsBlinking.ToString());
        }
    }
}
