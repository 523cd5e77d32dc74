using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Bluetooth_GUI
{
    // Registry, GUI and debug-log helpers.
    static partial class Utilities
    {
        /// <summary>
        /// Every setting of the program is a value under HKEY_CURRENT_USER\Software\Bluetooth_GUI.
        /// </summary>
        private const string RegistryKeyName = @"Software\Bluetooth_GUI";

        #region Registry

        /// <summary>
        /// Opens the key read-only. Returns null both when the key does not exist and when it has
        /// no value of that name. The key is closed before the caller gets the value.
        /// </summary>
        private static object ReadRegistryValue(string Name)
        {
            using (RegistryKey Key = Registry.CurrentUser.OpenSubKey(RegistryKeyName))
            {
                return Key == null ? null : Key.GetValue(Name);
            }
        }

        /// <summary>
        /// CreateSubKey opens the key for writing and creates it on first use, so the first write
        /// of any setting also creates the key. A value of the same name is overwritten, and the
        /// new kind replaces the old one.
        /// </summary>
        private static void WriteRegistryValue(string Name, object Value, RegistryValueKind Kind)
        {
            using (RegistryKey Key = Registry.CurrentUser.CreateSubKey(RegistryKeyName))
            {
                Key.SetValue(Name, Value, Kind);
            }
        }

        /// <summary>
        /// Null when the value has not been written yet.
        /// </summary>
        public static byte[] ReadRegistryBinaryData(string Name)
        {
            // A value stored under another kind, such as a DWORD, is not a byte array and also
            // gives null here.
            return ReadRegistryValue(Name) as byte[];
        }

        public static void WriteRegistryBinaryData(string Name, byte[] Data)
        {
            WriteRegistryValue(Name, Data, RegistryValueKind.Binary);
        }

        /// <summary>
        /// False when the value is absent. A DWORD (0 / not 0) or a "True"/"False" string is read.
        /// </summary>
        public static bool ReadRegistryKeyBool(string Name)
        {
            return ReadRegistryKeyBoolDebug(Name, false);
        }

        /// <summary>
        /// Default when the value is absent.
        /// </summary>
        public static bool ReadRegistryKeyBoolDebug(string Name, bool Default)
        {
            object Value = ReadRegistryValue(Name);
            // A DWORD arrives as an int and reads as true when not 0. A string must be "True" or
            // "False" in any letter case. Any other text makes Convert.ToBoolean throw
            // FormatException, which is not caught here.
            return Value == null ? Default : Convert.ToBoolean(Value);
        }

        public static void WriteRegistryKeyBool(string Name, bool Value)
        {
            // Stored as DWORD 1 or 0, which the readers above turn back into true or false.
            WriteRegistryValue(Name, Value ? 1 : 0, RegistryValueKind.DWord);
        }

        /// <summary>
        /// 0 when the value is absent.
        /// </summary>
        public static int ReadRegistryKeyInt(string Name)
        {
            return ReadRegistryKeyInt(Name, 0);
        }

        private static int ReadRegistryKeyInt(string Name, int Default)
        {
            object Value = ReadRegistryValue(Name);
            // A DWORD arrives as an int. A numeric string is parsed too, while other text throws
            // FormatException to the caller.
            return Value == null ? Default : Convert.ToInt32(Value);
        }

        public static void WriteRegistryKeyInt(string Name, int Value)
        {
            WriteRegistryValue(Name, Value, RegistryValueKind.DWord);
        }

        /// <summary>
        /// An empty string when the value is absent.
        /// </summary>
        public static string ReadRegistryKeyString(string Name)
        {
            object Value = ReadRegistryValue(Name);
            // A value of another kind comes back through ToString, so a number reads as its
            // digits, e.g. DWORD 42 as "42".
            return Value == null ? "" : Value.ToString();
        }

        public static void WriteRegistryKeyString(string Name, string Value)
        {
            WriteRegistryValue(Name, Value, RegistryValueKind.String);
        }

        /// <summary>
        /// "DebugLogMode" (DWORD): 1 switches the debug log on. Off when absent.
        /// </summary>
        public static bool GetDebugLogModeFromRegistry()
        {
            return ReadRegistryKeyBoolDebug("DebugLogMode", false);
        }

        /// <summary>
        /// "DebugLogLevel" (DWORD): n selects LOG_LEVEL.LEVEL_n. LEVEL_1 when absent or no such level.
        /// </summary>
        public static LOG_LEVEL GetDebugLogLevelFromRegistry()
        {
            LOG_LEVEL Level;

            // Example: DebugLogLevel 3 builds "LEVEL_3". The name match is case-sensitive. A
            // negative number builds a name like "LEVEL_-1", which can never be a member, so it
            // falls through to LEVEL_1.
            if (Enum.TryParse("LEVEL_" + ReadRegistryKeyInt("DebugLogLevel", 1).ToString(), out Level))
            {
                return Level;
            }
            return LOG_LEVEL.LEVEL_1;
        }

        /// <summary>
        /// "LimitDebugLogSize" (DWORD): on when absent.
        /// </summary>
        public static bool GetLimitDebugLogSizeFromRegistry()
        {
            return ReadRegistryKeyBoolDebug("LimitDebugLogSize", true);
        }

        /// <summary>
        /// "MaxDebugLogSize" (DWORD): the log file size limit in bytes, 10000 when absent.
        /// </summary>
        public static int GetMaxDebugLogSizeFromRegistry()
        {
            return ReadRegistryKeyInt("MaxDebugLogSize", 10000);
        }

        /// <summary>
        /// "CompressServiceLog" (DWORD): the service log is written compressed. On when absent.
        /// </summary>
        public static bool GetCompressServiceLogFromRegistry()
        {
            return ReadRegistryKeyBoolDebug("CompressServiceLog", true);
        }

        /// <summary>
        /// Writes the mode in effect back, so the value is present in the registry to be edited.
        /// </summary>
        public static void WriteCompressServiceLogModeToRegistry()
        {
            // The read comes first. An absent value is therefore written as 1 (on). An existing
            // one keeps its state but is stored again as a DWORD, which replaces a "True"/"False"
            // string.
            WriteRegistryKeyBool("CompressServiceLog", GetCompressServiceLogFromRegistry());
        }

        /// <summary>
        /// Replaces SimulatorItems with the simulated device saved by SaveSimulatorSettingsToRegistry
        /// ("SimulatorSettings", binary). Leaves it unchanged when nothing is saved or it can't be read.
        /// </summary>
        public static void GetSimulatorSettingsFromRegistry(ref DeviceStorage SimulatorItems, DebugLog_Class DebugLog)
        {
            byte[] Data = ReadRegistryBinaryData("SimulatorSettings");
            // When nothing is saved yet, SimulatorItems keeps its current object and nothing is
            // logged.
            if (Data == null)
            {
                return;
            }

            try
            {
                using (MemoryStream Stream = new MemoryStream(Data))
                {
                    // The assignment happens only after Deserialize and the cast both succeed.
                    // Damaged bytes or data of another type therefore leave SimulatorItems as it
                    // was.
                    SimulatorItems = (DeviceStorage)new BinaryFormatter().Deserialize(Stream);
                }
            }
            catch (Exception Ex)
            {
                // DebugLog must not be null, or the catch itself throws.
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Simulator settings not read from registry: " + Ex.ToString());
            }
        }

        /// <summary>
        /// Serializes the whole DeviceStorage object graph into the one binary value
        /// "SimulatorSettings", which GetSimulatorSettingsFromRegistry reads back. Failures are
        /// logged, not thrown.
        /// </summary>
        public static void SaveSimulatorSettingsToRegistry(ref DeviceStorage SimulatorItems, DebugLog_Class DebugLog)
        {
            try
            {
                using (MemoryStream Stream = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(Stream, SimulatorItems);
                    // The write follows a completed Serialize, so a failure while serializing
                    // leaves the previously saved value untouched.
                    WriteRegistryBinaryData("SimulatorSettings", Stream.ToArray());
                }
            }
            catch (Exception Ex)
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Simulator settings not saved to registry: " + Ex.ToString());
            }
        }

        #endregion Registry

        #region GUI

        /// <summary>
        /// Matches on the page Name, not its caption, and the match is case-sensitive. Only the
        /// first matching page is removed. When none matches, nothing changes.
        /// </summary>
        public static void RemoveTab(TabControl Tabs, string TabName)
        {
            foreach (TabPage Page in Tabs.TabPages)
            {
                if (Page.Name == TabName)
                {
                    Tabs.TabPages.Remove(Page);
                    // Leaving straight after Remove stops the loop from going on over the
                    // collection it has just changed.
                    return;
                }
            }
        }

        /// <summary>
        /// Runs the action on the thread of Asked, through Invoke when another thread calls.
        /// </summary>
        private static void RunOnGUIThread(Control Asked, MethodInvoker Action)
        {
            // Invoke waits until the GUI thread has run the action. An exception thrown by the
            // action comes back to this caller.
            if (Asked.InvokeRequired)
            {
                Asked.Invoke(Action);
            }
            else
            {
                Action();
            }
        }

        public static void SetControlEnableFromGUIThread(Control C, bool Enable)
        {
            RunOnGUIThread(C, delegate { C.Enabled = Enable; });
        }

        /// <summary>
        /// The form is asked whether an Invoke is needed: under Mono a control whose handle is not
        /// made yet says no on any thread, and would then get its handle on a worker thread.
        /// </summary>
        public static void SetControlVisibleFromGUIThread(Control C, bool Visible)
        {
            // TopLevelControl is null while the control is not on a form, in which case the
            // control itself is asked.
            RunOnGUIThread(C.TopLevelControl ?? C, delegate { C.Visible = Visible; });
        }

        public static void SetProgressBarValueFromGUIThread(ProgressBar Bar, int Value)
        {
            // Setting Value outside the bar's Minimum to Maximum throws
            // ArgumentOutOfRangeException. The exception reaches the caller also when Invoke was
            // used.
            RunOnGUIThread(Bar.TopLevelControl ?? Bar, delegate { Bar.Value = Value; });
        }

        /// <summary>
        /// Enables the box with a white background, or disables it with the grey control colour. The text is kept.
        /// </summary>
        public static void SetTextBoxEnableBlank(TextBox Box, bool Enable)
        {
            Box.Enabled = Enable;
            Box.BackColor = Enable ? Color.White : SystemColors.Control;
        }

        /// <summary>
        /// Columns[0] becomes the item text, and each further string becomes one subitem in column
        /// order. At least one string is needed, because Columns[0] is always read.
        /// </summary>
        private static void AddToListView(ListView List, params string[] Columns)
        {
            ListViewItem Item = new ListViewItem(Columns[0]);

            for (int i = 1; i < Columns.Length; i++)
            {
                Item.SubItems.Add(Columns[i]);
            }
            List.Items.Add(Item);
        }

        public static void AddTo3ColListView(string String1, string String2, string String3, ListView List)
        {
            AddToListView(List, String1, String2, String3);
        }

        public static void AddTo4ColListView(string String1, string String2, string String3, string String4, ListView List)
        {
            AddToListView(List, String1, String2, String3, String4);
        }

        public static void AddTo6ColListView(string String1, string String2, string String3, string String4, string String5, string String6, ListView List)
        {
            AddToListView(List, String1, String2, String3, String4, String5, String6);
        }

        /// <summary>
        /// Logs before showing the box, so the entry is written while the modal box still waits for
        /// the user. DebugLog must not be null.
        /// </summary>
        public static void ShowError(string ErrorText, DebugLog_Class DebugLog)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error: " + ErrorText);
            MessageBox.Show(ErrorText, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion GUI

        #region Misc

        /// <summary>
        /// The link time in the exe's PE header, or the exe's last write time where the header's
        /// value is later (a deterministic build writes a hash there, not a time).
        /// </summary>
        public static DateTime RetrieveLinkerTimestamp()
        {
            string FilePath = Assembly.GetExecutingAssembly().Location;
            DateTime FileTime = File.GetLastWriteTime(FilePath);
            // If the read returns fewer bytes, the rest of the buffer stays 0. The PE header
            // offset and the time stamp must both fall inside these 2048 bytes, otherwise
            // BitConverter throws.
            byte[] Header = new byte[2048];

            using (FileStream Stream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                Stream.Read(Header, 0, Header.Length);
            }
            // 0x3C is where the DOS header keeps the file offset of the PE signature. The time
            // stamp sits 8 bytes after that offset, past the 4-byte signature, the 2-byte machine
            // field and the 2-byte section count.
            int PeHeaderOffset = BitConverter.ToInt32(Header, 0x3C);
            uint SecondsSince1970 = BitConverter.ToUInt32(Header, PeHeaderOffset + 8);
            // The stamp counts seconds since 1970 UTC. It is turned into local time so it can be
            // compared with GetLastWriteTime, which is local. Example: 86400 adds exactly one day
            // to the 1970 start.
            DateTime LinkTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(SecondsSince1970).ToLocalTime();

            // The earlier of the two times is returned, so the result is never later than the
            // file's write time.
            return LinkTime > FileTime ? FileTime : LinkTime;
        }

        /// <summary>
        /// Fills ErrorHelp from ErrorHelp.txt beside the exe. Each line is a DEVICE_ERROR_CODES name,
        /// a tab, and one help line for that error. Without the file the help set stays empty.
        /// </summary>
        public static void ReadErrorHelp(ErrorHelpClass ErrorHelp, ref DeviceStorage DeviceData, DebugLog_Class DebugLog)
        {
            // Application.StartupPath is the folder of the exe, not the current directory.
            string FileName = Path.Combine(Application.StartupPath, "ErrorHelp.txt");

            if (!File.Exists(FileName))
            {
                DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "No error help file: " + FileName);
                return;
            }

            // Errors while reading the file are not caught here and reach the caller.
            foreach (string Line in File.ReadAllLines(FileName))
            {
                // The split stops at the first tab, so further tabs stay in the help text:
                // "Name\ta\tb" gives "Name" and "a\tb". Lines without a tab are skipped.
                string[] Parts = Line.Split(new char[] { '\t' }, 2);
                DEVICE_ERROR_CODES Code;

                // Enum.TryParse is case-sensitive. It also accepts a number, so "5" parses to code
                // 5 whether or not the enum names it.
                if (Parts.Length < 2 || !Enum.TryParse(Parts[0].Trim(), out Code))
                {
                    continue;
                }
                // Several lines for the same code add several help strings to one entry, in file
                // order. Entries already in ErrorHelp are extended, not replaced.
                OneErrorHelpClass OneErrorHelp = ErrorHelp.ErrorHelpList.Find(h => h.DeviceErrorCode == Code);
                if (OneErrorHelp == null)
                {
                    OneErrorHelp = new OneErrorHelpClass(Code);
                    ErrorHelp.Add(OneErrorHelp);
                }
                OneErrorHelp.AddHelpString(Parts[1].Trim());
            }
            // The count is of distinct codes in the list, including any that were there before
            // this call.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, "Error help read for " + ErrorHelp.ErrorHelpList.Count.ToString() + " errors from " + FileName);
        }

        #endregion Misc

        #region DebugLog

        /// <summary>
        /// Each line pads its label to 30 characters so the values form a column. Every line goes
        /// out at LEVEL_2.
        /// </summary>
        public static void WriteOperationalDataToDebugLog(DeviceStorage DeviceData, DebugLog_Class DebugLog)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Operational Mode:".PadRight(30) + DeviceData.OperationalMode.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Operational Submode Auto:".PadRight(30) + DeviceData.OperationalSubmodeAuto.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Operational Submode Manual:".PadRight(30) + DeviceData.OperationalSubmodeManual.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Warning:".PadRight(30) + DeviceData.Warning.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Alarm:".PadRight(30) + DeviceData.Alarm.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Last PST Status:".PadRight(30) + DeviceData.LastPSTStatus.ToString());
            // With no active errors, the label is followed by nothing, because string.Join on an
            // empty sequence gives an empty string.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Active Errors:".PadRight(30) + string.Join(", ", DeviceData.ActiveErrors.ErrorList.Select(e => e.DeviceErrorCode.ToString())));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Last Error:".PadRight(30) + DeviceData.LastError.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Trend Record State:".PadRight(30) + DeviceData.TrendRecordState.ToString());
        }

        /// <summary>
        /// A label of 30 characters or more is not padded. "Stall Time For 0.1% Of Stroke:" is
        /// exactly 30, so its value follows with no space. Empty lines separate the speed, drive,
        /// relay and odometer groups.
        /// </summary>
        public static void WriteConfigurationSpeedDrivesRelaysToDebugLog(DeviceStorage DeviceData, DebugLog_Class DebugLog)
        {
            ConfigSpeedClass Speed = DeviceData.CalAndConfig.ConfigSpeed;
            ConfigDrivesClass Drives = DeviceData.CalAndConfig.ConfigDrives;
            ConfigRelayControlClass Relays = DeviceData.CalAndConfig.RelayControl;

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Max Up Speed:".PadRight(30) + Speed.MaxUpSpeed.Value.ToString(Speed.MaxUpSpeed.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Max Down Speed:".PadRight(30) + Speed.MaxDownSpeed.Value.ToString(Speed.MaxDownSpeed.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Speed Break Point:".PadRight(30) + Speed.SpeedBreakPoint.Value.GetDouble().ToString(Speed.SpeedBreakPoint.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Max Manual Speed:".PadRight(30) + Speed.MaxManualSpeed.Value.ToString(Speed.MaxManualSpeed.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Control Deadband:".PadRight(30) + DeviceData.CalAndConfig.ControlDeadband.Value.GetDouble().ToString(DeviceData.CalAndConfig.ControlDeadband.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Stall Time For 0.1% Of Stroke:".PadRight(30) + Drives.StallTimeFor01PercentofStroke.Value.ToString(Drives.StallTimeFor01PercentofStroke.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Booster Pump Turn On Point:".PadRight(30) + Drives.BoosterPumpTurnOnPoint.Value.GetDouble().ToString(Drives.BoosterPumpTurnOnPoint.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Booster Pump Turn Off Point:".PadRight(30) + Drives.BoosterPumpTurnOffPoint.Value.GetDouble().ToString(Drives.BoosterPumpTurnOffPoint.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Surge Breakpoint:".PadRight(30) + Drives.SurgeBreakpoint.Value.GetDouble().ToString(Drives.SurgeBreakpoint.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Surge Off Point:".PadRight(30) + Drives.SurgeOffPoint.Value.GetDouble().ToString(Drives.SurgeOffPoint.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Surge Direction:".PadRight(30) + Drives.SurgeDirection.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Recharge Pressure:".PadRight(30) + Drives.RechargePressure.Value.ToString(Drives.RechargePressure.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Power Fail:".PadRight(30) + Drives.PowerFail.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Fail Direction:".PadRight(30) + Drives.FailDirection.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Relay 1:".PadRight(30) + Relays.Relay1Value.Value.GetDouble().ToString(Relays.Relay1Value.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Relay 2:".PadRight(30) + Relays.Relay2Value.Value.GetDouble().ToString(Relays.Relay2Value.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Relay 3:".PadRight(30) + Relays.Relay3Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "");
            // These are the historic odometers that ReadConfigurationSpeedDrivesRelays fills from
            // slots 038 to 040.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Historic Motor Starts:".PadRight(30) + DeviceData.OdometerMotorStartsHistoric.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Historic Actuator Strokes:".PadRight(30) + DeviceData.OdometerActuatorStrokesHistoric.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Historic Auto Time:".PadRight(30) + DeviceData.OdometerAutoTimeHistoric.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Odometer 3 Month Avg:".PadRight(30) + DeviceData.Odometer3MonthAvg.GetDouble().ToString());
        }

        public static void WriteAdjustableWarningAndAlarmParametersToDebugLog(DeviceStorage DeviceData, DebugLog_Class DebugLog)
        {
            WarningAndAlarmParametersClass W = DeviceData.CalAndConfig.WarningAndAlarmParameters;

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Accumulator Warning Pressure:".PadRight(30) + W.AccumulatorWarningPressure.Value.ToString(W.AccumulatorWarningPressure.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Accumulator Recharge Timeout:".PadRight(30) + W.AccumulatorRechargeTimeOut.Value.ToString(W.AccumulatorRechargeTimeOut.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Stall Time For 1% Travel:".PadRight(30) + W.StallTimeFor1PercentCalibratedTravel.Value.ToString(W.StallTimeFor1PercentCalibratedTravel.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Delta Pressure Output Warning:".PadRight(30) + W.DeltaPressureOutputWarning.Value.ToString(W.DeltaPressureOutputWarning.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Delta Pressure Output Alarm:".PadRight(30) + W.DeltaPressureOutputAlarm.Value.ToString(W.DeltaPressureOutputAlarm.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Redundant Fb Deviation:".PadRight(30) + W.RedundantFbDeviation.Value.GetDouble().ToString(W.RedundantFbDeviation.FormatString));
        }

        public static void WritePSTSettingsToDebugLog(DeviceStorage DeviceData, DebugLog_Class DebugLog)
        {
            PSTSettingsClass PST = DeviceData.PSTSettings;

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "PST Trigger:".PadRight(30) + PST.PstTrigger.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Auto Schedule:".PadRight(30) + PST.AutoScheduleValue.Value.ToString(PST.AutoScheduleValue.FormatString));
            // The yes/no flag comes first, then two spaces, then the value.
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Increment:".PadRight(30) + PST.IncrementYesNo.ToString() + "  " + PST.IncrementValue.Value.GetDouble().ToString(PST.IncrementValue.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Signal Deviation:".PadRight(30) + PST.SignalDeviationValue.Value.GetDouble().ToString(PST.SignalDeviationValue.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Time:".PadRight(30) + PST.Time.Value.ToString(PST.Time.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Off Point:".PadRight(30) + PST.OffPointYesNo.ToString() + "  " + PST.OffPoint.Value.GetDouble().ToString(PST.OffPoint.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Target:".PadRight(30) + PST.Target.Value.GetDouble().ToString(PST.Target.FormatString));
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Max Target:".PadRight(30) + PST.MaxTarget.Value.GetDouble().ToString(PST.MaxTarget.FormatString));
        }

        public static void WriteTrendSettingsToDebugLog(DeviceStorage DeviceData, DebugLog_Class DebugLog)
        {
            TrendsSettingsClass T = DeviceData.TrendsSettings;

            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Actuator Memory Used:".PadRight(30) + T.ActuatorMemoryUsed.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Trend Name:".PadRight(30) + T.TrendName);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Trend Record Time:".PadRight(30) + T.TrendRecordTime.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Trend Sample Rate:".PadRight(30) + T.TrendSampleRate.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Trend % Memory Required:".PadRight(30) + T.TrendPercentMemRequired.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Signature Name:".PadRight(30) + T.SignatureName);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Signature Record Time:".PadRight(30) + T.SignatureRecordTime.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Signature Sample Rate:".PadRight(30) + T.SignatureSampleRate.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Signature % Memory Required:".PadRight(30) + T.SignatureMemRequired.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Signature Start Point:".PadRight(30) + T.SignatureStartPoint.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Signature End Point:".PadRight(30) + T.SignatureEndPoint.Value.ToString());
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Signature Hold Time:".PadRight(30) + T.SignatureHoldTime.Value.ToString());
        }

        public static void WriteStartProfileRecordToDebugLog(string ProfileName, int ProfileDataRateMS, int DataCount, DebugLog_Class DebugLog)
        {
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Profile Name:".PadRight(30) + ProfileName);
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Profile Data Rate:".PadRight(30) + ProfileDataRateMS.ToString() + " ms");
            DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "Profile Data Points:".PadRight(30) + DataCount.ToString());
        }

        #endregion DebugLog
    }
}
