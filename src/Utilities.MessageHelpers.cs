using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text.RegularExpressions;

namespace Bluetooth_GUI
{
    // Packet, packing, date, error-list and small numeric helpers.
    static partial class Utilities
    {
        private static readonly byte[] AES_KEY = { 0x22, 0xC4, 0x41, 0xD1, 0x3B, 0x18, 0xC2, 0x5D, 0xF5, 0x68, 0x6D, 0xAD, 0x5A, 0xFF, 0x6A, 0xBD };

        /// <summary>
        /// Fills the data and CRC as well as the header. Bytes must hold at least 256 bytes.
        /// </summary>
        public static Message GetMessageHeaderFromBytes(byte[] Bytes)
        {
            Message Msg = new Message();
            Msg.MessageSync = BitConverter.ToUInt16(Bytes, Message.SYNC_OFFSET);
            Msg.DestinationAddress = BitConverter.ToUInt16(Bytes, Message.DESTINATION_OFFSET);
            Msg.SourceAddress = BitConverter.ToUInt16(Bytes, Message.SOURCE_OFFSET);
            Msg.PackedCommandID = BitConverter.ToUInt16(Bytes, Message.COMMAND_OFFSET);
            // Low byte is the command, high byte the version. For example, 0x0312 gives command
            // 0x12, version 3.
            Msg.CommandID = (UInt16)(Msg.PackedCommandID & 0xFF);
            Msg.CommandVersion = (byte)(Msg.PackedCommandID >> 8);
            Msg.PacketSequenceNumber = BitConverter.ToUInt16(Bytes, Message.SEQUENCE_OFFSET);
            Msg.Error = Bytes[Message.ERROR_OFFSET];
            Array.Copy(Bytes, Message.HEADER_SIZE, Msg.Data, 0, Message.DATA_SIZE);
            Msg.CRC = BitConverter.ToUInt16(Bytes, Message.CRC_OFFSET);
            return Msg;
        }

        public static ErrorCodes EncryptByteArray(ref byte[] Bytes, DebugLog_Class DebugLog)
        {
            return TransformAES(ref Bytes, true, ErrorCodes.ERROR_BUILDING_MESSAGE_DATA, DebugLog);
        }

        public static ErrorCodes DecryptByteArray(ref byte[] Bytes, DebugLog_Class DebugLog)
        {
            return TransformAES(ref Bytes, false, ErrorCodes.ERROR_READING_MESSAGE, DebugLog);
        }

        private static ErrorCodes TransformAES(ref byte[] Bytes, bool Encrypt, ErrorCodes FailCode, DebugLog_Class DebugLog)
        {
            try
            {
                // ECB with no padding turns each 16-byte block on its own. Any length that is not
                // a multiple of 16 throws and yields FailCode; a 256-byte packet is 16 blocks.
                using (Aes AES = Aes.Create())
                {
                    AES.Mode = CipherMode.ECB;
                    AES.Padding = PaddingMode.None;
                    AES.Key = AES_KEY;
                    using (ICryptoTransform Transform = Encrypt ? AES.CreateEncryptor() : AES.CreateDecryptor())
                    {
                        // Bytes is replaced only on success. After a failure the caller's array is
                        // unchanged.
                        Bytes = Transform.TransformFinalBlock(Bytes, 0, Bytes.Length);
                    }
                }
            }
            catch (Exception Ex)
            {
                // DebugLog may be null; the failure code is still returned.
                if (DebugLog != null)
                    DebugLog.WriteToDebugLog(LOG_LEVEL.LEVEL_1, (Encrypt ? "Encrypt failed: " : "Decrypt failed: ") + Ex.ToString());
                return FailCode;
            }
            return ErrorCodes.NO_ERROR;
        }

        /// <summary>
        /// Raw deflate with no zlib or gzip header; only Decompress reads it back.
        /// </summary>
        public static byte[] Compress(byte[] Data)
        {
            using (MemoryStream Output = new MemoryStream())
            {
                using (DeflateStream Deflate = new DeflateStream(Output, CompressionMode.Compress))
                {
                    Deflate.Write(Data, 0, Data.Length);
                }
                // ToArray comes after the DeflateStream is disposed, because disposing writes the
                // final block. Reading sooner gives truncated data.
                return Output.ToArray();
            }
        }

