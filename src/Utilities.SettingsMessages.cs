using System;

namespace Bluetooth_GUI
{
    internal static partial class Utilities
    {
        //**************************************************************************
        // READ CONFIGURATION SPEED DRIVES RELAYS
        //**************************************************************************
        public static ErrorCodes ReadConfigurationSpeedDrivesRelays(ref Message MessageIn, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
        {
            // Decodes slots 020 to 042 starting at p, in host byte order through BitConverter. On
            // success p moves 52 bytes: eighteen 2-byte slots, three 4-byte odometers, the 2-byte
            // average and the 2-byte flag word. If the buffer runs short, BitConverter throws.
            // Fields already read keep their new values, p stays at the start of the failing read,
            // and the blink flags are left as they were.
            UInt16 BlinkingFlags = 0;
            try
            {
                DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value = BitConverter.ToUInt16(MessageIn.Data, p);			                // 020
                p += 2;

                DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed.Value = BitConverter.ToUInt16(MessageIn.Data, p);	    	            // 021
                p += 2;

                // SetRawVal takes the word exactly as it arrived, with no scaling in this method.
                DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));		// 022
                p += 2;

                DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed.Value = BitConverter.ToUInt16(MessageIn.Data, p);			        // 023
                p += 2;

                DeviceData.CalAndConfig.ControlDeadband.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));		                // 024
                p += 2;

                DeviceData.CalAndConfig.ConfigDrives.StallTimeFor01PercentofStroke.Value = BitConverter.ToUInt16(MessageIn.Data, p);    // 025
                p += 2;

                DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));	// 026
                p += 2;

                DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));		// 027
                p += 2;

                DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));		    // 028
                p += 2;

                DeviceData.CalAndConfig.ConfigDrives.RechargePressure.Value = BitConverter.ToUInt16(MessageIn.Data, p) * 10;			    // 029
                p += 2;

                // The cast keeps any number, including one the enum does not define, and no range
                // check is made here. The same holds for the other enum slots below.
                DeviceData.CalAndConfig.ConfigDrives.FailDirection = (FAIL_DIRECTION)BitConverter.ToUInt16(MessageIn.Data, p);		    // 030
                p += 2;

                DeviceData.CalAndConfig.RelayControl.Relay1Value.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));		        // 031
                p += 2;

                DeviceData.CalAndConfig.RelayControl.Relay2Value.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));		        // 032
                p += 2;

                DeviceData.CalAndConfig.RelayControl.Relay3Value = (RELAY_3_OPTIONS)BitConverter.ToUInt16(MessageIn.Data, p);		    // 033
                p += 2;

                DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));	// 034
                p += 2;

                DeviceData.CalAndConfig.ConfigDrives.PowerFail = (DRIVES_POWER_FAIL)BitConverter.ToUInt16(MessageIn.Data, p);		    // 035
                p += 2;

                DeviceData.CalAndConfig.RelayControl.Unused3 = (NO_NC)BitConverter.ToUInt16(MessageIn.Data, p);				        // 036
                p += 2;

                DeviceData.CalAndConfig.ConfigDrives.SurgeDirection = (SURGE_DIRECTION)BitConverter.ToUInt16(MessageIn.Data, p);		// 037
                p += 2;

                // Slots 038 to 040 are 4 bytes each and take 12 bytes together, so p moves by 4
                // here.
                DeviceData.OdometerMotorStartsHistoric = BitConverter.ToUInt32(MessageIn.Data, p);		                                // 038
                p += 4;

                DeviceData.OdometerActuatorStrokesHistoric = BitConverter.ToUInt32(MessageIn.Data, p);                                 // 039
                p += 4;

                DeviceData.OdometerAutoTimeHistoric = BitConverter.ToUInt32(MessageIn.Data, p);                                        // 040
                p += 4;

                DeviceData.Odometer3MonthAvg.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));                                       // 041
                p += 2;

                // Slot 042 holds flags, not a setting. Bits 0x0001 to 0x1000 follow the 2-byte
                // settings in slot order and skip the enum slots 030, 033, 035, 036 and 037, which
                // have no bit.
                BlinkingFlags = BitConverter.ToUInt16(MessageIn.Data, p);																// 042
                p += 2;

                // All flags are cleared before the bits are applied, so a field flagged by an
                // earlier message stops blinking once its bit is off. Example: 0x0011 makes
                // MaxUpSpeed and ControlDeadband blink and nothing else. Bits 0x2000 and above are
                // ignored.
                DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed.IsBlinking = false;
                DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed.IsBlinking = false;
                DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint.IsBlinking = false;
                DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed.IsBlinking = false;
                DeviceData.CalAndConfig.ControlDeadband.IsBlinking = false;
                DeviceData.CalAndConfig.ConfigDrives.StallTimeFor01PercentofStroke.IsBlinking = false;
                DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint.IsBlinking = false;
                DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.IsBlinking = false;
                DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.IsBlinking = false;
                DeviceData.CalAndConfig.ConfigDrives.RechargePressure.IsBlinking = false;
                DeviceData.CalAndConfig.RelayControl.Relay1Value.IsBlinking = false;
                DeviceData.CalAndConfig.RelayControl.Relay2Value.IsBlinking = false;
                DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.IsBlinking = false;

                if ((BlinkingFlags & 0x0001) != 0)
                {
                    DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0002) != 0)
                {
                    DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0004) != 0)
                {
                    DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0008) != 0)
                {
                    DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0010) != 0)
                {
                    DeviceData.CalAndConfig.ControlDeadband.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0020) != 0)
                {
                    DeviceData.CalAndConfig.ConfigDrives.StallTimeFor01PercentofStroke.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0040) != 0)
                {
                    DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0080) != 0)
                {
                    DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0100) != 0)
                {
                    DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0200) != 0)
                {
                    DeviceData.CalAndConfig.ConfigDrives.RechargePressure.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0400) != 0)
                {
                    DeviceData.CalAndConfig.RelayControl.Relay1Value.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0800) != 0)
                {
                    DeviceData.CalAndConfig.RelayControl.Relay2Value.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x1000) != 0)
                {
                    DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.IsBlinking = true;
                }
            }
            catch (Exception Ex)
            {
                // The exception is logged only when a log is given. The failure is reported
                // through the return code and never rethrown.
                if(DebugLog != null)DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                return ErrorCodes.ERROR_READING_CONFIG_SPEED;
            }
            return ErrorCodes.NO_ERROR;
        }

        //**************************************************************************
        // SET CONFIGURATION SPEED DRIVES RELAYS
        //**************************************************************************
        public static ErrorCodes SetConfigurationSpeedDrivesRelaysIntoMessage(ref Message MessageOut, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
        {
            // Writes the speed, drive and relay slots from p. Convert.ToUInt16 throws
            // OverflowException for a value below 0 or above 65535. The catch turns that into the
            // error code, with p and the buffer already advanced for the slots written before it.
            // On success p moves 52 bytes.
            try
            {

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigSpeed.MaxUpSpeed.Value)), 0, MessageOut.Data, p, 2);			// 020
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigSpeed.MaxDownSpeed.Value)), 0, MessageOut.Data, p, 2);			// 021
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigSpeed.SpeedBreakPoint.Value.RawVal)), 0, MessageOut.Data, p, 2);	// 022
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigSpeed.MaxManualSpeed.Value)), 0, MessageOut.Data, p, 2);			// 023
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ControlDeadband.Value.RawVal)), 0, MessageOut.Data, p, 2);				// 024
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigDrives.StallTimeFor01PercentofStroke.Value)), 0, MessageOut.Data, p, 2);    // 025
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOnPoint.Value.RawVal)), 0, MessageOut.Data, p, 2);	// 026
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigDrives.SurgeBreakpoint.Value.RawVal)), 0, MessageOut.Data, p, 2);			// 027
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigDrives.SurgeOffPoint.Value.RawVal)), 0, MessageOut.Data, p, 2);				// 028
                p += 2;
                                                    
                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigDrives.RechargePressure.Value / 10)), 0, MessageOut.Data, p, 2);			// 029
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigDrives.FailDirection)), 0, MessageOut.Data, p, 2);			            // 030
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.RelayControl.Relay1Value.Value.RawVal)), 0, MessageOut.Data, p, 2);			// 031
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.RelayControl.Relay2Value.Value.RawVal)), 0, MessageOut.Data, p, 2);			// 032
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.RelayControl.Relay3Value)), 0, MessageOut.Data, p, 2);			            // 033
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigDrives.BoosterPumpTurnOffPoint.Value.RawVal)), 0, MessageOut.Data, p, 2);	// 034
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigDrives.PowerFail)), 0, MessageOut.Data, p, 2);								    // 035
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.RelayControl.Unused3)), 0, MessageOut.Data, p, 2);			                // 036
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ConfigDrives.SurgeDirection)), 0, MessageOut.Data, p, 2);			            // 037
                p += 2;

                p += 2;                    

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt32(DeviceData.OdometerMotorStarts)), 0, MessageOut.Data, p, 4);								            // 038
                p += 4;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt32(DeviceData.OdometerActuatorStrokes)), 0, MessageOut.Data, p, 4);							            // 039
                p += 4;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt32(DeviceData.OdometerAutoTime)), 0, MessageOut.Data, p, 4);								                // 040
                p += 4;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.Odometer3MonthAvg.RawVal)), 0, MessageOut.Data, p, 2);							                // 041
                p += 2;
            }
            catch (Exception Ex)
            {
                if(DebugLog != null)DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                return ErrorCodes.ERROR_SETTING_CONGIG_SPEED;
            }

            return ErrorCodes.NO_ERROR;
        }

        //**************************************************************************
        // SET WARNING AND ALARM PARAMETERS
        //**************************************************************************
        public static ErrorCodes SetWarningAndAlarmParametersIntoMessage(ref Message MessageOut, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
        {
            // Writes slots 068 to 074, 14 bytes in all. A value outside 0 to 65535 makes
            // Convert.ToUInt16 throw, which ends in the error code with the earlier slots already
            // written and p advanced past them.
            try
            {
                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.Value)), 0, MessageOut.Data, p, 2);				// 068
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.Value)), 0, MessageOut.Data, p, 2);				// 069
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.WarningAndAlarmParameters.StallTimeFor1PercentCalibratedTravel.Value)), 0, MessageOut.Data, p, 2);	// 070
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value)), 0, MessageOut.Data, p, 2);				// 071
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value)), 0, MessageOut.Data, p, 2);				// 072
                p += 2;

                // When reading, slot 073 carries the blink flags. Outgoing messages put zero
                // there, which flags nothing.
                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(0)), 0, MessageOut.Data, p, 2);																					        // 073
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation.Value.RawVal)), 0, MessageOut.Data, p, 2);				// 074
                p += 2;
            }
            catch (Exception Ex)
            {
                if(DebugLog != null)DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                return ErrorCodes.ERROR_SETTING_ADJUSTABLE_WARNING_AND_ALARM;
            }

            return ErrorCodes.NO_ERROR;
        }

        //**************************************************************************
        // READ WARNING AND ALARM PARAMETERS
        //**************************************************************************
        public static ErrorCodes ReadWarningAndAlarmParametersFromMessage(ref Message MessageIn, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
        {
            // Reads slots 068 to 074, the same 14 bytes the writer produces. A short buffer makes
            // BitConverter throw, leaving the fields read so far updated and the blink flags
            // unchanged.
            UInt16 BlinkingFlags = 0;
            try
            {
                DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.Value = BitConverter.ToUInt16(MessageIn.Data, p);				// 068
                p += 2;

                DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.Value = BitConverter.ToUInt16(MessageIn.Data, p);	    		// 069
                p += 2;

                DeviceData.CalAndConfig.WarningAndAlarmParameters.StallTimeFor1PercentCalibratedTravel.Value = BitConverter.ToUInt16(MessageIn.Data, p);		// 070
                p += 2;

                DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.Value = BitConverter.ToUInt16(MessageIn.Data, p);			        // 071
                p += 2;

                DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.Value = BitConverter.ToUInt16(MessageIn.Data, p);				    // 072
                p += 2;

                // In this block the flag word sits between slot 072 and the last value, not at the
                // end, so RedundantFbDeviation is read after it.
                BlinkingFlags = BitConverter.ToUInt16(MessageIn.Data, p);		                                                                        // 073
                p += 2;

                DeviceData.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation.Value.RawVal = BitConverter.ToUInt16(MessageIn.Data, p);			    // 074
                p += 2;

                // Cleared first so bits from a previous message do not persist. Bits 0x0001 to
                // 0x0020 follow the fields in slot order, e.g. 0x0021 flags
                // AccumulatorWarningPressure and RedundantFbDeviation.
                DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.IsBlinking = false;
                DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.IsBlinking = false;
                DeviceData.CalAndConfig.WarningAndAlarmParameters.StallTimeFor1PercentCalibratedTravel.IsBlinking = false;
                DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.IsBlinking = false;
                DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.IsBlinking = false;
                DeviceData.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation.IsBlinking = false;

                if ((BlinkingFlags & 0x0001) != 0)
                {
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorWarningPressure.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0002) != 0)
                {
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.AccumulatorRechargeTimeOut.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0004) != 0)
                {
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.StallTimeFor1PercentCalibratedTravel.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0008) != 0)
                {
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputWarning.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0010) != 0)
                {
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.DeltaPressureOutputAlarm.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0020) != 0)
                {
                    DeviceData.CalAndConfig.WarningAndAlarmParameters.RedundantFbDeviation.IsBlinking = true;
                }
            }
            catch (Exception Ex)
            {
                if(DebugLog != null)DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                return ErrorCodes.ERROR_READING_CONFIG_SPEED;
            }
            return ErrorCodes.NO_ERROR;
        }

        //**************************************************************************
        // SET PST SETTINGS
        //**************************************************************************
        public static ErrorCodes SetPSTSettingsIntoMessage(ref Message MessageOut, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
        {
            // Writes slots 165 to 175, 22 bytes. The reader also consumes the flag word at 176, so
            // on the reading side p moves 24 bytes.
            try
            {
                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.PSTSettings.PstTrigger)), 0, MessageOut.Data, p, 2);                         // 165
                p += 2;

                // Slots 166 and 167 are stepped over without writing, so whatever bytes the buffer
                // already holds there go out. The reader skips the same two slots.
                p += 2;
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.PSTSettings.AutoScheduleValue.Value)), 0, MessageOut.Data, p, 2);             // 168
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.PSTSettings.IncrementValue.Value.RawVal)), 0, MessageOut.Data, p, 2);          // 169
                p += 2;

                // Convert.ToUInt16 on a bool gives 1 for true and 0 for false.
                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.PSTSettings.IncrementYesNo)), 0, MessageOut.Data, p, 2);                       // 170
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.PSTSettings.SignalDeviationValue.Value.RawVal)), 0, MessageOut.Data, p, 2);    // 171
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.PSTSettings.Time.Value)), 0, MessageOut.Data, p, 2);                          // 172
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.PSTSettings.OffPoint.Value.RawVal)), 0, MessageOut.Data, p, 2);               // 173
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.PSTSettings.Target.Value.RawVal)), 0, MessageOut.Data, p, 2);                 // 174
                p += 2;

                Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.PSTSettings.MaxTarget.Value.RawVal)), 0, MessageOut.Data, p, 2);              // 175
                p += 2;

            }
            catch (Exception Ex)
            {
                if (DebugLog != null) DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                return ErrorCodes.ERROR_SETTING_ADJUSTABLE_WARNING_AND_ALARM;
            }

            return ErrorCodes.NO_ERROR;
        }

        //**************************************************************************
        // READ PST SETTINGS
        //**************************************************************************
        public static ErrorCodes ReadPSTSettingsFromMessage(ref Message MessageIn, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
        {
            // Reads slots 165 to 176 from p, 24 bytes including the flag word. If the buffer runs
            // short, the fields already read keep their new values and the blink flags are left as
            // they were.
            UInt16 BlinkingFlags = 0;
            try
            {
                DeviceData.PSTSettings.PstTrigger = (PstTrigerType)BitConverter.ToUInt16(MessageIn.Data, p);   // 165
                p += 2;
                // Skipping slots 166 and 167 keeps slot 168 at the same offset the writer uses.
                p += 2;
                p += 2;

                DeviceData.PSTSettings.AutoScheduleValue.Value = BitConverter.ToUInt16(MessageIn.Data, p);		  		                    // 168
                p += 2;

                DeviceData.PSTSettings.IncrementValue.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));	    		            // 169
                p += 2;

                // Any nonzero word reads as true, so 1 and 2 both become true.
                DeviceData.PSTSettings.IncrementYesNo = Convert.ToBoolean(BitConverter.ToUInt16(MessageIn.Data, p));				        // 170
                p += 2;

                DeviceData.PSTSettings.SignalDeviationValue.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));		                // 171
                p += 2;

                DeviceData.PSTSettings.Time.Value = BitConverter.ToUInt16(MessageIn.Data, p);			                                    // 172
                p += 2;

                DeviceData.PSTSettings.OffPoint.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));			                        // 173
                p += 2;

                DeviceData.PSTSettings.Target.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));			                            // 174
                p += 2;

                DeviceData.PSTSettings.MaxTarget.Value.SetRawVal(BitConverter.ToUInt16(MessageIn.Data, p));		                            // 175
                p += 2;

                BlinkingFlags = BitConverter.ToUInt16(MessageIn.Data, p);			                                                        // 176
                p += 2;

                // Cleared before the bits are applied. PstTrigger and IncrementYesNo have no bit.
                // Example: 0x0048 is 0x0008 plus 0x0040 and flags Time and MaxTarget.
                DeviceData.PSTSettings.AutoScheduleValue.IsBlinking = false;
                DeviceData.PSTSettings.IncrementValue.IsBlinking = false;
                DeviceData.PSTSettings.SignalDeviationValue.IsBlinking = false;
                DeviceData.PSTSettings.Time.IsBlinking = false;
                DeviceData.PSTSettings.OffPoint.IsBlinking = false;
                DeviceData.PSTSettings.Target.IsBlinking = false;
                DeviceData.PSTSettings.MaxTarget.IsBlinking = false;

                if ((BlinkingFlags & 0x0001) != 0)
                {
                    DeviceData.PSTSettings.AutoScheduleValue.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0002) != 0)
                {
                    DeviceData.PSTSettings.IncrementValue.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0004) != 0)
                {
                    DeviceData.PSTSettings.SignalDeviationValue.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0008) != 0)
                {
                    DeviceData.PSTSettings.Time.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0010) != 0)
                {
                    DeviceData.PSTSettings.OffPoint.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0020) != 0)
                {
                    DeviceData.PSTSettings.Target.IsBlinking = true;
                }

                if ((BlinkingFlags & 0x0040) != 0)
                {
                    DeviceData.PSTSettings.MaxTarget.IsBlinking = true;
                }
            }
            catch (Exception Ex)
            {
                if(DebugLog != null)DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                return ErrorCodes.ERROR_READING_CONFIG_SPEED;
            }
            return ErrorCodes.NO_ERROR;
        }

        //**************************************************************************
        // SET PROFILE RECORD COMMAND
        //**************************************************************************
        public static ErrorCodes SetProfileRecordCommandIntoMessage(ref Message MessageOut, ref TrendProfileClass TP, ref int p, DebugLog_Class DebugLog)
        {
            // There is no try/catch here, so an exception from encoding or copying reaches the
            // caller, for example a null ProfileName in GetBytes. The return value is always
            // NO_ERROR.
            int i;
            // Encoding.ASCII gives one byte per character and turns characters outside 0 to 127
            // into '?'.
            byte[] B1 = System.Text.Encoding.ASCII.GetBytes(TP.ProfileName);
            // The name always starts at offset 0 of the buffer, and p then moves a fixed 32 bytes
            // whatever the name length.
            Array.Copy(B1, 0, MessageOut.Data, 0, B1.Length);
            p += 32;
            U16IntoMessage(TP.ProfileDataRateMS, ref MessageOut.Data, ref p);
            U16IntoMessage(TP.Data.Count, ref MessageOut.Data, ref p);
            for (i = 0; i < TP.Data.Count; i++)
            {
                MessageOut.Data[p] = TP.Data[i];
                p += 1;
                // The check runs after each store, so the last byte written sits at index 237.
                // With p starting at 0, the 36-byte header (32 name, 2 rate, 2 count) leaves room
                // for at most 202 data bytes.
                if (p >= Message.DATA_SIZE) break;
            }
            return ErrorCodes.NO_ERROR;
        }

        //**************************************************************************
        // SET SERVICE DATA INTO MESSAGE (FOR WRITING)
        //**************************************************************************
        public static ErrorCodes SetServiceDataIntoMessage(ref Message MessageOut, ref ServiceReportTextPacket PacketData, ref int p, DebugLog_Class DebugLog)
        {
            // The header takes 10 bytes: the 4-byte Initialized, then three 2-byte fields. It is
            // followed by BytesThisPacket bytes taken from CharacterData.
            try
            {
                U32IntoMessage(PacketData.Initialized, ref MessageOut.Data, ref p);
                I16IntoMessage(PacketData.Index, ref MessageOut.Data, ref p);
                I16IntoMessage(PacketData.TotalPackets, ref MessageOut.Data, ref p);
                I16IntoMessage(PacketData.BytesThisPacket, ref MessageOut.Data, ref p);
                ByteArrayIntoMessage(PacketData.CharacterData, PacketData.BytesThisPacket, ref MessageOut.Data, ref p);
            }
            catch (Exception Ex)
            {
                if (DebugLog != null) DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                return ErrorCodes.ERROR_SETTING_SERVICE_DATA;
            }
            return ErrorCodes.NO_ERROR;
        }

        //**************************************************************************
        // READ SERVICE DATA FROM MESSAGE (FOR READING)
        //**************************************************************************
        public static ErrorCodes ReadServiceDataFromMessage(ref Message MessageIn, ref ServiceReportTextPacket PacketData, ref int p, DebugLog_Class DebugLog)
        {
            // Reads the 10-byte header from p, then copies the text into CharacterData. On success
            // p is left after the header only.
            try
            {
                PacketData.Initialized = BitConverter.ToUInt32(MessageIn.Data, p);		    // 0
                p += 4;

                PacketData.Index = BitConverter.ToUInt16(MessageIn.Data, p);		        // 1
                p += 2;

                PacketData.TotalPackets = BitConverter.ToUInt16(MessageIn.Data, p);		    // 2
                p += 2;

                PacketData.BytesThisPacket = BitConverter.ToUInt16(MessageIn.Data, p);		// 3
                p += 2;

                // The ten header bytes plus at most 228 text bytes end at offset 238 when p starts
                // at 0. The check comes before Array.Copy, so an oversized count never reaches
                // CharacterData, but the header fields above are already stored when this returns.
                if (PacketData.BytesThisPacket > 228)
                {
                    return ErrorCodes.SERVICE_DATA_TEXT_TOO_LARGE;
                }

                // p is not moved past the text, so after this copy it still points at the first
                // character.
                Array.Copy(MessageIn.Data, p, PacketData.CharacterData, 0, PacketData.BytesThisPacket);
            }
            catch (Exception Ex)
            {
                if (DebugLog != null) DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                return ErrorCodes.ERROR_SETTING_SERVICE_DATA;
            }
            return ErrorCodes.NO_ERROR;
        }

        //**************************************************************************
        // SET TREND SETTINGS
        //**************************************************************************
        public static ErrorCodes SetTrendSettingsIntoMessage(ref Message MessageOut, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
        {
            // The nine 2-byte settings fill the first 18 bytes from p. Two 32-byte name fields
            // follow them.
            try
            {
                TrendsSettingsClass TS = DeviceData.TrendsSettings;
                U16IntoMessage(TS.TrendRecordTime.Value, ref MessageOut.Data, ref p);       //  0
                U16IntoMessage(TS.TrendSampleRate.Value, ref MessageOut.Data, ref p);       //  1
                U16IntoMessage(TS.TrendPercentMemRequired.Value, ref MessageOut.Data, ref p);//  2
                U16IntoMessage(TS.SignatureRecordTime.Value, ref MessageOut.Data, ref p);       //  3
                U16IntoMessage(TS.SignatureSampleRate.Value, ref MessageOut.Data, ref p);       //  4
                U16IntoMessage(TS.SignatureMemRequired.Value, ref MessageOut.Data, ref p);      //  5
                U16IntoMessage(TS.SignatureStartPoint.Value, ref MessageOut.Data, ref p);       //  6
                U16IntoMessage(TS.SignatureEndPoint.Value, ref MessageOut.Data, ref p);         //  7
                U16IntoMessage(TS.SignatureHoldTime.Value, ref MessageOut.Data, ref p);         //  8
                StringIntoMessage(TS.TrendName, ref MessageOut.Data, ref p, 32);         //  9 - 16
                p += 32;
                StringIntoMessage(TS.SignatureName, ref MessageOut.Data, ref p, 32);     // 17 - 24
                p += 32;
            }
            catch (Exception Ex)
            {
                if (DebugLog != null) DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, Ex.ToString());
                return ErrorCodes.ERROR_SETTING_TREND_SETTINGS;
            }
            return ErrorCodes.NO_ERROR;
        }
    }
}
