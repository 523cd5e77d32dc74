using System;

namespace Bluetooth_GUI
{
    //---------------------------------------------------
    // Utilities
    //
    // This is a collections of static functions that I thought were useful
    // at the time.  They aren't related to the Winforms so maybe it makes sense 
    // for them to reside here.
    //---------------------------------------------------
    static partial class Utilities
    {
        //---------------------------------------------------
        // Get4ByteDateFromMessage
        //
        // Take four bytes and convert them into a reasonable date.
        //---------------------------------------------------
        public static System.DateTime Get4ByteDateFromMessage(ref Message MessageIn, int DataIndex, DebugLog_Class DebugLog)
        {
            // The layout is day, month, then a big-endian year in the next two bytes. For example,
            // 15, 6, 0x07, 0xDE gives 15 June 2014. These cases all yield 1 January 2010, and
            // nothing is logged: a zero day, month or year; a date DateTime rejects, such as month
            // 13; or an index past the end of Data.
            System.DateTime ReturnDate;
            ReturnDate = new System.DateTime();

            try
            {
                int year = (MessageIn.Data[DataIndex + 2] << 8) + MessageIn.Data[DataIndex + 3];
                // A zero in any of the three fields counts as unset and falls through to the
                // default date.
                if (year > 0 && MessageIn.Data[DataIndex + 1] > 0 && MessageIn.Data[DataIndex] > 0)
                {
                    ReturnDate = new System.DateTime(year, MessageIn.Data[DataIndex + 1], MessageIn.Data[DataIndex]);
                }
                else
                    ReturnDate = new System.DateTime(2010, 1, 1);
            }
            catch (System.Exception)
            {
                ReturnDate = new System.DateTime(2010, 1, 1);
                return ReturnDate;
            }

            return ReturnDate;
        }

        //---------------------------------------------------
        // GetActuatorStatusFromMessage
        //
        // SLD Message - 0x1507 GET_ACTUATOR_STATUS
        // copies data from message to Device Structure
        //---------------------------------------------------
        public static void GetActuatorStatusFromMessage(ref Message MessageIn, ref DeviceStorage DeviceData, ref int p)
        {
            //Memory Offset 0 & 1 
            DeviceData.ControlCommand.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
            // The cursor p is shared with the caller and ends just past the last field read. This
            // reader has no try block, so a Data buffer shorter than the 40 bytes read here throws
            // out to the caller.
            p += 2;

            // Memory Offset 2 & 3
            // Position Transmitter Modifier
            UInt16 flagValue = System.BitConverter.ToUInt16(MessageIn.Data, p);
            // Bit 14 flags below-low, bit 15 flags above-high, and the position itself is the low
            // 14 bits. For example, 0x8123 sets HigherThanHigh, clears LowerThanLow and stores
            // 0x0123. Both flags are rewritten on every call, so no flag survives from an earlier
            // message.
            UInt16 mask = 0x4000;
            if ((flagValue & mask) == mask)
            {
                DeviceData.ActuatorPosition.LowerThanLow = true;
            }
            else
            {
                DeviceData.ActuatorPosition.LowerThanLow = false;
            }
            mask = 0x8000;
            if ((flagValue & mask) == mask)
            {
                DeviceData.ActuatorPosition.HigherThanHigh = true;
            }
            else
            {
                DeviceData.ActuatorPosition.HigherThanHigh = false;
            }

            // Mask off the top bits to read the value
            mask = 0xC000;
            flagValue &= (ushort)~mask;
            // Note, be sure to set this value after you've set the ActuatorPosition.UnitType
            DeviceData.ActuatorPosition.SetRawVal(flagValue);
            p += 2;

            //Memory Offset 4 & 5
            DeviceData.Deviation.SetRawVal(System.BitConverter.ToInt16(MessageIn.Data, p));
            p += 2;

            // Memory Offset 6 & 7
            DeviceData.PositionTransmitter.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
            p += 2;

            // Memory Offset 8 to 11
            DeviceData.DeltaPressure = System.BitConverter.ToInt16(MessageIn.Data, p);
            // This field spans four bytes but only its first two are read, as a signed 16-bit
            // value. BitConverter uses host byte order, so on little-endian Windows that is the
            // low half. Advancing by 4 keeps the later offsets aligned.
            p += 4;

            // Memory Offset 12 to 15
            DeviceData.AccumulatorPressure = System.BitConverter.ToUInt16(MessageIn.Data, p);
            // AccumulatorPressure works the same way: an unsigned 16-bit read from a four-byte
            // slot, with the cursor moved past all four bytes.
            p += 4;

            // Memory Offset  Starts at 16, 24 Bytes
            DeviceData.OdometerMotorStarts = System.BitConverter.ToUInt32(MessageIn.Data, p);
            p += 4;
            DeviceData.OdometerActuatorStrokes = System.BitConverter.ToUInt32(MessageIn.Data, p);
            p += 4;
            DeviceData.OdometerAutoTime = System.BitConverter.ToUInt32(MessageIn.Data, p);
            p += 4;
            DeviceData.Odometer3MonthAvg.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
            p += 2;
            DeviceData.FeedbackType = (FEEDBACK_TYPE)System.BitConverter.ToInt16(MessageIn.Data, p);
            p += 2;
            DeviceData.OdometerBoosterStarts = System.BitConverter.ToUInt32(MessageIn.Data, p);
            p += 4;
            DeviceData.OdometerAccumulatorStarts = System.BitConverter.ToUInt32(MessageIn.Data, p);
            p += 4;
 
            // This scales DeltaPressure against a full-scale count of 2000. For example,
            // DeltaPressure 1000 with MaxActuatorOutput 3000 gives 1500 PSI and 50 percent. It
            // must run after DeltaPressure is read above. With MaxActuatorOutput zero the
            // percentage is 0/0 in double arithmetic, which gives NaN rather than an exception.
            DeviceData.ActuatorOutput = (DeviceData.DeltaPressure * DeviceData.MaxActuatorOutput) / 2000;   //ActuatorOutput is in PSI
            DeviceData.ActuatorOutputPerc = (double)DeviceData.ActuatorOutput / (double)DeviceData.MaxActuatorOutput * 100;
        }

