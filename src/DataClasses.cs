using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace Bluetooth_GUI
{
    /// <summary>
    /// A combo box item: the text shown, the value it stands for, and the command and changed-item
    /// number that a change of selection sends.
    /// </summary>
    public class ItemDataClass
    {
        public int Data;
        public string Text;
        public COMMAND_IDS CommandID;
        public int ModifyIndex;

        public ItemDataClass(int NewData, string NewText, COMMAND_IDS NewCommandID, int NewModifyIndex)
        {
            Data = NewData;
            Text = NewText;
            CommandID = NewCommandID;
            ModifyIndex = NewModifyIndex;
        }

        /// <summary>
        /// A ComboBox shows each item's ToString, so the list displays Text while Data stays with
        /// the item.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Colours for the trend and calibration drawings and for the status panels.
    /// </summary>
    public class COLORS_CLASS
    {
        public Color BLUE = Color.Blue;
        public Color GREEN = Color.Green;
        public Color PINK = Color.DeepPink;
        public Color TEAL = Color.Teal;
        public Color COLOR_OK = Color.LimeGreen;
        public Color COLOR_WARNING = Color.Yellow;
        public Color COLOR_ERROR = Color.Red;
    }

    public class DebugSettingsClass
    {
        public bool ShowSimulator;
        public bool ShowAllActuatorSearchResults;
        public bool SetFriendlyName;
        public bool DebugLogDebugging;
        public bool UseGET_CALIBRATION_PANEL_ITEMS;
    }

    public class TestCycleClass
    {
        public UInt16 TestCycle_Time;
        public TEST_CYCLE_MODE_TYPE TestCycle_Type;
    }

    /// <summary>
    /// One recorded trend: control signal (CS), feedback (FB) and actuator output (AO) points,
    /// SampleRate seconds apart, and how far they have been read from the device and drawn.
    /// </summary>
    public class TrendDataClass
    {
        public int TrendIndex;
        public string TrendName = string.Empty;
        public DateTime RecordDate;
        public int NumPoints;
        public int CollectedPoints;
        public int PointsReadToHost;
        public int LastValidPoint;
        public double SampleRate;
        public double RecordTime;
        public double LastDrawTime;
        public bool LoadedToGUI;
        public bool HaveDrawnAxis;
        /// <summary>
        /// The arrays start empty rather than null, so Length reads 0 before any point has been
        /// read.
        /// </summary>
        public double[] CS = new double[0];
        public double[] FB = new double[0];
        public double[] AO = new double[0];
    }

    /// <summary>
    /// The part of a trend's TotalTime (seconds) shown on the graph: DisplayedTime from StartTime.
    /// Each zoom step halves or doubles DisplayedTime.
    /// </summary>
    public class ZoomControl
    {
        public double TotalTime;
        public double DisplayedTime;
        public double StartTime;

        public ZoomControl()
        {
        }

        public ZoomControl(double NewTotalTime)
        {
            TotalTime = NewTotalTime;
            DisplayedTime = NewTotalTime;
            StartTime = 0;
        }

        public void SetStartTime(double NewStartTime)
        {
            // Keeps the shown part inside 0 to TotalTime. With TotalTime 100 and DisplayedTime 25,
            // a start of 90 becomes 75. The outer Max gives 0 when DisplayedTime exceeds
            // TotalTime.
            StartTime = Math.Max(0, Math.Min(NewStartTime, TotalTime - DisplayedTime));
        }

        public void IncreaseZoom()
        {
            // The start is re-clamped because the window shrinks. With TotalTime 100,
            // DisplayedTime 100 becomes 50, and a start of 60 stays 60 while the latest start
            // allowed rises to 50 + 50.
            DisplayedTime = DisplayedTime / 2;
            SetStartTime(StartTime);
        }

        public void DecreaseZoom()
        {
            // Zooming out stops at the whole trend. With DisplayedTime equal to TotalTime,
            // SetStartTime then forces the start to 0.
            DisplayedTime = Math.Min(DisplayedTime * 2, TotalTime);
            SetStartTime(StartTime);
        }
    }

    public static class StringHelper
    {
        /// <summary>
        /// The first MaxLength characters of Value.
        /// </summary>
        public static string Truncate(this string Value, int MaxLength)
        {
            // Null, and strings no longer than MaxLength, come back unchanged. "abcdef" with 3
            // gives "abc". A negative MaxLength throws ArgumentOutOfRangeException from Substring.
            if (Value == null || Value.Length <= MaxLength)
                return Value;
            return Value.Substring(0, MaxLength);
        }

        /// <summary>
        /// The last MaxLength characters of Value.
        /// </summary>
        public static string ReverseTruncate(this string Value, int MaxLength)
        {
            // "abcdef" with 3 gives "def". A negative MaxLength throws
            // ArgumentOutOfRangeException, as the start index then passes the end.
            if (Value == null || Value.Length <= MaxLength)
                return Value;
            return Value.Substring(Value.Length - MaxLength);
        }
    }

    /// <summary>
    /// The options installed in the device. A configuration file loads only into a device with
    /// the same options.
    /// </summary>
    [Serializable]
    public class SystemConfigurationOptionsClass
    {
        public bool BoosterPump;
        public bool PSTAvailable;
        public bool SurgeAvailable;
        public bool RedundantCPU;
        public bool SeatLoadCylinder;
        public bool Accumulator;
        public bool ContactBoard;
        public bool FieldBUSCard;
        public bool PrimaryFeedbackPresent;
        public bool RedundantFeedbackPresent;
        public bool DeltaPressureSensors;

        public void CopyFromCurrentConfig(DeviceStorage DeviceData)
        {
            CalAndConfigClass CalAndConfig = DeviceData.CalAndConfig;
            BoosterPump = CalAndConfig.BoosterPump;
            PSTAvailable = CalAndConfig.PSTAvailable;
            SurgeAvailable = CalAndConfig.SurgeAvailable;
            RedundantCPU = CalAndConfig.RedundantCPU;
            SeatLoadCylinder = CalAndConfig.SeatLoadCylinder;
            Accumulator = CalAndConfig.Accumulator;
            ContactBoard = CalAndConfig.ContactBoard;
            FieldBUSCard = CalAndConfig.FieldBUSCard;
            PrimaryFeedbackPresent = CalAndConfig.PrimaryFeedbackPresent;
            RedundantFeedbackPresent = CalAndConfig.RedundantFeedbackPresent;
            DeltaPressureSensors = CalAndConfig.DeltaPressureSensors;
        }

        public void CopyToCurrentConfig(DeviceStorage DeviceData)
        {
            CalAndConfigClass CalAndConfig = DeviceData.CalAndConfig;
            CalAndConfig.BoosterPump = BoosterPump;
            CalAndConfig.PSTAvailable = PSTAvailable;
            CalAndConfig.SurgeAvailable = SurgeAvailable;
            CalAndConfig.RedundantCPU = RedundantCPU;
            CalAndConfig.SeatLoadCylinder = SeatLoadCylinder;
            CalAndConfig.Accumulator = Accumulator;
            CalAndConfig.ContactBoard = ContactBoard;
            CalAndConfig.FieldBUSCard = FieldBUSCard;
            CalAndConfig.PrimaryFeedbackPresent = PrimaryFeedbackPresent;
            CalAndConfig.RedundantFeedbackPresent = RedundantFeedbackPresent;
            CalAndConfig.DeltaPressureSensors = DeltaPressureSensors;
        }

        /// <summary>
        /// False with Mismatch set to the name of the first option that differs from the device's.
        /// </summary>
        public bool DoesConfigurationOptionsMatchCurrentConfig(DeviceStorage DeviceData, ref string Mismatch)
        {
            SystemConfigurationOptionsClass Current = new SystemConfigurationOptionsClass();
            Current.CopyFromCurrentConfig(DeviceData);
            // GetFields returns only public instance fields, in no fixed order, so which mismatch
            // is named first can vary. All fields are bool, so GetValue never returns null here.
            foreach (FieldInfo Field in GetType().GetFields())
            {
                if (!Field.GetValue(this).Equals(Field.GetValue(Current)))
                {
                    Mismatch = Field.Name;
                    return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            StringBuilder Text = new StringBuilder();
            foreach (FieldInfo Field in GetType().GetFields())
                Text.Append(Field.Name.PadRight(30) + Field.GetValue(this).ToString() + "\r\n");
            return Text.ToString();
        }
    }

    /// <summary>
    /// Everything a configuration file carries: the installed options, the configuration
    /// settings, the PST settings, the adjustable warning and alarm parameters and the extra
    /// configuration bytes, as plain values.
    /// </summary>
    [Serializable]
    public class SystemConfigurationFileClass
    {
        public SystemConfigurationOptionsClass SystemConfigurationOptions = new SystemConfigurationOptionsClass();
        public SystemConfigurationConfigurationSettingsClass ConfigurationSettings = new SystemConfigurationConfigurationSettingsClass();

        public PstTrigerType PstTrigger;
        public int AutoScheduleValue;
        public bool IncrementYesNo;
        public double IncrementValue;
        public double SignalDeviationValue;
        public int Time;
        public bool OffPointYesNo;
        public double OffPoint;
        public double Target;
        public double MaxTarget;

        public int AccumulatorWarningPressure;
        public int AccumulatorRechargeTimeOut;
        public int StallTimeFor1PercentCalibratedTravel;
        public int DeltaPressureOutputWarning;
        public int DeltaPressureOutputAlarm;
        public double RedundantFbDeviation;

        public byte[] ExtraConfigData = new byte[0];

        public SystemConfigurationFileClass()
        {
        }

        public SystemConfigurationFileClass(DeviceStorage DeviceData)
        {
            CopyFromCurrentConfig(DeviceData);
        }

        public void CopyFromCurrentConfig(DeviceStorage DeviceData)
        {
            SystemConfigurationOptions.CopyFromCurrentConfig(DeviceData);
            ConfigurationSettings.CopyFromCurrentConfig(DeviceData);

            PSTSettingsClass PSTSettings = DeviceData.PSTSettings;
            PstTrigger = PSTSettings.PstTrigger;
            AutoScheduleValue = PSTSettings.AutoScheduleValue.Value;
            IncrementYesNo = PSTSettings.IncrementYesNo;
            IncrementValue = PSTSettings.IncrementValue.Value.GetDouble();
            SignalDeviationValue = PSTSettings.SignalDeviationValue.Value.GetDouble();
            Time = PSTSettings.Time.Value;
            OffPointYesNo = PSTSettings.OffPointYesNo;
            OffPoint = PSTSettings.OffPoint.Value.GetDouble();
            Target = PSTSettings.Target.Value.GetDouble();
            MaxTarget = PSTSettings.MaxTarget.Value.GetDouble();

            WarningAndAlarmParametersClass WarningAndAlarm = DeviceData.CalAndConfig.WarningAndAlarmParameters;
            AccumulatorWarningPressure = WarningAndAlarm.AccumulatorWarningPressure.Value;
            AccumulatorRechargeTimeOut = WarningAndAlarm.AccumulatorRechargeTimeOut.Value;
            StallTimeFor1PercentCalibratedTravel = WarningAndAlarm.StallTimeFor1PercentCalibratedTravel.Value;
            DeltaPressureOutputWarning = WarningAndAlarm.DeltaPressureOutputWarning.Value;
            DeltaPressureOutputAlarm = WarningAndAlarm.DeltaPressureOutputAlarm.Value;
            RedundantFbDeviation = WarningAndAlarm.RedundantFbDeviation.Value.GetDouble();

            // Clone gives the file its own array, so later changes to the device's bytes do not
            // alter a saved configuration.
            ExtraConfigData = (byte[])DeviceData.ExtraConfigData.Clone();
        }

        /// <summary>
        /// Writes the file's values into DeviceData's existing objects.
        /// </summary>
        public void CopyToCurrentConfig(DeviceStorage DeviceData)
        {
            SystemConfigurationOptions.CopyToCurrentConfig(DeviceData);
            ConfigurationSettings.CopyToCurrentConfig(DeviceData);

            PSTSettingsClass PSTSettings = DeviceData.PSTSettings;
            PSTSettings.PstTrigger = PstTrigger;
            PSTSettings.AutoScheduleValue.Value = AutoScheduleValue;
            PSTSettings.IncrementYesNo = IncrementYesNo;
            PSTSettings.IncrementValue.Value.SetDouble(IncrementValue);
            PSTSettings.SignalDeviationValue.Value.SetDouble(SignalDeviationValue);
            PSTSettings.Time.Value = Time;
            PSTSettings.OffPointYesNo = OffPointYesNo;
            PSTSettings.OffPoint.Value.SetDouble(OffPoint);
            PSTSettings.Target.Value.SetDouble(Target);
            PSTSettings.MaxTarget.Value.SetDouble(MaxTarget);

            WarningAndAlarmParametersClass WarningAndAlarm = DeviceData.CalAndConfig.WarningAndAlarmParameters;
            WarningAndAlarm.AccumulatorWarningPressure.Value = AccumulatorWarningPressure;
            WarningAndAlarm.AccumulatorRechargeTimeOut.Value = AccumulatorRechargeTimeOut;
            WarningAndAlarm.StallTimeFor1PercentCalibratedTravel.Value = StallTimeFor1PercentCalibratedTravel;
            WarningAndAlarm.DeltaPressureOutputWarning.Value = DeltaPressureOutputWarning;
            WarningAndAlarm.DeltaPressureOutputAlarm.Value = DeltaPressureOutputAlarm;
            WarningAndAlarm.RedundantFbDeviation.Value.SetDouble(RedundantFbDeviation);

            // Copies only as many bytes as both arrays hold. Extra file bytes are dropped, device
            // bytes beyond the file's length keep their values, and an empty file array changes
            // nothing.
            Array.Copy(ExtraConfigData, DeviceData.ExtraConfigData, Math.Min(ExtraConfigData.Length, DeviceData.ExtraConfigData.Length));
        }
    }

    /// <summary>
    /// What a .cfg file holds: the configuration and a checksum of it. The checksum is a SHA-256 of
    /// the configuration's XML, computed when the wrapper is made from the device data, so a file
    /// changed by hand no longer matches it.
    /// </summary>
    [Serializable]
    public class SystemConfigurationFileWrapperClass
    {
        public SystemConfigurationFileClass SystemConfigurationFile = new SystemConfigurationFileClass();
        public string Checksum = string.Empty;

        public SystemConfigurationFileWrapperClass()
        {
        }

        public SystemConfigurationFileWrapperClass(DeviceStorage DeviceData)
        {
            SystemConfigurationFile = new SystemConfigurationFileClass(DeviceData);
            // The checksum is taken once, here. Any later change to SystemConfigurationFile makes
            // CheckCheckum return false.
            Checksum = ComputeChecksum();
        }

        public bool CheckCheckum()
        {
            // The comparison is case-sensitive, and ComputeChecksum yields 64 upper-case hex
            // digits, so a lower-case checksum in the file fails.
            return Checksum == ComputeChecksum();
        }

        private string ComputeChecksum()
        {
            // The check re-serializes the loaded object, so it passes only when that gives
            // byte-identical XML. Renaming, reordering or retyping fields of
            // SystemConfigurationFileClass makes older files fail.
            XmlSerializer Serializer = new XmlSerializer(typeof(SystemConfigurationFileClass));
            using (MemoryStream Stream = new MemoryStream())
            using (SHA256 Hash = SHA256.Create())
            {
                Serializer.Serialize(Stream, SystemConfigurationFile);
                // MemoryStream.ToArray returns the whole buffer whatever the position, so the
                // stream needs no rewind before hashing.
                return BitConverter.ToString(Hash.ComputeHash(Stream.ToArray())).Replace("-", "");
            }
        }
    }
}
