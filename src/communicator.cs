using System;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Management;
using System.ComponentModel;
using System.IO;

namespace Falcon_Profiler
{
    class communicator
    {
        public communicator()
        {
        }

        public bool writeCommand(string rstCMD, string cmdResult, int delay, ref string rstDATA, serial sp)
        {
            try
            {
#if DEBUG
                #region DEBUG LOGGING

                System.Diagnostics.Debug.WriteLine(" > " + rstCMD);

                #endregion
#endif
                if (rstCMD != null) sp.writeLine(rstCMD);

#if DEBUG
                #region DEBUG LOGGING
                System.Diagnostics.Debug.WriteLine("DATA SENT");
                System.Diagnostics.Debug.WriteLine("WAITING FOR RESPONSE");

                #endregion
#endif
                sp.ReadTimeout = delay;

                rstDATA = "";

                if (cmdResult == global.Result_OK)
                    rstDATA = sp.ReadTo(cmdResult);
                else
                    rstDATA = sp.ReadTo("\r");
                
#if DEBUG
                #region DEBUG LOGGING

                System.Diagnostics.Debug.WriteLine(" < " + rstDATA);


                #endregion
#endif
                return true;
            }
            catch (TimeoutException)
            {
                // A read that times out leaves the port open, so the caller can read again.
                return false;
            }
            catch
            {
                try { if (sp.IsOpen) sp.Close(); }
                catch { }
                return false;
            }
        }

        #region READING Configuration
        public bool readgenConfig(ref string result, serial sp)
        {
            string commandAndCfgType = "FWUP GETCFG 0";
            return readConfig(ref result, sp, commandAndCfgType);
        }

        public bool readBTNioConfig(ref string result, serial sp)
        {
            string commandAndCfgType = "FWUP GETCFG 1";
            return readConfig(ref result, sp, commandAndCfgType);
        }

        private bool readConfig(ref string result, serial sp, string command)
        {
            if (writeCommand(command, "\r", 500, ref result, sp))
            {
                if (result.Contains("[") && result.IndexOf(']') > result.IndexOf('['))
                {
                    int startIndex = result.IndexOf('[') + 1;
                    int endIndex = result.IndexOf(']');
                    result = result.Substring(startIndex, (endIndex - startIndex));
                    string cfg = "";
                    for (int i = 0; i + 1 < result.Length; i += 2)
                    {
                        cfg += Char.ConvertFromUtf32(Convert.ToInt32(result.Substring(i, 2), 16)).ToString(); 
                    }
                    result = cfg;
                }
       
            }
            else
            {
                result = "ERROR: Could not retrieve configuration";
                return false;
            }
return true;
        }
        #endregion

        #region WRITING Configuration
        public bool saveGenConfig(string configuration, ref string result, serial sp)
        {            
            return saveConfiguration("FWUP SETCFG 0#", configuration, ref result, sp);
       }

        public bool saveBtnConfig(string configuration, ref string result, serial sp)
        {            
            return saveConfiguration("FWUP SETCFG 1#", configuration, ref result, sp);
       }

        public bool saveConfiguration(string preCmd, string configuration, ref string result, serial sp)
        {

            crc_32 _crc32 = new crc_32();
            ulong lng_crc32 = _crc32.crc(strToByteArray(configuration), configuration.Length);

            string cur_cmd = preCmd + String.Format("{0:x8}", configuration.Length) + "["
                                    + String.Format("{0:x8}", ConvertToHex(configuration)) + "]"
                                    + String.Format("{0:x8}", lng_crc32);
            if (writeCommand(cur_cmd, "\r", 500, ref result, sp))
            {
                if (result.Contains("FWUP COMPLETED")) return true;
            }
            result = "ERROR: Could not save configuration data";
            
            return false;
        }

        private string ConvertToHex(string asciiString)
        {
            string hex = "";
            foreach (char c in asciiString)
            {
                hex += String.Format("{0:x2}", (int)c);
            }
            return hex;
        }

        private int hexToInt(char hex)
        {
            hex = Char.ToUpper(hex);
            hex = (char)(hex - 0x30);
            hex = (char)((hex < 10) ? hex : hex - 7);

            return hex;
        }
        #endregion

        private byte[] strToByteArray(string str)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetBytes(str);
        }

