namespace Bluetooth_GUI
{
    /// <summary>
    /// Results of host and device operations. The device's error byte (MessageIn.Error) maps onto
    /// the small values; the host's own codes start at 0x100 so they never meet a device byte.
    /// NO_ERROR, SUCCESS and NoError are one value.
    /// </summary>
    public enum ErrorCodes
    {
        NO_ERROR = 0,
        SUCCESS = NO_ERROR,
        NoError = NO_ERROR,
        CRC_ERROR = 1,
        UNKNOWN_CMD = 2,
        NOT_IN_SETUP = 3,
        INVALID_MODEL_NUMBER = 4,
        RANGE_ERROR = 5,
        UNSUPPORTED_CMD = 6,
        RANGE_TOO_SMALL = 7,
        SETTING_TOO_HI = 8,
        SETTING_TOO_LOW = 9,
        BAD_FEEDBACK = 10,
        TREND_SETTINGS_OUT_OF_RANGE = 11,
        COMMAND_EXECUTION_ERROR = 12,
        MESSAGE_SYNC_ERROR = 13,
        FRONT_PANEL_IN_USE = 14,

        NO_BLUETOOTH_RADIO_INSTALLED = 0x100,
        BLUETOOTH_RADIO_NOT_SUPPORTED,
        ERROR_OPENING_BLUETOOTH_STACK,
        INVALID_PAIRING_KEY,
        PAIRING_CANCELLED,
        ERROR_OBTAINING_ENDOPOINT,
        ERROR_CONNECTING_ENDPOINT,
        BT_CLIENT_DISCONNECTED,
        BT_CLIENT_IS_NULL,
        ERROR_READING_BLUETOOTH_PORT,
        BT_READ_OTHER_EXCEPTION,
        SOCKET_CLOSED,
        ERROR_READING_MESSAGE,
        DEVICE_CRC_ERROR,
        UNKNOWN_MESSAGE_ERROR,
        ERROR_WRITING_CALIBRATION_DATA_TO_MESSAGE,
        ERROR_BUILDING_MESSAGE_DATA,
        ERROR_READING_CONFIG_PARAMETERS_FROM_MESSAGE,
        ERROR_SETTING_CONFIG_PARAMETERS_INTO_MESSAGE,
        ERROR_WRITING_CONFIGURATION,
        ERROR_READING_CONFIGURATION,
        CONFIG_FILE_OPTIONS_DO_NOT_MATCH_CURRENT_CONFIG,
        CANCEL_PRESSED,
        ERROR_WRITING_TO_FILE,
        ERROR_SETTING_OPERATIONAL_MODE,
        ERROR_READING_TREND_DATA,
        ERROR_READING_ERROR_LOG,
        ERROR_READING_TREND_SETTINGS,
        ERROR_SETTING_TREND_SETTINGS,
        NO_TREND_IS_RECORDING,
        ERROR_READING_CONFIG_SPEED,
        ERROR_SETTING_CONGIG_SPEED,
        ERROR_SETTING_ADJUSTABLE_WARNING_AND_ALARM,
        ERROR_SETTING_SERVICE_DATA,
        SERVICE_DATA_TEXT_TOO_LARGE,
    }

