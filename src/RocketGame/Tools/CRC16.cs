/*
 * Computes a 16-bit CRC over bytes or a hex string, using a 256-entry lookup table that the static
 * constructor builds once from the reflected polynomial 0xA001. It can also brute-force search for
 * a byte sequence that yields a given CRC. ComputeChecksum starts the register at 0xFFFF, does one
 * table lookup per byte and applies no final XOR. FindOriginalBytes runs a recursive depth-first
 * search that calls ComputeChecksum on every full candidate.
 */
using System.Linq;
using System;

namespace RocketGame.Tools
{
    public class CRC16
    {
        private static readonly ushort[] crc16Table;
        private const ushort polynomial = 0xA001;

        /// <summary>
        /// Each entry is the register after shifting its index through eight steps, low bit first.
        /// For example, index 0 never sets the low bit, so its entry stays 0.
        /// </summary>
        static CRC16()
        {
            crc16Table = new ushort[256];
            for (ushort i = 0; i < crc16Table.Length; i++)
            {
                ushort crc = 0;
                ushort c = i;

                for (byte j = 0; j < 8; j++)
                {
                    if (((crc ^ c) & 0x0001) != 0)
                    {
                        crc = (ushort)((crc >> 1) ^ polynomial);
                    }
                    else
                    {
                        crc = (ushort)(crc >> 1);
                    }
                    c >>= 1;
                }

                crc16Table[i] = crc;
            }
        }

        /// <summary>
        /// Expects an even number of hex digits: "0A1F" reads pairs at offsets 0 and 2 and gives
        /// {10, 31}. With an odd length, the last Substring(x, 2) runs past the end and throws.
        /// </summary>
        public static byte[] HexStringToByteArray(string hex)
        {
            return Enumerable.Range(0, hex.Length)
                .Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hex.Substring(x, 2), 16))
                .ToArray();
        }

        public static ushort ComputeChecksum(string str)
        {
            return ComputeChecksum(HexStringToByteArray(str));
        }
        
        public static ushort ComputeChecksum(byte[] bytes)
        {
            ushort crc = 0xffff;

            foreach (var b in bytes)
            {
                // The low byte of the register XOR the input byte selects the table entry. The
                // register then shifts right one byte and is XORed with that entry.
                byte nTbl = (byte)(((crc) ^ b) & 0xff);
                crc = (ushort)((crc >> 8) ^ crc16Table[nTbl]);
            }

            return crc;
        }

        /// <summary>
        /// Tries the combinations of possibleValues over byteLength positions in order and returns
        /// the first whose CRC matches, or null if none does. Cost grows as possibleValues.Length
        /// to the power byteLength: 16 values over 4 bytes means up to 65,536 checksums.
        /// </summary>
        public static byte[] FindOriginalBytes(ushort targetCrc, int byteLength, byte[] possibleValues)
        {
            byte[] bytes = new byte[byteLength];
            if (TryFindOriginalBytes(bytes, 0, targetCrc, possibleValues))
                return bytes;
            return null;
        }

        private static bool TryFindOriginalBytes(byte[] bytes, int index, ushort targetCrc, byte[] possibleValues)
        {
            if (index >= bytes.Length)
            {
                return ComputeChecksum(bytes) == targetCrc;
            }

            foreach (byte value in possibleValues)
            {
                bytes[index] = value;
                if (TryFindOriginalBytes(bytes, index + 1, targetCrc, possibleValues))
                    return true;
            }

            return false;
        }
    }
}
