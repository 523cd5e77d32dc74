using System;

namespace Bluetooth_GUI
{
    /// <summary>
    /// CRC-16 (polynomial 0x8005, reflected as 0xA001, initial value 0).
    /// </summary>
    public class CRC16_Class
    {
        private const UInt16 POLYNOMIAL = 0xA001;

        /// <summary>
        /// Covers Bytes[0] to Bytes[Length - 1]. Length 0 returns 0, and a Length past the array's
        /// end throws IndexOutOfRangeException.
        /// </summary>
        public UInt16 ComputeChecksum(byte[] Bytes, int Length)
        {
            UInt16 CRC = 0;
            for (int i = 0; i < Length; i++)
            {
                CRC ^= Bytes[i];
                for (int Bit = 0; Bit < 8; Bit++)
                {
                    if ((CRC & 0x0001) != 0)
                    {
                        CRC = (UInt16)((CRC >> 1) ^ POLYNOMIAL);
                    }
                    else
                    {
                        CRC = (UInt16)(CRC >> 1);
                    }
                }
            }
            return CRC;
        }
    }
}
