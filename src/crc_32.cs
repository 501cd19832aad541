namespace Falcon_Profiler
{
    /// <summary>
    /// The CRC-32 (polynomial 0xEDB88320, reflected) that the unit's bootloader checks blocks and
    /// configurations with.
    /// </summary>
    class crc_32
    {
        public ulong crc(byte[] data, long length)
        {
            uint crc = 0xFFFFFFFF;
            for (long i = 0; i < length; i++)
            {
                crc ^= data[i];
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return crc ^ 0xFFFFFFFF;
        }
    }
}