        public static byte[] Decompress(byte[] Data)
        {
            using (DeflateStream Deflate = new DeflateStream(new MemoryStream(Data), CompressionMode.Decompress))
            using (MemoryStream Output = new MemoryStream())
            {
                Deflate.CopyTo(Output);
                return Output.ToArray();
            }
        }

        public static void U16IntoMessage(int Value, ref byte[] Data, ref int p)
        {
            // The cast keeps only the low 16 bits. For example, 70000 is written as 4464.
            Array.Copy(BitConverter.GetBytes((UInt16)Value), 0, Data, p, sizeof(UInt16));
            p += sizeof(UInt16);
        }

        public static void U16IntoMessage(Enum Value, ref byte[] Data, ref int p)
        {
            U16IntoMessage(Convert.ToInt32(Value), ref Data, ref p);
        }

        public static void I16IntoMessage(int Value, ref byte[] Data, ref int p)
        {
            // Values outside the Int16 range wrap. For example, 40000 is written as -25536.
            Array.Copy(BitConverter.GetBytes((Int16)Value), 0, Data, p, sizeof(Int16));
            p += sizeof(Int16);
        }

        public static void U32IntoMessage(UInt32 Value, ref byte[] Data, ref int p)
        {
            Array.Copy(BitConverter.GetBytes(Value), 0, Data, p, sizeof(UInt32));
            p += sizeof(UInt32);
        }

        /// <summary>
        /// p moves by Length, which must not exceed Source.Length.
        /// </summary>
        public static void ByteArrayIntoMessage(byte[] Source, int Length, ref byte[] Data, ref int p)
        {
            Array.Copy(Source, 0, Data, p, Length);
            p += Length;
        }

        // Writes the text as UTF-8 into a zero-filled field of FieldLength bytes at p; the caller moves p past the field.
        public static void StringIntoMessage(string Text, ref byte[] Data, ref int p, int FieldLength)
        {
            byte[] Bytes = System.Text.Encoding.UTF8.GetBytes(Text);
            Array.Clear(Data, p, FieldLength);
            // Text longer than the field is cut at a byte count, which can split a multi-byte
            // character. Text that fills the field leaves no zero terminator.
            Array.Copy(Bytes, 0, Data, p, Math.Min(Bytes.Length, FieldLength));
        }

        // Day, month, then the year high byte and low byte, as Get4ByteDateFromMessage reads them.
        public static void Set4ByteDateIntoMessage(DateTime Date, ref byte[] Data, ref int p)
        {
            Data[p] = (byte)Date.Day;
            Data[p + 1] = (byte)Date.Month;
            // For example, 2024 gives 0x07 and then 0xE8.
            Data[p + 2] = (byte)(Date.Year >> 8);
            Data[p + 3] = (byte)(Date.Year & 0xFF);
            p += 4;
        }

        // Hour, minute, second, then the 4-byte date.
        public static void Set7ByteTimeAndDateIntoMessage(DateTime Date, ref byte[] Data, ref int p)
        {
            Data[p] = (byte)Date.Hour;
            Data[p + 1] = (byte)Date.Minute;
            Data[p + 2] = (byte)Date.Second;
            p += 3;
            Set4ByteDateIntoMessage(Date, ref Data, ref p);
        }

        // An unset or impossible time and date, or one past the end of Data, gives 1 January 2010 as Get4ByteDateFromMessage does.
        public static DateTime Get7ByteTimeAndDateFromMessage(ref Message MessageIn, int DataIndex, DebugLog_Class DebugLog)
        {
            byte[] D = MessageIn.Data;
            try
            {
                // Byte layout: hour, minute, second, day, month, year high, year low. For example,
                // year bytes 0x07 and 0xE8 give 2024.
                return new DateTime((D[DataIndex + 5] << 8) + D[DataIndex + 6], D[DataIndex + 4], D[DataIndex + 3], D[DataIndex], D[DataIndex + 1], D[DataIndex + 2]);
            }
            catch (Exception)
            {
                return new DateTime(2010, 1, 1);
            }
        }

