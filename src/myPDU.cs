/*
 * Builds an SMS-SUBMIT PDU as an uppercase hex string from a destination number and UTF-8 text,
 * then stores it and its octet counts in the public sms field. encodeSMS writes the SMSC prefix
 * and the header fields. It tries GSM 7-bit packing first and falls back to big-endian UCS-2 only
 * when that attempt reports a bad encoding. Both encoders put the same concatenation user data
 * header in front of the data when totalMsg is above one. isValid7bitMessage and getPudLength run
 * the same byte-by-byte UTF-8 decode loop so callers can test or measure text before encoding.
 */
using System.Linq;
using System.Text;

namespace Falcon_Profiler
{
    class myPDU
    {
        /// <summary>
        /// Service centre digits that encodeSMS turns into semi-octets; 12 digits give 6 octets.
        /// </summary>
        private string smsCNumber = "870772001799";
        /// <summary>
        /// Receives every result of encodeSMS. pdu is appended to, so any text it already holds
        /// ends up in front of the SMSC prefix.
        /// </summary>
        public SMS sms;

        public myPDU()
        {
        }

        /// <summary>
        /// Returns false when the SMSC address is over 10 octets or the text fits neither coding.
        /// Fields are appended in this order: SMSC length, type and digits, first octet, reference,
        /// destination length, type and digits, PID, DCS, validity, user data length, data.
        /// </summary>
        public bool encodeSMS(string destinationAddress, byte[] utf8Message, int currNum, int totalMsg)
        {
            string t_original_scAddr;
            string res, temp;
            int len;
            int data_len = 0;
            int msg_len;
            string scAddrPDU;
           
            scAddrPDU = SMS_encode_semioctet(this.smsCNumber);
            
            // More than 20 digits is rejected before sms is touched. Later false returns leave the
            // SMSC prefix already appended to sms.pdu.
            if (scAddrPDU.Length / 2 > 10)
                return false;

            /* if we have the SMSC information, that goes first */            
            sms.pdu = sms.pdu + ((scAddrPDU.Length / 2) + 1).ToString("X2");
            // Type-of-address 91 marks the SMSC number as international.
            sms.pdu = sms.pdu + "91";
            
            // Counts the length octet and the type octet besides the digits, so 12 digits give 6 +
            // 2 = 8.
            sms.smscLength = (scAddrPDU.Length / 2) + 2;
            res = sms.pdu;

            // Of the two first octets written next, only 51 sets the user-data-header-indicator
            // bit, telling the receiver that the data starts with the concatenation header.
            res = res + scAddrPDU;
            
            // single msg "91", concatenated msg "51"
            if (totalMsg > 1)
                res = res + "51";
            else
                res = res + "91";

            int x = 0;
            res = res + x.ToString("X2");
            // The destination length counts digits, not octets, so an odd number reports its real
            // digit count while the semi-octets carry an F filler.
            x = destinationAddress.Length;
            t_original_scAddr = SMS_encode_semioctet(destinationAddress);
            // len keeps the destination octet count for tpduLength.
            len = t_original_scAddr.Length / 2;
            
            res = res + x.ToString("X2");

            res = res + "81";

            res = res + t_original_scAddr;

            // 00 is the protocol identifier. The coding scheme is appended only after an encoder
            // has succeeded.
            x = 0;
            res = res + x.ToString("X2");
        
            
            msg_len = utf8Message.Length;
            
           if (msg_len > 0 && utf8Message[msg_len-1] == 13) // if the last character is carriage return remove it
           {
               msg_len--;
           }

          temp = "";         

            // The encoder reads only the first msg_len bytes and overwrites msg_len with the
            // septet count, escapes included.
            SMS_ENCODE_RESULT result = utf8_to_gsm_7bit_default(ref temp, ref msg_len, utf8Message, msg_len, 0, currNum, totalMsg);          
            if (result == SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_BAD_ENCODING)
            {
              
                // The UCS-2 attempt restarts from the full byte count, so a trailing carriage
                // return dropped above is encoded here.
                msg_len = utf8Message.Length;
                
                temp = "";
                result = utf8_to_gsm_utf16(ref temp, ref msg_len, utf8Message, msg_len, 0, currNum, totalMsg);
                // The length comes from the hex itself, so it counts header octets too. A
                // concatenated part with 10 BMP characters gives 14 + 40 hex characters, which is
                // 27 octets.
                msg_len = temp.Length / 2;
                data_len = msg_len; 
                res = res + "08"; //UCS2 encoding 8-bit are used for unicode characters
            }
            else
            {
                // The 7-octet header is 56 bits, exactly 8 septets. Adding 8 makes the length
                // cover it, and the text septets start on an octet boundary.
                if (totalMsg > 1)
                    msg_len = msg_len + 8;
                // Rounds septets up to octets: 18 septets give (126 + 7) / 8 = 16.
                data_len = (msg_len * 7 + 7) / 8;

                res = res + "00"; //KEEP the standard 7 bit

            }
            // A message that does not fit one SMS, or that neither coding takes, is not sent.
            if (result != SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_OK)
                return false;
                      
            res = res + "FF"; //VALIDITY PERIOD
            
            res = res + msg_len.ToString("X2");
            res = res + temp;              
            sms.pdu = res;
         
            // 3 + 5 counts the eight one-octet fields around the address and data: first octet,
            // reference, address length, address type, PID, DCS, validity and data length. The
            // SMSC part is kept apart in smscLength.
            sms.tpduLength = (len + data_len + 3 + 5);
            sms.totalPDUlength = sms.tpduLength + sms.smscLength;
        
            return true;
        }