    /// <summary>
    /// Command ids sent in a packet, then the ids that only pick a setter from a control's tag
    /// (SET_ADJUSTABLE_WARNING_AND_ALARM_PARAMS to SET_OPERATIONAL_MODE). SET_CALIBRATION_DATA,
    /// SET_PST_SETTINGS and SET_TREND_SETTINGS serve both.
    /// </summary>
    public enum COMMAND_IDS
    {
        NO_COMMAND_ID = 0,
        REQUEST_MODEL_ID,
        SET_MODEL_ID,
        REQUEST_TAG_ID,
        SET_TAG_ID,
        REQUEST_FRIENDLY_NAME,
        SET_FRIENDLY_NAME,
        REQUEST_SOFTWARE_VER,
        GET_DISPLAY_SOFTWARE_VER,
        REQUEST_FIRMWARE_GUI_COMPATABILITY_ID,
        REQUEST_RTC,
        SET_RTC,
        REQUEST_COMMISSION_INST_DATE,
        SET_COMMISSION_INST_DATE,
        REQUEST_CONNECTION_PANEL_ITEMS,
        REQUEST_STATUS_PANEL_ITEMS,
        REQUEST_CALIBRATION_PANEL_ITEMS,
        REQUEST_ACTUATOR_STATUS,
        REQUEST_OP_MODE_STATUS_WARNING_ALARM,
        SET_OP_MODE,
        REQUEST_SIGNAL_STRENGTH,
        REQUEST_CALIBRATION_DATA,
        SET_CALIBRATION_DATA,
        SET_CS_TO_CURRENT,
        SET_STROKE_LIMIT,
        REQUEST_CONFIG_PARAMETERS,
        SET_CONFIG_PARAMETERS,
        REQUEST_CONFIG_SPD_DRV_RLY,
        SET_CONFIG_SPD_DRV_RLY,
        REQUEST_WARNING_ALARM_PARAMETERS,
        SET_WARNING_ALARM_PARAMETERS,
        RESET_TO_DEFAULT_CONFIGURATION,
        REQUEST_ERROR_TOTALS,
        CLEAR_ERRORS,
        REQUEST_ERROR_LOG,
        REQUEST_PST_LOG_DATA,
        CLEAR_PST_LOG,
        REQUEST_PST_SETTINGS,
        SET_PST_SETTINGS,
        START_MANUAL_PST,
        REQUEST_TREND_SETTINGS,
        SET_TREND_SETTINGS,
        START_TREND_RECORD,
        START_SIGNATURE_RECORD,
        START_PROFILE_RECORD,
        REQUEST_RECORDED_TRENDS_LIST,
        REQUEST_ONE_TREND_DATA_BLOCK,
        DELETE_TREND,
        REQUEST_TEST_CYCLE_DATA,
        START_TEST_CYCLE,
        CLEAR_STATISTICS,
        RESET_ODOMETER,
        READ_SERVICE_DATA,
        WRITE_SERVICE_DATA,
        GET_UI_STUFF,
        SET_UI_STUFF,

        SET_ADJUSTABLE_WARNING_AND_ALARM_PARAMS,
        SET_CONFIGURATION_PARAMETERS,
        SET_CONFIGURATION_SPEED_DRIVES_RELAYS,
        GET_CONFIGURATION_SPEED_DRIVES_RELAYS,
        SET_OPERATIONAL_MODE,
    }

    /// <summary>
    /// A higher value logs more detail; OFF logs nothing.
    /// </summary>
    public enum LOG_LEVEL
    {
        OFF = 0,
        LEVEL_1,
        LEVEL_2,
        LEVEL_3,
    }

    /// <summary>
    /// Same order as the tab pages, since a tab index is cast to PANEL.
    /// </summary>
    public enum PANEL
    {
        CONNECTION_PANEL = 0,
        STATUS_PANEL,
        PST_PANEL,
        DIAGNOSTIC_PANEL,
        CALIBRATION_PANEL,
        CONFIGURATION_PANEL,
        TRENDS_PANEL,
    }

    public enum PANEL_SUB_MODE
    {
        NOT_CONNECTED = 0,
        BT_SEARCHING,
        BT_CONNECTING,
        BT_CONNECTED,
    }

    public enum SIGNAL_STRENGTH_INDICATOR_MODES
    {
        NO_BARS_BLUE = 0,
        ONE_BAR_BLUE,
        TWO_BARS_BLUE,
        THREE_BARS_BLUE,
        NO_BARS_RED,
        ONE_BAR_YELLOW,
        TWO_BARS_GREEN,
        THREE_BARS_GREEN,
    }

    public enum STATUS_WINDOW_PICTURE
    {
        NO_DATA = 0,
        ROTARY,
        DRIVE,
        LINEAR,
    }

