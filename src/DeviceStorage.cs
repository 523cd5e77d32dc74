using System;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    /// <summary>
    /// Record for one connected actuator, copied whole through GetCopy. Every field type added here
    /// must itself be serializable, or serializing an instance fails at run time.
    /// </summary>
    [Serializable()]
    public class DeviceStorage
    {
        public int Data_Version = 6;    //This must be set the same in the device!  It allows you to add values to the logs and still decode them automatically.


        public DEVICE_TRAVEL_TYPE DeviceTravelType = DEVICE_TRAVEL_TYPE.LINEAR;

        //STAT
        public string Tag_ID = "Initial Tag";            //STAT_TAG

        public string Model_ID = "X3L";            //STAT_MODEL

        public string Friendly_Name = "FriendlyName";    //STAT_NAME

        /// <summary>
        /// Null until assigned, and CopyJustDataFrom never copies it.
        /// </summary>
        public string Connected_Address;    //STAT_ADDRESS

        public DateTime Commission_Date = new DateTime(2012, 9, 4);    //STAT_COMM_DATE
        
        /// <summary>
        /// Evaluated as each instance is built, from the running application's product version.
        /// </summary>
        public string X3_Software_Version = "Simulator V" + Application.ProductVersion;    //STAT_X3_VER
        
        public string Display_Software_Version = "";    //STAT_DISPLY_VER

        /// <summary>
        /// Captures the local time when the instance is built; nothing in this class advances it.
        /// </summary>
        public DateTime RTC = System.DateTime.Now;    //STAT_RTC

        public TimeSpan RTCDifference = new TimeSpan(0);

        public int LastSignalStrength = 0;

        /// <summary>
        /// Has no initializer, so it holds DateTime.MinValue until assigned.
        /// </summary>
        public DateTime DeviceClock;
        //QUICK_STAT

        public ScaledIntClass ControlCommand = new ScaledIntClass(0, 100);    //Q_CONTROL_COMMAND

        public ScaledIntClass ActuatorPosition = new ScaledIntClass(0, 100);    //Q_ACTUATOR

        public ScaledIntClass Deviation = new ScaledIntClass(0, 100);    //Q_DEVIATION

        public ScaledIntClass PositionTransmitter = new ScaledIntClass(0, 100);    //Q_POSITION_TRANSMITTER

        public double PositionTransmitterWithReverse;

        public int DeltaPressure = 0;       //Q_DELTA_PRESSURE_OUTPUT;

        public int ActuatorOutput = 0;      //Q_PUSH_PULL

        public double ActuatorOutputPerc;      //Actuator output as a percentage

        public uint AccumulatorPressure = 0;      //Q_ACCUMULATOR_PRESSURE

        public OPERATIONAL_MODE OperationalMode = OPERATIONAL_MODE.NO_DATA;    //Q_OPERATIONAL_MODE

        public DeviceErrorsClass ActiveErrors = new DeviceErrorsClass();    //Q_ACTIVE_ERROR

        public WARNING_AND_ALARM_STATUS Warning = WARNING_AND_ALARM_STATUS.NONE;    //Q_WARNING

        public WARNING_AND_ALARM_STATUS Alarm = WARNING_AND_ALARM_STATUS.NONE;    //Q_ALARM

        public OPERATIONAL_SUBMODE_AUTO OperationalSubmodeAuto = OPERATIONAL_SUBMODE_AUTO.NO_DATA;    //Q_OPSM_AUTO_MODE

        public OPERATIONAL_SUBMODE_MANUAL OperationalSubmodeManual = OPERATIONAL_SUBMODE_MANUAL.NO_DATA;    //Q_OPSM_MANUAL_MODE

        public FEEDBACK_TYPE FeedbackType = FEEDBACK_TYPE.NO_DATA;    //Q_FEEDBACK

        public bool HaveStatusData = false;    //Q_STATUS

        public PST_STATUS LastPSTStatus = PST_STATUS.IDLE;

        public DEVICE_ERROR_CODES LastError = DEVICE_ERROR_CODES.NO_ERROR;    //Q_LAST_ERROR

        public TREND_RECORD_STATE TrendRecordState = TREND_RECORD_STATE.OFF;    //Q_TR_RECORDER

        public uint OdometerMotorStarts = 0;    //Q_OD_MOTOR_STARTS

        public uint OdometerActuatorStrokes = 0;    //Q_OD_ACTUATOR_STROKES

        public uint OdometerBoosterStarts = 0;    //Q_OD_BOOSTER_STARTS

        public uint OdometerAccumulatorStarts = 0;    //Q_OD_ACCUM_STARTS

        public uint OdometerAutoTime = 0;   //Q_OD_AUTO_TIME
        
        public uint OdometerMotorStartsHistoric = 0;   //Q_OD_HIST_MOTOR_STARTS
        
        public uint OdometerActuatorStrokesHistoric = 0;  //Q_OD_HIST_ACTUATOR_STROKES
        
        public uint OdometerAutoTimeHistoric = 0;   //Q_OD_HIST_AUTO_TIME
        
        public uint OdometerBoosterStartsHistoric = 0;  //Q_OD_HIST_BOOSTER_STARTS
        
        public uint OdometerAccumulatorStartsHistoric = 0;  //Q_OD_HIST_ACCUM_STARTS

        public ScaledIntClass Odometer3MonthAvg = new ScaledIntClass(0, 10);   //ODOMETER_3_MONTH_AVG

        public double MechanicalTravel;    //Q_MECHANICAL_TRAVEL

        public int SignalStrength = 0;    //Q_SIGNAL_STRENGTH

        public TimeSpan DateTimeDiff;    //Q_DATE_TIME_DIFF

        public string GUIVersion;

        /// <summary>
        /// The 0.03937 factor here is the same inch-per-millimetre value that LengthImpOrMetric
        /// divides by.
        /// </summary>
        public LimitedDoubleClass StrokeLimitDrivenDeviceMechanicalTravel = new LimitedDoubleClass(new ScaledIntClass(0, 1000), 0, 350.0, 1, 25.0, "0", "in", "mm", 0.03937, 0);    //DEVICE_STROKE_LIMIT and DRIVEN_DEVICE_MECHANICAL_TRAVEL

        public int MaxActuatorOutput = 50000;    //PROD_MAX_OUTPUT

        public string TravelUnits = "";     //PROD_UNITS_TRAV

        public string TorqueUnits = "";     //PROD_UNITS_TORQUE

        public double TravelRange = 16.0;   //PROD_TRAV_RANGE


        public CalAndConfigClass CalAndConfig = new CalAndConfigClass();

        public PSTSettingsClass PSTSettings = new PSTSettingsClass();

        public DeviceErrorsClass DeviceErrors = new DeviceErrorsClass();

        public DeviceRunningErrorLogRawClass RunningErrorLogRaw = new DeviceRunningErrorLogRawClass();
        public DeviceRunningErrorLogFinalClass RunningErrorLogFinal = new DeviceRunningErrorLogFinalClass();

        public PSTLogClass PSTLog = new PSTLogClass();

        public TrendsSettingsClass TrendsSettings = new TrendsSettingsClass();

        public SavedTrendsClass SavedTrends = new SavedTrendsClass();

        /// <summary>
        /// Fixed at 238 bytes. CopyJustDataFrom copies this many bytes from the other record, so
        /// both arrays need at least this length.
        /// </summary>
        public byte[] ExtraConfigData = new byte[Message.DATA_SIZE];

        /// <summary>
        /// Rotary travel is always in degrees, whatever the unit setting; linear travel follows
        /// CurrentUnitsOfMeasure. "-" marks an unknown unit setting or travel type. The static
        /// BluetoothMainForm.CurrentUnitsOfMeasure is read on every call, so a change to it applies
        /// at once to every DeviceStorage instance.
        /// </summary>
        public string GetTravelUnits()
        {
            string retVal = "";
            switch (DeviceTravelType)
            {
                case DEVICE_TRAVEL_TYPE.LINEAR:
                    if (BluetoothMainForm.CurrentUnitsOfMeasure == UnitsOfMeasure.Imperial)
                    {
                        retVal = "in";
                    }
                    else if (BluetoothMainForm.CurrentUnitsOfMeasure == UnitsOfMeasure.Metric)
                    {
                        retVal = "mm";
                    }
                    else
                    {
                        retVal = "-";
                    }
                    break;

                case DEVICE_TRAVEL_TYPE.ROTARY:
                    retVal = "°";
                    break;

                default:
                    retVal = "-";
                    break;
            }

            return retVal;
        }

        public string GetLengthUnits()
        {
            string retVal = "";

            if (BluetoothMainForm.CurrentUnitsOfMeasure == UnitsOfMeasure.Imperial)
            {
                retVal = "in";
            }
            else if (BluetoothMainForm.CurrentUnitsOfMeasure == UnitsOfMeasure.Metric)
            {
                retVal = "mm";
            }
            else
            {
                retVal = "-";
            }

            return retVal;
        }

        /// <summary>
        /// Linear devices report force and rotary ones torque. The strings name the units
        /// GetOutputImpOrMetric produces for the same settings.
        /// </summary>
        public string GetForceOrTorqueUnits()
        {
            string retVal = "";

            switch (DeviceTravelType)
            {
                case DEVICE_TRAVEL_TYPE.LINEAR:
                    if (BluetoothMainForm.CurrentUnitsOfMeasure == UnitsOfMeasure.Imperial)
                    {
                        retVal = "lbf";
                    }
                    else if (BluetoothMainForm.CurrentUnitsOfMeasure == UnitsOfMeasure.Metric)
                    {
                        retVal = "N";
                    }
                    else
                    {
                        retVal = "-";
                    }
                    break;

                case DEVICE_TRAVEL_TYPE.ROTARY:
                    if (BluetoothMainForm.CurrentUnitsOfMeasure == UnitsOfMeasure.Imperial)
                    {
                        retVal = "lbf·in";
                    }
                    else if (BluetoothMainForm.CurrentUnitsOfMeasure == UnitsOfMeasure.Metric)
                    {
                        retVal = "N·m";
                    }
                    else
                    {
                        retVal = "-";
                    }
                    break;

                default:
                    retVal = "-";
                    break;
            }

            return retVal;
        }

        public string GetPressureUnits()
        {
            string retVal = "";

            if (BluetoothMainForm.CurrentUnitsOfMeasure == UnitsOfMeasure.Imperial)
            {
                retVal = "psi";
            }
            else if (BluetoothMainForm.CurrentUnitsOfMeasure == UnitsOfMeasure.Metric)
            {
                retVal = "bar";
            }
            else
            {
                retVal = "-";
            }

            return retVal;
        }

        /// <summary>
        /// The input is in imperial units, lbf for linear and lbf·in for rotary. The result follows
        /// CurrentUnitsOfMeasure, matching the label from GetForceOrTorqueUnits. Any other travel
        /// type returns 0.
        /// </summary>
        public int GetOutputImpOrMetric(int actuatorOutputImperial)
        {
            int retVal = 0;

            switch (DeviceTravelType)
            {
                case DEVICE_TRAVEL_TYPE.LINEAR:
                    retVal = ForceImpOrMetric(actuatorOutputImperial);
                    break;

                case DEVICE_TRAVEL_TYPE.ROTARY:
                    retVal = TorqueImpOrMetric(actuatorOutputImperial);
                    break;
                
                default:
                    retVal = 0;
                    break;
            }

            return retVal;
        }

        public double LengthImpOrMetric(double length)
        {
            UnitsOfMeasure currentUOM = BluetoothMainForm.CurrentUnitsOfMeasure;
            switch (currentUOM)
            {
                case UnitsOfMeasure.Imperial:
                    return length;
                case UnitsOfMeasure.Metric:
                    // Inches to millimetres, unrounded: 2 in / 0.03937 = 50.8.
                    return length / 0.03937;
                // Any unit setting other than Imperial or Metric returns 0, not the input. The
                // converters below do the same, so a zero result can also mean an unknown setting.
                default:
                    return 0;
            }
        }

        public int PressureImpOrMetric(int pressure)
        {
            UnitsOfMeasure currentUOM = BluetoothMainForm.CurrentUnitsOfMeasure;
            switch (currentUOM)
            {
                case UnitsOfMeasure.Imperial:
                    return pressure;
                case UnitsOfMeasure.Metric:
                    // Psi to bar: 1000 psi / 14.5037 = 68.95, rounded to 69. The int result drops
                    // resolution below 1 bar, so 7 psi gives 0.
                    return (int)System.Math.Round(pressure / 14.5037);
                default:
                    return 0;
            }
        }

        public int ForceImpOrMetric(int force)
        {
            UnitsOfMeasure currentUOM = BluetoothMainForm.CurrentUnitsOfMeasure;
            switch (currentUOM)
            {
                case UnitsOfMeasure.Imperial:
                    return force;
                case UnitsOfMeasure.Metric:
                    // Pounds-force to newtons: 100 lbf / 0.2248 = 444.84, rounded to 445.
                    // Math.Round defaults to round-half-to-even, so an exact .5 goes to the even
                    // neighbour. Inputs beyond about ±482 million give a quotient outside int
                    // range, and the unchecked cast then yields an unspecified value.
                    return (int)System.Math.Round(force / 0.2248);
                default:
                    return 0;
            }
        }

        public int TorqueImpOrMetric(int torque)
        {
            UnitsOfMeasure currentUOM = BluetoothMainForm.CurrentUnitsOfMeasure;
            switch (currentUOM)
            {
                case UnitsOfMeasure.Imperial:
                    return torque;
                case UnitsOfMeasure.Metric:
                    // Pound-force inches to newton metres: 885 lbf·in / 8.8507 = 99.99, rounded to
                    // 100.
                    return (int)System.Math.Round(torque / 8.8507);
                default:
                    return 0;
            }
        }

        public int OutputImpOrMetric(int output)
        {
            // Chooses force or torque from the TorqueUnits text, not from DeviceTravelType as
            // GetOutputImpOrMetric does. The match is exact and case-sensitive, and "lbf·in" uses
            // the middle dot U+00B7. With the default empty TorqueUnits, or any other text, the
            // result is 0.
            if (TorqueUnits == "lbf")
            {
                return ForceImpOrMetric(output);
            }
            else if (TorqueUnits == "lbf·in")
            {
                return TorqueImpOrMetric(output);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Field initializers, including the one creating DeviceErrors, run before this body, so
        /// the table is filled into an existing collection.
        /// </summary>
        public DeviceStorage()
        {
            InitializeDeviceErrors();
        }

        /// <summary>
        /// Builds the error table in the order given by the trailing numbers, 132 entries at
        /// positions 0 to 131. Inserting or removing an entry shifts every later position, so a new
        /// code belongs in a Reserved slot at its own number. Nothing clears DeviceErrors first, so
        /// a second call appends another full set after the first.
        /// </summary>
        public void InitializeDeviceErrors()
        {
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.NO_ERROR, "No Error", 0, 0));            //0
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_MAIN_FB_BAD, "Main FB Bad", 0, 0));//1
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_RDNT_FB_BAD, "Redundant FB Bad", 0, 0));//2
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_CS_BAD, "CS Bad", 0, 0));            //3
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_STALL, "Stall", 0, 0));            //4
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DIR_ERROR, "Direction Error", 0, 0));//5
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_FAULT, "PServo Fault", 0, 0));//6
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DBOOST_FAULT, "DBoost Fault", 0, 0));//7
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_NO_INPUT_BOARD, "No Input Board", 0, 0));//8
            // Codes 9 to 12 keep their own enum values but are shown as "Reserved"; 14 to 19 and
            // 21 to 26 follow the same pattern.
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_RESOLVER, "Reserved", 0, 0));//9
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_DRV_TEMP, "Reserved", 0, 0));//10
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_MP_MISS_WIRE, "Reserved", 0, 0));//11
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_MP_SHORT, "Reserved", 0, 0));//12
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_FAULT, "DServo Fault", 0, 0));//13
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_DC_BUS_UV, "Reserved", 0, 0));//14
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_MOTOR_TEMP, "Reserved", 0, 0));//15
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_RESOLVER, "Reserved", 0, 0));//16
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_DRV_TEMP, "Reserved", 0, 0));//17
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_MP_MISS_WIRE, "Reserved", 0, 0));//18
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_MP_SHORT, "Reserved", 0, 0));//19
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_FAULT, "AServo Fault", 0, 0));//20
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_DC_BUS_UV, "Reserved", 0, 0));//21
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_MOTOR_TEMP, "Reserved", 0, 0));//22
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_RESOLVER, "Reserved", 0, 0));//23
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_DRV_TEMP, "Reserved", 0, 0));//24
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_MP_MISS_WIRE, "Reserved", 0, 0));//25
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_MP_SHORT, "Reserved", 0, 0));//26
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSTEP_FAULT, "PStep Fault", 0, 0));//27
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSTEP_FAULT, "DStep Fault", 0, 0));//28
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASTEP_FAULT, "AStep Fault", 0, 0));//29
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_SBOOST_FAULT, "SBoost Fault", 0, 0));//30
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_IBOOST_FAULT, "IBoost Fault", 0, 0));//31
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PINDUCTION_FAULT, "PInduction Fault", 0, 0));//32
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PLUS15_FAIL, "+15V Fail", 0, 0));//33
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_MINUS5_FAIL, "-5V Fail", 0, 0));//34
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ACC_PRES_BAD, "Accumulator Pressure Bad", 0, 0));//35
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ACC_PRES_LOW, "Accumulator Pressure Low", 0, 0));//36
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_OP_PRES_BAD, "OP Pressure Bad", 0, 0));//37
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_CL_PRES_BAD, "CL Pressure Bad", 0, 0));//38
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_SLC_FB_BAD, "SLC FB Bad", 0, 0));//39
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_SLC_STOP, "SLC Stop", 0, 0));//40
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_AC_HIGH, "Voltage High", 0, 0));//41
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_AC_LOW, "Voltage Low", 0, 0));//42
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_CLOCK_BATTERY_LOW, "Clock Battery Low", 0, 0));//43
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DRIFT, "Drift Error", 0, 0));//44
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_OUTPUT_LIMIT_A, "Delta Alarm", 0, 0));//45
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_OUTPUT_LIMIT_W, "Delta Warning", 0, 0));//46
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_NO_PRIMARY_MOTOR, "No Primary Motor", 0, 0));//47
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PRIM_MOTOR_CONFLICT, "Primary Motor Conflict", 0, 0));//48
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ACCUM_CONFLICT, "Accumulator Conflict", 0, 0));//49
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_INVALID_SYSTEM_CONFIG, "Invalid System Configuration", 0, 0));//50
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_INVALID_HARDWARE, "Invalid Hardware", 0, 0));//51
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_EEPROM_INIT, "EEPROM Initilization Error", 0, 0));//52
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_FB_OFFSET, "FB Offset", 0, 0));//53
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ACC_RECH_TIMEOUT, "Accumulator Recharge Timeout", 0, 0));//54
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BUMP_TRANS, "Bumpless", 0, 0));//55
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_INVALID_PST, "Invalid PST", 0, 0));//56
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PST_TIME_ELP, "PST Time Elp", 0, 0));//57
            // Positions 58 to 86 and 127 all carry DEVICE_ERROR_CODES.RESERVED, so the code alone
            // cannot tell these entries apart; only the position can.
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//58
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//59
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//60
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//61
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//62
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//63
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//64
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//65
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//66
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//67
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//68
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//69
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//70
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//71
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//72
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//73
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//74
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//75
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//76
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//77
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//78
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//79
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//80
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//81
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//82
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//83
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//84
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//85
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//86
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_LOW_VOLT, "PSERVO Low Voltage", 0, 0));//87
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_REPLACE_MOTOR, "PSERVO Replace Motor", 0, 0));//88
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_MTR_TEMP, "PSERVO Motor Temperature", 0, 0));//89
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_RESOLVER_CONN, "PSERVO Resolver Cable", 0, 0));//90
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_DRV_TEMPER, "PSERVO Drive Temperature", 0, 0));//91
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_HIGH_VOLT, "PSERVO High Voltage", 0, 0));//92
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_OVERSPEED, "PSERVO Over Speed", 0, 0));//93
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_MTRSHORT, "PSERVO Motor Short", 0, 0));//94
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_REPLACE_DRV, "PSERVO Replace Drive", 0, 0));//95
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_PSERVO_DRV_LIMIT, "PSERVO Drive Limit", 0, 0));//96
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_LOW_VOLT, "DSERVO Low Voltage", 0, 0));//97
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_REPLACE_MOTOR, "DSERVO Replace Motor", 0, 0));//98
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_MTR_TEMP, "DSERVO Motor Temperature", 0, 0));//99
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_RESOLVER_CONN, "DSERVO Resolver Cable", 0, 0));//100
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_DRV_TEMPER, "DSERVO Drive Temperature", 0, 0));//101
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_HIGH_VOLT, "DSERVO High Voltage", 0, 0));//102
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_OVERSPEED, "DSERVO Over Speed", 0, 0));//103
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_MTRSHORT, "DSERVO Motor Short", 0, 0));//104
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_REPLACE_DRV, "DSERVO Replace Drive", 0, 0));//105
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_DSERVO_DRV_LIMIT, "DSERVO Drive Limit", 0, 0));//106
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_LOW_VOLT, "ASERVO Low Voltage", 0, 0));//107
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_REPLACE_MOTOR, "ASERVO Replace Motor", 0, 0));//108
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_MTR_TEMP, "ASERVO Motor Temperature", 0, 0));//109
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_RESOLVER_CONN, "ASERVO Resolver Cable", 0, 0));//110
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_DRV_TEMPER, "ASERVO Drive Temperature", 0, 0));//111
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_HIGH_VOLT, "ASERVO High Voltage", 0, 0));//112
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_OVERSPEED, "ASERVO Over Speed", 0, 0));//113
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_MTRSHORT, "ASERVO Motor Short", 0, 0));//114
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_REPLACE_DRV, "ASERVO Replace Drive", 0, 0));//115
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_ASERVO_DRV_LIMIT, "ASERVO Drive Limit", 0, 0));//116
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BSERVO_LOW_VOLT, "BSERVO Low Voltage", 0, 0));//117
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BSERVO_REPLACE_MOTOR, "BSERVO Replace Motor", 0, 0));//118
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BSERVO_MTR_TEMP, "BSERVO Motor Temperature", 0, 0));//119
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BSERVO_RESOLVER_CONN, "BSERVO Resolver Cable", 0, 0));//120
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BSERVO_DRV_TEMP, "BSERVO Drive Temperature", 0, 0));//121
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BSERVO_HIGH_VOLT, "BSERVO High Voltage", 0, 0));//122
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BSERVO_OVERSPEED, "BSERVO Over Speed", 0, 0));//123
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BSERVO_MTRSHORT, "BSERVO Motor Short", 0, 0));//124
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BSERVO_REPLACE_DRV, "BSERVO Replace Drive", 0, 0));//125
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.DEV_BSERVO_DRV_LIMIT, "BSERVO Drive Limit", 0, 0));//126
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.RESERVED, "Reserved", 0, 0));//127
            // Entries 128 to 131 end the table; a code above 131 has no entry here.
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.CLEARED, "Flash Explicitly Erased", 0, 0));//128
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.OVERRUN, "Flash Buffer Overflow", 0, 0));//129
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.REBOOT, "System Restart", 0, 0));//130
            DeviceErrors.Add(new DeviceErrorClass(DEVICE_ERROR_CODES.ERASED, "Erased Flash Pattern", 0, 0));//131

            //All others are 'Reserved'
        }



        /// <summary>
        /// This function returns a copy of itself.  you can then set other variables to be equal to this copy, so that if you make a change to them
        /// it doesn't get applied to the original.
        /// </summary>
        public DeviceStorage GetCopy()
        {
            return Utilities.DeepClone(this);
        }

        /// <summary>
        /// Takes over another record's values while keeping this object's own sub-objects where it
        /// can. Scaled values, CalAndConfig, PSTSettings and TrendsSettings are written into the
        /// existing instances, so references to them held elsewhere see the new values.
        /// Data_Version, DeviceTravelType, Connected_Address, both software versions, RTC,
        /// RTCDifference, DeviceClock, LastSignalStrength, PositionTransmitterWithReverse,
        /// ActuatorOutputPerc, HaveStatusData, LastError, TrendRecordState, MechanicalTravel,
        /// GUIVersion, MaxActuatorOutput, TravelUnits, TorqueUnits, TravelRange, DeviceErrors, both
        /// running error logs and PSTLog are left as they were. A null Data throws on the first
        /// line, before anything is copied.
        /// </summary>
        public void CopyJustDataFrom(ref DeviceStorage Data)
        {
            Tag_ID = Data.Tag_ID;
            Model_ID = Data.Model_ID;
            Friendly_Name = Data.Friendly_Name;
            Commission_Date = Data.Commission_Date;

            // These four are copied through ScaledVal and SetDouble, while Odometer3MonthAvg and
            // the stroke limit below copy RawVal instead.
            ControlCommand.SetDouble(Data.ControlCommand.ScaledVal);
            ActuatorPosition.SetDouble(Data.ActuatorPosition.ScaledVal);
            Deviation.SetDouble(Data.Deviation.ScaledVal);
            PositionTransmitter.SetDouble(Data.PositionTransmitter.ScaledVal);
            DeltaPressure = Data.DeltaPressure;
            ActuatorOutput = Data.ActuatorOutput;
            AccumulatorPressure = Data.AccumulatorPressure;
            Warning = Data.Warning;
            Alarm = Data.Alarm;

            OperationalMode = Data.OperationalMode;
            // ActiveErrors is replaced by a copy of Data's collection, and any code still holding
            // the previous instance keeps seeing its old contents.
            ActiveErrors = Data.ActiveErrors.GetCopy();
            OperationalSubmodeAuto = Data.OperationalSubmodeAuto;
            OperationalSubmodeManual = Data.OperationalSubmodeManual;
            FeedbackType = Data.FeedbackType;

            OdometerMotorStarts = Data.OdometerMotorStarts;
            OdometerActuatorStrokes = Data.OdometerActuatorStrokes;
            OdometerBoosterStarts = Data.OdometerBoosterStarts;
            OdometerAccumulatorStarts = Data.OdometerAccumulatorStarts;
            OdometerAutoTime = Data.OdometerAutoTime;
            OdometerMotorStartsHistoric = Data.OdometerMotorStartsHistoric;
            OdometerActuatorStrokesHistoric = Data.OdometerActuatorStrokesHistoric;
            OdometerBoosterStartsHistoric = Data.OdometerBoosterStartsHistoric;
            OdometerAccumulatorStartsHistoric = Data.OdometerAccumulatorStartsHistoric;
            OdometerAutoTimeHistoric = Data.OdometerAutoTimeHistoric;
            Odometer3MonthAvg.SetRawVal(Data.Odometer3MonthAvg.RawVal);

            SignalStrength = Data.SignalStrength;
            DateTimeDiff = Data.DateTimeDiff;

            LastPSTStatus = Data.LastPSTStatus;

            // Only the raw value inside Value is taken over. The other arguments given to the
            // LimitedDoubleClass constructor stay as this object was built with them.
            StrokeLimitDrivenDeviceMechanicalTravel.Value.SetRawVal(Data.StrokeLimitDrivenDeviceMechanicalTravel.Value.RawVal);

            CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.Value = Data.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.Value;
            CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.Value = Data.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.Value;
            CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value = Data.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value;
            CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value = Data.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value;
            CalAndConfig.WarningAndAlarmParameters.StallTimeFor1PercentCalibratedTravel.Value = Data.CalAndConfig.WarningAndAlarmParameters.StallTimeFor1PercentCalibratedTravel.Value;
            CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation.Value = Data.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation.Value;

            // The six warning and alarm values above are assigned before this call, so whatever
            // CalAndConfig.CopyJustDataFrom sets for the same parameters wins.
            CalAndConfig.CopyJustDataFrom(Data.CalAndConfig);
            
            PSTSettings.CopyJustDataFrom(Data.PSTSettings);

            TrendsSettings.CopyJustDataFrom(Data.TrendsSettings);

            // Unlike the settings above, SavedTrends is replaced by a new object rather than
            // filled in place. References to the old SavedTrends held elsewhere keep the old data.
            SavedTrends = Data.SavedTrends.GetCopy();

            // Copies exactly this.ExtraConfigData.Length bytes, which is 238 unless the array is
            // replaced, so Data.ExtraConfigData must be at least that long. A shorter source array
            // throws ArgumentException and a null one throws ArgumentNullException. Either way
            // every assignment above has already been applied, leaving this record partly updated.
            Array.Copy(Data.ExtraConfigData, this.ExtraConfigData, ExtraConfigData.Length);
        }
    }

}
