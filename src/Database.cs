using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Bluetooth_GUI
{
    [Serializable ()]
    public class ConfigRelayControlClass
    {

        public RELAY_3_OPTIONS Relay3Value;
        /// <summary>
        /// Relays 1 and 2 share the same limits, step, format and unit. Keep the two lines matching
        /// if either changes.
        /// </summary>
        public LimitedDoubleClass Relay1Value = new LimitedDoubleClass(new ScaledIntClass(1, 10), 0.1, (99.9), 0.1, "0.0", "%", 0);
        public LimitedDoubleClass Relay2Value = new LimitedDoubleClass(new ScaledIntClass(1, 10), 0.1, (99.9), 0.1, "0.0", "%", 0);

        public NO_NC Unused1;
        public NO_NC Unused2;
        public NO_NC Unused3;



    }

    public class StrokeLimitControlTagClass
    {
        public TextBox MatchingTextBox;
        public StrokeLimitTextBoxEnum TextBoxID;
        public STROKE_LIMIT_FIELD Field;
        public bool IsEnabled;


        /// <summary>
        /// Tags made with this constructor start enabled.
        /// </summary>
        public StrokeLimitControlTagClass(TextBox NewMatchingTextBox, StrokeLimitTextBoxEnum NewTextBoxID, STROKE_LIMIT_FIELD NewField)
        {
            MatchingTextBox = NewMatchingTextBox;
            TextBoxID = NewTextBoxID;
            Field = NewField;
            IsEnabled = true;

        }
        public StrokeLimitControlTagClass(TextBox NewMatchingTextBox, StrokeLimitTextBoxEnum NewTextBoxID, STROKE_LIMIT_FIELD NewField, bool NewIsEnabled)
        {
            MatchingTextBox = NewMatchingTextBox;
            TextBoxID = NewTextBoxID;
            Field = NewField;
            IsEnabled = NewIsEnabled;

        }
    };




    public class ControlTagClass
    {
        public TextBoxDataTypeEnum DataType;
        public LimitedDoubleClass DoubleData;
        public LimitedIntegerClass IntegerData;
        public string StringData;
        public string PopupBoxLabel;

        public COMMAND_IDS CommandID;
        public int ModifyIndex;

        public bool BoolData; 
        public bool IsBlinking;
        public bool IsEnabled;


        /// <summary>
        /// A tag with no data, used when a control only needs a command and index. DataType NONE
        /// means none of the data fields are set.
        /// </summary>
        public ControlTagClass()
        {
            DataType = TextBoxDataTypeEnum.NONE;
            PopupBoxLabel = "";
            CommandID = COMMAND_IDS.NO_COMMAND_ID;
            ModifyIndex = 0;
            IsBlinking = false;
            IsEnabled = true;
        }

        public ControlTagClass(COMMAND_IDS NewCommandID, int NewModifyIndex)
        {
            DataType = TextBoxDataTypeEnum.NONE;
            PopupBoxLabel = "";
            CommandID = NewCommandID;
            ModifyIndex = NewModifyIndex;
            IsBlinking = false;
            IsEnabled = true;
        }


        public ControlTagClass(ref LimitedDoubleClass NewDoubleData, string NewLabel, COMMAND_IDS NewCommandID, int NewModifyIndex)
        {
            DataType = TextBoxDataTypeEnum.DOUBLE;
            PopupBoxLabel = NewLabel;
            DoubleData = NewDoubleData;
            CommandID = NewCommandID;
            ModifyIndex = NewModifyIndex;
            IsBlinking = false;
            // IsEnabled is read once here. A later change to the data's IsEnabled does not change
            // the tag.
            IsEnabled = NewDoubleData.IsEnabled;
        }

        public ControlTagClass(ref bool NewBoolData, string NewLabel, COMMAND_IDS NewCommandID, int NewModifyIndex)
        {
            DataType = TextBoxDataTypeEnum.BOOL;
            PopupBoxLabel = NewLabel;
            // A bool is a value, so the tag keeps a copy taken at construction. Writes through the
            // tag do not reach the caller's variable.
            BoolData = NewBoolData;
            CommandID = NewCommandID;
            ModifyIndex = NewModifyIndex;
            IsBlinking = false;
            IsEnabled = true;
        }


        public ControlTagClass(ref string NewStringData, string NewLabel, COMMAND_IDS NewCommandID, int NewModifyIndex)
        {
            DataType = TextBoxDataTypeEnum.STRING;
            PopupBoxLabel = NewLabel;
            // Only the string reference is kept. If the caller later points its variable at a new
            // string, the tag still holds the old one.
            StringData = NewStringData;
            CommandID = NewCommandID;
            ModifyIndex = NewModifyIndex;
            IsBlinking = false;
            IsEnabled = true;
        }

        public ControlTagClass(ref LimitedIntegerClass NewIntegerData, string NewLabel, COMMAND_IDS NewCommandID, int NewModifyIndex)
        {
            DataType = TextBoxDataTypeEnum.INTEGER;
            PopupBoxLabel = NewLabel;
            IntegerData = NewIntegerData;
            CommandID = NewCommandID;
            ModifyIndex = NewModifyIndex;
            IsBlinking = false;
            // As with the double data, IsEnabled is taken from the integer data only at
            // construction.
            IsEnabled = NewIntegerData.IsEnabled;
        }
    };


    [Serializable ()]
    public class PSTEventClass
    {
        public PST_STATUS Status;
        public PST_TRIGGER Trigger;
        public LimitedDoubleClass TimeElapsed = new LimitedDoubleClass(new ScaledIntClass(0, 10), 0, 151,
                                     0.1, "0.0", "s", 0);
        public LimitedDoubleClass Target = new LimitedDoubleClass(new ScaledIntClass(0, 10), 0, 100,
                                     0.1, "0.0", "%", 0);
        /// <summary>
        /// Until set, Occurred is DateTime.MinValue. The default constructor never sets it.
        /// </summary>
        public DateTime Occurred = new DateTime();

        



        /// <summary>
        /// A default event reads as an automatic pass with zero raw time and target.
        /// </summary>
        public PSTEventClass()
        {
            Status = PST_STATUS.PASS;
            Trigger = PST_TRIGGER.AUTO;

        }


        public PSTEventClass(PST_STATUS NewStatus, PST_TRIGGER NewTrigger, int NewTimeElapsed, int NewTarget, DateTime NewDate)
        {
            

            Status = NewStatus;
            Trigger = NewTrigger;
            // The two counts go in as raw integers through SetRawVal, not as the displayed double
            // values.
            TimeElapsed.Value.SetRawVal(NewTimeElapsed);
            Target.Value.SetRawVal(NewTarget);
            Occurred = NewDate;
        }


        public string GetStatusString()
        {
            switch (this.Status)
            {
                // A status value not listed below gives an empty string, not an error.
                default:
                    return "";
                case PST_STATUS.PASS:
                    return "Pass";
                case PST_STATUS.FAIL:
                    return "Fail";

            }
        }

        public string GetTriggerString()
        {
            switch (this.Trigger)
            {
                // A trigger value not listed below gives an empty string.
                default:
                    return "";
                case PST_TRIGGER.NONE :
                    return "None";
                case PST_TRIGGER.AUTO :
                    return "Auto";
                case PST_TRIGGER.SIGNAL :
                    return "Signal";
                case PST_TRIGGER.CONTACT :
                    return "Contact";
                case PST_TRIGGER.CONTACT_AUTO:
                    return "Contact Auto";
                case PST_TRIGGER.SIGNAL_AUTO:
                    return "Signal Auto";
            }
        }

    };

    [Serializable()]
    public class PSTLogClass
    {
        public List<PSTEventClass> PSTEventList = new List<PSTEventClass>();


        public PSTLogClass GetCopy()
        {
            PSTLogClass PSTLogCopy;
            PSTLogCopy = Utilities.DeepClone(this);
            return PSTLogCopy;
        }

        /// <summary>
        /// Events are appended in call order with no duplicate check. Since IsEqual compares by
        /// position, the order they are added matters.
        /// </summary>
        public void Add(PSTEventClass NewPSTEvent)
        {

            PSTEventList.Add(NewPSTEvent);


        }

        public bool IsEqual(PSTLogClass OtherPSTLog)
        {
            //need to compare each pst event
            if (PSTEventList.Count != OtherPSTLog.PSTEventList.Count)
                return false;
            for (int i = 0; i < PSTEventList.Count; i++)
            {
                // The comparison is by position, so two logs with the same events in a different
                // order are unequal. Occurred is not compared, so events that differ only in time
                // count as equal.
                if (PSTEventList[i].TimeElapsed.Value.RawVal != OtherPSTLog.PSTEventList[i].TimeElapsed.Value.RawVal)
                    return false;
                if (PSTEventList[i].Status != OtherPSTLog.PSTEventList[i].Status)
                    return false;
                if (PSTEventList[i].Target.Value.RawVal != OtherPSTLog.PSTEventList[i].Target.Value.RawVal)
                    return false;
                if (PSTEventList[i].Trigger != OtherPSTLog.PSTEventList[i].Trigger)
                    return false;

            }
            return true;
        }

    };
    

    [Serializable()]
    public class ServiceReportTextPacket
    {
        public uint Initialized;
        public Int32 Index;
        public Int32 TotalPackets;
        public Int32 BytesThisPacket;
        /// <summary>
        /// The buffer is always 230 bytes, whatever BytesThisPacket holds.
        /// </summary>
        public byte[] CharacterData = new byte[230];


    }

    [Serializable()]
    public class DeviceRunningErrorLogItemFinalClass
    {
        public DeviceRunningErrorLogItemFinalClass GetCopy()
        {
            DeviceRunningErrorLogItemFinalClass DeviceRunningErrorLogItemFinalCopy;
            DeviceRunningErrorLogItemFinalCopy = Utilities.DeepClone(this);
            return DeviceRunningErrorLogItemFinalCopy;

        }

        public DEVICE_ERROR_CODES ErrorType;
        public bool IsCleared;
        public DateTime Occurred = new DateTime();
        /// <summary>
        /// Default DateTime is DateTime.MinValue. Cleared keeps that value unless the four-argument
        /// constructor is used, so IsCleared, not Cleared, tells whether the error has cleared.
        /// </summary>
        public DateTime Cleared = new DateTime();



        public DeviceRunningErrorLogItemFinalClass( DEVICE_ERROR_CODES NewDeviceErrorCode, DateTime NewOccurred)
        {
            ErrorType = NewDeviceErrorCode;
            Occurred = NewOccurred;
            IsCleared = false;

        }

        public DeviceRunningErrorLogItemFinalClass(DEVICE_ERROR_CODES NewDeviceErrorCode,  DateTime NewOccurred, DateTime NewCleared, Boolean NewIsCleared)
        {
            ErrorType = NewDeviceErrorCode;
            Occurred = NewOccurred;
            Cleared = NewCleared;
            IsCleared = NewIsCleared;

        }

        /// <summary>
        /// Even with NewIsCleared true, this constructor leaves Cleared at DateTime.MinValue.
        /// </summary>
        public DeviceRunningErrorLogItemFinalClass(DEVICE_ERROR_CODES NewDeviceErrorCode, DateTime NewOccurred, Boolean NewIsCleared)
        {
            ErrorType = NewDeviceErrorCode;
            Occurred = NewOccurred;
            IsCleared = NewIsCleared;

        }
       

        public DeviceRunningErrorLogItemFinalClass()
        {
            ErrorType = DEVICE_ERROR_CODES.NO_ERROR;
       
        }

    };


    [Serializable()]
    public class DeviceRunningErrorLogItemRawClass
    {
        public DeviceRunningErrorLogItemRawClass GetCopy()
        {
            DeviceRunningErrorLogItemRawClass DeviceRunningErrorLogItemRawCopy;
            DeviceRunningErrorLogItemRawCopy = Utilities.DeepClone(this);
            return DeviceRunningErrorLogItemRawCopy;

        }

        public DEVICE_ERROR_CODES ErrorType;
        public uint Index;
        public SET_CLEARED SetCleared;
        public DateTime Occurred = new DateTime();



        public DeviceRunningErrorLogItemRawClass(DEVICE_ERROR_CODES NewDeviceErrorCode, DateTime NewOccurred, SET_CLEARED NewSetCleared)
        {
            ErrorType = NewDeviceErrorCode;
            Occurred = NewOccurred;
            // With no index given, the item gets index 0.
            Index = 0;
            SetCleared = NewSetCleared;

        }

        public DeviceRunningErrorLogItemRawClass(DEVICE_ERROR_CODES NewDeviceErrorCode, DateTime NewOccurred, uint NewIndex, SET_CLEARED NewSetCleared)
        {
            ErrorType = NewDeviceErrorCode;
            Occurred = NewOccurred;
            Index = NewIndex;
            SetCleared = NewSetCleared;

        }


        public DeviceRunningErrorLogItemRawClass()
        {
            // A default item reads as a set NO_ERROR with Occurred at DateTime.MinValue.
            ErrorType = DEVICE_ERROR_CODES.NO_ERROR;
            SetCleared = SET_CLEARED.SET;

        }

    };

    [Serializable()]
    public class DeviceRunningErrorLogFinalClass
    {
        public List<DeviceRunningErrorLogItemFinalClass> ErrorLogList = new List<DeviceRunningErrorLogItemFinalClass>();
        


    };

    [Serializable()]
    public class DeviceRunningErrorLogRawClass
    {
        public List<DeviceRunningErrorLogItemRawClass> ErrorLogList = new List<DeviceRunningErrorLogItemRawClass>();
        public uint TotalEntries;
        public uint MostRecentEntryIndex;
        public uint EntriesLoaded;
        public uint LastStartingIndexRecieved;

        public uint MostRecentItemIndex;
        public uint OldestItemIndex;

        public Boolean CompletelyLoaded;

        public Boolean IsEqual(DeviceRunningErrorLogRawClass OtherRunningErrorLogErrors)
        {
            //need to compare each logged error
            if (ErrorLogList.Count != OtherRunningErrorLogErrors.ErrorLogList.Count)
                return false;
            for (int i = 0; i < ErrorLogList.Count; i++)
            {
                // Index and SetCleared are not compared, so a set and a cleared record for the
                // same error at the same time count as equal. List order must match too.
                if (ErrorLogList[i].ErrorType != OtherRunningErrorLogErrors.ErrorLogList[i].ErrorType)
                    return false;
                if (ErrorLogList[i].Occurred != OtherRunningErrorLogErrors.ErrorLogList[i].Occurred)
                    return false;


            }
            return true;
        }


        public DeviceRunningErrorLogRawClass GetCopy()
        {
            DeviceRunningErrorLogRawClass DeviceRunningErrorLogCopy;
            DeviceRunningErrorLogCopy = Utilities.DeepClone(this);
            return DeviceRunningErrorLogCopy;

        }

        public void Add(DeviceRunningErrorLogItemRawClass NewError)
        {

            // Items are appended as received with no duplicate check. The bookkeeping fields above
            // are not updated here.
            ErrorLogList.Add(NewError);


        }



    };

    [Serializable()]
    public class OneErrorHelpClass
    {
        public DEVICE_ERROR_CODES DeviceErrorCode;
        public List<string> ErrorHelpList = new List<string>();

        public OneErrorHelpClass(DEVICE_ERROR_CODES ErrorCode, List<string> NewErroList)
        {
            this.DeviceErrorCode = ErrorCode;
            // The caller's list is stored as it is, not copied, so later changes to that list show
            // up here. If null is passed, AddHelpString cannot be used until a list is assigned.
            this.ErrorHelpList = NewErroList;
        }
        public OneErrorHelpClass(DEVICE_ERROR_CODES ErrorCode)
        {
            this.DeviceErrorCode = ErrorCode;
        }
        public OneErrorHelpClass()
        {
            this.DeviceErrorCode = DEVICE_ERROR_CODES.NO_ERROR;
        }
        public void AddHelpString( string buf)
        {
            this.ErrorHelpList.Add(buf);
        }
    }
    public class ErrorHelpClass
    {
        public List<OneErrorHelpClass> ErrorHelpList = new List< OneErrorHelpClass>();


        public void Add(OneErrorHelpClass OneErrorHelp )
        {
            ErrorHelpList.Add(OneErrorHelp);
        }

        public OneErrorHelpClass GetErrorHelp(DEVICE_ERROR_CODES ErrorCode)
        {
            OneErrorHelpClass TempErrorHelp;
            OneErrorHelpClass ReturnErrorHelp;
            TempErrorHelp = new OneErrorHelpClass(DEVICE_ERROR_CODES.NO_ERROR); 
            foreach (OneErrorHelpClass ErrorHelp in ErrorHelpList)
            {
                if (ErrorHelp.DeviceErrorCode == ErrorCode)
                {
                    // Only the first entry with a matching code is returned, and it is the stored
                    // object itself, so changes a caller makes to it also change this collection.
                    ReturnErrorHelp = ErrorHelp;
                    return ReturnErrorHelp;
                }

            }
            return TempErrorHelp;
        }


    }

    [Serializable()]
    public class DeviceErrorClass
    {
        public DEVICE_ERROR_CODES DeviceErrorCode;
        public string ErrorString;
        public Int32 CurrentTotal;
        public Int32 HistoricTotal;


        public DeviceErrorClass(DEVICE_ERROR_CODES NewDeviceErrorCode, string NewErrorString, Int32 NewCurrentTotal, Int32 NewHistoricTotal)
        {
            DeviceErrorCode = NewDeviceErrorCode;
            ErrorString = NewErrorString;
            CurrentTotal = NewCurrentTotal;
            HistoricTotal = NewHistoricTotal;
        }
        /// <summary>
        /// Copies the four fields one by one. Any field added to this class must be added here as
        /// well, or copies made this way will lose it.
        /// </summary>
        public DeviceErrorClass(DeviceErrorClass DeviceErrorToCopy)
        {
            this.DeviceErrorCode = DeviceErrorToCopy.DeviceErrorCode;
            this.ErrorString = DeviceErrorToCopy.ErrorString;
            this.CurrentTotal = DeviceErrorToCopy.CurrentTotal;
            this.HistoricTotal = DeviceErrorToCopy.HistoricTotal;
        }
        public DeviceErrorClass GetCopy()
        {
            DeviceErrorClass DeviceErrorCopy;
            DeviceErrorCopy = Utilities.DeepClone(this);
            return DeviceErrorCopy;

        }

        

    };

    [Serializable()]
    public class TrendProfileClass
    {
        public string ProfileName;
        public int ProfileDataRateMS;
        public List<byte> Data;
  



    };

    [Serializable()]
    public class DeviceErrorsClass
    {
        
        public List<DeviceErrorClass> ErrorList = new List<DeviceErrorClass>();
        

       

        public DeviceErrorsClass GetCopy()
        {
            DeviceErrorsClass DeviceErrorsCopy;
            DeviceErrorsCopy = Utilities.DeepClone(this);
            return DeviceErrorsCopy;

        }



        /// <summary>
        /// Only the codes and their order are compared. Totals and text are ignored, so this tells
        /// whether the set of error rows changed, not their counts.
        /// </summary>
        public bool AreErrorCodesEqual(DeviceErrorsClass OtherDeviceErrors)
        {
            //compare the code, not the strings
             if (ErrorList.Count != OtherDeviceErrors.ErrorList.Count)
                return false; //different numbers of errors - another way of saying not equal - must be done.
            for (int i = 0 ; i < ErrorList.Count ; i++) 
            {
                if (ErrorList[i].DeviceErrorCode != OtherDeviceErrors.ErrorList[i].DeviceErrorCode)
                    return false;
            }
            return true;
        }

        public bool IsEqual(DeviceErrorsClass OtherDeviceErrors)
        {
            //need to compare each error in the list with each error in the other error list
             if (ErrorList.Count != OtherDeviceErrors.ErrorList.Count)
                return false; //different numbers of errors - another way of saying not equal - must be done.
            for (int i = 0 ; i < ErrorList.Count ; i++) 
            {
                // All three counts must match at each position. ErrorString is left out, so a
                // change in wording alone does not count as a difference.
                if (ErrorList[i].CurrentTotal != OtherDeviceErrors.ErrorList[i].CurrentTotal)
                    return false;
                if (ErrorList[i].DeviceErrorCode != OtherDeviceErrors.ErrorList[i].DeviceErrorCode)
                    return false;
                if (ErrorList[i].HistoricTotal != OtherDeviceErrors.ErrorList[i].HistoricTotal)
                    return false;
            }
            return true;
        }

        public bool AreErrorsPresent()
        {
            foreach( DeviceErrorClass DeviceError in ErrorList)
            {
                // True as soon as any entry has a current or historic count above zero. An empty
                // list gives false.
                if(DeviceError.CurrentTotal > 0 | DeviceError.HistoricTotal > 0)
                    return true;
            }
            return false;

        }

        public void Add(DeviceErrorClass NewError)
        {
            
            // No check for an existing entry with the same code, so duplicates are possible. Get
            // calls read the first and Set calls change all of them.
            ErrorList.Add(NewError);

           
        }

        public int GetCurrentTotal(DEVICE_ERROR_CODES ErrorCode)
        {
            // Returns the first matching entry, so if a code appears twice, a Set call changes
            // both but a Get call reads only the first.
            foreach (DeviceErrorClass DeviceError in ErrorList)
            {
                if (DeviceError.DeviceErrorCode == ErrorCode)
                    return DeviceError.CurrentTotal;
            }
            // -1 means the code has no entry in ErrorList. Callers must not treat it as a count.
            return -1;  //fatallly flawed indicator - must be input in the code
        }

        public int GetHistoricTotal(DEVICE_ERROR_CODES ErrorCode)
        {
            foreach (DeviceErrorClass DeviceError in ErrorList)
            {
                if (DeviceError.DeviceErrorCode == ErrorCode)
                    return DeviceError.HistoricTotal;
            }
            return -1;  //fatallly flawed indicator - must be input in the code
        }

        public void SetCurrentTotal(DEVICE_ERROR_CODES ErrorCode, Int32 CurrentTotal)
        {
            // Every entry with this code is updated, not just the first. If none matches, nothing
            // changes and nothing reports it.
            foreach (DeviceErrorClass DeviceError in ErrorList)
            {
                if (DeviceError.DeviceErrorCode == ErrorCode)
                    DeviceError.CurrentTotal = CurrentTotal;
            }
        }
        public void SetHistoricTotal(DEVICE_ERROR_CODES ErrorCode, Int32 HistoricTotal)
        {
            foreach (DeviceErrorClass DeviceError in ErrorList)
            {
                if (DeviceError.DeviceErrorCode == ErrorCode)
                    DeviceError.HistoricTotal = HistoricTotal;
            }
        }

        public string GetErrorString(DEVICE_ERROR_CODES ErrorCode)
        {
            foreach (DeviceErrorClass DeviceError in ErrorList)
            {
                if (DeviceError.DeviceErrorCode == ErrorCode)
                    return DeviceError.ErrorString;
            }
            // An empty string means the code has no entry. It cannot be told apart from an entry
            // whose text is empty.
            return "";  //fatallly flawed indicator - must be input in the code
        }


    };
}
