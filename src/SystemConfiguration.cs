using System;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Renaming or retyping a public field changes the serialized form, so snapshots saved earlier
    /// may no longer load.
    /// </summary>
    [Serializable]
    public class SystemConfigurationSpeedClass
    {
        public int MaxUpSpeed;
        public int MaxDownSpeed;
        public double SpeedBreakPoint;
        public int MaxManualSpeed;

        /// <summary>
        /// Copies the device's live speed settings into plain value fields, so later changes on the
        /// device do not alter this snapshot.
        /// </summary>
        public void CopyFromCurrentConfig(DeviceStorage DeviceData)
        {
            ConfigSpeedClass ConfigSpeed = DeviceData.CalAndConfig.ConfigSpeed;
            MaxUpSpeed = ConfigSpeed.MaxUpSpeed.Value;
            MaxDownSpeed = ConfigSpeed.MaxDownSpeed.Value;
            SpeedBreakPoint = ConfigSpeed.SpeedBreakPoint.Value.GetDouble();
            MaxManualSpeed = ConfigSpeed.MaxManualSpeed.Value;
        }

        /// <summary>
        /// Writes into the existing device objects rather than replacing them.
        /// DeviceData.CalAndConfig must already be set.
        /// </summary>
        public void CopyToCurrentConfig(DeviceStorage DeviceData)
        {
            ConfigSpeedClass ConfigSpeed = DeviceData.CalAndConfig.ConfigSpeed;
            ConfigSpeed.MaxUpSpeed.Value = MaxUpSpeed;
            ConfigSpeed.MaxDownSpeed.Value = MaxDownSpeed;
            ConfigSpeed.SpeedBreakPoint.Value.SetDouble(SpeedBreakPoint);
            ConfigSpeed.MaxManualSpeed.Value = MaxManualSpeed;
        }
    }

    [Serializable]
    public class SystemConfigurationDrivesClass
    {
        public int StallTimeFor01PercentofStroke;
        public double BoosterPumpTurnOnPoint;
        public double BoosterPumpTurnOffPoint;
        public double SurgeBreakpoint;
        public double SurgeOffPoint;
        public int RechargePressure;
        public FAIL_DIRECTION FailDirection;
        /// <summary>
        /// PowerFail starts as NO_DATA until a copy from the device runs. FailDirection and
        /// SurgeDirection start at their enums' zero value.
        /// </summary>
        public DRIVES_POWER_FAIL PowerFail = DRIVES_POWER_FAIL.NO_DATA;
        public SURGE_DIRECTION SurgeDirection;

        public void CopyFromCurrentConfig(DeviceStorage DeviceData)
        {
            ConfigDrivesClass ConfigDrives = DeviceData.CalAndConfig.ConfigDrives;
            StallTimeFor01PercentofStroke = ConfigDrives.StallTimeFor01PercentofStroke.Value;
            BoosterPumpTurnOnPoint = ConfigDrives.BoosterPumpTurnOnPoint.Value.GetDouble();
            BoosterPumpTurnOffPoint = ConfigDrives.BoosterPumpTurnOffPoint.Value.GetDouble();
            SurgeBreakpoint = ConfigDrives.SurgeBreakpoint.Value.GetDouble();
            SurgeOffPoint = ConfigDrives.SurgeOffPoint.Value.GetDouble();
            RechargePressure = ConfigDrives.RechargePressure.Value;
            FailDirection = ConfigDrives.FailDirection;
            PowerFail = ConfigDrives.PowerFail;
            SurgeDirection = ConfigDrives.SurgeDirection;
        }

        public void CopyToCurrentConfig(DeviceStorage DeviceData)
        {
            ConfigDrivesClass ConfigDrives = DeviceData.CalAndConfig.ConfigDrives;
            ConfigDrives.StallTimeFor01PercentofStroke.Value = StallTimeFor01PercentofStroke;
            ConfigDrives.BoosterPumpTurnOnPoint.Value.SetDouble(BoosterPumpTurnOnPoint);
            ConfigDrives.BoosterPumpTurnOffPoint.Value.SetDouble(BoosterPumpTurnOffPoint);
            ConfigDrives.SurgeBreakpoint.Value.SetDouble(SurgeBreakpoint);
            ConfigDrives.SurgeOffPoint.Value.SetDouble(SurgeOffPoint);
            ConfigDrives.RechargePressure.Value = RechargePressure;
            ConfigDrives.FailDirection = FailDirection;
            ConfigDrives.PowerFail = PowerFail;
            ConfigDrives.SurgeDirection = SurgeDirection;
        }
    }

    [Serializable]
    public class SystemConfigurationRelayControlClass
    {
        public double Relay1Value;
        public double Relay2Value;
        public RELAY_3_OPTIONS Relay3Value;

        public void CopyFromCurrentConfig(DeviceStorage DeviceData)
        {
            ConfigRelayControlClass ConfigRelayControl = DeviceData.CalAndConfig.RelayControl;
            Relay1Value = ConfigRelayControl.Relay1Value.Value.GetDouble();
            Relay2Value = ConfigRelayControl.Relay2Value.Value.GetDouble();
            Relay3Value = ConfigRelayControl.Relay3Value;
        }

        public void CopyToCurrentConfig(DeviceStorage DeviceData)
        {
            ConfigRelayControlClass ConfigRelayControl = DeviceData.CalAndConfig.RelayControl;
            ConfigRelayControl.Relay1Value.Value.SetDouble(Relay1Value);
            ConfigRelayControl.Relay2Value.Value.SetDouble(Relay2Value);
            ConfigRelayControl.Relay3Value = Relay3Value;
        }
    }

    [Serializable]
    public class SystemConfigurationConfigurationSettingsClass
    {
        /// <summary>
        /// These options start as NO_DATA until CopyFromCurrentConfig runs. The other enum fields
        /// start at their zero value.
        /// </summary>
        public CONTROL_SIGNAL_TYPE ControlSignal = CONTROL_SIGNAL_TYPE.NO_DATA;
        public POWER_UP_TYPE PowerUp = POWER_UP_TYPE.NO_DATA;
        public ESD_TRIP_OPTIONS ESDTrip = ESD_TRIP_OPTIONS.NO_DATA;
        public double LossOfControlValue;
        public ON_OFF_TYPE BumplessTransfer;
        public ON_OFF_TYPE MinimumModulating = ON_OFF_TYPE.NO_DATA;
        public double MinimumModulatingValue;
        public ON_OFF_TYPE SolinoidSeat;
        public double[] CSValues = new double[9];
        public double CalStroke;
        public FAILSAFE_TYPE Failsafe = FAILSAFE_TYPE.NO_DATA;
        public TWO_SPEED_OPTIONS TwoSpeed;

        /// <summary>
        /// Created here so the copy methods can call into them without null checks. They are saved
        /// along with this object.
        /// </summary>
        public SystemConfigurationSpeedClass ConfigSpeed = new SystemConfigurationSpeedClass();
        public SystemConfigurationDrivesClass ConfigDrives = new SystemConfigurationDrivesClass();
        public SystemConfigurationRelayControlClass RelayControl = new SystemConfigurationRelayControlClass();

        public double Deadband;
        public int Gain;

        /// <summary>
        /// Covers the top-level settings plus the speed, drive and relay groups. The nested classes
        /// each read DeviceData.CalAndConfig themselves.
        /// </summary>
        public void CopyFromCurrentConfig(DeviceStorage DeviceData)
        {
            CalAndConfigClass CalAndConfig = DeviceData.CalAndConfig;
            ControlSignal = CalAndConfig.ControlSignal;
            PowerUp = CalAndConfig.PowerUpMode;
            ESDTrip = CalAndConfig.ESDTripSignal;
            LossOfControlValue = CalAndConfig.LossOfControlValue.Value.GetDouble();
            BumplessTransfer = CalAndConfig.BumplessTransfer;
            MinimumModulating = CalAndConfig.MinimumModulating;
            MinimumModulatingValue = CalAndConfig.MinimumModulatingValue.Value.GetDouble();
            SolinoidSeat = CalAndConfig.SolinoidSeat;
            CalStroke = CalAndConfig.CalStroke.Value.GetDouble();
            Failsafe = CalAndConfig.Failsafe;
            TwoSpeed = CalAndConfig.TwoSpeed;
            ConfigSpeed.CopyFromCurrentConfig(DeviceData);
            ConfigDrives.CopyFromCurrentConfig(DeviceData);
            RelayControl.CopyFromCurrentConfig(DeviceData);
            Deadband = CalAndConfig.ControlDeadband.Value.GetDouble();
            Gain = CalAndConfig.Gain;
        }

        /// <summary>
        /// There is no rollback. If a nested copy throws, the fields written before it stay changed
        /// on the device configuration.
        /// </summary>
        public void CopyToCurrentConfig(DeviceStorage DeviceData)
        {
            CalAndConfigClass CalAndConfig = DeviceData.CalAndConfig;
            CalAndConfig.ControlSignal = ControlSignal;
            CalAndConfig.PowerUpMode = PowerUp;
            CalAndConfig.ESDTripSignal = ESDTrip;
            CalAndConfig.LossOfControlValue.Value.SetDouble(LossOfControlValue);
            CalAndConfig.BumplessTransfer = BumplessTransfer;
            CalAndConfig.MinimumModulating = MinimumModulating;
            CalAndConfig.MinimumModulatingValue.Value.SetDouble(MinimumModulatingValue);
            CalAndConfig.SolinoidSeat = SolinoidSeat;
            CalAndConfig.CalStroke.Value.SetDouble(CalStroke);
            CalAndConfig.Failsafe = Failsafe;
            CalAndConfig.Gain = Gain;
            CalAndConfig.TwoSpeed = TwoSpeed;
            // The nested groups each write their own section of DeviceData.CalAndConfig after the
            // top-level fields.
            ConfigSpeed.CopyToCurrentConfig(DeviceData);
            ConfigDrives.CopyToCurrentConfig(DeviceData);
            RelayControl.CopyToCurrentConfig(DeviceData);
            CalAndConfig.ControlDeadband.Value.SetDouble(Deadband);
        }
    }
}