        private byte[] getBytes(byte[] array, long startIndex)
        {
            byte[] output = new byte[array.Length - startIndex];
            for (long i = startIndex; i < array.Length; i++)
            {
                output[i - startIndex] = array[i];
            }
            return output;
        }



        //INTEL::hex file to byte array
        public bool readHexfile(string hexFile, ref byte[] flash, ref long lowAddress, ref int highAddress, ref string responceBack, ref System.Collections.Generic.List<short> productIDs)
        {
            int recDataSize;
            int recIType;
            int count, i;
            byte b;
            int extOffset;
            int base_addr = 0;
            extOffset = 0;
            lowAddress = 0xffffffff;
            System.IO.StreamReader file = null;
            string hex_line;

            int productID;
            {
                // Address range being programmed;

                highAddress = 0;

                try
                {
                    file = System.IO.File.OpenText(hexFile);

                    while ((hex_line = file.ReadLine()) != null)
                    {
                        if (hex_line[0] != ':')         // Check for valid header char...
                        {
                            throw new Exception("ERROR: Invalid Intel Hex Record\n");
                        }
                        recDataSize = (hexToInt(hex_line[1]) << 4) + hexToInt(hex_line[2]);

                        count = ((hexToInt(hex_line[3]) << 12) + (hexToInt(hex_line[4]) << 8) +
                              (hexToInt(hex_line[5]) << 4) + hexToInt(hex_line[6]));

                        recIType = (hexToInt(hex_line[7]) << 4) + hexToInt(hex_line[8]);

                        int sum_chk = 0;
                        // Extract expected checksum from input since index into hex_line changes with line size.

                        int hex_line_chk = ((hexToInt(hex_line[((recDataSize * 2) + 9)]) << 4) + hexToInt(hex_line[((recDataSize * 2) + 10)]));

                        for (i = 1; i < ((recDataSize + 4) * 2); i = i + 2)    // Add all bytes fromn (incl) <:> up(to) <chk>
                        {
                            sum_chk = sum_chk + ((hexToInt(hex_line[i]) << 4) + hexToInt(hex_line[i + 1]));
                        }

                        // Perform two's complement of Sum of all bytes
                        sum_chk = (-sum_chk) & 0xff;

                        // Compare to expected checksum
                        if (sum_chk != hex_line_chk)
                        {
                            throw new Exception("ERROR: Invalid Intel Hex Record (Checksum: calc=" + sum_chk.ToString("X2") + " file=" + hex_line_chk.ToString("X2") + "\n");
                        }

                        //    Start processing line. 
                        switch (recIType)
                        {

                            case 0:   // data record.
                                // the longest possible length of a data record is 0xff ( headers have no data )

                                int addr = extOffset + count;
                                if (addr < lowAddress) lowAddress = addr;

                                for (i = 9; i < ((recDataSize + 4) * 2); i = i + 2)
                                {   // <:> <reclang> <offset 16> <rectype> .. <data> .. [chk]
                                    // 0   1 2       3  4  5  6   7  8       .. 9...       

                                    b = ((byte)((hexToInt(hex_line[i]) << 4) + hexToInt(hex_line[i + 1])));
                                    flash[addr++] = b;



                                }
                                if (addr > highAddress) highAddress = addr;
                                break;


                            case 1:         // EOF indicated
                                break;


                            case 2:      // Extended segmented address Record
                                         // the next two bytes hold the offset address (full 20 bit addr when combined with step-above )
                                extOffset = ((hexToInt(hex_line[9]) << 12) + (hexToInt(hex_line[10]) << 8) +
                                            (hexToInt(hex_line[11]) << 4) + hexToInt(hex_line[12])) << 4;


                                System.Diagnostics.Debug.WriteLine("Extended segmented address Record: address offset= " + extOffset.ToString("X") + "\n");
                                break;

                            case 3:      // Start line Segmented Address
                                         // CS:IP format
                                base_addr = ((hexToInt(hex_line[9]) << 12) + (hexToInt(hex_line[10]) << 8) +
                                            (hexToInt(hex_line[11]) << 4) + hexToInt(hex_line[12])) << 4;

                                base_addr += (hexToInt(hex_line[13]) << 12) + (hexToInt(hex_line[14]) << 8) +
                                                (hexToInt(hex_line[15]) << 4) + hexToInt(hex_line[16]);



                                break;

                            case 4:       // Extended linear address
                                extOffset = ((hexToInt(hex_line[9]) << 12) + (hexToInt(hex_line[10]) << 8) +
                                            (hexToInt(hex_line[11]) << 4) + hexToInt(hex_line[12])) << 16;
                                break;

                            default:
                                throw new Exception("ERROR: Invalid Intel Hex Record (unrecognised type: " + recIType.ToString("X2") + " \n " + hex_line + "\n");

                        }// end of switch

                    } // parsed next linem move on


                    file.Close();

                }
                catch (Exception e)
                {
                    if (file != null) file.Close();
                    responceBack = "ERROR: Programming FAILED " + e.Message;
                    return false;
                }

                productIDs.Clear();
                //GO Parse product IDs
                if (BitConverter.ToInt32(flash, 0x1000C) == 0x2139702A)
                {
                    for (i = 0x10070; i < 0x10090; i = i + 2)
                    {
                        productID = BitConverter.ToInt16(flash, i);
                        if (productID != 0)
                            productIDs.Add((short)productID);
                    }
                }


            } // done preparing buf for flashing

            return true;
        }

