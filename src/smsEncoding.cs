/*
 * The parts myPDU builds a message with: the PDU it fills, the encoders' results, a UTF-8
 * decoder that works a byte at a time and the GSM 03.38 default alphabet.
 */
namespace Falcon_Profiler
{
    /// <summary>
    /// pdu is the hex text sent to the unit, SMSC address first. tpduLength counts the octets after
    /// the SMSC address (the length an AT+CMGS send announces); totalPDUlength counts them all.
    /// </summary>
    struct SMS
    {
        public string pdu;
        public int smscLength;
        public int tpduLength;
        public int totalPDUlength;
    }

    enum SMS_ENCODE_RESULT
    {
        SMS_ENCODE_RESULT_OK, SMS_ENCODE_RESULT_BAD_ENCODING, SMS_ENCODE_RESULT_TOO_LONG
    }

    static class unicode
    {
        private const uint REJECT = 0xFF;

        /// <summary>
        /// Feeds one UTF-8 byte. state is the number of continuation bytes still awaited, or REJECT
        /// after a malformed sequence; 0 is returned when point holds a whole code point.
        /// </summary>
        public static uint utf8_decode(ref uint state, ref uint point, byte b)
        {
            if (state == REJECT) return state;
            if (state == 0)
            {
                if (b < 0x80) { point = b; return state; }
                if (b >= 0xC2 && b < 0xE0) { point = (uint)(b & 0x1F); state = 1; }
                else if (b >= 0xE0 && b < 0xF0) { point = (uint)(b & 0x0F); state = 2; }
                else if (b >= 0xF0 && b < 0xF5) { point = (uint)(b & 0x07); state = 3; }
                else state = REJECT;
                return state;
            }
            if ((b & 0xC0) != 0x80) return state = REJECT;
            point = (point << 6) | (uint)(b & 0x3F);
            return --state;
        }

        public static bool unicode_point_valid(uint point)
        {
            return point <= 0x10FFFF && (point < 0xD800 || point > 0xDFFF);
        }
    }

    static class gsm033
    {
        /// <summary>
        /// The default alphabet by septet value. Septet 27 is the escape to the extension table.
        /// </summary>
        private const string basic = "@£$¥èéùìòÇ\nØø\rÅåΔ_ΦΓΛΩΠΨΣΘΞ\u001BÆæßÉ !\"#¤%&'()*+,-./0123456789:;<=>?" +
            "¡ABCDEFGHIJKLMNOPQRSTUVWXYZÄÖÑÜ§¿abcdefghijklmnopqrstuvwxyzäöñüà";
        private const string extensionChars = "\f^{}\\[~]|€";
        private static readonly uint[] extensionSeptets = { 0x0A, 0x14, 0x28, 0x29, 0x2F, 0x3C, 0x3D, 0x3E, 0x40, 0x65 };

        /// <summary>
        /// Maps a code point to its septet. extension tells that the septet is in the extension
        /// table and must follow an escape; false is returned for points outside both tables.
        /// </summary>
        public static bool gsm0338_unicode_to_7bit(ref uint gsm, ref bool extension, uint point)
        {
            extension = false;
            if (point > 0xFFFF || point == 27) return false;
            int index = basic.IndexOf((char)point);
            if (index >= 0)
            {
                gsm = (uint)index;
                return true;
            }
            index = extensionChars.IndexOf((char)point);
            if (index < 0) return false;
            gsm = extensionSeptets[index];
            extension = true;
            return true;
        }
    }
}
