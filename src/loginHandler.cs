/*
 * Finds and opens the terminal's serial link and checks its USB driver setup. quickConnect and
 * selectcommPort list ports through leoComms.GetComFriendlyNames and pick them by substrings of
 * their friendly names. A successful quickConnect stores the chosen port in the application
 * settings. driverInsatllRequrire combines a Plug and Play query with a registry scan to decide
 * whether insatllDrivers should be offered. The install path pumps Windows messages while it
 * waits, so the form keeps repainting.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace Falcon_Profiler
{
    static class loginHandler
    {
        /// <summary>
        /// Incremented once per quickConnect or isInUpgradeMode call that gets past the empty-port
        /// check; nothing here resets it.
        /// </summary>
        public static int connTry = 0;
        /// <summary>
        /// Tries ports in two passes and returns on the first port tryConnect accepts: first names
        /// containing "Application Port" or "Config Port", then names containing "Beam". A port
        /// matching both passes is tried twice. Returns false when there are no ports, when nothing
        /// connects or when any call throws.
        /// </summary>
        public static bool quickConnect(int reasonNO,leoComms serComm)
        {
            System.Collections.ArrayList ls = serComm.GetComFriendlyNames();
            if (ls.Count == 0)
            {
                MessageBox.Show("No Com Port available on your computer, please attach USB or serial cable and try again", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            try
            {
                connTry++;

                foreach (object obSel in ls)
                {
                    string comportSel = (string)obSel;
                    if (comportSel.Contains("Application Port") || comportSel.Contains("Config Port"))
                    {
                        if (serComm.tryConnect(serComm.getCommNum(comportSel).ToString()))
                        {
                            int commNum = serComm.getCommNum(comportSel);
                            // The setting holds the port number minus one, so a successful connect
                            // on COM5 saves 4.
                            Properties.Settings.Default.comport = commNum-1;
                            Properties.Settings.Default.Save();
                            return true;
                        }
                    }
                }

                foreach (object ob in ls)
                {
                    string comport = (string)ob;
                    if (comport.Contains("Beam"))
                    {
                        if (serComm.tryConnect(serComm.getCommNum(comport).ToString()))
                        {
                            int commNum = serComm.getCommNum(comport);
                            Properties.Settings.Default.comport = commNum-1;
                            Properties.Settings.Default.Save();
                            return true;
                        }
                    }
                }
            }
            catch { return false; }
            return false;
        }
        
        //this one is mainto upgrde radio
        public static bool isInUpgradeMode(leoComms serComm)
        {
            // Only looks at friendly names containing "Beam". selectcommPort probes the ports only
            // when the resulting flags match, and true means some Beam port answered that probe.
            // An empty list or any exception gives false.
            System.Collections.ArrayList ls = serComm.GetComFriendlyNames();            
            if(ls.Count==0)return false;
            try
            {
                connTry++;
                bool comPortFound=false;
                bool beamDataPortFound=false;
                bool beamConfigPortFound=false;
                bool beamCommandPortFound=false;
                
                foreach (string comport in ls)
                {
                    if (comport.Contains("Beam"))
                    {
                        if (comport.Contains("Application Port"))
                            comPortFound = true;
                        if (comport.Contains("Data Port"))
                            beamDataPortFound = true;
                        if (comport.ToLower().Contains("Config PORT".ToLower()))
                            beamConfigPortFound = true;
                        if (comport.ToLower().Contains("Command PORT".ToLower()))
                            beamCommandPortFound = true;
                    }
                }
                // Holds when no Beam name has "Application Port" but one has "Data Port"; the
                // second check holds when a Command port shows without a Config port (both texts
                // matched case-insensitively).
                if (comPortFound==false && beamDataPortFound==true)//not in upgrade mode assume user have connected all the ports                    
                {
                    if(selectcommPort(serComm)!=-1)
                        return true;
                }
                if(beamConfigPortFound==false && beamCommandPortFound==true)//not in upgrade mode assume user have connected all the ports                    
                {
                    if(selectcommPort(serComm)!=-1)
                        return true;
                }
                return false;
            }
            catch { return false; }
        }

        /// <summary>
        /// For every port whose name contains "beam" in any case, opens it on its own serial object
        /// and passes FWID, the expected reply text and 500 to communicator.writeCommand. Probing
        /// continues after a match, so the last matching port number wins, or -1 if none matched.
        /// Ports that fail to open or throw other errors are skipped.
        /// </summary>
        private static int selectcommPort(leoComms serComm)
        {
            System.Collections.ArrayList ls = serComm.GetComFriendlyNames();
            int comNumber = -1;
            communicator cmdr = new communicator();
            foreach (string comport in ls)
            {                
                if (comport.ToLower().Contains("beam") == false)
                    continue;

                int commNum = serComm.getCommNum(comport);
                serial com = new serial("COM" + commNum);
                try
                {
                    if (com.IsOpen)
                        com.Close();
                    if (com.connect())
                    {
                        string respData = "";
                        bool moveToNext = cmdr.writeCommand("FWID", "BEAM Inmarsat FWU version", 500, ref respData, com);
                        if (moveToNext)
                        {
                            comNumber = commNum;
                        }
                        com.disconnect();
                    }

                    com.disconnect();
                }
                catch (System.UnauthorizedAccessException)
                {
                    // An access error ends the whole scan with -1 after asking the user to run as
                    // administrator, even if an earlier port had matched.
                    com.disconnect();
                    MessageBox.Show("Falcon cannot access certain files that are require to reprogram. Please run Falcon as administrator and try again", 
                        "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return -1;
                }
                catch { }
            }
            return comNumber;
        }



        /// <summary>
        /// Searches case-insensitively for the device ID as a substring of any value under any
        /// subkey of the fixed device-class key in ControlSet001. A subkey that can't be read is
        /// skipped rather than ending the search. A missing class key gives false.
        /// </summary>
        private static bool isDriversInstalled(string drviceID)
        {
            try
            {
                Microsoft.Win32.RegistryKey localMachine = Microsoft.Win32.Registry.LocalMachine;
                string keyPath = "SYSTEM\\ControlSet001\\Control\\Class\\{4D36E978-E325-11CE-BFC1-08002BE10318}";
                Microsoft.Win32.RegistryKey classNode = localMachine.OpenSubKey(keyPath);

                if (classNode == null)
                    return false;

                using (classNode)
                foreach (string subKeyPath in classNode.GetSubKeyNames())
                {
                    try
                    {
                        using (Microsoft.Win32.RegistryKey subNode = localMachine.OpenSubKey(keyPath + "\\" + subKeyPath))
                        foreach (string keyName in subNode.GetValueNames())
                        {
                            if (subNode.GetValue(keyName).ToString().ToLower().Contains(drviceID.ToLower()))
                                return true;
                        }
                    }
                    catch { }//move to the next subkey
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// Lists every Win32_PnPEntity on the local machine through WMI and returns true when a
        /// DeviceID contains the given ID (case-sensitive). The 2-second timeout bounds the class
        /// lookup. An entity without a readable DeviceID is skipped, and any other failure gives
        /// false.
        /// </summary>
        private static bool isDeviceConnected(string drviceID)
        {

            try
            {
                System.Management.ManagementPath m_Path = new System.Management.ManagementPath();
                System.Management.ManagementClass m_Class = null;
                m_Path.Server = ".";
                m_Path.NamespacePath = @"root\CIMV2";
                m_Path.RelativePath = "Win32_PnPentity";
                using (m_Class = new System.Management.ManagementClass(new System.Management.ManagementScope(m_Path), m_Path, new System.Management.ObjectGetOptions(null, new TimeSpan(0, 0, 0, 2), true)))
                {
                    using (System.Management.ManagementObjectCollection col = m_Class.GetInstances())
                    foreach (System.Management.ManagementObject mo in col)
                    using (mo)
                    {
                        try
                        {
                            System.Management.PropertyDataCollection c = mo.Properties;
                            if (c["DeviceID"].Value.ToString().Contains(drviceID))
                                return true;

                        }
                        catch { }
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// True only when the device is attached but its ID is missing from the registry scan; if
        /// the device is absent, the registry is never checked.
        /// </summary>
        public static bool driverInsatllRequrire()
        {
            try
            {
                string devID = "USB\\VID_2461&PID_0100";
                if (isDeviceConnected(devID))//any beam device is attached
                {
                    if (!isDriversInstalled(devID))//drivers has not been installed
                    {
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            return false;
        }

        /// <summary>
        /// Picks the installer by process bitness: IntPtr.Size is 4 in a 32-bit process, so the
        /// 32bit file runs even on 64-bit Windows. On Yes it shows a status, runs the installer to
        /// completion and then waits six more seconds. Declining returns without installing; an
        /// exception, such as a missing installer, is shown.
        /// </summary>
        public static void insatllDrivers(Panel waitPan)
        {
            try
            {
                string path = Application.StartupPath;

                
                path += "\\Beam USB Driver\\setup files\\Inmarsat\\";
                if (System.IntPtr.Size == 4)
                    path += "driver 32bit.exe";
                else
                    path += "driver 64bit.exe";
                if (MessageBox.Show("Falcon cannot communicate because the USB drivers were not present." + Environment.NewLine +
                "Would you like to install USB driver now?", "USB driver", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    commonFunctions.addStatus(waitPan, "Installing required drivers");
                    runSetupFile(path);
                    sleep(6000);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The USB driver could not be installed" + Environment.NewLine + Environment.NewLine + ex.Message, "USB driver", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// For about 15 seconds it repeatedly closes any Found New Hardware window, then starts the
        /// installer and blocks, pumping messages, until it exits. Environment.CurrentDirectory
        /// changes for the whole process and is not restored.
        /// </summary>
        public static void runSetupFile(string path)
        {
            DateTime time = DateTime.Now;
            while (DateTime.Now.Subtract(time).Seconds < 15)
            {
                findNewHardware();
                Application.DoEvents();
            }
            System.Diagnostics.Process process = new System.Diagnostics.Process();
           
            process.StartInfo.WorkingDirectory = Application.StartupPath; 
            Environment.CurrentDirectory = Application.StartupPath;
            process.StartInfo.FileName = path;
            process.Start();

            while (!process.HasExited)
                Application.DoEvents();
        }

        /// <summary>
        /// Kills only the first process whose main window title exactly matches a wizard title,
        /// then waits 200 ms; any other match waits for the next call.
        /// </summary>
        public static void findNewHardware()
        {
            Process[] processes = System.Diagnostics.Process.GetProcesses();
            foreach (Process pro in processes)
            {
                if (pro.MainWindowTitle.Equals("Found New Hardware Wizard") ||
                    pro.MainWindowTitle.Equals("Found New Hardware"))
                {
                    pro.Kill();
                    Thread.Sleep(200);
                    return;
                }
            }
            Application.DoEvents();
        }


        /// <summary>
        /// Waits under 600 ms block outright. Longer ones sleep in 100 ms steps with message
        /// pumping between them, so sleep(6000) takes about 60 steps.
        /// </summary>
        public static void sleep(int ms)
        {
            if (ms < 600)
            {
                Thread.Sleep(ms);
                return;
            }

            DateTime time = DateTime.Now;
            time = time.AddMilliseconds(ms);
            while (DateTime.Now < time)
            {
                Thread.Sleep(100);
                Application.DoEvents();
            }
        }
    }

    /// <summary>
    /// SerialPort preset to 9600 baud, 8 data bits, no parity, one stop bit, no handshake, UTF-8,
    /// DTR on and RTS off. cport only becomes PortName when connect runs.
    /// </summary>
    public class serial : System.IO.Ports.SerialPort
    {
        public string inData;
        public string cport;

        public serial(string comport)
            : base()
        {
            this.BaudRate = 9600;
            this.Parity = System.IO.Ports.Parity.None;
            this.DataBits = 8;
            this.Encoding = Encoding.UTF8;
            this.Handshake = System.IO.Ports.Handshake.None;
            this.StopBits = System.IO.Ports.StopBits.One;
            this.DtrEnable = true;
            this.RtsEnable = false;
            this.cport = comport;
            this.inData = "";
        }

        /// <summary>
        /// Raises DTR, waits about 100 ms, closes the port if it is already open and then reopens
        /// it. Any exception, such as a missing or busy port, is written to debug output and
        /// returns false.
        /// </summary>
        public bool connect()
        {
            try
            {
                this.PortName = this.cport;
                this.DtrEnable = true;
                sleep(100);

                if (this.IsOpen)
                {
                    this.Close();
                }
                this.Open();
            }
            catch (Exception ex)
            {
                Debug.WriteLine("connect Problem:" + ex.ToString());
                return false;
            }
            return true;
        }

        public void sleep(int ms)
        {

            for (int i = 0; i < ms; i++)
            {
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// Waits about 100 ms before closing an open port and drops DTR in either case. It always
        /// returns true, so the repeated call in selectcommPort is harmless.
        /// </summary>
        public bool disconnect()
        {
            if (this.IsOpen)
            {
                sleep(100);
                this.Close();
            }
            this.DtrEnable = false;
            return true;
        }

        /// <summary>
        /// Ends the text with a carriage return only. Returns false without writing when the port
        /// is closed or the write throws.
        /// </summary>
        public bool writeLine(string data)
        {
            try
            {
                if (this.IsOpen)
                {
                    Application.DoEvents();
                    this.Write(data + "\r");
                }
                else
                    return false;
            }
            catch { return false; }
            return true;
        }
        private void port_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
        }

        /// <summary>
        /// Returns what is buffered, or "" at once. Mono's own ReadExisting blocks while nothing has
        /// arrived.
        /// </summary>
        public new string ReadExisting()
        {
            return BytesToRead > 0 ? base.ReadExisting() : "";
        }

        public void clearInData()
        {
            inData = "";
        }
    }
}
