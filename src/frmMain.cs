using System;
using System.Windows.Forms;

namespace Falcon_Profiler
{
    /// <summary>
    /// The main window. It owns the link to the unit and the unit's parameter table and hands both
    /// to each screen. The screens that need the table stay disabled until it has been read.
    /// </summary>
    public partial class frmMain : Form
    {
        private leoComms serialcomm = new leoComms();
        private NVRAM_Structure nvram_Data = new NVRAM_Structure();
        private string firmwareVersion = "";

        public frmMain()
        {
            InitializeComponent();
            enableScreens(false);
        }

        private void frmMain_Shown(object sender, EventArgs e)
        {
            Panel waitPan = commonFunctions.enableWaitPanel(this, serialcomm);
            Application.DoEvents();
            // Writing the install details needs write access to HKLM; without it they are skipped.
            try { new Pioneer().setRegVals(); }
            catch { }
            // Quiet unless a release is found: updateManager then shows it.
            if (Properties.Settings.Default.autoVersionCheck)
            {
                string error = "";
                new updateManager().isUpdateAvailable(ref error);
            }
            if (loginHandler.driverInsatllRequrire()) loginHandler.insatllDrivers(waitPan);
            readUnit(waitPan);
        }

        /// <summary>
        /// Connects, reads the firmware version and the parameter list behind the wait panel, whose
        /// Cancel stops the read. When no unit answers but one waits in its bootloader, it offers
        /// the firmware upgrade.
        /// </summary>
        private void readUnit(Panel waitPan)
        {
            bool listRead = false;
            serialcomm.CancelRequest = false;
            commonFunctions.addStatus(waitPan, "Connecting to the unit");
            if (loginHandler.quickConnect(0, serialcomm))
            {
                firmwareVersion = readFirmwareVersion();
                commonFunctions.addStatus(waitPan, "Reading the unit's settings");
                listRead = nvram_Data.getNewNVRAM(serialcomm) == NVRAMxmlStatus.Acquired;
                serialcomm.disconnect();
                commonFunctions.disableWaitPanel(waitPan, this);
                lblStatus.Text = listRead ? "Connected" : "Connected, settings not read";
                if (!listRead) MessageBox.Show("The unit's settings could not be read. Press Connect to try again.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                firmwareVersion = "";
                commonFunctions.disableWaitPanel(waitPan, this);
                lblStatus.Text = "Not connected";
                if (loginHandler.isInUpgradeMode(serialcomm))
                {
                    if (MessageBox.Show("The unit is waiting in its bootloader for new firmware." + Environment.NewLine + "Would you like to upgrade its firmware now?", "Firmware Upgrade", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        new reprogram(firmwareVersion).ShowDialog();
                }
                else if (serialcomm.GetComFriendlyNames().Count > 0)
                    MessageBox.Show("No unit answered. Please power on the unit, check its USB cable and press Connect.", "Caution", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            lblFirmware.Text = "Firmware version: " + (firmwareVersion == "" ? "-" : firmwareVersion);
            enableScreens(listRead);
        }

        /// <summary>
        /// The text before OK of the unit's version reply, or "" when it does not answer.
        /// </summary>
        private string readFirmwareVersion()
        {
            string reply = "";
            if (!serialcomm.sendCommand("STATUS -v", global.Result_OK, 1000, ref reply)) return "";
            return reply.Substring(0, reply.IndexOf("OK")).Trim();
        }

        private void enableScreens(bool listRead)
        {
            btnPOTS.Enabled = listRead;
            btnPower.Enabled = listRead;
            btnSMS.Enabled = listRead;
            btnTracking.Enabled = listRead;
            btnTrackingDefaults.Enabled = listRead;
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            readUnit(commonFunctions.enableWaitPanel(this, serialcomm));
        }

        private void btnPOTS_Click(object sender, EventArgs e)
        {
            new frmPOTS(ref serialcomm, ref nvram_Data).ShowDialog();
        }

        private void btnPower_Click(object sender, EventArgs e)
        {
            new frmPower(ref serialcomm, ref nvram_Data).ShowDialog();
        }

        private void btnSMS_Click(object sender, EventArgs e)
        {
            new frmSMS(ref serialcomm, ref nvram_Data).ShowDialog();
        }

        private void btnTracking_Click(object sender, EventArgs e)
        {
            new EventWizard(false, ref nvram_Data, firmwareVersion).ShowDialog();
            // The wizard leaves its tracking items in the table as it edits them (E4 as decimal
            // text), so the table is read again, as Connect does, for the screens after it.
            btnConnect_Click(sender, e);
        }

        private void btnTrackingDefaults_Click(object sender, EventArgs e)
        {
            new EventWizard(true, ref nvram_Data, firmwareVersion).ShowDialog();
            btnConnect_Click(sender, e);
        }

        private void btnFirmware_Click(object sender, EventArgs e)
        {
            new reprogram(firmwareVersion).ShowDialog();
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            new AboutBox1().ShowDialog();
        }
    }
}