         /// <summary>
         /// Swaps each digit pair and pads an odd last digit with F, so 12345 becomes 2143F5. The
         /// result always has an even length.
         /// </summary>
         private string SMS_encode_semioctet(string dec)
        {
            string res = "";
            for (int i = 0; i < dec.Length; i = i + 2)
            {
                if (i + 1 < dec.Length) 
                    res = res + dec[i + 1];
                else
                    res = res + "F";

                res = res + dec[i];
            }
            return res;
        }

        /// <summary>
        /// Packs septets least significant bit first and appends them to p_dest as hex octets,
        /// returning the septet count through p_dst_len. Invalid or unmapped points and a trailing
        /// partial UTF-8 sequence give BAD_ENCODING; passing 140 counted octets gives TOO_LONG.
        /// </summary>
        static SMS_ENCODE_RESULT utf8_to_gsm_7bit_default(
                ref string p_dest, ref int p_dst_len,
                byte[] p_utf8, int utf8_len,
                int udh_len, int currNum, int totalMsg)
        {
            int len, octets, octets_remaining;
            int septet = 0;
            bool extension = false;
            uint point = 0; uint gsm_point = 0; uint utf8_point = 0;

            // For a header of udh_len octets, len starts at the septets the header spans and
            // octets_remaining at the fill bits. Both are zero for the 0 that encodeSMS passes.
            octets = udh_len;
            len = (udh_len * 8 + 6) / 7;
            octets_remaining = len * 7 - udh_len * 8;
            // octet holds the pending bits, and octets_remaining says how many of its low bits are
            // filled.
            int octet = 0; int p = 0;
            bool returnValue;

            if (totalMsg > 1)
            {
                p_dest = "06"; // UDH is 6 bytes
                p_dest = p_dest + "0804"; // 08 04 2 bytes for reference numbers
                p_dest = p_dest + "000F"; // in this case 000F
                p_dest = p_dest + totalMsg.ToString("X2"); // total number of messages
                p_dest = p_dest + currNum.ToString("X2"); // current message number, starts from one   
            }

            // The limit counts only octets emitted here, starting from udh_len, and not the header
            // text already in p_dest.
            int maxOctets = 140;
            for (; utf8_len > 0; utf8_len--, p++)
            {
                // Bytes are fed one at a time, and a code point is used only on the byte where
                // utf8_decode returns 0.
                if (unicode.utf8_decode(ref utf8_point, ref point, p_utf8[p]) == 0)
                {
                    if (!unicode.unicode_point_valid(point))
                        return SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_BAD_ENCODING;

               
                    returnValue = gsm033.gsm0338_unicode_to_7bit(ref gsm_point, ref extension, point);
               
                    if (!returnValue)
                        return SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_BAD_ENCODING;

                    if (extension)
                    {

                        // An extension character costs two septets, escape 27 and then its mapped
                        // value, and len counts both.
                        septet = 27;
                        len++;
                        octet |= septet << octets_remaining;
                        octets_remaining += 7;

                        if (octets_remaining >= 8)
                        {
                            if (octets >= maxOctets)
                                 return (SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_TOO_LONG);

                            octet &= 0xff;
                            p_dest = p_dest + octet.ToString("X2"); 
                            octets++;
                            octets_remaining -= 8;

                            octet = septet >> (7 - octets_remaining);
                        }
                    }

                    septet = (int)gsm_point;
                    len++;

                    // Example: after one septet, 7 bits are pending. The next septet is shifted
                    // left by 7, giving 14 pending bits. The low 8 are written, 6 remain, and
                    // octet becomes septet >> 1, keeping its upper 6 bits.
                    octet |= septet << octets_remaining;
                    octets_remaining += 7;

                    if (octets_remaining >= 8)
                    {
                        if (octets >= maxOctets)
                            return (SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_TOO_LONG);

                        octet &= 0xff;
                        p_dest = p_dest +  octet.ToString("X2"); 
                        octets++;
                        octets_remaining -= 8;

                        octet = septet >> (7 - octets_remaining);
                    }

                }
             }

            // A partial sequence left after the last byte makes the text unencodable here.
            if (utf8_point != 0)
            {
                return SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_BAD_ENCODING;
            }

            // Writes the last partly filled octet, whose unused high bits are zero.
            if (octets_remaining!= 0)
            {
                if (octets >= maxOctets)
                    return (SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_TOO_LONG);
                 
                octet &= 0xff;
                
                p_dest = p_dest + octet.ToString("X2"); 
          }

            p_dst_len = len;
            return SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_OK;
        }

