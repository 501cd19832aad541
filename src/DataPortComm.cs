/*
 * Opens a serial link to the device and exchanges text commands over it. connect walks the port
 * names from GetComFriendlyNames, trying names with "Data Port" or "Command Port" first and names
 * with "Beam" second, and keeps the first port that answers "AT" with "OK". Commands go through
 * writeCommand, which passes them to outputCommand to be written and read back until the expected
 * text appears. Every method shares the single sp field, so a connect must succeed before any
 * command is sent. sleep keeps the message loop running during long waits, which lets the Cancel
 * link set CancelRequest.
 */
using System;
using System.Collections;
using System.Management;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Falcon_Profiler
{
    public class dataPortComm : communicationBase
    {
        /// <summary>
        /// The one port handle every command uses; tryConnect replaces it on each attempt, so after
        /// a failed scan it holds the last port tried.
        /// </summary>
        private serial sp;
        /// <summary>
        /// Set by the wait panel's Cancel link; a command under way stops on it.
        /// </summary>
        public bool CancelRequest = false;
        /// <summary>
        /// Protected, so a derived class may clear it and keep reading past "ERROR" text in a
        /// reply.
        /// </summary>
        protected bool stopOnError = true;

        /// <summary>
        /// Waits under 600 ms block the thread outright. Longer waits are cut into 100 ms sleeps
        /// with DoEvents between them, so a 1000 ms wait runs about ten slices and the form keeps
        /// responding.
        /// </summary>
        public void sleep(int ms)
        {

            if (ms < 600)
            {
                Thread.Sleep(ms);
            }
            else
            {
                DateTime end = DateTime.Now;
                end = end.AddMilliseconds(ms);
                // The deadline is checked before each 100 ms slice, so the wait can overrun it by
                // up to one slice.
                while (DateTime.Now < end)
                {
                    Thread.Sleep(100);
                    System.Windows.Forms.Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Returns true with sp open on the first port that passes tryConnect, and false if none
        /// does.
        /// </summary>
        public bool connect()
        {


            ArrayList useableComs = GetComFriendlyNames();
            if (useableComs.Count == 0)
            {
                MessageBox.Show("No Com Port available on your computer, please attach USB or serial cable and try again", "Caution",
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else
            {
                try
                {
                    foreach (object o in useableComs)
                    {
                        string readname = (string)o;
                        // First pass: these names are tried before any other port.
                        if (readname.Contains("Data Port") || readname.Contains("Command Port"))
                        {
                            // The port number taken from the name becomes text so tryConnect can
                            // prefix it, e.g. "4" becomes "COM4".
                            string cm = getCommNum(readname).ToString();
                            if (tryConnect(cm))
                            {
                                return true;
                            }
                        }
                    }
                    // This pass is reached only when no preferred port answered. A name that
                    // matches both passes is tried twice.
                    foreach (object o in useableComs)
                    {
                        string readname = (string)o;
                        if (readname.Contains("Beam"))
                        {
                            string cm = getCommNum(readname).ToString();

                            if (tryConnect(cm))
                            {
                                return true;
                            }
                        }
                    }

                }
                catch
                {
                }

                // An exception anywhere in the scan ends it with false instead of moving on to the
                // remaining ports.
                return false;
            }

        }

        /// <summary>
        /// Probes one port. On any failure, whether at open or at the AT check, the catch
        /// disconnects and returns false.
        /// </summary>
        public bool tryConnect(string com)
        {
            try
            {
                // 500 ms is below sleep's 600 ms threshold, so this pause blocks the UI thread.
                sleep(500);
                sp = new serial("COM" + com);
                if (sp.IsOpen) sp.Close();

                if (!sp.connect())
                {
                    throw new Exception("can not connect");
                }
                // An empty line goes out first, and whatever comes back within 100 ms is
                // discarded, so the AT check reads only its own reply.
                sp.writeLine("");
                sleep(100);
                sp.DiscardInBuffer();
                sp.ReadExisting();
                sp.DiscardInBuffer();

                string res = "";
                if (!writeCommand("AT", "OK", 1000, ref res))
                {
                    // Sends a failed AT check to the same catch as a failed open.
                    throw new Exception();
                }
                
                return true;

            }
            catch
            {
                sp.disconnect();
                return false;
            }
        }

        /// <summary>
        /// Does nothing when no port was created or it is already closed.
        /// </summary>
        public void disconnect()
        {
            if (sp != null)
            {
                if (sp.IsOpen)
                {
                    sp.Close();
                }
            }
        }

        /// <summary>
        /// The reply's payload sits between '[' and ']' as hex pairs, each pair becoming one
        /// character, e.g. "[4142]" gives "AB"; an odd last digit is dropped. Without '[' before ']'
        /// the raw reply is returned and the result is still true.
        /// </summary>
        private bool readConfig(ref string result, string command)
        {
            // Each read here may wait up to 500 ms for a carriage return to end the reply.
            if (writeCommand(command, "\r", 500, ref result))
            {
                if (result.Contains("[") && result.IndexOf(']') > result.IndexOf('['))
                {
                    int start = result.IndexOf('[') + 1;
                    int end = result.IndexOf(']');

                    result = result.Substring(start, (end - start));
                    string str = "";
                    // Stepping two digits at a time with the i + 1 bound stops before an unpaired
                    // last digit.
                    for (int i = 0; i + 1 < result.Length; i += 2)
                    {
                        // A non-hex pair makes Convert.ToInt32 throw, and nothing in readConfig
                        // catches it.
                        str += char.ConvertFromUtf32(Convert.ToInt32(result.Substring(i, 2), 16)).ToString();
                    }
                    result = str;
                }
            }
            else
            {
                result = "ERROR: Could not retrieve configuration";
                return false;
            }
            return true;
        }

        public bool writeCommand(string rstCMD, string cmdResult, int delay, ref string rstDATA)
        {
            return writeCommand(rstCMD, cmdResult, delay, ref rstDATA, true);
        }

        public bool writeCommand(string rstCMD, string cmdResult, int delay, ref string rstDATA, bool writeLine)
        {
            try
            {
                // A blank expected reply becomes "\r". An empty string would match Contains at
                // once and stop outputCommand before it read anything.
                if (cmdResult.Trim().Equals("")) cmdResult = "\r";
                return outputCommand(rstCMD, cmdResult, delay, ref rstDATA, writeLine);
            }
            catch
            {
                // Any exception that reaches here, such as a null expected reply, closes the port
                // and returns false.
                try
                {
                    if (sp.IsOpen) sp.Close();
                }
                catch { }

                return false;
            }
        }

        /// <summary>
        /// Reads until cmdResult appears, and returns false as soon as "ERROR" shows up anywhere in
        /// the reply while stopOnError is set, or once CancelRequest is set.
        /// </summary>
        public bool outputCommand(string rstCMD, string cmdResult, int delay, ref string rstDATA, bool writeLine)
        {
            try
            {
                string errorResult = "ERROR";
                if (sp.IsOpen)
                {
                    Debug.WriteLine("connection still open");
                }
                Debug.WriteLine(" > " + rstCMD);
                if (writeLine)
                    sp.writeLine(rstCMD);
                else
                    sp.Write(rstCMD);
      
                Debug.WriteLine("DATA SENT");
                Debug.WriteLine("WAITING FOR RESPONSE");

                sp.ReadTimeout = delay;
                rstDATA = "";

                // The whole accumulated reply is tested each time, so an expected text split
                // across reads, e.g. "O" then "K", still matches.
                while (!rstDATA.Contains(cmdResult))
                {
                    int readChars = 0;
                    char[] data = new char[99999];

                    // With nothing buffered, a one-character read waits for the next byte.
                    // Otherwise everything already waiting is taken in one read.
                    if (sp.BytesToRead == 0)
                    {
                        readChars = sp.Read(data, 0, 1);
                    }
                    else
                    {
                        readChars = sp.Read(data, 0, sp.BytesToRead);
                    }
                    // Only the characters actually read are appended.
                    rstDATA = rstDATA + (new string(data, 0, readChars));

                    // Lets the Cancel link's click run between reads so CancelRequest can be seen
                    // below.
                    Application.DoEvents();

                    if ((stopOnError && rstDATA.Contains(errorResult)) || CancelRequest)
                        return false;
                }

                Debug.WriteLine(" < " + rstDATA);
                // After a match, the pause and the discards drop any trailing bytes so they are
                // not taken as the next command's reply.
                sleep(100);
                sp.ReadExisting();
                sp.DiscardOutBuffer();
                sp.DiscardInBuffer();

                return true;
            }
            catch
            {
               // Logs the text read so far, anything still waiting and the expected text.
               Debug.WriteLine("ERROR inDATA:" + rstDATA  + sp.ReadExisting() + "|Was expected:" + cmdResult);               
                return false;
            }
        }



    }
}