    /// <summary>
    /// Values match the device's error numbers, which are also the positions in the error table
    /// (DeviceStorage.InitializeDeviceErrors): 0 to 57, 87 to 126 and 128 to 131.
    /// </summary>
    public enum DEVICE_ERROR_CODES
    {
        NO_ERROR = 0,
        DEV_MAIN_FB_BAD,
        DEV_RDNT_FB_BAD,
        DEV_CS_BAD,
        DEV_STALL,
        DEV_DIR_ERROR,
        DEV_PSERVO_FAULT,
        DEV_DBOOST_FAULT,
        DEV_NO_INPUT_BOARD,
        DEV_PSERVO_RESOLVER,
        DEV_PSERVO_DRV_TEMP,
        DEV_PSERVO_MP_MISS_WIRE,
        DEV_PSERVO_MP_SHORT,
        DEV_DSERVO_FAULT,
        DEV_DSERVO_DC_BUS_UV,
        DEV_DSERVO_MOTOR_TEMP,
        DEV_DSERVO_RESOLVER,
        DEV_DSERVO_DRV_TEMP,
        DEV_DSERVO_MP_MISS_WIRE,
        DEV_DSERVO_MP_SHORT,
        DEV_ASERVO_FAULT,
        DEV_ASERVO_DC_BUS_UV,
        DEV_ASERVO_MOTOR_TEMP,
        DEV_ASERVO_RESOLVER,
        DEV_ASERVO_DRV_TEMP,
        DEV_ASERVO_MP_MISS_WIRE,
        DEV_ASERVO_MP_SHORT,
        DEV_PSTEP_FAULT,
        DEV_DSTEP_FAULT,
        DEV_ASTEP_FAULT,
        DEV_SBOOST_FAULT,
        DEV_IBOOST_FAULT,
        DEV_PINDUCTION_FAULT,
        DEV_PLUS15_FAIL,
        DEV_MINUS5_FAIL,
        DEV_ACC_PRES_BAD,
        DEV_ACC_PRES_LOW,
        DEV_OP_PRES_BAD,
        DEV_CL_PRES_BAD,
        DEV_SLC_FB_BAD,
        DEV_SLC_STOP,
        DEV_AC_HIGH,
        DEV_AC_LOW,
        DEV_CLOCK_BATTERY_LOW,
        DEV_DRIFT,
        DEV_OUTPUT_LIMIT_A,
        DEV_OUTPUT_LIMIT_W,
        DEV_NO_PRIMARY_MOTOR,
        DEV_PRIM_MOTOR_CONFLICT,
        DEV_ACCUM_CONFLICT,
        DEV_INVALID_SYSTEM_CONFIG,
        DEV_INVALID_HARDWARE,
        DEV_EEPROM_INIT,
        DEV_FB_OFFSET,
        DEV_ACC_RECH_TIMEOUT,
        DEV_BUMP_TRANS,
        DEV_INVALID_PST,
        DEV_PST_TIME_ELP,
        RESERVED = 58,
        DEV_PSERVO_LOW_VOLT = 87,
        DEV_PSERVO_REPLACE_MOTOR,
        DEV_PSERVO_MTR_TEMP,
        DEV_PSERVO_RESOLVER_CONN,
        DEV_PSERVO_DRV_TEMPER,
        DEV_PSERVO_HIGH_VOLT,
        DEV_PSERVO_OVERSPEED,
        DEV_PSERVO_MTRSHORT,
        DEV_PSERVO_REPLACE_DRV,
        DEV_PSERVO_DRV_LIMIT,
        DEV_DSERVO_LOW_VOLT,
        DEV_DSERVO_REPLACE_MOTOR,
        DEV_DSERVO_MTR_TEMP,
        DEV_DSERVO_RESOLVER_CONN,
        DEV_DSERVO_DRV_TEMPER,
        DEV_DSERVO_HIGH_VOLT,
        DEV_DSERVO_OVERSPEED,
        DEV_DSERVO_MTRSHORT,
        DEV_DSERVO_REPLACE_DRV,
        DEV_DSERVO_DRV_LIMIT,
        DEV_ASERVO_LOW_VOLT,
        DEV_ASERVO_REPLACE_MOTOR,
        DEV_ASERVO_MTR_TEMP,
        DEV_ASERVO_RESOLVER_CONN,
        DEV_ASERVO_DRV_TEMPER,
        DEV_ASERVO_HIGH_VOLT,
        DEV_ASERVO_OVERSPEED,
        DEV_ASERVO_MTRSHORT,
        DEV_ASERVO_REPLACE_DRV,
        DEV_ASERVO_DRV_LIMIT,
        DEV_BSERVO_LOW_VOLT,
        DEV_BSERVO_REPLACE_MOTOR,
        DEV_BSERVO_MTR_TEMP,
        DEV_BSERVO_RESOLVER_CONN,
        DEV_BSERVO_DRV_TEMP,
        DEV_BSERVO_HIGH_VOLT,
        DEV_BSERVO_OVERSPEED,
        DEV_BSERVO_MTRSHORT,
        DEV_BSERVO_REPLACE_DRV,
        DEV_BSERVO_DRV_LIMIT,
        CLEARED = 128,
        OVERRUN,
        REBOOT,
        ERASED,
    }