        //INTEL::upload flash byte array to unit
        public bool uploadHexToUnit(serial se, byte[] flash, long lowAddress, int highAddress, ref string responceBack, System.ComponentModel.BackgroundWorker b)
        {
            ulong checksum;

            int bytes_per_block = 4096;                   // 4 K byte blocks
            int pkt_num;
            long nbytes = 0;
            long addr;
            bool result = false;
            int maxPacketNum = -1;
            try
            {
                crc_32 c32 = new crc_32();
                ulong cs = c32.crc(getBytes(flash, lowAddress + 64), highAddress - lowAddress - 64);


                System.Diagnostics.Debug.WriteLine("file parsing completed successfully. CRC32 = " + cs.ToString("x8"));

                string responce = "";

                string cur_cmd = "FWUP START " + lowAddress.ToString("X") + " " + highAddress.ToString("X") + " " + cs.ToString("X");
                if (writeCommand(cur_cmd, "\r", 500, ref responce, se))
                {
                    if (responce.Contains("FWUP BLOCKSIZE="))
                    {
                        responce = responce.Replace("FWUP BLOCKSIZE=", "");
                        int.TryParse(responce.Trim(), NumberStyles.Number,CultureInfo.InvariantCulture, out bytes_per_block);
                    }
                }
                else
                {
                    responceBack = "ERROR: Communication Failure (comport error) could not start firmware upgrade";
                    return false;
                }

                DateTime lastConnection = DateTime.Now;
                DateTime overalTimeStart = DateTime.Now;
                maxPacketNum = Math.Max(1, (int)((highAddress - lowAddress) / bytes_per_block));

                while (true)
                {
                    TimeSpan span = DateTime.Now.Subtract(overalTimeStart);
                    if (span.Minutes > 2)
                    {
                        responceBack = "ERROR: Communication Failure (max timeout)";
                        return false;
                    }

                    if (!writeCommand(null, "\n", 2000, ref responce, se))
                    {
                        span = DateTime.Now.Subtract(lastConnection);
                        if (span.Seconds > 5)
                        {
                            responceBack = "ERROR: Communication Failure (timeout)";
                            return false;
                        }
                    }
                    else
                    {
                        lastConnection = DateTime.Now;
                        System.Diagnostics.Debug.WriteLine("FWUP Response: " + responce);
                        if (responce.Contains("FWUP REQUEST="))
                        {
                            pkt_num = int.Parse(responce.Substring(13).Trim(), CultureInfo.InvariantCulture);
                            System.Diagnostics.Debug.WriteLine("FWUP data block requested: " + pkt_num);
                            addr = lowAddress + (pkt_num * bytes_per_block);
                            if ((addr + bytes_per_block) > highAddress)
                            {
                                nbytes = highAddress - addr;
                            }
                            else
                            {
                                nbytes = bytes_per_block;
                            }

                            b.ReportProgress((pkt_num * 100) / maxPacketNum);

                            cur_cmd = "FWUP BLOCK " + pkt_num + "#" + String.Format("{0:x8}", addr) + ":" + String.Format("{0:x8}", nbytes) + "[";
                            se.Write(cur_cmd);

                            byte[] tempBuffer = new byte[8320];
                            int n = 0;
                            int byteAtNToduplicate;
                            for (n = 0; n < nbytes; n++)
                            {
                                byteAtNToduplicate = n << 1;
                                tempBuffer[byteAtNToduplicate] = (byte)(((flash[addr + n] & 0xf0) >> 4) + 0x30);
                                if (tempBuffer[byteAtNToduplicate] > 0x39) tempBuffer[byteAtNToduplicate] += 0x07;
                                tempBuffer[byteAtNToduplicate + 1] = (byte)((flash[addr + n] & 0x0f) + 0x30);
                                if (tempBuffer[byteAtNToduplicate + 1] > 0x39) tempBuffer[byteAtNToduplicate + 1] = (byte)(tempBuffer[byteAtNToduplicate + 1] + 0x07);
                            }
                            tempBuffer[n << 1] = 0;
                            se.Write(tempBuffer, 0, n * 2);
                            checksum = c32.crc(getBytes(flash, addr), nbytes);
                            tempBuffer = strToByteArray("]" + checksum.ToString("X8") + "\r");
                            se.Write(tempBuffer, 0, tempBuffer.Length);
                        }
                        else if (responce.Contains("FWUP COMPLETED"))
                        {
                            result = true;
                            break;
                        }
                        else if (responce.Contains("ERROR"))
                        {
                            continue;
                        }
                        else if (responce.Contains("FAILED"))
                        {
                            throw new Exception("ERROR: Programming FAILED" + responce);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                responceBack = "ERROR: Error occurred while programming the unit " + Environment.NewLine + e.Message;
                return false;
            }
            if(!result)
            {
                responceBack = "Programming FAILED (Unknown Error)";
                return false;
            }


            responceBack = "Firmware has successfully been upgraded";
            return true;
        }

        public bool checkValidBootLoaderVersion(serial se, ref string result)
        {
            double bootVersion = -1.0;
            if (writeCommand("FWID", "BEAM Inmarsat FWU version", 500, ref result, se))
            {
                bootVersion = getBootVersionNum(result);
                if (bootVersion >= 2.0) return true;
            }


            result = "Indomitable boot loader version." + Environment.NewLine + "Requires 2.0 or higher version of boot loader. " + Environment.NewLine + "You current boot loader is " + bootVersion;
            return false;
        }

        public double getBootVersionNum( string FWID )
        {
            try
            {
                string validChars = "0123456789.";
                string numString ="";

                foreach (Char ch in FWID.ToCharArray())
                {
                    if (validChars.IndexOf(ch) != -1) numString += ch;
                }

                System.Diagnostics.Debug.WriteLine("Parsing BL version: " + numString);
                return double.Parse(numString, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Debug.WriteLine("Error in converting boot version: " + ex);
                return -1.0;
            }
        }

        public bool isCompetibleFirmware( System.Collections.Generic.List<short> HexFileproductIDs ,serial se )
        {
            System.Diagnostics.Debug.WriteLine("Checking for compatibility");
            string result1 = "";
            double bootVersion1 = -1.0;
            if (writeCommand("FWID", "\r", 500, ref result1, se))
            {
                bootVersion1 = getBootVersionNum(result1);
                System.Diagnostics.Debug.WriteLine("Compatibility boot loader version reported as " + bootVersion1);
            }
        
            if (bootVersion1 < 2.3)
            {
                System.Diagnostics.Debug.WriteLine("Non competible due to version" + bootVersion1);
                return false;
            }

            short varrintID = -1;

            if (readgenConfig(ref result1, se))
            {
                if (!result1.Contains("FWUP INVALID CONFIG ID"))
                {
                    string[] temp = result1.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);


                    if (temp.Length > 2)
                    {
                        string idString = "";
                        if (temp[0].Equals("1"))
                        {
                            idString = temp[1];
                        }
                        else
                        {
                            for (int i = 1; i < temp.Length; i++)
                            {
                                temp[i] = temp[i].ToLower().Trim();
                                if (temp[i].StartsWith("mdl="))
                                {
                                    idString = temp[i].Replace("mdl=", "");
                                    break;
                                }
                            }
                        }
                        if (idString.StartsWith("0x",StringComparison.InvariantCultureIgnoreCase) && idString.Length > 2) idString = idString.Substring(2, idString.Length - 2);

                        short.TryParse(idString, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out varrintID);
                    }
                    System.Diagnostics.Debug.WriteLine("Varrint ID :" + varrintID);
                }
            }

            bool result = false;

            foreach (short hexFileProdctID in HexFileproductIDs)
            {
                if (varrintID == hexFileProdctID )result = true;
            }

            if (result) System.Diagnostics.Debug.WriteLine("competible firmware");
            else System.Diagnostics.Debug.WriteLine("Non competible firmware"); 

            return result;
        }

        public bool hasValidBootLoader(serial se)
        {
            try
            {
                string result = "";

                double bootVer = -1.0;
                System.Diagnostics.Debug.WriteLine("Check for valid boot version");
                if (writeCommand("FWID", "\r", 500, ref result, se))
                {
                    bootVer = getBootVersionNum(result);
                }
                System.Diagnostics.Debug.WriteLine("Boot version reported as " + bootVer);


                if (bootVer >= 2.3)
                {
                    result = "";
                    if (readgenConfig(ref result, se))
                    {
                        result = result.Trim().ToUpper();
                        if (result.Trim().Equals("")) return false;
                        if (result.Contains("ERROR")) return false;
                        if (result.Contains("FWUP INVALID CONFIG ID")) return false;
                        return true;
                    }

                    return true;
                }

            }
            catch
            {

            }

            return false;
        }

        public BootLoaderMode isInBootLoaderMode(ref int comportNum, ref double bootVer)
        {
            return isInBootLoaderMode(false, ref comportNum, ref bootVer);
        }

        public BootLoaderMode isInBootLoaderMode(bool onlyBeamDevice, ref int comportNum, ref double bootVer)
        {
            communicationBase comm = new communicationBase();
            BootLoaderMode output = BootLoaderMode.None;
            ArrayList portsName = comm.GetComFriendlyNames();
            bootVer = -1;
            comportNum = -1;

            foreach (string data in portsName)
            {
                if (onlyBeamDevice && !data.ToLower().Contains("beam")) continue;
                int comPort = comm.getCommNum(data);
                serial se = new serial("COM" + comPort);
                try
                {
                    if (se.IsOpen) se.Close();

                    if (se.connect())
                    {
                        string result = "";
                        if (this.writeCommand("FWID", "\r", 500, ref result, se))
                        {
                            if (result.Contains("BEAM Inmarsat FWU version"))
                                output = BootLoaderMode.BootLoader;
                            else if (result.Contains("BEAM Inmarsat High Memory FWU version"))
                                output = BootLoaderMode.HighMemory_BootLoader;
                            bootVer = getBootVersionNum(result);
                            comportNum = comPort;
                        }
                        se.disconnect();
                    }

                    se.disconnect();
                }
                catch (Exception e)
                {
                    se.disconnect();
                    System.Diagnostics.Debug.WriteLine(e.Message);

                    logDebugInfoForFWID(output, comportNum, bootVer);

                    output = BootLoaderMode.None;
                    bootVer = comportNum = -1;
                    return output;
                }
                if (comportNum != -1 && output != BootLoaderMode.None) break;
            }
            logDebugInfoForFWID(output, comportNum, bootVer); 
            return output;
        }

        public void logDebugInfoForFWID(BootLoaderMode bootMode, int commPort, double bootVer)
        {
            if (bootMode == BootLoaderMode.BootLoader)
                System.Diagnostics.Debug.WriteLine("Boot Mode: BootLoader (LM)");
            else if (bootMode == BootLoaderMode.HighMemory_BootLoader)
                System.Diagnostics.Debug.WriteLine("Boot Mode: HM BootLoader" + bootMode);
            else
                System.Diagnostics.Debug.WriteLine("Boot Mode: " + "None");

            System.Diagnostics.Debug.WriteLine("Port: " + "COM" + commPort);
            System.Diagnostics.Debug.WriteLine("Boot Version: " + bootVer);
        }

    }
}
