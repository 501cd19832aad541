using System.Windows.Forms;

namespace Falcon_Profiler
{
    /// <summary>
    /// The link to the unit's application (config) port that every screen holds. Each operation
    /// connects, sends its commands and disconnects; the port is the one loginHandler.quickConnect
    /// last stored in the settings.
    /// </summary>
    public class leoComms : dataPortComm
    {
        public new bool connect()
        {
            return connect(true);
        }

        /// <summary>
        /// Opens the port saved in Settings.comport (stored as the number minus one) and clears any
        /// earlier cancel. When that port does not answer and searchPorts is set, the unit is looked
        /// for with loginHandler.quickConnect.
        /// </summary>
        public bool connect(bool searchPorts)
        {
            CancelRequest = false;
            if (tryConnect((Properties.Settings.Default.comport + 1).ToString())) return true;
            return searchPorts && loginHandler.quickConnect(0, this);
        }

        public bool sendCommand(string command, string expected, int delay, ref string reply)
        {
            return sendCommand(command, expected, delay, ref reply, true, false);
        }

        /// <summary>
        /// Sends the command with a carriage return and reads until expected arrives. With
        /// stopOnError the reply fails as soon as it holds "ERROR"; without it a reply may carry
        /// that word (message texts, descriptions) and only a time-out fails it. reply keeps what
        /// was read in both cases.
        /// </summary>
        public bool sendCommand(string command, string expected, int delay, ref string reply, bool stopOnError, bool showError)
        {
            this.stopOnError = stopOnError;
            bool ok = writeCommand(command, expected, delay, ref reply);
            if (!ok && showError) MessageBox.Show("The unit did not answer " + command + ": " + reply, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return ok;
        }

        /// <summary>
        /// Asks the unit to restart into its bootloader for a firmware upload.
        /// </summary>
        public void setReprogram()
        {
            string reply = "";
            sendCommand("REPROGRAM", global.Result_OK, 1000, ref reply);
        }
    }
}