    public enum SET_CLEARED
    {
        SET = 0,
        CLEARED,
    }

    /// <summary>
    /// AUTO, MANUAL and SETUP follow the mode lists' items, since a list index is cast to this enum
    /// and back. NO_DATA (-1) leaves a list blank.
    /// </summary>
    public enum OPERATIONAL_MODE
    {
        NO_DATA = -1,
        AUTO = 0,
        MANUAL,
        SETUP,
    }

    public enum OPERATIONAL_SUBMODE_AUTO
    {
        AUTO = 0,
        AUTO_BT,
        AUTO_MM,
        AUTO_RECHARGE,
        AUTO_TRIP,
        AUTO_BACKUP,
        AUTO_SEAT,
        AUTO_TEST,
        AUTO_PST,
        AUTO_REMOTE,
        REMO_BT,
        REMO_MM,
        REMO_RECHARGE,
        REMO_TRIP,
        REMO_BACKUP,
        REMO_SEAT,
        REMO_TEST,
        REMO_PST,
        NO_DATA,
    }

    public enum OPERATIONAL_SUBMODE_MANUAL
    {
        LOCAL_MANUAL = 0,
        LOCAL_PST,
        NO_DATA,
    }

    public enum WARNING_AND_ALARM_STATUS
    {
        OK = 0,
        ACTIVE,
        NO_DATA,
        NONE,
    }

    /// <summary>
    /// NOT_RECORDING, NO_RECORDING and OFF all mean that no recording runs.
    /// </summary>
    public enum TREND_RECORD_STATE
    {
        NOT_RECORDING = 0,
        NO_RECORDING = NOT_RECORDING,
        OFF = NOT_RECORDING,
        SIGNATURE_COMPLETE,
        SIGNATURE_HOLD,
        SIGNATURE_MOVING_TO_END,
        SIGNATURE_MOVING_TO_START,
        SIGNATURE_RETURN_TO_START,
        TREND_RECORDING,
        PROFILE_MOVING_TO_START,
        PROFILE_RECORDING,
        PROFILE_COMPLETE,
    }

    public enum RECORDING_TYPE
    {
        TREND = 0,
        SIGNATURE,
        PROFILE,
    }

    /// <summary>
    /// Same order as the PST trigger list.
    /// </summary>
    public enum PstTrigerType
    {
        Off = 0,
        Signal,
        Auto,
        ContactPowered,
        ContactUnpowered,
        ContactPoweredAuto,
        ContactUnpoweredAuto,
    }

    public enum PST_STATUS
    {
        PASS = 0,
        FAIL,
        IDLE,
        NO_PST,
    }

    public enum PST_TRIGGER
    {
        NONE = 0,
        AUTO,
        SIGNAL,
        CONTACT,
        CONTACT_AUTO,
        SIGNAL_AUTO,
    }

    public enum TextBoxDataTypeEnum
    {
        NONE = 0,
        DOUBLE,
        BOOL,
        INTEGER,
        STRING,
    }

    public enum StrokeLimitTextBoxEnum
    {
        POSITION_LOW = 0,
        POSITION_HIGH,
        CYLINDER_END_LOW,
        CYLINDER_END_HIGH,
    }

    public enum STROKE_LIMIT_FIELD
    {
        POSITION_LOW = 0,
        POSITION_HIGH,
        CYLINDER_END_LOW,
        CYLINDER_END_HIGH,
    }

