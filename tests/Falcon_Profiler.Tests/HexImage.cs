/*
 * Builds a byte pattern of the requested length, optionally stamps a marker with a product id, or
 * version text, into it, and writes it as Intel HEX to a file of that name in the temp folder.
 * Write emits one extended-address record, data records of up to 16 bytes and the end record, each
 * laid out and checksummed by record.
 */
using System;
using System.IO;
using System.Text;

namespace Falcon_Profiler.Tests
{
    /// <summary>
    /// Writes images as Intel HEX files, the way firmware and bootloaders are shipped: a firmware
    /// image carries its product ids at 0x10070 behind the marker at 0x1000C, a bootloader image
    /// its version text.
    /// </summary>
    static class HexImage
    {
        public static string Write(string name, int address, int length, short productId = 0, string version = null)
        {
            byte[] data = new byte[length];
            // Filler bytes are i * 7 modulo 256; for example, byte 40 is 280 & 0xFF = 0x18.
            for (int i = 0; i < length; i++) data[i] = (byte)(i * 7);
            if (productId != 0)
            {
                // Offsets are relative to the address, so the image must start at or below 0x1000C
                // and reach 0x10090. With address 0x10000 that needs a length of at least 0x90, or
                // CopyTo and Clear throw.
                BitConverter.GetBytes(0x2139702A).CopyTo(data, 0x1000C - address);
                Array.Clear(data, 0x10070 - address, 0x20);
                BitConverter.GetBytes(productId).CopyTo(data, 0x10070 - address);
            }
            // The version text goes at data offset 0x100 whatever the address, so the length must
            // cover 0x100 plus the text.
            if (version != null) Encoding.ASCII.GetBytes("version " + version).CopyTo(data, 0x100);

            StringBuilder hex = new StringBuilder();
            // Only the upper 16 bits of the address go in this type 04 record. For 0x60000 it
            // reads :020000040006F4.
            hex.AppendLine(record(0, 4, BitConverter.GetBytes((ushort)(address >> 16)), true));
            for (int i = 0; i < length; i += 16)
            {
                byte[] line = new byte[Math.Min(16, length - i)];
                Array.Copy(data, i, line, 0, line.Length);
                hex.AppendLine(record((address + i) & 0xFFFF, 0, line, false));
            }
            hex.AppendLine(":00000001FF");
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(path, hex.ToString());
            return path;
        }

        private static string record(int offset, int type, byte[] data, bool bigEndian)
        {
            // Reverses the caller's array in place, so BitConverter's low-byte-first output comes
            // out high byte first.
            if (bigEndian) Array.Reverse(data);
            StringBuilder line = new StringBuilder();
            int sum = data.Length + (offset >> 8) + (offset & 0xFF) + type;
            line.AppendFormat(":{0:X2}{1:X4}{2:X2}", data.Length, offset, type);
            foreach (byte b in data)
            {
                line.AppendFormat("{0:X2}", b);
                sum += b;
            }
            // The checksum is the two's complement of the byte sum. For the record above,
            // 02+00+00+04+00+06 = 0x0C, and -0x0C & 0xFF = 0xF4.
            return line.AppendFormat("{0:X2}", (-sum) & 0xFF).ToString();
        }
    }
}