        /// <summary>
        /// Appends UTF-16 code units as hex, high byte first, and returns through p_dst_len the
        /// octet count without the header.
        /// </summary>
        static SMS_ENCODE_RESULT utf8_to_gsm_utf16(
        ref  string p_dest, ref  int p_dst_len,
        byte[] p_utf8, int utf8_len, int udh_len, int currNum, int totalMsg)
        {
            int len;
            ushort code_unit;
            uint point = 0;
            uint utf8_point = 0;


            len = udh_len;

            if (totalMsg > 1)
            {
                p_dest = "06"; // UDH is 6 bytes
                p_dest = p_dest + "0804"; // 08 04 2 bytes for reference numbers
                p_dest = p_dest + "000F"; // in this case 000F
                p_dest = p_dest + totalMsg.ToString("X2"); // total number of messages
                p_dest = p_dest + currNum.ToString("X2"); // current message number, starts from one
                
            }

            int maxOctets = 140;
            int p = 0;

            for (; utf8_len > 0; utf8_len--, p++)
            {
                if (unicode.utf8_decode(ref utf8_point,ref point,p_utf8[p]) == 0)
                {
                    if(!unicode.unicode_point_valid(point))
                        return SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_BAD_ENCODING;

                    // A point above the BMP becomes a 4-octet surrogate pair. For U+1F600, 0x1F600
                    // - 0x10000 = 0xF600; shifting right by 10 gives 0x3D, so the high unit is
                    // D83D, and the low 10 bits 0x200 give DE00.
                    if (point > 0x0000FFFF)
                    {
                        if (len > maxOctets - 4)
                            return SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_TOO_LONG;

                        code_unit = (ushort)((((point - 0x10000) >> 10 & 0x3FF) + 0xD800));

                        p_dest = p_dest + (code_unit / 0x100).ToString("X2");
                        len++;
                        p_dest = p_dest + (code_unit % 0x100).ToString("X2");       
                        len++;

                        

                        code_unit = (ushort)(((point & 0x3FF) + 0xDC00));
                        p_dest = p_dest + (code_unit / 0x100).ToString("X2");
                        len++;
                        p_dest = p_dest + (code_unit % 0x100).ToString("X2");
                        len++;
                       
                    }
                    else
                    {
                        code_unit = (ushort)point;
                        
                        p_dest = p_dest +  (code_unit / 0x100).ToString("X2");
                        len++;
                        p_dest = p_dest + (code_unit % 0x100).ToString("X2");

                        len++;
                      


                    }
                }
            }

            // A trailing partial sequence still writes the pending point, but BAD_ENCODING makes
            // encodeSMS return false.
            if (utf8_point != 0)
            {
                code_unit = (ushort)point;
                p_dest = p_dest +  (code_unit / 0x100).ToString("X2");
                len++;
                p_dest = p_dest +  (code_unit % 0x100).ToString("X2");
                len++;

                return SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_BAD_ENCODING;
                } 
            
            p_dst_len = (len);
            return SMS_ENCODE_RESULT.SMS_ENCODE_RESULT_OK;
        }

        /// <summary>
        /// True when each completed code point is valid and has a GSM 7-bit mapping, escaped ones
        /// included; an empty string gives true.
        /// </summary>
        public static bool isValid7bitMessage(string message)
        {            
            byte[] utf8_message = Encoding.UTF8.GetBytes(message);
            int utf8_len = utf8_message.Length;

            bool extension = false;
            uint point = 0, gsm_point = 0, utf8_point = 0;
           
            int p = 0;        
            for (; utf8_len > 0; utf8_len--, p++)
            {              
             
                if (unicode.utf8_decode(ref utf8_point,ref  point, utf8_message[p]) == 0)
                {
                    if (!unicode.unicode_point_valid(point))
                        return false;

                    bool returnValue = gsm033.gsm0338_unicode_to_7bit(ref gsm_point, ref extension, point);
                    if (!returnValue)
                       return false;
                }
            }
           
            return true;
        }


        /// <summary>
        /// Returns a byte count: the whole length when the text is 7-bit encodable, otherwise the
        /// bytes spanning the first 66 code points, or all of them when there are fewer.
        /// </summary>
        public static int getPudLength(byte[] p_utf8)
        {

            int res = 0;
            uint point = 0, utf8_point = 0;
            
            int p_utf8_len = p_utf8.Length;

            if (isValid7bitMessage(Encoding.UTF8.GetString(p_utf8)))
            {
                
                return p_utf8_len;
            }

            int maxNumChars = 66;
                        
            int count = 0;

            int p = 0;
            for (; p_utf8_len > 0; p_utf8_len--,p++)
            {

                if (unicode.utf8_decode(ref utf8_point, ref point, p_utf8[p]) == 0)
                {
                    // res keeps the index of the byte that completed the latest code point, so 70
                    // two-byte characters stop at index 131 and the method returns 132.
                    res = p;
                    count++;
                    if (count == maxNumChars)
                    {
                        
                        break;
                    }
                 }
            }

            return res + 1; // +1 means the last position plus 1

        }
    }
}