    public enum STROKE_LIMIT_ACTION
    {
        INITIATE_STROKE_LIMIT_CHANGE = 0,
        BUTTON_PRESSED,
        BUTTON_RELEASE,
        ENTER,
    }

    public enum STROKE_LIMIT_DIRECTION
    {
        UP = 0,
        DOWN,
    }

    /// <summary>
    /// Values are the control signal list's item values ("2 Contact" is 1, "1 Contact" is 2).
    /// NO_DATA (-1) matches no item.
    /// </summary>
    public enum CONTROL_SIGNAL_TYPE
    {
        NO_DATA = -1,
        ANALOG = 0,
        TWO_CONTACT = 1,
        ONE_CONTACT = 2,
        FIELDBUS = 3,
    }

    // The option enums below hold one member per item of their list on the configuration panel,
    // valued as the item's position, because the configuration file (XmlSerializer) can only store
    // a declared member. NO_DATA (-1) leaves the list blank.

    public enum POWER_UP_TYPE
    {
        NO_DATA = -1,
        LAST = 0,
        LOCAL,
    }

    public enum ESD_TRIP_OPTIONS
    {
        NO_DATA = -1,
        OFF = 0,
        UNPOWERED,
        POWERED,
        UMOTPL,
        PMOTPL,
        UMOTPH,
        PMOTPH,
    }

    public enum FAILSAFE_TYPE
    {
        NO_DATA = -1,
        IN_PLACE = 0,
        POSITION,
        OFF,
    }

    public enum ON_OFF_TYPE
    {
        NO_DATA = -1,
        OFF = 0,
        ON,
    }

    public enum TWO_SPEED_OPTIONS
    {
        OFF = 0,
        UPDOWN,
        BREAKPOINT,
    }

    public enum SURGE_DIRECTION
    {
        TO_PL = 0,
        TO_PH,
        PL_AND_PH,
    }

    public enum FAIL_DIRECTION
    {
        POS_LOW = 0,
        POS_HIGH,
    }

    public enum DRIVES_POWER_FAIL
    {
        NO_DATA = -1,
        ACCUMULATOR = 0,
        IN_PLACE,
    }

    public enum RELAY_3_OPTIONS
    {
        NOT_IN_AUTO = 0,
        PST_CONFIRM,
    }

    public enum NO_NC
    {
    }

    public enum DEVICE_TRAVEL_TYPE
    {
        LINEAR = 0,
        ROTARY,
        UNKNOWN,
    }

    /// <summary>
    /// Same order as the position transmitter list.
    /// </summary>
    public enum DIRECTION_TYPE
    {
        DIRECT = 0,
        REVERSE,
    }

    /// <summary>
    /// MAIN and REDUNDANT are the device's values; it sends -1 for no data.
    /// </summary>
    public enum FEEDBACK_TYPE
    {
        NO_DATA = -1,
        MAIN = 0,
        REDUNDANT,
    }

    /// <summary>
    /// Stored in the registry; PERCENTAGE is 0 so a missing value gives the default.
    /// </summary>
    public enum DISPLAY_POSITION_TYPE
    {
        PERCENTAGE = 0,
        TRAVEL_UNITS,
    }

    /// <summary>
    /// The device's test cycle type; the test cycle window lists these members.
    /// </summary>
    public enum TEST_CYCLE_MODE_TYPE
    {
        MODE_0 = 0,
        MODE_1,
    }

    /// <summary>
    /// The ModifyIndex of the analog input signal low and high boxes.
    /// </summary>
    public enum SIGNAL_LOW_HIGH
    {
        LOW = 0,
        HIGH,
    }

    /// <summary>
    /// Same order as the units list; English is the imperial case.
    /// </summary>
    public enum UnitsOfMeasure
    {
        Imperial = 0,
        Metric,
        English = Imperial,
    }

