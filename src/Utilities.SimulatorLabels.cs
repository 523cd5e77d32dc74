using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
   static partial class Utilities
   {

      //****************************************************************
      public static ErrorCodes ReadTrendSettingsFromMessage(ref Message MessageIn, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
      {
         try
         {
            // The layout is nine UInt16 values (18 bytes), then two fixed 32-byte names, 82 bytes
            // in all. p is passed by ref, so the caller carries on from where this block ends. For
            // example, entering with p = 10 puts TrendName at 28 and SignatureName at 60, and p
            // comes back as 92.
            TrendsSettingsClass Trend = DeviceData.TrendsSettings;

              // Fields are read in wire order and each is stored in DeviceData as soon as it is
              // read. A failure part way through leaves the earlier fields updated and p advanced
              // only past them. BitConverter uses the machine's byte order, which is little-endian
              // on x86 and x64.
              Trend.TrendRecordTime.Value = BitConverter.ToUInt16(MessageIn.Data, p); p += 2;
              Trend.TrendSampleRate.Value = BitConverter.ToUInt16(MessageIn.Data, p); p += 2;
              Trend.TrendPercentMemRequired.Value = BitConverter.ToUInt16(MessageIn.Data, p); p += 2;
              Trend.SignatureRecordTime.Value = BitConverter.ToUInt16(MessageIn.Data, p); p += 2;
              Trend.SignatureSampleRate.Value = BitConverter.ToUInt16(MessageIn.Data, p); p += 2;
              Trend.SignatureMemRequired.Value = BitConverter.ToUInt16(MessageIn.Data, p); p += 2;
              Trend.SignatureStartPoint.Value = BitConverter.ToUInt16(MessageIn.Data, p); p += 2;
              Trend.SignatureEndPoint.Value = BitConverter.ToUInt16(MessageIn.Data, p); p += 2;
              Trend.SignatureHoldTime.Value = BitConverter.ToUInt16(MessageIn.Data, p); p += 2;

              // Exactly 32 bytes are decoded whatever the text length. Padding bytes such as NULs
              // stay in the string, and a multi-byte character cut at the 32nd byte decodes as the
              // replacement character.
              Trend.TrendName = Encoding.UTF8.GetString(MessageIn.Data, p, 32); p += 32;
              Trend.SignatureName = Encoding.UTF8.GetString(MessageIn.Data, p, 32); p += 32;


         }
         catch (Exception e)
         {
            // The exception text reaches the log only when a log is given; the caller sees just
            // the error code. Values and p already changed are not rolled back.
            if (DebugLog != null)
               DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
            return (ErrorCodes.ERROR_READING_TREND_SETTINGS);
         }
         return (ErrorCodes.NO_ERROR);
      }

      //****************************************************************
      public static ErrorCodes SetErrorTotalsIntoMessage(ref Message MessageOut, ref DeviceStorage DeviceData, DebugLog_Class DebugLog)
      {
         // Writing starts at offset 0 of MessageOut.Data, with four bytes per error in list order:
         // the current total, then the historic total, each as a UInt16 in machine byte order. For
         // example, three errors fill bytes 0 to 11, and the second error's historic total sits at
         // offset 6.
         int MsgPos = 0;

         try
         {
            // An empty ErrorList writes nothing and still returns NO_ERROR.
            foreach (DeviceErrorClass X3Error in DeviceData.DeviceErrors.ErrorList)
            {
               // Convert.ToUInt16 throws OverflowException for a total below 0 or above 65535
               // rather than truncating it. Array.Copy throws if Data is too short for the whole
               // list. Either one stops the loop with the earlier pairs already written.
               Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(X3Error.CurrentTotal)), 0, MessageOut.Data, MsgPos, 2);
               MsgPos += 2;
               Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(X3Error.HistoricTotal)), 0, MessageOut.Data, MsgPos, 2);
               MsgPos += 2;
            }
         }
         catch (Exception e)
         {
            if (DebugLog != null)
               DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, e.ToString());
            // Every failure in this method, overflow or short buffer alike, returns this same
            // code, and the detail is visible only in the log.
            return (ErrorCodes.ERROR_READING_CONFIG_SPEED);

         }
         return (ErrorCodes.NO_ERROR);
      }


      //****************************************************************
      public static void SetSimulatorLabelStringsFromDeviceData(ref DeviceStorage DeviceData, ref string Str1, ref string Str2)
      {
         // Sb1 collects labels and Sb2 collects values, one line each, so the two strings line up
         // row for row when shown side by side. Every line added to one builder needs a matching
         // line in the other.
         StringBuilder Sb1 = new StringBuilder();
         StringBuilder Sb2 = new StringBuilder();
         try
         {
            Sb1.Append("Data Version:\n"); Sb2.Append(DeviceData.Data_Version.ToString() + "\n");
            Sb1.Append("TagID:\n"); Sb2.Append(DeviceData.Tag_ID.ToString() + "\n");
            Sb1.Append("Friendly_Name:\n"); Sb2.Append(DeviceData.Friendly_Name.ToString() + "\n");
            Sb1.Append("Model_ID:\n"); Sb2.Append(DeviceData.Model_ID.ToString() + "\n");
            Sb1.Append("DeviceTravelType:\n"); Sb2.Append(DeviceData.DeviceTravelType.ToString() + "\n");
            Sb1.Append("Commission_Date:\n"); Sb2.Append(DeviceData.Commission_Date.ToString() + "\n");
            Sb1.Append("Connected_Address:\n");
            // A null address still adds an empty value line, which keeps the value column aligned
            // with its label.
            if(DeviceData.Connected_Address == null)
               Sb2.Append("\n");
            else
              Sb2.Append(DeviceData.Connected_Address.ToString() + "\n");
            Sb1.Append("Software_Version:\n"); Sb2.Append(DeviceData.X3_Software_Version.ToString() + "\n");
            Sb1.Append("RTC:\n"); Sb2.Append(DeviceData.RTC.ToString() + "\n");
            Sb1.Append("DeviceClock:\n"); Sb2.Append(DeviceData.DeviceClock.ToString() + "\n");
            Sb1.Append("ControlCommand:\n"); Sb2.Append(DeviceData.ControlCommand.GetDouble().ToString() + "\n");
            Sb1.Append("ActuatorPosition:\n"); Sb2.Append(DeviceData.ActuatorPosition.GetDouble().ToString() + "\n");
            Sb1.Append("Deviation:\n"); Sb2.Append(DeviceData.Deviation.GetDouble().ToString() + "\n");
            Sb1.Append("PositionTransmitter:\n"); Sb2.Append(DeviceData.PositionTransmitter.GetDouble().ToString() + "\n");
            // Delta pressure is converted through PressureImpOrMetric, while the other pressures
            // print through their own ToString.
            Sb1.Append("DeltaPressure:\n"); Sb2.Append(DeviceData.PressureImpOrMetric(DeviceData.DeltaPressure).ToString() + "\n");
            Sb1.Append("ActuatorOutput:\n"); Sb2.Append(DeviceData.ActuatorOutput.ToString() + "\n");
            Sb1.Append("AccumulatorPressure:\n"); Sb2.Append(DeviceData.AccumulatorPressure.ToString() + "\n");
            
            Sb1.Append("Warning:\n"); Sb2.Append(DeviceData.Warning.ToString() + "\n");
            Sb1.Append("Alarm:\n"); Sb2.Append(DeviceData.Alarm.ToString() + "\n");
            Sb1.Append("OperationalMode:\n"); Sb2.Append(DeviceData.OperationalMode.ToString() + "\n");
            // The active error list is shown as its 64-bit field in lowercase hex with no prefix.
            Sb1.Append("Active Errors:\n"); Sb2.Append(ErrorListtoU64Bitfield(DeviceData.ActiveErrors.ErrorList).ToString("x") + "\n");
            Sb1.Append("OperationalSubmodeAuto:\n"); Sb2.Append(DeviceData.OperationalSubmodeAuto.ToString() + "\n");
            Sb1.Append("OperationalSubmodeManual:\n"); Sb2.Append(DeviceData.OperationalSubmodeManual.ToString() + "\n");
            Sb1.Append("LastPSTStatus:\n"); Sb2.Append(DeviceData.LastPSTStatus.ToString() + "\n");
            Sb1.Append("FeedbackType:\n"); Sb2.Append(DeviceData.FeedbackType.ToString() + "\n");

            Sb1.Append("OdometerMotorStarts:\n"); Sb2.Append(DeviceData.OdometerMotorStarts.ToString() + "\n");
            Sb1.Append("OdometerActuatorStrokes:\n"); Sb2.Append(DeviceData.OdometerActuatorStrokes.ToString() + "\n");
            Sb1.Append("OdometerAutoTime:\n"); Sb2.Append(DeviceData.OdometerAutoTime.ToString() + "\n");
            Sb1.Append("Odometer3MonthAvg:\n"); Sb2.Append(DeviceData.Odometer3MonthAvg.GetDouble().ToString() + "\n");
            Sb1.Append("MaxActuatorOutput:\n"); Sb2.Append(DeviceData.MaxActuatorOutput.ToString() + "\n");
            Sb1.Append("DateTimeDiff:\n"); Sb2.Append(DeviceData.DateTimeDiff.ToString() + "\n");
            // Mechanical travel prints the imperial-or-metric value with its own format string,
            // followed by the matching unit text.
            Sb1.Append("Mechanical Travel\n"); Sb2.Append(DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.ValueImpOrMetric.ToString(DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.FormatString) + " " + DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.UnitsImpOrMetric + "\n");

            // Both outputs are assigned only after every field has been formatted. On failure,
            // Str1 receives the exception text and Str2 keeps whatever the caller passed in.
            Str1 = Sb1.ToString();
            Str2 = Sb2.ToString();
         }
         catch(Exception e)
         {
            Str1 = e.ToString();
         }
      }

      //****************************************************************
      public static string DeviceDataToString(DeviceStorage DeviceData)
      {
         // This is a single-column "Label: value" form of the same status, with the three historic
         // odometer counts added.
         StringBuilder Sb = new StringBuilder();
         try
         {
            Sb.Append("Data Version: "); Sb.Append(DeviceData.Data_Version.ToString() + "\n");
            Sb.Append("TagID: "); Sb.Append(DeviceData.Tag_ID.ToString() + "\n");
            Sb.Append("Friendly_Name: "); Sb.Append(DeviceData.Friendly_Name.ToString() + "\n");
            Sb.Append("Model_ID: "); Sb.Append(DeviceData.Model_ID.ToString() + "\n");
            Sb.Append("DeviceTravelType: "); Sb.Append(DeviceData.DeviceTravelType.ToString() + "\n");
            Sb.Append("Commission_Date: "); Sb.Append(DeviceData.Commission_Date.ToString() + "\n");
            // This label ends with a newline, so the address appears on the line below it, and a
            // null address gives an empty line.
            Sb.Append("Connected_Address:\n");
            if (DeviceData.Connected_Address == null)
               Sb.Append("\n");
            else
               Sb.Append(DeviceData.Connected_Address.ToString() + "\n");
            Sb.Append("Software_Version: "); Sb.Append(DeviceData.X3_Software_Version.ToString() + "\n");
            Sb.Append("RTC: "); Sb.Append(DeviceData.RTC.ToString() + "\n");
            Sb.Append("DeviceClock: "); Sb.Append(DeviceData.DeviceClock.ToString() + "\n");
            Sb.Append("ControlCommand: "); Sb.Append(DeviceData.ControlCommand.GetDouble().ToString() + "\n");
            Sb.Append("ActuatorPosition: "); Sb.Append(DeviceData.ActuatorPosition.GetDouble().ToString() + "\n");
            Sb.Append("Deviation: "); Sb.Append(DeviceData.Deviation.GetDouble().ToString() + "\n");
            Sb.Append("PositionTransmitter: "); Sb.Append(DeviceData.PositionTransmitter.GetDouble().ToString() + "\n");
            Sb.Append("DeltaPressure: "); Sb.Append(DeviceData.PressureImpOrMetric(DeviceData.DeltaPressure).ToString() + "\n");
            Sb.Append("ActuatorOutput: "); Sb.Append(DeviceData.ActuatorOutput.ToString() + "\n");
            Sb.Append("AccumulatorPressure: "); Sb.Append(DeviceData.AccumulatorPressure.ToString() + "\n");

            Sb.Append("Warning: "); Sb.Append(DeviceData.Warning.ToString() + "\n");
            Sb.Append("Alarm: "); Sb.Append(DeviceData.Alarm.ToString() + "\n");
            Sb.Append("OperationalMode: "); Sb.Append(DeviceData.OperationalMode.ToString() + "\n");
            Sb.Append("ActiveErrors: "); Sb.Append(ErrorListtoU64Bitfield(DeviceData.ActiveErrors.ErrorList).ToString("x") + "\n");
            Sb.Append("OperationalSubmodeAuto: "); Sb.Append(DeviceData.OperationalSubmodeAuto.ToString() + "\n");
            Sb.Append("OperationalSubmodeManual: "); Sb.Append(DeviceData.OperationalSubmodeManual.ToString() + "\n");
            Sb.Append("LastPSTStatus: "); Sb.Append(DeviceData.LastPSTStatus.ToString() + "\n");
            Sb.Append("FeedbackType: "); Sb.Append(DeviceData.FeedbackType.ToString() + "\n");

            Sb.Append("OdometerMotorStarts: "); Sb.Append(DeviceData.OdometerMotorStarts.ToString() + "\n");
            Sb.Append("OdometerActuatorStrokes: "); Sb.Append(DeviceData.OdometerActuatorStrokes.ToString() + "\n");
            Sb.Append("OdometerAutoTime: "); Sb.Append(DeviceData.OdometerAutoTime.ToString() + "\n");
            Sb.Append("OdometerMotorStartsHistoric: "); Sb.Append(DeviceData.OdometerMotorStartsHistoric.ToString() + "\n");
            Sb.Append("OdometerActuatorStrokesHistoric: "); Sb.Append(DeviceData.OdometerActuatorStrokesHistoric.ToString() + "\n");
            Sb.Append("OdometerAutoTimeHistoric: "); Sb.Append(DeviceData.OdometerAutoTimeHistoric.ToString() + "\n");
            Sb.Append("Odometer3MonthAvg: "); Sb.Append(DeviceData.Odometer3MonthAvg.GetDouble().ToString() + "\n");
            Sb.Append("MaxActuatorOutput: "); Sb.Append(DeviceData.MaxActuatorOutput.ToString() + "\n");
            Sb.Append("DateTimeDiff: "); Sb.Append(DeviceData.DateTimeDiff.ToString() + "\n");
            Sb.Append("Mechanical Travel: "); Sb.Append(DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.ValueImpOrMetric.ToString(DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.FormatString) + " " + DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.UnitsImpOrMetric + "\n");
         }
         catch (Exception)
         { }

         // Exceptions are swallowed above, so after a failure the returned text stops at the field
         // that failed instead of being empty.
         return (Sb.ToString());
      }

      //****************************************************************
      public static void SetSimulatorLabelStringsFromAdjustableWarningAndAlarm(ref DeviceStorage DeviceData, ref string Str1, ref string Str2)
      {
         CalAndConfigClass CalAndConfig = DeviceData.CalAndConfig;
         StringBuilder Sb1 = new StringBuilder();
         StringBuilder Sb2 = new StringBuilder();

         // On failure nothing is assigned, and Str1 and Str2 keep the caller's values.
         try
         {
            Sb1.Append("Acumulator Warning Pressure:\n");
            Sb2.Append(DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.Value.ToString() + "\n");
            Sb1.Append("Accumulator Recharge Timeout:\n");
            Sb2.Append(DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.Value.ToString() + "\n");
            Sb1.Append("Stall Time for 1% Calibrated Travel:\n");
            Sb2.Append(DeviceData.CalAndConfig.WarningAndAlarmParameters.StallTimeFor1PercentCalibratedTravel.Value.ToString() + "\n");
            Sb1.Append("Delta Pressure Output Warning:\n");
            Sb2.Append(DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value.ToString() + "\n");
            Sb1.Append("Delta Pressure Output Alarm:\n");
            Sb2.Append(DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value.ToString() + "\n");

            Str1 = Sb1.ToString();
            Str2 = Sb2.ToString();
         }
         catch (Exception )
         {
         }
      }
      //****************************************************************
      public static void SetSimulatorLabelStringsFromPSTSettings(ref DeviceStorage DeviceData, ref string Str1, ref string Str2)
      {
         PSTSettingsClass PSTSettings = DeviceData.PSTSettings;
         StringBuilder Sb1 = new StringBuilder();
         StringBuilder Sb2 = new StringBuilder();
         

         // On failure nothing is assigned, and Str1 and Str2 keep the caller's values.
         try
         {
            Sb1.Append("Contact Input:\n"); Sb2.Append(PSTSettings.PstTrigger.ToString() + "\n");
            Sb1.Append("Time:\n"); Sb2.Append(PSTSettings.Time.Value.ToString(PSTSettings.Time.FormatString) + "\n");
            Sb1.Append("Off Point:\n"); Sb2.Append(PSTSettings.OffPoint.Value.ScaledVal.ToString(PSTSettings.OffPoint.FormatString) + "\n");
            Sb1.Append("Target:\n"); Sb2.Append(PSTSettings.Target.Value.ScaledVal.ToString(PSTSettings.Target.FormatString) + "\n");
            // The yes/no setting and its value share one row, separated by two spaces, so the
            // value column still has one line per label.
            Sb1.Append("Increment:\n"); Sb2.Append(PSTSettings.IncrementYesNo.ToString() + "  " + PSTSettings.IncrementValue.Value.ScaledVal.ToString(PSTSettings.IncrementValue.FormatString) + "\n");
            Sb1.Append("Max Travel\n"); Sb2.Append(PSTSettings.MaxTarget.Value.ScaledVal.ToString(PSTSettings.MaxTarget.FormatString) + "\n");


            Str1 = Sb1.ToString();
            Str2 = Sb2.ToString();
         }
         catch (Exception)
         {}
      }
      //****************************************************************
      public static void SetSimulatorLabelStringsFromTrendSettings(ref DeviceStorage DeviceData, ref string Str1, ref string Str2)
      {
         TrendsSettingsClass TrendSettings = DeviceData.TrendsSettings;
         StringBuilder Sb1 = new StringBuilder();
         StringBuilder Sb2 = new StringBuilder();


         // On failure nothing is assigned, and Str1 and Str2 keep the caller's values.
         try
         {
            // CR-LF pairs in the name become spaces so the name fills a single row and the label
            // and value columns stay aligned.
            Sb1.Append("Trend Name:\n"); Sb2.Append(TrendSettings.TrendName.Replace("\r\n", " ") + "\n");
            Sb1.Append("Trend Record Time:\n"); Sb2.Append(TrendSettings.TrendRecordTime.Value.ToString() + "\n");
            Sb1.Append("Trend Sample Rate:\n"); Sb2.Append(TrendSettings.TrendSampleRate.Value.ToString() + "\n");
            Sb1.Append("Trend % Memory Required:\n"); Sb2.Append(TrendSettings.TrendPercentMemRequired.Value.ToString() + "\n");

            Str1 = Sb1.ToString();
            Str2 = Sb2.ToString();
         }
         catch (Exception)
         { }
      }

      public static void SetSimulatorLabelStringsFromSignatureSettings(ref DeviceStorage DeviceData, ref string Str1, ref string Str2)
      {
         TrendsSettingsClass TrendSettings = DeviceData.TrendsSettings;
         StringBuilder Sb1 = new StringBuilder();
         StringBuilder Sb2 = new StringBuilder();


         // On failure nothing is assigned, and Str1 and Str2 keep the caller's values.
         try
         {
            // CR-LF pairs in the name become spaces so the name fills a single row and the label
            // and value columns stay aligned.
            Sb1.Append("Signature Name:\n"); Sb2.Append(TrendSettings.SignatureName.Replace("\r\n", " ") + "\n");
            Sb1.Append("Signature Record Time:\n"); Sb2.Append(TrendSettings.SignatureRecordTime.Value.ToString() + "\n");
            Sb1.Append("Signature Sample Rate:\n"); Sb2.Append(TrendSettings.SignatureSampleRate.Value.ToString() + "\n");
            Sb1.Append("Signature % Memory Required:\n"); Sb2.Append(TrendSettings.SignatureMemRequired.Value.ToString() + "\n");
            Sb1.Append("Signature Start Point:\n"); Sb2.Append(TrendSettings.SignatureStartPoint.Value.ToString() + "\n");
            Sb1.Append("Signature End Point:\n"); Sb2.Append(TrendSettings.SignatureEndPoint.Value.ToString() + "\n");
            Sb1.Append("Signature Hold Time:\n"); Sb2.Append(TrendSettings.SignatureHoldTime.Value.ToString() + "\n");


            Str1 = Sb1.ToString();
            Str2 = Sb2.ToString();

         }
         catch (Exception)
         { }
      }


      //***********************************************************************************
      public static void SetSimulatorLabelStringsFromDeviceDataCalAndConfig(ref DeviceStorage DeviceData, ref string Str1, ref string Str2)
      {
         CalAndConfigClass CalAndConfig = DeviceData.CalAndConfig;
         StringBuilder Sb1 = new StringBuilder();
         StringBuilder Sb2 = new StringBuilder();
         // On failure nothing is assigned, and Str1 and Str2 keep the caller's values.
         try
         {
            Sb1.Append("Operational Mode:\n"); Sb2.Append(DeviceData.OperationalMode.ToString() + "\n");
            // Blank lines go into both builders together so the group separators fall on the same
            // rows.
            Sb1.Append("\n"); Sb2.Append("\n");
            // Stroke limits print with two decimals and a literal percent sign rather than a
            // format string or units from the value.
            Sb1.Append("Stroke Lim Pri Pos Low\n"); Sb2.Append(CalAndConfig.StrokeLimitPrimary.PositionLow.GetDouble().ToString("0.00") + "%\n");
            Sb1.Append("Stroke Lim Pri Pos High\n"); Sb2.Append(CalAndConfig.StrokeLimitPrimary.PositionHigh.GetDouble().ToString("0.00") + "%\n");
            Sb1.Append("Stroke Lim Pri Cyl End Low\n"); Sb2.Append(CalAndConfig.StrokeLimitPrimary.CylinderEndLow.GetDouble().ToString("0.00") + "%\n");
            Sb1.Append("Stroke Lim Pri Cyl End High\n"); Sb2.Append(CalAndConfig.StrokeLimitPrimary.CylinderEndHigh.GetDouble().ToString("0.00") + "%\n");

            Sb1.Append("\n"); Sb2.Append("\n");
            Sb1.Append("Stroke Lim Red Pos Low\n"); Sb2.Append(CalAndConfig.StrokeLimitRedundant.PositionLow.GetDouble().ToString("0.00") + "%\n");
            Sb1.Append("Stroke Lim Red Pos High\n"); Sb2.Append(CalAndConfig.StrokeLimitRedundant.PositionHigh.GetDouble().ToString("0.00") + "%\n");
            Sb1.Append("Stroke Lim Red Cyl End Low\n"); Sb2.Append(CalAndConfig.StrokeLimitRedundant.CylinderEndLow.GetDouble().ToString("0.00") + "%\n");
            Sb1.Append("Stroke Lim Red Cyl End High\n"); Sb2.Append(CalAndConfig.StrokeLimitRedundant.CylinderEndHigh.GetDouble().ToString("0.00") + "%\n");

            Sb1.Append("\n"); Sb2.Append("\n");
            Sb1.Append("Stroke Lim Blk Pos Low\n"); Sb2.Append(CalAndConfig.StrokeLimitBlinking.PositionLow.GetDouble().ToString("0.00") + "%\n");
            Sb1.Append("Stroke Lim Blk Pos High\n"); Sb2.Append(CalAndConfig.StrokeLimitBlinking.PositionHigh.GetDouble().ToString("0.00") + "%\n");
            Sb1.Append("Stroke Lim Blk Cyl End Low\n"); Sb2.Append(CalAndConfig.StrokeLimitBlinking.CylinderEndLow.GetDouble().ToString("0.00") + "%\n");
            Sb1.Append("Stroke Lim Blk Cyl End High\n"); Sb2.Append(CalAndConfig.StrokeLimitBlinking.CylinderEndHigh.GetDouble().ToString("0.00") + "%\n");

            Sb1.Append("\n"); Sb2.Append("\n");
            Sb1.Append("Transmitter Low\n"); Sb2.Append(CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.Value.ToString(CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.FormatString) + " " + CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.Units + "\n");
            Sb1.Append("Transmitter High\n"); Sb2.Append(CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.Value.ToString(CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.FormatString) + " " + CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.Units + "\n");
            Sb1.Append("Transmitter Type\n"); Sb2.Append(CalAndConfig.CalPositionTransmitter.PositionTransmitterType.ToString() + "\n");

            Sb1.Append("\n"); Sb2.Append("\n");
            Sb1.Append("Control Signal\n"); Sb2.Append(CalAndConfig.ControlSignal.ToString() + "\n");
            Sb1.Append("Power Up Mode\n"); Sb2.Append(CalAndConfig.PowerUpMode.ToString() + "\n");
            Sb1.Append("ESD Trip Signal\n"); Sb2.Append(CalAndConfig.ESDTripSignal.ToString() + "\n");
            // For these three settings the mode and its value share one row, separated by two
            // spaces, with the value followed by its units.
            Sb1.Append("Loss Of Control Signal\n"); Sb2.Append(CalAndConfig.Failsafe.ToString() + "  " + CalAndConfig.LossOfControlValue.Value.GetDouble().ToString() + " " + CalAndConfig.LossOfControlValue.Units + "\n");
            Sb1.Append("Bumpless Transfer\n"); Sb2.Append(CalAndConfig.BumplessTransfer.ToString() + "  " + CalAndConfig.BumplessTransferValue.Value.ToString() + " " + CalAndConfig.BumplessTransferValue.Units + "\n");
            Sb1.Append("Min Modulating\n"); Sb2.Append(CalAndConfig.MinimumModulating.ToString() + "  " + CalAndConfig.MinimumModulatingValue.Value.GetDouble().ToString() + " " + CalAndConfig.MinimumModulatingValue.Units + "\n");
            Sb1.Append("Two Speed\n"); Sb2.Append(CalAndConfig.TwoSpeed.ToString() + "\n");
            Sb1.Append("Solinoid Seat\n"); Sb2.Append(CalAndConfig.SolinoidSeat.ToString() + "\n");
            Sb1.Append("Cal Stroke\n"); Sb2.Append(CalAndConfig.CalStroke.ToString() + "\n");

            Sb1.Append("\n"); Sb2.Append("\n");
            Sb1.Append("Max Hi Speed\n"); Sb2.Append(CalAndConfig.ConfigSpeed.MaxUpSpeed.Value.ToString(CalAndConfig.ConfigSpeed.MaxUpSpeed.FormatString) + " " + CalAndConfig.ConfigSpeed.MaxUpSpeed.Units + "\n");
            Sb1.Append("Max Down Speed\n"); Sb2.Append(CalAndConfig.ConfigSpeed.MaxDownSpeed.Value.ToString(CalAndConfig.ConfigSpeed.MaxDownSpeed.FormatString) + " " + CalAndConfig.ConfigSpeed.MaxDownSpeed.Units + "\n");
            Sb1.Append("Max Manual Speed\n"); Sb2.Append(CalAndConfig.ConfigSpeed.MaxManualSpeed.Value.ToString(CalAndConfig.ConfigSpeed.MaxManualSpeed.FormatString) + " " + CalAndConfig.ConfigSpeed.MaxManualSpeed.Units + "\n");
            Sb1.Append("Speed Break Point\n"); Sb2.Append(CalAndConfig.ConfigSpeed.SpeedBreakPoint.Value.GetDouble().ToString(CalAndConfig.ConfigSpeed.SpeedBreakPoint.FormatString) + " " + CalAndConfig.ConfigSpeed.SpeedBreakPoint.Units + "\n");
            Sb1.Append("\n"); Sb2.Append("\n");
            // This is an exact double comparison. When the deadband holds its SpecialVal, it is
            // shown with a fixed two decimals instead of its FormatString.
            if ((double)CalAndConfig.ControlDeadband.Value.GetDouble() == CalAndConfig.ControlDeadband.SpecialVal)
            {
               Sb1.Append("Control Deadband\n"); Sb2.Append(CalAndConfig.ControlDeadband.Value.GetDouble().ToString("0.00") + " " + CalAndConfig.ControlDeadband.Units + "\n");
            }
            else
            {
               Sb1.Append("Control Deadband\n"); Sb2.Append(CalAndConfig.ControlDeadband.Value.GetDouble().ToString(CalAndConfig.ControlDeadband.FormatString) + " " + CalAndConfig.ControlDeadband.Units + "\n");
            }

            Sb1.Append("\n"); Sb2.Append("\n");
            Sb1.Append("Stall Time for 0.1%\n"); Sb2.Append(CalAndConfig.ConfigDrives.StallTimeFor01PercentofStroke.Value.ToString(CalAndConfig.ConfigDrives.StallTimeFor01PercentofStroke.FormatString) + " " + CalAndConfig.ConfigDrives.StallTimeFor01PercentofStroke.Units + "\n");
            Sb1.Append("Booster Pump Turn On\n"); Sb2.Append(CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint.Value.GetDouble().ToString(CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint.FormatString) + " " + CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint.Units + "\n");
            Sb1.Append("Booster Pump Turn Off\n"); Sb2.Append(CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.Value.GetDouble().ToString(CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.FormatString) + " " + CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.Units + "\n");
            Sb1.Append("Surge Bkpt\n"); Sb2.Append(CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.GetDouble().ToString(CalAndConfig.ConfigDrives.SurgeBreakpoint.FormatString) + " " + CalAndConfig.ConfigDrives.SurgeBreakpoint.Units + "\n");
            Sb1.Append("Surge Off Point\n"); Sb2.Append(CalAndConfig.ConfigDrives.SurgeOffPoint.Value.GetDouble().ToString(CalAndConfig.ConfigDrives.SurgeOffPoint.FormatString) + " " + CalAndConfig.ConfigDrives.SurgeOffPoint.Units + "\n");
            Sb1.Append("Recharge Pressure\n"); Sb2.Append(CalAndConfig.ConfigDrives.RechargePressure.Value.ToString(CalAndConfig.ConfigDrives.RechargePressure.FormatString) + " " + CalAndConfig.ConfigDrives.RechargePressure.Units + "\n");
            Sb1.Append("Fail Direction\n"); Sb2.Append(CalAndConfig.ConfigDrives.FailDirection.ToString() + "\n");
            Sb1.Append("Power Fail\n"); Sb2.Append(CalAndConfig.ConfigDrives.PowerFail.ToString() + "\n");

            Sb1.Append("\n"); Sb2.Append("\n");
            Sb1.Append("Relay #1\n"); Sb2.Append(CalAndConfig.RelayControl.Unused1.ToString() + "  " + CalAndConfig.RelayControl.Relay1Value.Value.GetDouble().ToString(CalAndConfig.RelayControl.Relay1Value.FormatString) + " " + CalAndConfig.RelayControl.Relay1Value.Units + "\n");
            Sb1.Append("Relay #2\n"); Sb2.Append(CalAndConfig.RelayControl.Unused2.ToString() + "  " + CalAndConfig.RelayControl.Relay2Value.Value.GetDouble().ToString(CalAndConfig.RelayControl.Relay2Value.FormatString) + " " + CalAndConfig.RelayControl.Relay2Value.Units + "\n");
            // Relay 3's value prints through its own ToString, with no format string or units.
            Sb1.Append("Relay #3\n"); Sb2.Append(CalAndConfig.RelayControl.Unused3.ToString() + "  " + CalAndConfig.RelayControl.Relay3Value.ToString() + "\n");

            Sb1.Append("\n"); Sb2.Append("\n");
            // Analog input limits always show two decimals and the literal mA unit, not a format
            // string or units taken from the value.
            Sb1.Append("Analog Input Sig Low\n"); Sb2.Append(CalAndConfig.AnalogInput.SignalLow.Value.GetDouble().ToString("0.00") + " mA\n");
            Sb1.Append("Analog Input Sig High\n"); Sb2.Append(CalAndConfig.AnalogInput.SignalHigh.Value.GetDouble().ToString("0.00") + " mA\n");

            // A trailing blank line closes both columns.
            Sb1.Append("\n"); Sb2.Append("\n");
            Str1 = Sb1.ToString();
            Str2 = Sb2.ToString();
         }
         catch(Exception)
         {}
      }

      //****************************************************************

   }
   
}