        // Hour, minute, second, day, month, year - 2000; p moves past the six bytes.
        public static DateTime Get6ByteTimeAndDateFromMessage(ref Message MessageIn, ref int p, DebugLog_Class DebugLog)
        {
            byte[] D = MessageIn.Data;
            DateTime Date;
            try
            {
                Date = new DateTime(2000 + D[p + 5], D[p + 4], D[p + 3], D[p], D[p + 1], D[p + 2]);
            }
            catch (Exception)
            {
                Date = new DateTime(2010, 1, 1);
            }
            // p moves past the six bytes even when the date is invalid, so the fields after it
            // stay aligned.
            p += 6;
            return Date;
        }

        // Bit n of the four status words marks entry n of the device error table.
        public static List<DeviceErrorClass> MessageDataToErrorList(UInt32[] OperatingStatus, DeviceErrorsClass DeviceErrors)
        {
            List<DeviceErrorClass> ErrorList = new List<DeviceErrorClass>();
            // Stops at whichever ends first: the status bits or the error table. For example, bit
            // 37 is bit 5 of word 1.
            for (int Bit = 0; Bit < OperatingStatus.Length * 32 && Bit < DeviceErrors.ErrorList.Count; Bit++)
            {
                if ((OperatingStatus[Bit / 32] & (1u << (Bit % 32))) != 0)
                    ErrorList.Add(new DeviceErrorClass(DeviceErrors.ErrorList[Bit]));
            }
            return ErrorList;
        }

        public static UInt64 ErrorListtoU64Bitfield(List<DeviceErrorClass> ErrorList)
        {
            UInt64 Bitfield = 0;
            foreach (DeviceErrorClass DeviceError in ErrorList)
            {
                int Code = (int)DeviceError.DeviceErrorCode;
                // Codes outside 0 to 63 are dropped. Duplicate codes set the same bit once.
                if (Code >= 0 && Code < 64)
                    Bitfield |= 1UL << Code;
            }
            return Bitfield;
        }

        public static bool findMatch(byte[] Bytes, byte[] Pattern)
        {
            // An empty Pattern matches at once, so it returns true even for an empty Bytes.
            for (int Start = 0; Start + Pattern.Length <= Bytes.Length; Start++)
            {
                int i = 0;
                while (i < Pattern.Length && Bytes[Start + i] == Pattern[i])
                    i++;
                if (i == Pattern.Length)
                    return true;
            }
            return false;
        }

        public static bool ArraysEqual(byte[] A, byte[] B)
        {
            // Both null gives true. One null, or a length difference, gives false.
            if (A == null || B == null || A.Length != B.Length)
                return A == B;
            for (int i = 0; i < A.Length; i++)
            {
                if (A[i] != B[i])
                    return false;
            }
            return true;
        }

        public static string GetCommandIDString(int CommandID)
        {
            // A value with no COMMAND_IDS name comes back as its number in text.
            return ((COMMAND_IDS)CommandID).ToString();
        }

        public static T ToEnum<T>(int Value) where T : struct, Enum
        {
            // No check is made that Value is defined in T.
            return (T)Enum.ToObject(typeof(T), Value);
        }

        // Copies through binary serialization, so every class reached must be [Serializable].
        public static T DeepClone<T>(T Source)
        {
            using (MemoryStream Stream = new MemoryStream())
            {
                BinaryFormatter Formatter = new BinaryFormatter();
                Formatter.Serialize(Stream, Source);
                Stream.Position = 0;
                return (T)Formatter.Deserialize(Stream);
            }
        }

        public static bool IsInteger(string Text)
        {
            int Value;
            // False for null. Uses the current culture, and allows a sign and surrounding white
            // space.
            return int.TryParse(Text, out Value);
        }

        public static bool IsCloseTo(double Value, double Target)
        {
            // The tolerance is absolute, whatever the size of the values.
            return Math.Abs(Value - Target) < 0.000001;
        }

        public static bool IsMultiple(double Value, double StepSize)
        {
            double Steps = Value / StepSize;
            // For example, 2.5 with step 0.5 is 5 steps, so true. A zero StepSize gives infinity
            // or NaN and so false.
            return Math.Abs(Steps - Math.Round(Steps)) < 0.0001;
        }

        public static double Clamp100(double Value)
        {
            return Math.Max(0.0, Math.Min(100.0, Value));
        }

        // Every number in the text, e.g. "2000-12-C-P" gives 2000 and 12.
        public static List<double> ExtractDubles(string Text)
        {
            List<double> Doubles = new List<double>();
            // Signs are not matched, so "-5" gives 5.
            foreach (Match Number in Regex.Matches(Text, @"\d*\.?\d+"))
                Doubles.Add(double.Parse(Number.Value, CultureInfo.InvariantCulture));
            return Doubles;
        }