    /// <summary>
    /// The changed-item numbers that SetConfigurationSpeedDrivesRelays sends, as used by the
    /// configuration panel's boxes and lists.
    /// </summary>
    public enum SPEED_AND_DRIVE_INDEX
    {
        MAX_UP_SPEED = 0,
        MAX_DOWN_SPEED = 1,
        SPEED_BREAKPOINT = 2,
        MAX_MANUAL_SPEED = 3,
        CONTROL_DEADBAND = 4,
        BOOSTER_PUMP_TURNON = 6,
        SURGE_BREAKPOINT = 7,
        SURGE_OFFPOINT = 8,
        RECHARGE_PRESSURE = 9,
        FAIL_DIRECTION = 10,
        RELAY_1 = 11,
        RELAY_2 = 12,
        RELAY_3 = 13,
        BOOSTER_PUMP_TURNOFF = 14,
        POWER_FAIL = 15,
        SURGE_DIRECTION = 17,
    }

    /// <summary>
    /// The changed-item numbers that SetConfigurationParameters sends, as used by the
    /// configuration panel's boxes and lists.
    /// </summary>
    public enum CONFIGURATION_PARAMETER_INDEX
    {
        CONTROL_SIGNAL = 0,
        POWER_UP_MODE = 1,
        ESD_TRIP_RELAY_OPTION = 2,
        FAILSAFE = 3,
        BUMPLESS_TRANSFER = 5,
        MINIMUM_MODULATING_VALUE = 7,
        TWO_SPEED = 18,
        GAIN = 19,
        SOLINOID_SEAT = 20,
        CAL_STROKE = 21,
    }

    /// <summary>
    /// The changed-item numbers that SetPSTSettings sends, as used by the PST panel's boxes. As in
    /// the calibration, speed/drive/relay and warning/alarm packets, the number is the item's word
    /// in the settings block (0 = slot 165, the trigger; 4 = slot 169, the increment); the boxes'
    /// Time 7 to MaxTarget 10 count the two unused words 166 and 167. The auto schedule shares the
    /// trigger's 0, as a dependent value shares its selector's number in the configuration
    /// parameters (loss of control with failsafe). Signal deviation keeps its box's 5, though its
    /// word by that rule is 6 (slot 171); nothing in the program shows which one the device reads.
    /// </summary>
    public enum PSTSetPointIndex
    {
        PST_TRIGGER = 0,
        PST_AUTOSCHEDULE = 0,
        PST_INCREMENT = 4,
        PST_SIGNAL_DEVIATION = 5,
        PST_TIME = 7,
        PST_OFFPOINT = 8,
        PST_TARGET = 9,
        PST_MAX_TARGET = 10,
    }

    /// <summary>
    /// The changed-item numbers that SetAdjustableWarningAndAlarmParameters sends.
    /// </summary>
    public enum ADJUSTABLE_WARNING_ALARM_INDEX
    {
        ACCUMULATOR_WARNING_PRESSURE = 0,
        ACCUMULATOR_RECHARGE_TIMEOUT,
        STALL_TIME,
        DELTA_PRESSURE_WARNING,
        DELTA_PRESSURE_ALARM,
    }

    /// <summary>
    /// Same order as the simulator's tab pages.
    /// </summary>
    public enum SIMULATOR_TABS
    {
        STATUS = 0,
        DIAGNOSTICS,
        CAL_CONFIG,
        TRENDS,
    }

    /// <summary>
    /// Column positions in the PST log list (Event, Status, Trigger, Total Elapsed Time, Target,
    /// Occurred).
    /// </summary>
    public enum PST_SESSION_COLS
    {
        Number = 0,
        TestResults,
        Notes,
        StrokesTraveled,
        NextRequired,
        Date,
    }

    /// <summary>
    /// Column positions in the trend figures list (name, value, units).
    /// </summary>
    public enum TREND_COLUMNS
    {
        Function = 0,
        Cycles,
        Last,
    }

    /// <summary>
    /// Column positions in the saved trends list (#, name, date).
    /// </summary>
    public enum TREND_SAVED_COLUMNS
    {
        Function = 0,
        Name,
        DateTimeCreated,
    }

    /// <summary>
    /// Column positions in the running error log list (#, Event, Occurred, Cleared).
    /// </summary>
    public enum ERROR_COLUMNS
    {
        Count = 0,
        Description,
        DateTime,
    }
}
