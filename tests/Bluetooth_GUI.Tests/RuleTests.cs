using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace Bluetooth_GUI.Tests
{
    /// <summary>
    /// Checks rules that hold without a device: error-code aliases, packet checksum and encryption,
    /// date packing, settings symmetry between packer and reader, and registry storage.
    /// </summary>
    public class RuleTests
    {
        private static readonly DebugLog_Class Log = new DebugLog_Class("RuleTests");

        [Fact]
        public void ErrorCodesNoErrorSuccessAndNoErrorAreOneValue()
        {
            // SUCCESS and NoError must stay aliases of NO_ERROR, so a check against any of them
            // accepts the same result.
            Assert.Equal(ErrorCodes.NO_ERROR, ErrorCodes.SUCCESS);
            Assert.Equal(ErrorCodes.NO_ERROR, ErrorCodes.NoError);
            // Zero converts to NO_ERROR, so an all-zero error field in a reply reads as success.
            Assert.Equal(ErrorCodes.NO_ERROR, Utilities.ToEnum<ErrorCodes>(0));
        }

        [Fact]
        public void PacketRoundTripsThroughCrcAndAes()
        {
            Message Out = new Message { CommandID = 7, CommandVersion = 1, DestinationAddress = 4242, SourceAddress = 9081, PacketSequenceNumber = 513, Error = 3 };
            // The command ID goes in the low byte and the version in the high byte: 7 + (1 << 8) =
            // 263.
            Out.PackedCommandID = (UInt16)(Out.CommandID + (Out.CommandVersion << 8));
            int p = 0;
            Utilities.U32IntoMessage(0xDEADBEEF, ref Out.Data, ref p);
            Out.CRC = new CRC16_Class().ComputeChecksum(Out.ToBytes(), 254);
            byte[] Plain = Out.ToBytes();
            // Encryption works in place through ref, so the plain bytes are kept in a separate
            // array for comparison.
            byte[] Bytes = (byte[])Plain.Clone();

            Assert.Equal(ErrorCodes.NO_ERROR, Utilities.EncryptByteArray(ref Bytes, Log));
            Assert.NotEqual(Plain, Bytes);
            Assert.Equal(ErrorCodes.NO_ERROR, Utilities.DecryptByteArray(ref Bytes, Log));
            Assert.Equal(Plain, Bytes);

            Message In = Utilities.GetMessageHeaderFromBytes(Bytes);
            Assert.Equal(new object[] { Out.CommandID, Out.CommandVersion, Out.PacketSequenceNumber, Out.Error, Out.CRC, Out.DestinationAddress, Out.SourceAddress },
                new object[] { In.CommandID, In.CommandVersion, In.PacketSequenceNumber, In.Error, In.CRC, In.DestinationAddress, In.SourceAddress });
            // U32IntoMessage must write offset 0 in the same byte order that BitConverter reads.
            Assert.Equal(0xDEADBEEF, BitConverter.ToUInt32(In.Data, 0));
            Assert.Equal(In.CRC, new CRC16_Class().ComputeChecksum(Bytes, 254));
            // Byte 40 is inside the checksummed range, so flipping one bit must change a CRC-16.
            Bytes[40] ^= 1;
            Assert.NotEqual(In.CRC, new CRC16_Class().ComputeChecksum(Bytes, 254));
        }

        /// <summary>Flips one bit of every reply, so its CRC no longer fits.</summary>
        private class CorruptingStream : LinkSpy
        {
            public CorruptingStream(Stream inner) : base(inner) { }
            /// <summary>
            /// Flips the low bit of the first byte of every chunk read, so every reply reaches the
            /// parser corrupted.
            /// </summary>
            public override int Read(byte[] buffer, int offset, int count) { int n = base.Read(buffer, offset, count); buffer[offset] ^= 1; return n; }
        }

        [Fact]
        public void ReplyWithBadCrcIsRefused()
        {
            using (AppHost app = new AppHost())
            {
                app.Connect(false, "2468");
                CommandProtocol CP = app.Field<CommandProtocol>("CP");
                // The spy goes in after Connect, so the connection itself succeeds and only later
                // replies are corrupted.
                app.Spy(s => new CorruptingStream(s));
                string Tag = "";
                Assert.NotEqual(ErrorCodes.NO_ERROR, CP.RequestTag(ref Tag));
                // A refused reply must also drop the link, not just fail the one request.
                AppHost.WaitFor(() => app.Form.PanelSubMode != PANEL_SUB_MODE.BT_CONNECTED, "disconnect");
            }
        }

        [Fact]
        public void DatePackersMatchTheReaders()
        {
            DateTime When = new DateTime(2031, 11, 29, 23, 58, 7);
            Message M = new Message();
            int p = 0;
            Utilities.Set4ByteDateIntoMessage(When, ref M.Data, ref p);
            Assert.Equal(When.Date, Utilities.Get4ByteDateFromMessage(ref M, 0, Log));
            Utilities.Set7ByteTimeAndDateIntoMessage(When, ref M.Data, ref p);
            Assert.Equal(When, Utilities.Get7ByteTimeAndDateFromMessage(ref M, 4, Log));
            // The two packers must advance p by exactly 4 + 7 bytes.
            Assert.Equal(11, p);
        }

        /// <summary>Gives every value field of a settings object another value than its default.</summary>
        private static void Change(object o, ref int k)
        {
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                object v = f.GetValue(o);
                if (f.FieldType.IsEnum)
                {
                    // Only non-negative members different from the current value are used, so
                    // every changed enum really changes. If no such member exists, the field keeps
                    // its value.
                    object[] Values = Enum.GetValues(f.FieldType).Cast<object>().Where(e => Convert.ToInt64(e) >= 0 && !e.Equals(v)).ToArray();
                    if (Values.Length > 0)
                        f.SetValue(o, Values[k++ % Values.Length]);
                }
                else if (v is ScaledIntClass s)
                {
                    // k++ % 200 + 1 keeps every value in 1..200: k = 1 gives 2, and k = 200 gives
                    // 1.
                    s.SetRawVal(k++ % 200 + 1);
                }
                else if (v is LimitedIntegerClass i)
                {
                    i.Value = k++ % 200 + 1;
                }
                else if (v is LimitedDoubleClass d)
                {
                    d.Value.SetRawVal(k++ % 200 + 1);
                }
                else if (f.FieldType == typeof(bool) && !f.Name.StartsWith("Is"))
                {
                    f.SetValue(o, true);
                }
                else if ((f.FieldType == typeof(int) || f.FieldType == typeof(UInt16) || f.FieldType == typeof(UInt32)) && !f.Name.Contains("Limit"))
                {
                    f.SetValue(o, Convert.ChangeType(k++ % 200 + 1, f.FieldType));
                }
                else if (v != null && f.FieldType.IsClass && f.FieldType.Namespace == "Bluetooth_GUI" && !(v is DeviceStorage))
                {
                    Change(v, ref k);
                }
            }
        }

        /// <summary>Calls a Set…IntoMessage or Read…FromMessage of Utilities on a message and returns its data.</summary>
        private static byte[] Run(string Name, DeviceStorage D, Message M = null)
        {
            // Name must match exactly one public static method of Utilities.
            MethodInfo Method = typeof(Utilities).GetMethod(Name);
            object[] Args = { M ?? new Message(), D, 0, Log };
            Assert.Equal(ErrorCodes.NO_ERROR, Method.Invoke(null, Args));
            // Invoke writes ref arguments back into Args, so a replaced message is read from
            // there.
            return ((Message)Args[0]).Data;
        }

        [Theory]
        [InlineData("SetConfigurationParametersIntoMessage", "ReadConfigurationParametersFromMessage", "CalAndConfig")]
        [InlineData("SetConfigurationSpeedDrivesRelaysIntoMessage", "ReadConfigurationSpeedDrivesRelays", "CalAndConfig")]
        [InlineData("SetWarningAndAlarmParametersIntoMessage", "ReadWarningAndAlarmParametersFromMessage", "CalAndConfig")]
        [InlineData("SetPSTSettingsIntoMessage", "ReadPSTSettingsFromMessage", "PSTSettings")]
        [InlineData("SetTrendSettingsIntoMessage", "ReadTrendSettingsFromMessage", "TrendsSettings")]
        public void SettingsPackedByASetAreReadBackByTheMatchingReader(string SetName, string ReadName, string Part)
        {
            DeviceStorage Changed = new DeviceStorage(), Other = new DeviceStorage();
            int k = 1, k2 = 7;
            Change(typeof(DeviceStorage).GetField(Part).GetValue(Changed), ref k);
            Change(typeof(DeviceStorage).GetField(Part).GetValue(Other), ref k2);
            byte[] Sent = Run(SetName, Changed);
            // Different seeds (k = 1 and k2 = 7) must pack differently. Otherwise a packer that
            // ignores the settings would also pass the round trip.
            Assert.NotEqual(Run(SetName, Other), Sent);

            DeviceStorage Received = new DeviceStorage();
            // The reader gets a copy, so nothing it does can change Sent.
            Run(ReadName, Received, new Message { Data = (byte[])Sent.Clone() });
            byte[] Again = Run(SetName, Received);
            // On failure, the message lists each differing byte as "index:sent/again".
            Assert.True(Sent.SequenceEqual(Again), string.Join(" ", Enumerable.Range(0, Sent.Length).Where(i => Sent[i] != Again[i]).Select(i => i + ":" + Sent[i] + "/" + Again[i])));
        }

        [Fact]
        public void SimulatorSettingsSurviveTheRegistry()
        {
            DeviceStorage Saved = new DeviceStorage();
            // The tag is random, so a value left in the registry by an earlier run cannot satisfy
            // the check.
            Saved.Tag_ID = "TAG-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Saved.OdometerMotorStarts = 4321;
            Utilities.SaveSimulatorSettingsToRegistry(ref Saved, Log);
            DeviceStorage Loaded = new DeviceStorage();
            Utilities.GetSimulatorSettingsFromRegistry(ref Loaded, Log);
            Assert.Equal(Saved.Tag_ID, Loaded.Tag_ID);
            Assert.Equal(4321u, (uint)Loaded.OdometerMotorStarts);
        }
    }
}
