using System;

namespace Bluetooth_GUI
{
    /// <summary>
    /// One 256-byte packet: a 16-byte header, 238 data bytes and the CRC16 of the first 254 bytes in the last two.
    /// </summary>
    public class Message
    {
        public const int PACKET_SIZE = 256;
        public const int HEADER_SIZE = 16;
        public const int DATA_SIZE = 238;
        /// <summary>
        /// 16 + 238 = 254, so the CRC fills bytes 254 and 255.
        /// </summary>
        public const int CRC_OFFSET = HEADER_SIZE + DATA_SIZE;

        public const int SYNC_OFFSET = 0;
        public const int DESTINATION_OFFSET = 2;
        public const int SOURCE_OFFSET = 4;
        public const int COMMAND_OFFSET = 6;
        public const int SEQUENCE_OFFSET = 8;
        public const int ERROR_OFFSET = 10;

        public UInt16 MessageSync;
        public UInt16 DestinationAddress;
        public UInt16 SourceAddress;
        public UInt16 CommandID;
        public byte CommandVersion;
        public UInt16 PackedCommandID;
        public UInt16 PacketSequenceNumber;
        public byte Error;
        public byte[] Data = new byte[DATA_SIZE];
        public UInt16 CRC;

        /// <summary>
        /// BitConverter writes each field in the machine's byte order. Bytes 11 to 15 of the header
        /// stay zero.
        /// </summary>
        public byte[] ToBytes()
        {
            byte[] Bytes = new byte[PACKET_SIZE];
            Array.Copy(BitConverter.GetBytes(MessageSync), 0, Bytes, SYNC_OFFSET, sizeof(UInt16));
            Array.Copy(BitConverter.GetBytes(DestinationAddress), 0, Bytes, DESTINATION_OFFSET, sizeof(UInt16));
            Array.Copy(BitConverter.GetBytes(SourceAddress), 0, Bytes, SOURCE_OFFSET, sizeof(UInt16));
            // Only PackedCommandID is written, so callers set it rather than CommandID and
            // CommandVersion.
            Array.Copy(BitConverter.GetBytes(PackedCommandID), 0, Bytes, COMMAND_OFFSET, sizeof(UInt16));
            Array.Copy(BitConverter.GetBytes(PacketSequenceNumber), 0, Bytes, SEQUENCE_OFFSET, sizeof(UInt16));
            Bytes[ERROR_OFFSET] = Error;
            // A Data array shorter than 238 bytes leaves the rest of the data area zero. A longer
            // one is cut at 238.
            Array.Copy(Data, 0, Bytes, HEADER_SIZE, Math.Min(Data.Length, DATA_SIZE));
            Array.Copy(BitConverter.GetBytes(CRC), 0, Bytes, CRC_OFFSET, sizeof(UInt16));
            return Bytes;
        }
    }
}