        public static string ToReadableString(TimeSpan Span)
        {
            List<string> Parts = new List<string>();
            if (Span.Days > 0)
                Parts.Add(CountWithUnit(Span.Days, "day"));
            if (Span.Hours > 0)
                Parts.Add(CountWithUnit(Span.Hours, "hour"));
            if (Span.Minutes > 0)
                Parts.Add(CountWithUnit(Span.Minutes, "minute"));
            // Seconds always appear, so a zero or negative span gives "0 seconds". For example, 1
            // day and 5 minutes 1 second gives "1 day, 5 minutes, 1 second".
            Parts.Add(CountWithUnit(Math.Max(0, Span.Seconds), "second"));
            return string.Join(", ", Parts);
        }

        private static string CountWithUnit(int Count, string Unit)
        {
            return Count.ToString() + " " + Unit + (Count == 1 ? "" : "s");
        }

        // Travel between the primary position limits (percent of the travel range); negative when the limits are reversed.
        public static double GetTravelSpan(DeviceStorage DeviceData)
        {
            StrokeLimitsClass Limits = DeviceData.CalAndConfig.StrokeLimitPrimary;
            // For example, limits 10 and 90 with a travel range of 200 give 160.
            return (Limits.PositionHigh.GetDouble() - Limits.PositionLow.GetDouble()) * DeviceData.TravelRange / 100.0;
        }

        public static double GetMechanicalTravel(DeviceStorage DeviceData)
        {
            return DeviceData.StrokeLimitDrivenDeviceMechanicalTravel.Value.GetDouble();
        }

        // Simulator side of CLEAR_STATISTICS: zeroes the current and historic odometers.
        public static void ClearStatistics(DeviceStorage DeviceData)
        {
            DeviceData.Odometer3MonthAvg.SetDouble(0);
            DeviceData.OdometerMotorStarts = 0;
            DeviceData.OdometerActuatorStrokes = 0;
            DeviceData.OdometerBoosterStarts = 0;
            DeviceData.OdometerAccumulatorStarts = 0;
            DeviceData.OdometerAutoTime = 0;
            DeviceData.OdometerMotorStartsHistoric = 0;
            DeviceData.OdometerActuatorStrokesHistoric = 0;
            DeviceData.OdometerBoosterStartsHistoric = 0;
            DeviceData.OdometerAccumulatorStartsHistoric = 0;
            DeviceData.OdometerAutoTimeHistoric = 0;
        }

        // Simulator side of a settings write: brings every limited setting back within its limits, as the device would.
        // A double setting that holds its special value is left alone.
        public static void CheckDeviceDataItems(ref DeviceStorage DeviceData)
        {
            ClampLimitedItems(DeviceData.CalAndConfig);
            ClampLimitedItems(DeviceData.PSTSettings);
            ClampLimitedItems(DeviceData.TrendsSettings);
        }

        private static void ClampLimitedItems(object Item)
        {
            // Only public instance fields are visited. Properties are never clamped.
            foreach (FieldInfo Field in Item.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object Value = Field.GetValue(Item);
                LimitedIntegerClass LimitedInteger = Value as LimitedIntegerClass;
                LimitedDoubleClass LimitedDouble = Value as LimitedDoubleClass;
                if (LimitedInteger != null)
                {
                    // Integer settings are clamped with no special-value exception.
                    LimitedInteger.Value = Math.Min(Math.Max(LimitedInteger.Value, LimitedInteger.LowLimit), LimitedInteger.HighLimit);
                }
                else if (LimitedDouble != null)
                {
                    double Current = LimitedDouble.Value.GetDouble();
                    double Clamped = Math.Min(Math.Max(Current, LimitedDouble.LowLimit), LimitedDouble.HighLimit);
                    // The special value is compared within 1e-6, as IsCloseTo does.
                    if (Clamped != Current && !IsCloseTo(Current, LimitedDouble.SpecialVal))
                        LimitedDouble.Value.SetDouble(Clamped);
                }
                else if (Value != null && Field.FieldType.IsClass && Field.FieldType.Namespace == typeof(Utilities).Namespace)
                {
                    ClampLimitedItems(Value);
                }
            }
        }
    }
}