        //---------------------------------------------------
        // ReadCalibrationDataFromMessage
        //
        // SLD messages - 0x1508 GET_CALIBRATION_DATA
        // Copies data from message to the Device Structure
        //---------------------------------------------------
        public static ErrorCodes ReadCalibrationDataFromMessage(ref Message MessageIn, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
        {
            // On any exception the error code is returned with p left wherever the failing read
            // stopped. Fields already copied into DeviceData are not restored.
            try
            {
                DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.AnalogInput.SignalLow.Value.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.AnalogInput.SignalHigh.Value.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.CalPositionTransmitter.PositionTransmitterType = (DIRECTION_TYPE)System.BitConverter.ToUInt16(MessageIn.Data, p);
                p = p + 2;
                DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.Value = System.BitConverter.ToUInt16(MessageIn.Data, p);
                p = p + 2;
                DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.Value = System.BitConverter.ToUInt16(MessageIn.Data, p);
                p = p + 2;
                // This was set elsewhere, NotInUse
                p = p + 2;

                // Mechanical travel is a four-byte field read as signed 32-bit.
                DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.Value.SetRawVal(System.BitConverter.ToInt32(MessageIn.Data, p));
                p = p + 4;

                DeviceData.CalAndConfig.AnalogInput.CurrentCSInput.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;

                DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.Low = System.BitConverter.ToUInt16(MessageIn.Data, p);
                p = p + 2;
                DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.High = System.BitConverter.ToUInt16(MessageIn.Data, p);
                p = p + 2;

              // SkipBlink - this is only used during testing, not used in units
                p += 2;
              
                UInt32 InstalledOptions;

                // I guess there was a lot of point to have each value bit-packed into the same Flag value.
                InstalledOptions = System.BitConverter.ToUInt32(MessageIn.Data, p);
                p = p + 4;
                // Byte0 and Byte1 are single bytes, but Byte2 keeps all of bits 16 to 31 unmasked.
                // The 0x100 and 0x4000 tests below therefore land on bits 24 and 30 of
                // InstalledOptions.
                UInt32 Byte0, Byte1, Byte2;
                Byte0 = InstalledOptions & 0xFF;
                Byte1 = (InstalledOptions >> 8) & 0xFF;
                Byte2 = (InstalledOptions >> 16);
                // Each option is cleared before its bit is tested, so an option missing from this
                // message never keeps an earlier true value.
                DeviceData.CalAndConfig.BoosterPump = false;
                if ((Byte1 & 0x01) != 0)
                { DeviceData.CalAndConfig.BoosterPump = true; }
                DeviceData.CalAndConfig.PSTAvailable = false;
                if ((Byte1 & 0x02) != 0)
                { DeviceData.CalAndConfig.PSTAvailable = true; }
                DeviceData.CalAndConfig.SurgeAvailable = false;
                if ((Byte1 & 0x04) != 0)
                { DeviceData.CalAndConfig.SurgeAvailable = true; }
                DeviceData.CalAndConfig.RedundantCPU = false;
                if ((Byte1 & 0x08) != 0)
                { DeviceData.CalAndConfig.RedundantCPU = true; }
                DeviceData.CalAndConfig.SeatLoadCylinder = false;
                if ((Byte0 & 0x10) != 0)
                { DeviceData.CalAndConfig.SeatLoadCylinder = true; }
                DeviceData.CalAndConfig.Accumulator = false;
                if ((Byte0 & 0x01) != 0)
                { DeviceData.CalAndConfig.Accumulator = true; }
                DeviceData.CalAndConfig.ContactBoard = false;
                if ((Byte2 & 0x100) != 0)
                { DeviceData.CalAndConfig.ContactBoard = true; }
                DeviceData.CalAndConfig.FieldBUSCard = false;
                if ((Byte2 & 0x4000) != 0)
                { DeviceData.CalAndConfig.FieldBUSCard = true; }
                DeviceData.CalAndConfig.PrimaryFeedbackPresent = false;
                if ((Byte0 & 0x20) != 0)
                { DeviceData.CalAndConfig.PrimaryFeedbackPresent = true; }
                DeviceData.CalAndConfig.RedundantFeedbackPresent = false;
                if ((Byte0 & 0x04) != 0)
                { DeviceData.CalAndConfig.RedundantFeedbackPresent = true; }
                DeviceData.CalAndConfig.DeltaPressureSensors = false;
                // DeltaPressureSensors needs both 0x40 and 0x08 set in Byte0; either bit alone
                // leaves it false.
                if (((Byte0 & 0x40) != 0) && ((Byte0 & 0x8) != 0))
                { DeviceData.CalAndConfig.DeltaPressureSensors = true; }

                // "x4" pads to at least four hex digits, and bits above 16 still print, up to
                // eight digits.
                if (DebugLog != null)
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_2, "InstalledOptions:           " + InstalledOptions.ToString("x4"));

                DeviceData.CalAndConfig.StrokeLimitBlinking.PositionLow.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.StrokeLimitBlinking.PositionHigh.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.StrokeLimitBlinking.CylinderEndLow.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.StrokeLimitBlinking.CylinderEndHigh.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;

                DeviceData.CalAndConfig.StrokeLimitRedundant.PositionLow.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.StrokeLimitRedundant.PositionHigh.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndLow.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndHigh.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;

                // This word has the same layout as the actuator position: bits 14 and 15 are
                // out-of-range flags and the low 14 bits are the value.
                UInt16 flagValue = System.BitConverter.ToUInt16(MessageIn.Data, p);
                UInt16 mask = 0x4000;
                if ((flagValue & mask) == mask)
                {
                    DeviceData.CalAndConfig.PrimaryFeedback.LowerThanLow = true;
                }
                else
                {
                    DeviceData.CalAndConfig.PrimaryFeedback.LowerThanLow = false;
                }
                mask = 0x8000;
                if ((flagValue & mask) == mask)
                {
                    DeviceData.CalAndConfig.PrimaryFeedback.HigherThanHigh = true;
                }
                else
                {
                    DeviceData.CalAndConfig.PrimaryFeedback.HigherThanHigh = false;
                }
                // Mask off the top bits to read the value
                mask = 0xC000;
                flagValue &= (ushort)~mask;
                // Note, be sure to set this value after you've set the PrimaryFeedback.UnitType
                DeviceData.CalAndConfig.PrimaryFeedback.SetRawVal(flagValue);
                p = p + 2;

                // The redundant feedback word is decoded the same way, with both flags rewritten
                // every call.
                flagValue = System.BitConverter.ToUInt16(MessageIn.Data, p);
                mask = 0x4000;
                if ((flagValue & mask) == mask)
                {
                    DeviceData.CalAndConfig.RedundantFeedback.LowerThanLow = true;
                }
                else
                {
                    DeviceData.CalAndConfig.RedundantFeedback.LowerThanLow = false;
                }
                 mask = 0x8000;
                if ((flagValue & mask) == mask)
                {
                    DeviceData.CalAndConfig.RedundantFeedback.HigherThanHigh = true;
                }
                else
                {
                    DeviceData.CalAndConfig.RedundantFeedback.HigherThanHigh = false;
                }
                // Mask off the top bits to read the value
                mask = 0xC000;
                flagValue &= (ushort)~mask;
                // Note, be sure to set this value after you've set the RedundantFeedback.UnitType
                DeviceData.CalAndConfig.RedundantFeedback.SetRawVal(flagValue);
                p = p + 2;

                // A word of blink bits follows the two feedback words. All eight blink flags are
                // cleared first, so only bits present in this message end up set.
                UInt16 Blinking = System.BitConverter.ToUInt16(MessageIn.Data, p);
                p = p + 2;

                DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow.IsBlinking = false;
                DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh.IsBlinking = false;
                DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow.IsBlinking = false;
                DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh.IsBlinking = false;
                DeviceData.CalAndConfig.AnalogInput.SignalLow.IsBlinking = false;
                DeviceData.CalAndConfig.AnalogInput.SignalHigh.IsBlinking = false;
                DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.IsBlinking = false;
                DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.IsBlinking = false;
                if ((Blinking & 0x01) != 0)
                    DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow.IsBlinking = true;
                if ((Blinking & 0x02) != 0)
                    DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh.IsBlinking = true;
                if ((Blinking & 0x04) != 0)
                    DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow.IsBlinking = true;
                if ((Blinking & 0x08) != 0)
                    DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh.IsBlinking = true;
                if ((Blinking & 0x10) != 0)
                    DeviceData.CalAndConfig.AnalogInput.SignalLow.IsBlinking = true;
                // Bit 0x10 drives both analog signal endpoints, and bits from 0x80 upward are not
                // examined.
                if ((Blinking & 0x10) != 0)
                    DeviceData.CalAndConfig.AnalogInput.SignalHigh.IsBlinking = true;
                if ((Blinking & 0x20) != 0)
                    DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.IsBlinking = true;
                if ((Blinking & 0x40) != 0)
                    DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.IsBlinking = true;

                // Read the Fill Data
                p = p + 2;
            }
            catch (System.Exception ex)
            {
                if (DebugLog != null)
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                return ErrorCodes.ERROR_WRITING_CALIBRATION_DATA_TO_MESSAGE;
            }

            return ErrorCodes.NO_ERROR;
        }

