/*
 * Acts as the hub form for POTS settings. Four picture buttons each open a modal sub-form given
 * the stored potsData, and Save uploads that data through commonFunctions.savePotsSettings behind
 * a wait panel. On Close, the static isPotsModified flag decides whether the user is first offered
 * an upload.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Falcon_Profiler
{
    public partial class frmPOTS : Form
    {
        /// <summary>
        /// Public and static, so one value serves every frmPOTS. This form only reads it on Close
        /// and resets it to false after Save.
        /// </summary>
        public static bool isPotsModified = false;

        private NVRAM_Structure potsData;
        private leoComms serialcomm;

        public frmPOTS(ref leoComms _serialcomm,ref NVRAM_Structure _potsData)
        {
            InitializeComponent();
            potsData = _potsData;
            serialcomm = _serialcomm;
        }
       
        private void frmPots_Load(object sender, EventArgs e)
        {
            
        }

        private void frmPots_Shown(object sender, EventArgs e)
        {
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            if (isPotsModified)
            {
                // Yes saves and returns without closing, so the form stays open after the upload.
                // No closes without saving.
                if (MessageBox.Show("You are about to exit out of POTS settings. You have made changes to these settings, do you wish for them to be uploaded to the unit now?", "caution", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    btnSave_Click(sender, e);
                    return;
                }
            }
            Close();
        }

        private void btnTimeouts_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the sub-form closes. Dispose then frees it, since a modally
            // shown form is not disposed when it closes.
            frmTimeouts timeouts = new frmTimeouts(ref potsData);
            timeouts.ShowDialog();
            timeouts.Dispose();
        }

        /// <summary>
        /// Returns the text between the first '(' and the last ')', e.g. "OK (12)" gives "12". Without
        /// a '(' before a ')' the result is empty.
        /// </summary>
        private string parseResult(string unitData)
        {
            int start = 0, end = 0;
            start = unitData.IndexOf('(');
            end = unitData.LastIndexOf(')');

            // end > start also rejects a ')' that comes before the '(', e.g. "a)b(c" gives an
            // empty result.
            if (start != -1 && end > start)
            {
                return unitData.Substring(start + 1, end - start - 1);
            }
            else
            {
                return "";
            }
        }

        private void btnTones_Click(object sender, EventArgs e)
        {
            frmTones tones = new frmTones(ref potsData);
            tones.ShowDialog();
            tones.Dispose();
        }

        private void enableButtons()
        {
            btnTones.Enabled = true;
            btnPhoneNum.Enabled = true;
            btnTimeouts.Enabled = true;
            btnGains.Enabled = true;
            btnSave.Enabled = true;
            btnClose.Enabled = true;           
        }

        /// <summary>
        /// Turns off all six controls, Close included.
        /// </summary>
        private void disableButtons()
        {
            btnTones.Enabled = false;
            btnPhoneNum.Enabled = false;
            btnTimeouts.Enabled = false;
            btnGains.Enabled = false;
            btnSave.Enabled = false;
            btnClose.Enabled = false;
        }

        /// <summary>
        /// Returns false when connect fails or throws, and true otherwise. The port is closed on
        /// both the normal path and the exception path.
        /// </summary>
        private bool downloadFromUnit()
        {
            try
            {
                bool error = false;
                string setting = "";
                
                if (serialcomm.connect())
                {
                    if (error)
                        MessageBox.Show("The following settings could not be retrieved" + Environment.NewLine + Environment.NewLine + setting + Environment.NewLine + Environment.NewLine + "While there was a problem in retrieving the above setting(s), all other values have been retrieved.", "Errors", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    serialcomm.disconnect();                   
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                serialcomm.disconnect();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the first space-separated token when the reply contains "OK" and that token
        /// parses as an integer, e.g. "600 OK" gives "600". Otherwise it returns an empty string.
        /// </summary>
        private string parseImpedance(string responce)
        {
            if (responce.Contains("OK"))
            {
                string[] res = responce.Split(' ');
                int val = 1;
                if (int.TryParse(res[0], out val))
                    return res[0];
            }
            return "";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // No turns the buttons back on and sends nothing.
            if (MessageBox.Show("The settings you may have changed could impact the performance of your unit. Do you wish to continue?", "caution", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {                
                enableButtons();
                return;
            }

            // The wait panel covers the form during the upload. isPotsModified is cleared
            // afterwards whatever the outcome, since no result from savePotsSettings is checked
            // here.
            Panel waitPanel = commonFunctions.enableWaitPanel(this);
            commonFunctions.savePotsSettings(potsData, serialcomm, true);           
            
            isPotsModified = false;
            commonFunctions.disableWaitPanel(waitPanel, this);
            
        }

        private void btnPhoneNum_Click(object sender, EventArgs e)
        {
            frmPhoneNumbers phoneNumbers = new frmPhoneNumbers(ref potsData);
            phoneNumbers.ShowDialog();
            phoneNumbers.Dispose();
        }


        private void btnGains_Click(object sender, EventArgs e)
        {
            frmGains gains = new frmGains(ref potsData);
            gains.ShowDialog();
            gains.Dispose();
        }
        
    }
}
