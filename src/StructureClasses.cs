using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Collections.Concurrent;
using System.Media;
using Microsoft.Win32;
using InTheHand.Net.Sockets;
using InTheHand.Net.Bluetooth;
using InTheHand.Net;
using ClosedXML.Excel;
using System.Xml.Serialization;
using System.Xml;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Trend and signature recording options. Each bounded value carries its own limits, step,
    /// format and unit.
    /// </summary>
    [Serializable]
    public class TrendsSettingsClass
    {
        public LimitedIntegerClass ActuatorMemoryUsed = new LimitedIntegerClass(0, 0, 100, 1, "0", "%");

        public string TrendName = string.Empty;
        public LimitedIntegerClass TrendRecordTime = new LimitedIntegerClass(5, 2, 10000, 1, "0", "sec");
        public LimitedIntegerClass TrendSampleRate = new LimitedIntegerClass(100, 10, 10000, 1, "0", "ms");

        public string SignatureName = string.Empty;
        public LimitedIntegerClass SignatureMemRequired = new LimitedIntegerClass(1, 1, 100, 1, "0", "%");
        public LimitedIntegerClass SignatureRecordTime = new LimitedIntegerClass(5, 2, 10000, 1, "0", "sec");
        public LimitedIntegerClass SignatureSampleRate = new LimitedIntegerClass(100, 10, 10000, 1, "0", "ms");

        public LimitedIntegerClass SignatureStartPoint = new LimitedIntegerClass(10, 1, 100, 1, "0", "%");
        public LimitedIntegerClass SignatureEndPoint = new LimitedIntegerClass(90, 1, 100, 1, "0", "%");
        public LimitedIntegerClass SignatureHoldTime = new LimitedIntegerClass(1, 1, 100, 1, "0", "sec");

        public LimitedIntegerClass TrendPercentMemRequired = new LimitedIntegerClass(1, 1, 100, 1, "0", "%");

        public TrendsSettingsClass GetCopy()
        {

            return Utilities.DeepClone(this);


        }

        /// <summary>
        /// Copies the names and each Value only. This instance keeps its limits, steps and units,
        /// and values are not checked against them.
        /// </summary>
        public void CopyJustDataFrom(TrendsSettingsClass Data)
        {
            ActuatorMemoryUsed.Value = Data.ActuatorMemoryUsed.Value;
            TrendName = Data.TrendName;
            TrendRecordTime.Value = Data.TrendRecordTime.Value;
            TrendSampleRate.Value = Data.TrendSampleRate.Value;
            TrendPercentMemRequired.Value = Data.TrendPercentMemRequired.Value;

            SignatureName = Data.SignatureName;
            SignatureRecordTime.Value = Data.SignatureRecordTime.Value;
            SignatureSampleRate.Value = Data.SignatureSampleRate.Value;
            SignatureMemRequired.Value = Data.SignatureMemRequired.Value;

            SignatureStartPoint.Value = Data.SignatureStartPoint.Value;
            SignatureEndPoint.Value = Data.SignatureEndPoint.Value;
            SignatureHoldTime.Value = Data.SignatureHoldTime.Value;
        }

    }

    [Serializable]
    public class SavedTrendsClass
    {
        public List<OneSavedTrendClass> TrendList = new List<OneSavedTrendClass>();

        public int RecordingTrendIndex;

        public bool TrendIsRecording;

        public SavedTrendsClass GetCopy()
        {

            return Utilities.DeepClone(this);


        }

    }

    [Serializable]
    public class OneSavedTrendClass
    {
        public short TrendIndex = -1;

        public string TrendName = string.Empty;

        public DateTime TrendDate = new DateTime();

        public OneSavedTrendClass(short NewTrendIndex, string NewName,DateTime NewDate)
        {
            TrendIndex = NewTrendIndex;
            TrendName = NewName;
            TrendDate = NewDate;
        }
    }

    [Serializable]
    public class PSTSettingsClass
    {
        public PstTrigerType PstTrigger;
        public LimitedDoubleClass SignalDeviationValue = new LimitedDoubleClass(new ScaledIntClass(25, 10), 0.5, 50, 0.1, "0.0", "%", 0);
        public LimitedIntegerClass AutoScheduleValue = new LimitedIntegerClass(24, 24, 999, 1, "0", "Hours");
        public LimitedIntegerClass Time = new LimitedIntegerClass(30, 1, 150, 1, "0", "Seconds");
        public bool OffPointYesNo;
        public LimitedDoubleClass OffPoint = new LimitedDoubleClass(new ScaledIntClass(76, 10), 50.2, 95.1, 0.1, "0.0", "%", 0);
        public LimitedDoubleClass Target = new LimitedDoubleClass(new ScaledIntClass(75, 10), 50.1, 95, 0.1, "0.0", "%", 0);
        public bool IncrementYesNo = true;
        public LimitedDoubleClass IncrementValue = new LimitedDoubleClass(new ScaledIntClass(0, 10), 0.0, 1.0, 0.1, "0.0", "%", 0);
        public LimitedDoubleClass MaxTarget = new LimitedDoubleClass(new ScaledIntClass(60, 10), 50.0, 90, 0.1, "0.0", "%", 0);

        public PSTSettingsClass GetCopy()
        {

            return Utilities.DeepClone(this);


        }

        /// <summary>
        /// Only the fields listed are copied. Decimal values pass through SetDouble, so RawVal is
        /// rebuilt with this instance's Multiplier.
        /// </summary>
        public void CopyJustDataFrom(PSTSettingsClass Data)
        {
            
            this.PstTrigger = Data.PstTrigger;
            this.SignalDeviationValue.Value.SetDouble(Data.SignalDeviationValue.Value.ScaledVal);
            this.AutoScheduleValue.Value = Data.AutoScheduleValue.Value;
            this.Time.Value = Data.Time.Value;
            this.OffPoint.Value.SetDouble(Data.OffPoint.Value.ScaledVal)  ;
            this.Target.Value.SetDouble(Data.Target.Value.ScaledVal);
            this.IncrementYesNo = Data.IncrementYesNo;
            this.IncrementValue.Value.SetDouble(Data.IncrementValue.Value.ScaledVal);
            this.MaxTarget.Value.SetDouble(Data.MaxTarget.Value.ScaledVal);

        }

        /// <summary>
        /// Compares IncrementYesNo alone. LastSettings must not be null.
        /// </summary>
        public bool AreBooleansEqual(PSTSettingsClass LastSettings)
        {
            if (LastSettings.IncrementYesNo != IncrementYesNo)
            {
                return false;
            }
            return true;

        }
    }

    [Serializable]
    public class CalAndConfigClass
    {
        public ESD_TRIP_OPTIONS ESDTripSignal;

        public bool ContactBoard;
        public bool FieldBUSCard;
        public bool BoosterPump;
        public bool Accumulator;
        public bool RedundantFeedbackPresent;
        public bool PSTAvailable;
        public bool SurgeAvailable;

        public bool DeltaPressureSensors;
        public bool SeatLoadCylinder;

        public StrokeLimitsClass StrokeLimitPrimary = new StrokeLimitsClass();
        public StrokeLimitsClass StrokeLimitRedundant = new StrokeLimitsClass();
        public StrokeLimitsClass StrokeLimitBlinking = new StrokeLimitsClass();
        public AnalogInputClass AnalogInput = new AnalogInputClass();
        public CalPositionTransmitterClass CalPositionTransmitter = new CalPositionTransmitterClass();
        public CONTROL_SIGNAL_TYPE ControlSignal = CONTROL_SIGNAL_TYPE.NO_DATA;
        public POWER_UP_TYPE PowerUpMode = POWER_UP_TYPE.NO_DATA;
        public FAILSAFE_TYPE Failsafe = FAILSAFE_TYPE.NO_DATA;
        public LimitedDoubleClass LossOfControlValue = new LimitedDoubleClass(new ScaledIntClass(0, 100), 0.0, 100.0, 0.1, "0.0", "%", 0);
        public ON_OFF_TYPE BumplessTransfer = ON_OFF_TYPE.NO_DATA;
        public LimitedIntegerClass BumplessTransferValue = new LimitedIntegerClass(10, 10, 990, 10, "0", "seconds");
        public ON_OFF_TYPE MinimumModulating = ON_OFF_TYPE.NO_DATA;
        public LimitedDoubleClass MinimumModulatingValue = new LimitedDoubleClass(new ScaledIntClass(10, 100), 0.1, 99.9, 0.1, "0.0", "%", 0);
        public bool PrimaryFeedbackPresent = true;
        /// <summary>
        /// XmlSerializer skips this field, so after an XML round trip it holds a fresh instance
        /// with Low and High at 0.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public PositionTransmitterEndpointLimitsClass PositionTransmitterEndpointLimits = new PositionTransmitterEndpointLimitsClass();
        public ConfigSpeedClass ConfigSpeed = new ConfigSpeedClass();
        public LimitedDoubleClass ControlDeadband = new LimitedDoubleClass(new ScaledIntClass(1, 100), 0.1, 5.0, 0.1, "0.0", "%", 0.05);
        public ConfigDrivesClass ConfigDrives = new ConfigDrivesClass();
        public ConfigRelayControlClass RelayControl = new ConfigRelayControlClass();
        public WarningAndAlarmParametersClass WarningAndAlarmParameters = new WarningAndAlarmParametersClass();
        public ScaledIntClass PrimaryFeedback = new ScaledIntClass(0, 100);
        public ScaledIntClass RedundantFeedback = new ScaledIntClass(0, 100);

        public ON_OFF_TYPE SolinoidSeat = ON_OFF_TYPE.NO_DATA;
        /// <summary>
        /// Steps are 0.1 in in imperial and 2.5 mm in metric. The default 3.0 in shows as 76.2 mm.
        /// </summary>
        public LimitedDoubleClass CalStroke = new LimitedDoubleClass(new ScaledIntClass(3, 10), 0.3, 99.9, 0.1, 2.5, "0.0", "in", "mm", 0.03937, 0.0);

        public int Gain;
        public TWO_SPEED_OPTIONS TwoSpeed;
        public bool RedundantCPU;

        public CalAndConfigClass GetCopy()
        {

            return Utilities.DeepClone(this);


        }

        /// <summary>
        /// Copies values field by field from Data into the objects this instance already holds.
        /// Data must not be null, and only the members named below are transferred.
        /// </summary>
        public void CopyJustDataFrom(CalAndConfigClass Data)
        {

            // Scaled values pass through SetDouble, so RawVal is rebuilt with this instance's
            // Multiplier. This instance keeps its own limits, steps, units and blink or enable
            // flags, and nothing is clamped to them.
            this.AnalogInput.SignalLow.Value.SetDouble(Data.AnalogInput.SignalLow.Value.ScaledVal);
            this.AnalogInput.SignalHigh.Value.SetDouble(Data.AnalogInput.SignalHigh.Value.ScaledVal);

            //pst
            this.PSTAvailable = Data.PSTAvailable;

            //pump
            this.BoosterPump = Data.BoosterPump;


            //Cal xfmr
            this.BumplessTransfer = Data.BumplessTransfer;
            this.BumplessTransferValue.Value = Data.BumplessTransferValue.Value;
            // This takes a deep copy, so this instance and Data each keep their own
            // CalPositionTransmitterClass and its two LimitedIntegerClass fields.
            this.CalPositionTransmitter = Utilities.DeepClone(Data.CalPositionTransmitter);
            // SetRawVal copies the raw count rather than the scaled value. The value therefore
            // carries over unchanged only while both sides use the same Multiplier, which
            // ConfigDrivesClass sets to 10.
            this.ConfigDrives.BoosterPumpTurnOnPoint.Value.SetRawVal(Data.ConfigDrives.BoosterPumpTurnOnPoint.Value.RawVal);
            this.ConfigDrives.FailDirection = Data.ConfigDrives.FailDirection;
            this.ConfigDrives.PowerFail = Data.ConfigDrives.PowerFail;
            this.ConfigDrives.RechargePressure.Value = Data.ConfigDrives.RechargePressure.Value;
            this.ConfigDrives.StallTimeFor01PercentofStroke.Value = Data.ConfigDrives.StallTimeFor01PercentofStroke.Value;
            this.ConfigDrives.SurgeBreakpoint.Value.SetDouble(Data.ConfigDrives.SurgeBreakpoint.Value.ScaledVal);
            this.ConfigDrives.SurgeOffPoint.Value.SetDouble(Data.ConfigDrives.SurgeOffPoint.Value.ScaledVal);
            this.ConfigSpeed.MaxDownSpeed.Value = Data.ConfigSpeed.MaxDownSpeed.Value;
            this.ConfigSpeed.MaxManualSpeed.Value = Data.ConfigSpeed.MaxManualSpeed.Value;
            this.ConfigSpeed.MaxUpSpeed.Value = Data.ConfigSpeed.MaxUpSpeed.Value;
            this.ConfigSpeed.SpeedBreakPoint.Value.SetDouble(Data.ConfigSpeed.SpeedBreakPoint.Value.ScaledVal);
            this.ContactBoard = Data.ContactBoard;
            this.ControlDeadband.Value.SetDouble(Data.ControlDeadband.Value.ScaledVal);
            this.CalStroke.Value.SetDouble(Data.CalStroke.Value.ScaledVal);
            this.ControlSignal = Data.ControlSignal;
            this.ESDTripSignal = Data.ESDTripSignal;
            this.FieldBUSCard = Data.FieldBUSCard;
            this.Failsafe = Data.Failsafe;
            this.LossOfControlValue.Value.SetDouble(Data.LossOfControlValue.Value.ScaledVal);
            this.MinimumModulating = Data.MinimumModulating;
            this.MinimumModulatingValue.Value.SetDouble(Data.MinimumModulatingValue.Value.ScaledVal);
            this.PositionTransmitterEndpointLimits.High = Data.PositionTransmitterEndpointLimits.High;
            this.PositionTransmitterEndpointLimits.Low = Data.PositionTransmitterEndpointLimits.Low;
            this.PowerUpMode = Data.PowerUpMode;
            this.RelayControl.Unused1 = Data.RelayControl.Unused1;
            this.RelayControl.Unused2 = Data.RelayControl.Unused2;
            this.RelayControl.Unused3 = Data.RelayControl.Unused3;
            this.RelayControl.Relay1Value.Value.SetDouble(Data.RelayControl.Relay1Value.Value.ScaledVal);
            this.RelayControl.Relay2Value.Value.SetDouble(Data.RelayControl.Relay2Value.Value.ScaledVal);
            this.RelayControl.Relay3Value = Data.RelayControl.Relay3Value;


            //stroke
            this.StrokeLimitPrimary.CylinderEndHigh.SetDouble(Data.StrokeLimitPrimary.CylinderEndHigh.ScaledVal);
            this.StrokeLimitPrimary.CylinderEndLow.SetDouble(Data.StrokeLimitPrimary.CylinderEndLow.ScaledVal);
            this.StrokeLimitPrimary.PositionHigh.SetDouble(Data.StrokeLimitPrimary.PositionHigh.ScaledVal);
            this.StrokeLimitPrimary.PositionLow.SetDouble(Data.StrokeLimitPrimary.PositionLow.ScaledVal);
            this.StrokeLimitRedundant.CylinderEndHigh.SetDouble(Data.StrokeLimitRedundant.CylinderEndHigh.ScaledVal);
            this.StrokeLimitRedundant.CylinderEndLow.SetDouble(Data.StrokeLimitRedundant.CylinderEndLow.ScaledVal);
            this.StrokeLimitRedundant.PositionHigh.SetDouble(Data.StrokeLimitRedundant.PositionHigh.ScaledVal);
            this.StrokeLimitRedundant.PositionLow.SetDouble(Data.StrokeLimitRedundant.PositionLow.ScaledVal);
            this.StrokeLimitBlinking.CylinderEndHigh.SetDouble(Data.StrokeLimitBlinking.CylinderEndHigh.ScaledVal);
            this.StrokeLimitBlinking.CylinderEndLow.SetDouble(Data.StrokeLimitBlinking.CylinderEndLow.ScaledVal);
            this.StrokeLimitBlinking.PositionHigh.SetDouble(Data.StrokeLimitBlinking.PositionHigh.ScaledVal);
            this.StrokeLimitBlinking.PositionLow.SetDouble(Data.StrokeLimitBlinking.PositionLow.ScaledVal);
            this.TwoSpeed = Data.TwoSpeed;
            this.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.Value = Data.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.Value;
            this.WarningAndAlarmParameters.AccumulatorWarningPressure.Value = Data.WarningAndAlarmParameters.AccumulatorWarningPressure.Value;
            this.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value = Data.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value;
            this.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value = Data.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value;
            this.WarningAndAlarmParameters.StallTimeFor1PercentCalibratedTravel.Value = Data.WarningAndAlarmParameters.StallTimeFor1PercentCalibratedTravel.Value;
            this.WarningAndAlarmParameters.RedundantFbDeviation.Value = Data.WarningAndAlarmParameters.RedundantFbDeviation.Value;
            this.Gain = Data.Gain;
            this.SolinoidSeat = Data.SolinoidSeat;
        }

    }

    [Serializable]
    public class WarningAndAlarmParametersClass
    {
        /// <summary>
        /// Stored in psi. 2000 psi shows as 138 bar (2000 / 14.5037 = 137.9), and steps are 100 psi
        /// or 5 bar.
        /// </summary>
        public LimitedIntegerClass AccumulatorWarningPressure = new LimitedIntegerClass(2000, 1000, 2800, 100, 5, "0", "psi", "bar", 14.5037);
        public LimitedIntegerClass AccumulatorRechargeTimeOut = new LimitedIntegerClass(100, 10, 990, 1, "0", "sec");
        /// <summary>
        /// Low and high limits are both 5, so 5 is the only value in range.
        /// </summary>
        public LimitedIntegerClass StallTimeFor1PercentCalibratedTravel = new LimitedIntegerClass(5, 5, 5, 1, "0", "sec");
        public LimitedIntegerClass DeltaPressureOutputWarning = new LimitedIntegerClass(2200, 500, 2300, 100, 5, "0", "psi", "bar", 14.5037);
        public LimitedIntegerClass DeltaPressureOutputAlarm = new LimitedIntegerClass(2300, 600, 2400, 100, 5, "0", "psi", "bar", 14.5037);
        public LimitedDoubleClass RedundantFbDeviation = new LimitedDoubleClass(new ScaledIntClass(1, 10), 0.8, 5, 0.1, "0.0", "%", 0);

        public WarningAndAlarmParametersClass GetCopy()
        {

            return Utilities.DeepClone(this);

        }

    }

    /// <summary>
    /// A fixed-point number: RawVal is the integer count, Multiplier the counts per unit, and
    /// ScaledVal a cached RawVal / Multiplier. With Multiplier 100, RawVal 250 stands for 2.50.
    /// </summary>
    [Serializable]
    public class ScaledIntClass
    {
        public int Multiplier;
        public int RawVal;
        public double ScaledVal;
        public int Decimals;

        public bool IsBlinking;
        public bool IsEnabled;

        public bool LowerThanLow;
        public bool HigherThanHigh;

        /// <summary>
        /// Shows the cached ScaledVal with default formatting, not GetDouble.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return ScaledVal.ToString();
            }
            catch
            {
                return "Error converting to string";
            }
        }

        /// <summary>
        /// Multiplier starts at 1, so a default instance reads RawVal as it is. XmlSerializer also
        /// needs this public parameterless constructor.
        /// </summary>
        public ScaledIntClass()
        {
            RawVal = 0;
            Multiplier = 1;
            ScaledVal = 0;
            Decimals = 0;
            IsBlinking = false;
            IsEnabled = true;
        }

        public ScaledIntClass(int InitialVal, int NewMultiplier)
        {
            // InitialVal is the scaled value. ScaledIntClass(25, 10) gives RawVal 250, ScaledVal
            // 25 and Decimals 1, which is 25.0. InitialVal times NewMultiplier must fit in an int.
            RawVal = InitialVal * NewMultiplier;
            Multiplier = NewMultiplier;
            // The integer division is exact because RawVal was just built as a multiple of
            // Multiplier.
            ScaledVal = RawVal / Multiplier;
            // Log10 is truncated, so 10 gives 1, 100 gives 2 and 1 gives 0. Only a power of ten
            // yields a decimal count that matches the Multiplier.
            Decimals = (int) Math.Log10(NewMultiplier);
            IsBlinking = false;
            IsEnabled = true;
        }

        public void SetRawVal(int NewRawVal)
        {
            RawVal = NewRawVal;
            // The quotient is not rounded to Decimals. With a power-of-ten Multiplier it already
            // has that many decimals, for example 123 / 10 = 12.3.
            ScaledVal = ((double)RawVal) / ((double)Multiplier);
        }

        //converts from scaled
        public double GetDouble()
        {
            // This works from RawVal alone. Writing RawVal or ScaledVal directly, instead of
            // through SetRawVal or SetDouble, leaves this result and ScaledVal out of step.
            return ((double) RawVal) / ((double) Multiplier);
        }

        public int GetInt()
        {
            return RawVal;
        }

        //converts to raw
        public void SetDouble(double NewVal)
        {
            // ScaledVal and RawVal are both taken from NewVal, not from each other, and Math.Round
            // sends halves to the even neighbour. With Multiplier 10, SetDouble(12.34) gives 12.3
            // and 123, and SetDouble(0.25) gives 0.2 and 2.
            ScaledVal = Math.Round(NewVal, Decimals);
            RawVal = (int) Math.Round(NewVal*Multiplier);
        }
    }

    /// <summary>
    /// A bounded decimal setting held as a ScaledIntClass, with limits, steps, format and units for
    /// display. This class does not apply the limits to Value.
    /// </summary>
    [Serializable]
    public class LimitedDoubleClass
    {
        public ScaledIntClass Value;
        public double LowLimit;
        public double HighLimit;
        public double StepSize;
        public double StepSizeMetric;
        public string FormatString;
        public string Units;

        public string UnitsMetric;

        /// <summary>
        /// Imperial units per metric unit, for example 14.5037 psi per bar or 0.03937 in per mm.
        /// Metric views divide by it and metric setters multiply by it.
        /// </summary>
        public double ConversionFactor;

        public double SpecialVal;

        /// <summary>
        /// Always formats the imperial value with FormatString. An exception, such as one from a
        /// null Value, gives the error text instead.
        /// </summary>
        public override string ToString()
        {
            try
            {
                return Value.GetDouble().ToString(FormatString);
            }
            catch
            {
                return "Error converting to string";
            }
        }

        public LimitedDoubleClass()
        {
           
            
            Value = new ScaledIntClass();
            LowLimit = 0;
            HighLimit = 100;
            StepSize = 1;
            FormatString = "0";
            Units = string.Empty;
            UnitsMetric = string.Empty;
            ConversionFactor = 1;
            SpecialVal = 0;
        }

        /// <summary>
        /// For a quantity with a single unit. UnitsMetric equals Units and ConversionFactor is 1,
        /// so the metric value matches the imperial one.
        /// </summary>
        public LimitedDoubleClass(ScaledIntClass value, double lowLimit, double highLimit, double stepSize, string formatString, string units, double specialVal)
        {
            
            
            Value = value;
            LowLimit = lowLimit;
            HighLimit = highLimit;
            StepSize = stepSize;
            StepSizeMetric = stepSize;
            FormatString = formatString;
            Units = units;
            UnitsMetric = units;
            ConversionFactor = 1;
            SpecialVal = specialVal;
        }

        /// <summary>
        /// LowLimit, HighLimit and StepSize are in imperial units. stepSizeMetric is in metric
        /// units, and the limits shown in metric snap to it.
        /// </summary>
        public LimitedDoubleClass(ScaledIntClass value, double lowLimit, double highLimit, double stepSize, double stepSizeMetric, string formatString, string units,string unitsMetric,double conversionFactor, double specialVal)
        {
            
            Value = value;
            LowLimit = lowLimit;
            HighLimit = highLimit;
            StepSize = stepSize;
            StepSizeMetric = stepSizeMetric;
            FormatString = formatString;
            Units = units;
            UnitsMetric = unitsMetric;
            ConversionFactor = conversionFactor;
            SpecialVal = specialVal;
        }

        public double ValueImpOrMetric
        {
            get
            {
                // Stored values and limits are always imperial. The unit setting is read on every
                // access, so switching it changes every view without touching what is stored.
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    return Value.GetDouble();
                }
                else if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    return (Value.GetDouble()/ConversionFactor);
                }

                // A unit setting other than Imperial or Metric reads as 0 here and in the limit
                // getters, and the setters ignore it.
                return 0;
            }

            set
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    Value.SetDouble(value);
                }
                else if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    // The result is rounded to the Value's Decimals. For CalStroke, 76 mm is 2.99
                    // in, stored as 3.0 and read back as 76.2 mm, so metric entries move in 0.1 in
                    // steps.
                    Value.SetDouble(value*ConversionFactor);
                }
            }
        }

        public double LowLimitImpOrMetric
        {
            get
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    return LowLimit;
                }
                if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    // For CalStroke, 0.3 in / 0.03937 = 7.62, rounded to 8 mm. Since 8 % 2.5 =
                    // 0.5, 2 is added and the low limit shows as 10 mm.
                    double Temp = Math.Round(LowLimit / ConversionFactor);
                    double Mod = Temp % StepSizeMetric;
                    
                        if (Mod != 0)
                            Temp = Temp + (StepSizeMetric - Mod);
                    
                    return Temp;
                }

                return 0;

            }

            

            set
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    LowLimit = value;
                }
                else if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    // Math.Ceiling rounds up to a multiple of StepSize, so a low limit of 10
                    // mm (0.39 in) is stored as 0.4 in with a 0.1 in step.
                    LowLimit = Math.Ceiling(value*ConversionFactor/StepSize)*StepSize;
                }
            }
        }

        public double HighLimitImpOrMetric
        {
            get
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    return HighLimit;
                }
                if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    // For CalStroke, 99.9 in / 0.03937 = 2537.47, rounded to 2537. Since 2537 %
                    // 2.5 = 2, the high limit shows as 2535 mm.
                    double Temp = Math.Round(HighLimit / ConversionFactor);
                    double Mod = Temp % StepSizeMetric;
                    Temp = Temp - Mod;

                    if (Temp < LowLimitImpOrMetric)
                    {
                        Temp = LowLimitImpOrMetric;
                    }
                   
                    return Temp;
                }

                return 0;

            }

            set
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    HighLimit = value;
                }
                else if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    // Math.Floor likewise rounds down to a multiple of StepSize.
                    HighLimit = Math.Floor(value*ConversionFactor/StepSize)*StepSize;
                }
            }
        }

        public string UnitsImpOrMetric
        {
            get
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    return Units;
                }
                else if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    return UnitsMetric;
                }
                return string.Empty;
            }
        }

        /// <summary>
        /// Forwards to the ScaledIntClass, so anything holding the same Value object sees the same
        /// flag.
        /// </summary>
        public bool IsBlinking
        {
            get
            {
                return Value.IsBlinking;
            }
            set
            {
                Value.IsBlinking = value;
            }
        }

        public bool IsEnabled
        {
            get
            {
                return Value.IsEnabled;
            }
            set
            {
                Value.IsEnabled = value;
            }
        }
        
        public double StepSizeImpOrMetric
        {
            get 
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    return StepSize;
                }
                if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    return StepSizeMetric;
                }

                return 1;
            }
        }

        public LimitedDoubleClass GetCopy()
        {

            // MemberwiseClone would leave both copies sharing one ScaledIntClass, including its
            // blink and enable flags, so this copy goes through Utilities.DeepClone.
            return Utilities.DeepClone(this);
        }

    } 
    
    /// <summary>
    /// A bounded integer setting. Value, limits and StepSize are stored in imperial units, and the
    /// metric views are derived from them.
    /// </summary>
    [Serializable]
    public class LimitedIntegerClass
    {
        public int Value;
        public int LowLimit;
        public int HighLimit;
        public int StepSize;
        public int StepSizeMetric;
        public string FormatString;
        public string Units;

        public string UnitsMetric;

        public double ConversionFactor;

        public bool IsBlinking;
        public bool IsEnabled;

        public LimitedIntegerClass()
        {
         
            
            Value = 0;
            LowLimit = 0;
            HighLimit = 100;
            StepSize = 1;
            StepSizeMetric = 1;
            FormatString = "0";
            Units = string.Empty;
            UnitsMetric = string.Empty;
            ConversionFactor = 1;
            IsBlinking = false;
            IsEnabled = true;
        }

        /// <summary>
        /// StepSizeMetric copies stepSize and ConversionFactor is 1, so both views show the same
        /// numbers.
        /// </summary>
        public LimitedIntegerClass(int value, int lowLimit, int highLimit, int stepSize, string formatString, string units)
        {
            
            Value = value;
            LowLimit = lowLimit;
            HighLimit = highLimit;
            StepSize = stepSize;
            StepSizeMetric = stepSize;
            FormatString = formatString;
            Units = units;
            UnitsMetric = units;
            ConversionFactor = 1;
            IsBlinking = false;
            IsEnabled = true;
        }

        /// <summary>
        /// Value, limits and stepSize are in imperial units; stepSizeMetric is the metric step that
        /// the metric limits snap to.
        /// </summary>
        public LimitedIntegerClass(int value, int lowLimit, int highLimit, int stepSize, int stepSizeMetric, string formatString, string units, string unitsMetric, double conversionFactor)
        {
            
            Value = value;
            LowLimit = lowLimit;
            HighLimit = highLimit;
            StepSize = stepSize;
            StepSizeMetric = stepSizeMetric;
            FormatString = formatString;
            Units = units;
            UnitsMetric = unitsMetric;
            ConversionFactor = conversionFactor;
            IsBlinking = false;
            IsEnabled = true;
        }

        public int ValueImpOrMetric
        {
            get
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    return Value;
                }
                else if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    // The metric view rounds to a whole unit: RechargePressure 1200 psi / 14.5037
                    // = 82.74 shows as 83 bar. Writing 83 back stores round(83 * 14.5037) = 1204
                    // psi, so a round trip can shift the stored value.
                    return (int)(Math.Round(Value / ConversionFactor));
                }

                return 0;
            }

            set
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    Value = value;
                }
                else if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    Value = (int)Math.Round(value * ConversionFactor);
                }
            }
        }

        public int LowLimitImpOrMetric
        {
            get
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    return LowLimit;
                }
                if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    // Rounds to a whole metric unit, then moves up to a multiple of
                    // StepSizeMetric. For AccumulatorWarningPressure, 1000 psi / 14.5037 = 68.95,
                    // rounded to 69; 69 % 5 = 4, so it shows as 70 bar.
                    int Temp = (int)Math.Round(LowLimit / ConversionFactor);
                    int Mod = Temp % StepSizeMetric;
                    
                        // The value is raised only when Mod is not 0.
                        if (Mod != 0)
                            Temp = Temp + (StepSizeMetric - Mod);
                    
                    return Temp;
                }

                return 0;

            }

            set
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    LowLimit = value;
                }
                else if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    // Imperial limits are whole numbers. The low limit rounds up and the high
                    // limit rounds down, keeping the stored range inside the one entered: 70 bar
                    // gives 1016 psi and 155 bar gives 2248 psi.
                    LowLimit = (int)Math.Ceiling(value*ConversionFactor);
                }
            }
        }

        public int HighLimitImpOrMetric
        {
            get
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    return HighLimit;
                }
                if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    // Rounds to a whole metric unit, then down to a multiple of StepSizeMetric.
                    // For DeltaPressureOutputWarning, 2300 psi / 14.5037 = 158.58, rounded to 159;
                    // subtracting 159 % 5 = 4 shows it as 155 bar.
                    int Temp = (int)Math.Round(HighLimit / ConversionFactor);
                    int Mod = Temp % StepSizeMetric;
                    Temp = Temp - Mod;

                    // Keeps the metric range from inverting once the low limit has been pushed up.
                    // StallTimeFor1PercentCalibratedTravel has limits 5 and 5 with step 1, and
                    // both show as 5.
                    if (Temp < LowLimitImpOrMetric)
                    {
                        Temp = LowLimitImpOrMetric;
                    }
                   
                    return Temp;
                }

                return 0;

            }

            set
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    HighLimit = value;
                }
                else if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    HighLimit =(int) Math.Floor(value*ConversionFactor);
                }
            }
        }

        public string UnitsImpOrMetric
        {
            get
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    return Units;
                }
                else if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    return UnitsMetric;
                }
                return string.Empty;
            }
        }

        public int StepSizeImpOrMetric
        {
            get 
            {
                UnitsOfMeasure UnitsOfMeasureLocal = BluetoothMainForm.CurrentUnitsOfMeasure;

                if (UnitsOfMeasureLocal == UnitsOfMeasure.Imperial)
                {
                    return StepSize;
                }
                if (UnitsOfMeasureLocal == UnitsOfMeasure.Metric)
                {
                    return StepSizeMetric;
                }

                return 1;
            }
        }

        public LimitedIntegerClass GetCopy()
        {

            // MemberwiseClone is enough here because every field is a value type or a string, so
            // the copy shares nothing that can be changed.
            return (LimitedIntegerClass)this.MemberwiseClone();
        }
    } 
    
    [Serializable]
    public class StrokeLimitsClass
    {
        public ScaledIntClass PositionLow = new ScaledIntClass(0, 100);
        public ScaledIntClass PositionHigh = new ScaledIntClass(0, 100);
        public ScaledIntClass CylinderEndLow = new ScaledIntClass(0, 100);
        public ScaledIntClass CylinderEndHigh = new ScaledIntClass(0, 100);
    }
    
    [Serializable]
    public class AnalogInputClass
    {
        /// <summary>
        /// ScaledIntClass(1, 100) gives 1.00 mA with RawVal 100 and two decimals.
        /// </summary>
        public LimitedDoubleClass SignalLow = new LimitedDoubleClass(new ScaledIntClass(1, 100), 0.0, 65535, 0.01, "0.00", "mA", 0);
        public LimitedDoubleClass SignalHigh = new LimitedDoubleClass(new ScaledIntClass(1, 100), 0.0, 65535, 0.01, "0.00", "mA", 0);
        public ScaledIntClass CurrentCSInput = new ScaledIntClass(0, 100);

        public AnalogInputClass GetCopy()
        {

            return Utilities.DeepClone(this);


        }
    }

    [Serializable]
    public class PositionTransmitterEndpointLimitsClass
    {
        public int Low;
        public int High;

        public PositionTransmitterEndpointLimitsClass GetCopy()
        {
            
            // Both fields are ints, so a memberwise copy is independent of the original.
            return (PositionTransmitterEndpointLimitsClass) MemberwiseClone();
        }
    }

    [Serializable]
    public class CalPositionTransmitterClass
    {
        public DIRECTION_TYPE PositionTransmitterType;
        public LimitedIntegerClass FactoryCalTransmitterLow = new LimitedIntegerClass(0, 4, 1200, 1, "00000", "");
        public LimitedIntegerClass FactoryCalTransmitterHigh = new LimitedIntegerClass(0, 63000, 65000, 1, "00000", "");
    }
    
    [Serializable]
    public class ConfigSpeedClass
    {
        public LimitedIntegerClass MaxUpSpeed = new LimitedIntegerClass(5, 5, 125, 1, "0", "%");
        public LimitedIntegerClass MaxDownSpeed = new LimitedIntegerClass(5, 5, 125, 1, "0", "%");
        public LimitedDoubleClass SpeedBreakPoint = new LimitedDoubleClass(new ScaledIntClass(1, 10), 0.1, 99.9, 0.1, "0.0", "%", 0);
        public LimitedIntegerClass MaxManualSpeed = new LimitedIntegerClass(5, 5, 125, 1, "0", "%");
    }
    
    [Serializable]
    public class ConfigDrivesClass
    {
        /// <summary>
        /// Low and high limits are both 5, so 5 is the only value in range.
        /// </summary>
        public LimitedIntegerClass StallTimeFor01PercentofStroke = new LimitedIntegerClass(5, 5, 5, 1, "0", "sec");
        public LimitedDoubleClass BoosterPumpTurnOnPoint = new LimitedDoubleClass(new ScaledIntClass(2, 10), 1, 99.9, 0.1, "0.0", "%", 0);
        public LimitedDoubleClass BoosterPumpTurnOffPoint = new LimitedDoubleClass(new ScaledIntClass(2, 10), 0.1, 75, 0.1, "0.0", "%", 0);
        public LimitedDoubleClass SurgeBreakpoint = new LimitedDoubleClass(new ScaledIntClass(5, 10), 0.5, 99.9, 0.1, "0.0", "%", 0);
        public LimitedDoubleClass SurgeOffPoint = new LimitedDoubleClass(new ScaledIntClass(10, 10), 0.1, 94.9, 0.1, "0.0", "%", 0);
        public LimitedIntegerClass RechargePressure = new LimitedIntegerClass(1200, 1200, 3000, 100, 5, "0", "psi", "bar", 14.5037);
        public DRIVES_POWER_FAIL PowerFail = DRIVES_POWER_FAIL.NO_DATA;
        public SURGE_DIRECTION SurgeDirection;
        public FAIL_DIRECTION FailDirection;
    } 
    
    
}