        //---------------------------------------------------
        // SetCalibrationDataIntoMessage
        //
        // SLD messages - 0x1108 SET_CALIBRATION_DATA
        // Copies data from Device Structure to the message
        //---------------------------------------------------
        public static ErrorCodes SetCalibrationDataIntoMessage(ref Message MessageOut, ref DeviceStorage DeviceData, ref int p, Boolean SetNonGUIModifiableValues, DebugLog_Class DebugLog)
        {
            // Options are combined by adding distinct bit values, so each one contributes exactly
            // once. Only BoosterPump, ContactBoard, PSTAvailable and FieldBUSCard are packed here.
            UInt16 InstalledOptions = 0;

            // On failure p stays partway through the message and the buffer may be partly filled.
            // Callers get ERROR_BUILDING_MESSAGE_DATA.
            try
            {
                // Set Message Data

                // Note we are not setting PSTPosition.

                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitPrimary.PositionLow.RawVal), 0, MessageOut.Data, p, 2);
                p += 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitPrimary.PositionHigh.RawVal), 0, MessageOut.Data, p, 2);
                p += 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndLow.RawVal), 0, MessageOut.Data, p, 2);
                p += 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitPrimary.CylinderEndHigh.RawVal), 0, MessageOut.Data, p, 2);
                p += 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.AnalogInput.SignalLow.Value.RawVal), 0, MessageOut.Data, p, 2);
                p += 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.AnalogInput.SignalHigh.Value.RawVal), 0, MessageOut.Data, p, 2);
                p += 2;
                // Convert.ToUInt16 of an enum throws OverflowException for an underlying value
                // outside 0 to 65535. The catch below turns that into an error code.
                System.Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.CalPositionTransmitter.PositionTransmitterType)), 0, MessageOut.Data, p, 2);
                p += 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterLow.Value), 0, MessageOut.Data, p, 2);
                p += 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.CalPositionTransmitter.FactoryCalTransmitterHigh.Value), 0, MessageOut.Data, p, 2);
                p += 2;

                // Set Max Travel, no longer in use
                p = p + 2;

                // The two-byte slot before this one is skipped, not written, so it carries
                // whatever MessageOut.Data already held.
                System.Array.Copy(BitConverter.GetBytes((UInt32)DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.Value.RawVal), 0, MessageOut.Data, p, 4);
                p = p + 4;

                System.Array.Copy(BitConverter.GetBytes((UInt16)DeviceData.CalAndConfig.AnalogInput.CurrentCSInput.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;


                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.Low), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.PositionTransmitterEndpointLimits.High), 0, MessageOut.Data, p, 2);
                p = p + 2;

                // Set InstalledOptions
                if (DeviceData.CalAndConfig.BoosterPump)
                { InstalledOptions += 0x01; }
                if (DeviceData.CalAndConfig.ContactBoard)
                { InstalledOptions += 0x02; }
                if (DeviceData.CalAndConfig.PSTAvailable)
                { InstalledOptions += 0x10; }
                if (DeviceData.CalAndConfig.FieldBUSCard)
                { InstalledOptions += 0x08; }
                // Only two bytes of options are copied into the message.
                System.Array.Copy(BitConverter.GetBytes(InstalledOptions), 0, MessageOut.Data, p, 2);
                p = p + 2;

                // Set Blink
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitBlinking.PositionLow.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitBlinking.PositionHigh.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitBlinking.CylinderEndLow.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitBlinking.CylinderEndHigh.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitRedundant.PositionLow.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitRedundant.PositionHigh.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndLow.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.StrokeLimitRedundant.CylinderEndHigh.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.PrimaryFeedback.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.RedundantFeedback.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;

                // Set FillData
                p = p + 2;
            }
            catch (System.Exception ex)
            {
                if (DebugLog != null)
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                return ErrorCodes.ERROR_BUILDING_MESSAGE_DATA;
            }
            return ErrorCodes.NO_ERROR;
        }

        //---------------------------------------------------
        // ReadConfigurationParametersFromMessage
        //
        // SLD messages - 0x000B - CONFIGURATION_PARAMETERS
        // Copies data from message to the Device Structure
        //---------------------------------------------------
        public static ErrorCodes ReadConfigurationParametersFromMessage(ref Message MessageIn, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
        {
            double DecVal;
            UInt16 IntVal;
            // On any exception p is left where the failing read stopped, and fields already copied
            // into DeviceData stay changed.
            try
            {
                DeviceData.CalAndConfig.ControlSignal = ToEnum<CONTROL_SIGNAL_TYPE>(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.PowerUpMode = ToEnum<POWER_UP_TYPE>(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.ESDTripSignal = ToEnum<ESD_TRIP_OPTIONS>(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.Failsafe = ToEnum<FAILSAFE_TYPE>(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;

                IntVal = System.BitConverter.ToUInt16(MessageIn.Data, p);
                // The loss-of-control value arrives in tenths; for example, 455 becomes 45.5.
                DecVal = ((double)IntVal) / 10;
                DeviceData.CalAndConfig.LossOfControlValue.Value.SetDouble(DecVal);
                p = p + 2;


                DeviceData.CalAndConfig.BumplessTransfer = ToEnum<ON_OFF_TYPE>(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                IntVal = System.BitConverter.ToUInt16(MessageIn.Data, p);
                // The wire holds a count of steps; for example, 3 with StepSize 5 gives 15. The
                // writer divides by StepSize to turn it back into steps.
                DeviceData.CalAndConfig.BumplessTransferValue.Value = IntVal * DeviceData.CalAndConfig.BumplessTransferValue.StepSize;
                p = p + 2;


                DeviceData.CalAndConfig.MinimumModulating = ToEnum<ON_OFF_TYPE>(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;
                DeviceData.CalAndConfig.MinimumModulatingValue.Value.SetDouble(((double)System.BitConverter.ToUInt16(MessageIn.Data, p)) / 10);
                p = p + 2;

                // Reserved
                p = p + 2;

                // The reserved word, these two four-byte historic odometers and the five unused
                // words come to 20 bytes. That puts TwoSpeed at the same offset as in the writer,
                // which skips ten two-byte words.
                DeviceData.OdometerBoosterStartsHistoric = System.BitConverter.ToUInt32(MessageIn.Data, p);
                p = p + 4;

                DeviceData.OdometerAccumulatorStartsHistoric = System.BitConverter.ToUInt32(MessageIn.Data, p);
                p = p + 4;

                // not in use
                p = p + 2;
                p = p + 2;
                p = p + 2;
                p = p + 2;
                p = p + 2;

                DeviceData.CalAndConfig.TwoSpeed = ToEnum<TWO_SPEED_OPTIONS>(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;

                DeviceData.CalAndConfig.Gain = System.BitConverter.ToUInt16(MessageIn.Data, p);
                p = p + 2;

                DeviceData.CalAndConfig.SolinoidSeat = ToEnum<ON_OFF_TYPE>(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;

                DeviceData.CalAndConfig.CalStroke.Value.SetRawVal(System.BitConverter.ToUInt16(MessageIn.Data, p));
                p = p + 2;

                // The trailing blink word uses only bits 0x01 and 0x02. Each flag is cleared
                // before its bit is tested.
                UInt16 Blinking = System.BitConverter.ToUInt16(MessageIn.Data, p);
                p = p + 2;

                DeviceData.CalAndConfig.LossOfControlValue.IsBlinking = false;
                DeviceData.CalAndConfig.MinimumModulatingValue.IsBlinking = false;

                if ((Blinking & 0x01) != 0)
                    DeviceData.CalAndConfig.LossOfControlValue.IsBlinking = true;

                if ((Blinking & 0x02) != 0)
                    DeviceData.CalAndConfig.MinimumModulatingValue.IsBlinking = true;

            }
            catch (System.Exception ex)
            {
                if (DebugLog != null)
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                return ErrorCodes.ERROR_READING_CONFIG_PARAMETERS_FROM_MESSAGE;
            }

            return ErrorCodes.NO_ERROR;
        }

        //---------------------------------------------------
        // SetConfigurationParametersIntoMessage
        //
        // SLD messages - 0003 CONFIGURATION_PARAMETERS
        // Copies data from Device Structure to the message
        //---------------------------------------------------
        public static ErrorCodes SetConfigurationParametersIntoMessage(ref Message MessageOut, ref DeviceStorage DeviceData, ref int p, DebugLog_Class DebugLog)
        {
            // On failure p stays partway through the message, and the ON defaults below may
            // already have been written back into DeviceData.
            try
            {
                // Set Message Data
                System.Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ControlSignal)), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.PowerUpMode)), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.ESDTripSignal)), 0, MessageOut.Data, p, 2);
                p = p + 2;
                System.Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.Failsafe)), 0, MessageOut.Data, p, 2);
                p = p + 2;

                // GetBytes of an int yields four bytes and only the first two are copied, which on
                // little-endian is the low half. Values above 65535 lose their upper bits.
                int integer_copy = DeviceData.CalAndConfig.LossOfControlValue.Value.RawVal / 10;
                Array.Copy(BitConverter.GetBytes(integer_copy), 0, MessageOut.Data, p, 2);
                p = p + 2;

                System.Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.BumplessTransfer)), 0, MessageOut.Data, p, 2);
                p = p + 2;

                // When ON, a zero value is replaced by LowLimit inside DeviceData itself, so the
                // record keeps the substituted value after the message is built. When OFF, zero is
                // sent whatever value is stored.
                if (DeviceData.CalAndConfig.BumplessTransfer == ON_OFF_TYPE.ON)
                {
                    if (DeviceData.CalAndConfig.BumplessTransferValue.Value == 0)
                        DeviceData.CalAndConfig.BumplessTransferValue.Value = DeviceData.CalAndConfig.BumplessTransferValue.LowLimit;
                    integer_copy = DeviceData.CalAndConfig.BumplessTransferValue.Value;
                }
                else
                    integer_copy = 0;

                // This is sent as a step count; for example, Value 15 with StepSize 5 sends 3.
                Array.Copy(BitConverter.GetBytes(integer_copy / DeviceData.CalAndConfig.BumplessTransferValue.StepSize), 0, MessageOut.Data, p, 2);
                p = p + 2;

                System.Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.MinimumModulating)), 0, MessageOut.Data, p, 2);
                p = p + 2;

                if (DeviceData.CalAndConfig.MinimumModulating == ON_OFF_TYPE.ON)
                {
                    // Minimum modulating gets the same defaulting, and the LowLimit is written
                    // back into DeviceData through SetDouble.
                    if (DeviceData.CalAndConfig.MinimumModulatingValue.Value.RawVal == 0)
                        DeviceData.CalAndConfig.MinimumModulatingValue.Value.SetDouble(DeviceData.CalAndConfig.MinimumModulatingValue.LowLimit);

                    // The value is sent divided by ten; for example, RawVal 250 sends 25.
                    integer_copy  = DeviceData.CalAndConfig.MinimumModulatingValue.Value.RawVal / 10;

                }
                else
                    integer_copy = 0;

                Array.Copy(BitConverter.GetBytes(integer_copy), 0, MessageOut.Data, p, 2);
                p = p + 2;

                // Not used
                p = p + 2;
                // These ten skipped words are never written, so they carry whatever
                // MessageOut.Data already held. The count must stay at ten to keep TwoSpeed at the
                // offset the reader expects.
                p = p + 2;
                p = p + 2;
                p = p + 2;
                p = p + 2;
                p = p + 2;
                p = p + 2;
                p = p + 2;
                p = p + 2;
                p = p + 2;

                System.Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.TwoSpeed)), 0, MessageOut.Data, p, 2);
                p = p + 2;

                System.Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.Gain)), 0, MessageOut.Data, p, 2);
                p = p + 2;

                System.Array.Copy(BitConverter.GetBytes(Convert.ToUInt16(DeviceData.CalAndConfig.SolinoidSeat)), 0, MessageOut.Data, p, 2);
                p = p + 2;

                System.Array.Copy(BitConverter.GetBytes(DeviceData.CalAndConfig.CalStroke.Value.RawVal), 0, MessageOut.Data, p, 2);
                p = p + 2;
            }
            catch (System.Exception ex)
            {
                if (DebugLog != null)
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, ex.ToString());
                return ErrorCodes.ERROR_SETTING_CONFIG_PARAMETERS_INTO_MESSAGE;
            }

            return ErrorCodes.NO_ERROR;
        }

    }
}
