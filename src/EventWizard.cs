/*
 * Runs a step-by-step dialog for editing a unit's tracking triggers. It loads the settings from an
 * NVRAM_Structure into its controls, lets the user step through a series of panels, then writes
 * the settings back and saves them on a background worker. After saving it shows either a summary
 * or a server synchronization panel. grpBox0 to grpBox5, grpBoxSummary and grpBoxSycnLTO are shown
 * one at a time, and btnNext_Click and btnBack_Click pick the next step by checking which panel is
 * visible, so panel visibility is the wizard's state. Values move between tagged controls and
 * nvram_Data through getAllControls and commonFunctions.loadForm/saveValue, and the boolean
 * triggers travel as a bit mask in txtTRIG. finishProcess builds proAlarmNum, which
 * btnSycnLTO_Click encrypts and sends to a web service whose reply fills gridView.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace Falcon_Profiler
{
    public partial class EventWizard : Form
    {

        /// <summary>
        /// One serial link is shared by saveTrackingSettings, which runs on the background worker,
        /// and by getIMEI's status query.
        /// </summary>
        private leoComms serialcomm = new leoComms();
        /// <summary>
        /// Read into the controls at load and overwritten by wizardEquationChanges just before the
        /// save.
        /// </summary>
        NVRAM_Structure nvram_Data;
        /// <summary>
        /// When true, Load saves at once without showing the editing steps, and finishProcess shows
        /// the summary panel instead of the sync panel.
        /// </summary>
        Boolean facDefault = false;
        /// <summary>
        /// A comma-terminated list of message numbers, for example "1,2,3,5,". It is rebuilt by
        /// every finishProcess run and stays empty before the first one.
        /// </summary>
        string proAlarmNum = "";
        string firmwareNum = "";
        /// <summary>
        /// Filled by saveTrackingSettings through its ref argument, one command per line;
        /// btnShowRmtCmd_Click formats each line for display.
        /// </summary>
        string remoteCommands = "";
        

        /// <summary>
        /// Builds the controls only: designPanels, the window size and the settings fields are not
        /// set up here.
        /// </summary>
        public EventWizard()
        {
            
            InitializeComponent();
        }

       

        /// <summary>
        /// The main entry point. The caller supplies the settings to edit, the firmware number sent
        /// during synchronization, and whether to save straight away.
        /// </summary>
        public EventWizard(Boolean _facDefault, ref NVRAM_Structure _nvram_Data, string _firmwareNum)
        {

            InitializeComponent();

            // Must follow InitializeComponent because it walks this.Controls, which is empty until
            // then.
            designPanels();

            this.BackgroundImage = Properties.Resources.Background_Empty;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.nvram_Data = _nvram_Data;
            this.firmwareNum = _firmwareNum;

            grpBox1.Visible = true;
            grpBox2.Visible = false;
            grpBox3.Visible = false;
            grpBoxExtra.Visible = false;
            grpBox4.Visible = false;
            grpBoxSummary.Visible = false;
            btnNext.Enabled = false;
            btnBack.Enabled = false;

            // The designer lays every panel out side by side on a 2562x866 client area. Shrinking
            // the window leaves only the panel moved to 12,12 and the button bar in view.
            this.Size = new System.Drawing.Size(644, 371);

            // Index 1 selects "4" in the list "3" to "6". loadSettingstoWizard runs later, on
            // Load, and can replace this choice through the control's Tag.
            ddlMessageAccuracy.SelectedIndex = 1;
            
            this.facDefault = _facDefault;
        }

        //
        //Set initial default values.
        //
        private void EventWizard_Load(object sender, EventArgs e)
        {
            // The factory-default path skips the editing panels and saves at once. Any exception
            // is swallowed, and the window stays open on whichever panel finishProcess left
            // visible.
            if (facDefault)
            {
                try
                {
                    
                    
                    if(!finishProcess()) this.Close();
                    grpBox0.Visible = false;
                    grpBox1.Visible = false;
                    btnNext.Enabled = true;
                }
                catch { }
                
            }
            else
            {
                // The settings must be loaded before step 1 appears, so that every later panel
                // already shows the stored values.
                this.loadSettingstoWizard();
                grpBox0.Visible = false;
                grpBox1.Visible = true;
                btnNext.Text = "Next >";
                btnNext.Enabled = true;
                btnBack.Enabled = true;
                lblSteps.Text = "Step 1 of 5";
                lblSteps.Visible = true;
                panSteps.Visible = true;
                // Back is enabled a few lines up but ends disabled, because step 1 has no previous
                // step.
                btnBack.Enabled = false;
                grpBox1.Left = 12; grpBox1.Top = 12;
            }
        }

        /// <summary>
        /// Runs two load passes, then decodes the trigger mask. Tagged controls in grpBox2 and
        /// grpBox3 are read with minute/second units. Those in grpBox4 and grpBoxAdtionalInfo are
        /// read without units. The second pass also fills txtTRIG, whose integer is then split into
        /// userTriggers one bit per element.
        /// </summary>
        private void loadSettingstoWizard()
        {
            ArrayList allControlsBox = new ArrayList();
            getAllControls(ref allControlsBox, grpBox2);
                getAllControls(ref allControlsBox, grpBox3);
                
                commonFunctions.loadForm(allControlsBox, nvram_Data, Measurement.minutes, Measurement.seconds);

            allControlsBox = new ArrayList();
            getAllControls(ref allControlsBox, grpBox4);
                getAllControls(ref allControlsBox, grpBoxAdtionalInfo);

                commonFunctions.loadForm(allControlsBox, nvram_Data);

            Int32 triggerValue = 0;
            // If the text does not parse, triggerValue stays 0 and every flag below becomes false.
            Int32.TryParse(txtTRIG.Text, out triggerValue);
            for (int i = 0; i < nvram_Data.userTriggers.Length; i++)
            {
                // Bit i sets element i. For example, "5" is binary 101, so userTriggers[0] and
                // userTriggers[2] become true and all others false.
                if ((triggerValue & (1 << i)) > 0)
                    nvram_Data.userTriggers[i] = true;
                else
                    nvram_Data.userTriggers[i] = false;
            }

            chkBeep.Checked = nvram_Data.userTriggers[(int)EventTrigger.Beep];
            chkIOLoop.Checked = nvram_Data.userTriggers[(int)EventTrigger.IOLoop];
            chkBoxMessageAccuracy.Checked = nvram_Data.userTriggers[(int)EventTrigger.MessageAccuracy];
            chkBoxAccOn.Checked = nvram_Data.userTriggers[(int)EventTrigger.AccOn];
            chkBoxAccOff.Checked = nvram_Data.userTriggers[(int)EventTrigger.AccOff];
            chkBoxPosRpt.Checked = nvram_Data.userTriggers[(int)EventTrigger.PosRpt];
            chkBoxSleepTime.Checked = nvram_Data.userTriggers[(int)EventTrigger.SleepTime];
            chkBoxRmtPolling.Checked = nvram_Data.userTriggers[(int)EventTrigger.RmtPolling];
            chkBoxBtnPress.Checked = nvram_Data.userTriggers[(int)EventTrigger.BtnPress];
            chkBoxMovement.Checked = nvram_Data.userTriggers[(int)EventTrigger.Movement];
            chkBoxEmeMsg.Checked = nvram_Data.userTriggers[(int)EventTrigger.EmeMsg];
            chkBoxAVnotifications.Checked = nvram_Data.userTriggers[(int)EventTrigger.AVnotifications];
            chkBoxAck.Checked = nvram_Data.userTriggers[(int)EventTrigger.Ack];
            chkCancelEmergency.Checked = nvram_Data.userTriggers[(int)EventTrigger.CancelEme];

            // The Yes/No radio choice is restored from the flag at index 27.
            if (nvram_Data.userTriggers[27]) rdoLTO.Checked = true;
            else rdoCustom.Checked = true;
        }

        private bool isValidTime(CheckBox c, string s, string msgName)
        {
            // Applies the default inclusive range of 1 to 10080.
            return isValidTime(c, s, msgName, 1, 10080);
        }

        private bool isValidTime(CheckBox c, string s, string msgName, int minTime, int maxTime)
        {
            return isValidTime(s, msgName, minTime, maxTime);
        }

        /// <summary>
        /// A parse failure and an out-of-range value both land in the catch, which shows one error
        /// box and returns false. With a range of 30 to 10080, "20" and "" return false and "60"
        /// returns true.
        /// </summary>
        private bool isValidTime(string s, string msgName, int minTime, int maxTime)
        {
            try
            {
                int val = Int32.Parse(s);
                if (val < minTime || val > maxTime) throw new Exception();
                return true;
            }
            catch
            {
                MessageBox.Show("Invalid values for " + msgName, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        //
        //Next Button
        //

        private void btnNext_Click(object sender, EventArgs e)
        {

            // The first visible panel in this chain decides the step. Each branch moves forward
            // exactly one panel per click.
            if (grpBox0.Visible)
            {
                grpBox0.Visible = false;
                grpBox2.Visible = true;
                btnNext.Text = "Next >";
                btnNext.Enabled = true;
                btnBack.Enabled = true;
                
                grpBox2.Left = 12; grpBox2.Top = 12;
            }
            else if (grpBox1.Visible)
            {
                // rdoLTO starts checked in the designer, so this error only appears if both radio
                // buttons end up unchecked.
                if (!rdoLTO.Checked && !rdoCustom.Checked)
                {
                    MessageBox.Show("Please select One", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                grpBox1.Visible = false;
                btnBack.Enabled = true;
                grpBox2.Left = 12; grpBox2.Top = 12;
                grpBox2.Visible = true;
                lblSteps.Text = "Step 2 of 5";
                return;
            }
            else if (grpBox2.Visible)
            {
                // The ranges match the hint labels: 30 to 10080 for position reports and 5 to
                // 10080 for alerts. If the first check fails, the second is never run.
                if (!isValidTime(txtPosMsgTime.Text, "Periodic position message Time", 30, 10080))
                    return;
                if (!isValidTime(txtEmeMsgTime.Text, "Instant/alert message Time", 5, 10080))
                    return;

                grpBox2.Visible = false;
                grpBox3.Visible = true;
                btnBack.Enabled = true;
                lblSteps.Text = "Step 3 of 5";
                
                grpBox3.Left = 12; grpBox3.Top = 12;
                return;
            }
            else if (grpBox3.Visible)
            {
                grpBox3.Visible = false;
                
                // With rdoLTO the message-format panel grpBox4 is skipped and the flow goes
                // straight to the upload panel. Next becomes Upload and moves right to 312.
                if (rdoLTO.Checked)
                {
                    this.panSMSdestCust.Visible = false;
                    this.lblSMSDestination.Visible = false;
                    this.panHeadings.Visible = false;
                    this.grpMsgItems.Visible = false;
                    grpBox5.Visible = true;
                    grpBox5.Left = 12; grpBox5.Top = 12;
                    btnNext.Text = "Upload";
                    btnNext.Left = 312;
                }
                else
                {
                    this.panSMSdestCust.Visible = true;
                    this.lblSMSDestination.Visible = true;
                    this.panHeadings.Visible = true;
                    this.grpMsgItems.Visible = true;
                    grpBox4.Visible = true;
                    grpBox4.Left = 12; grpBox4.Top = 12;
                }

                lblSteps.Text = "Step 4 of 5";
                return;
            }
            else if (grpBox4.Visible)
            {
                // Validation applies only while the destination box is visible, which is only on
                // the path where rdoLTO is not checked.
                if (this.txtSMSdestination.Visible)
                {
                    if (this.txtSMSdestination.Text.Trim() == "")
                    {
                        MessageBox.Show("Please provide SMS destination", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    this.txtSMSdestination.Text = this.txtSMSdestination.Text.Trim();
                    // Replace converts every '+' in the text, not only the leading one. For
                    // example, "+4412" becomes "004412".
                    if (this.txtSMSdestination.Text.StartsWith("+"))
                        this.txtSMSdestination.Text = this.txtSMSdestination.Text.Replace("+", "00");
                }

                grpBox4.Visible = false;
                grpBox5.Visible = true;
                grpBox5.Left = 12; grpBox5.Top = 12;
                lblSteps.Text = "Step 5 of 5";
                btnNext.Text = "Upload";
                btnNext.Left = 312;
                return;
            }
            else if (grpBox5.Visible)
            {

                // The charges agreement must be ticked before anything is saved.
                if (!chkSmsSbdAgree.Checked)
                {
                    MessageBox.Show("You must agree with the charges associated with mobile originated SMS and SBD services", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return ;
                }

                // finishProcess hides grpBox5 and shows either the summary or the sync panel, so
                // the next click reaches one of the two closing branches below. On the sync path
                // the IMEI is then read from the device to prefill the login form, without error
                // boxes for an empty reply.
                finishProcess();
                if (rdoLTO.Checked)
                {
                    this.txtIMEI.Text = getIMEI(false);
                }
            }
            else if (grpBoxSummary.Visible)
            {
                // Finish closes with OK, after the settings were already saved.
                this.DialogResult = DialogResult.OK;
                this.Close();                
            }
            else if (grpBoxSycnLTO.Visible)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();   
            }
        }

        /// <summary>
        /// Copies the control values into nvram_Data, saves them on a BackgroundWorker while the UI
        /// thread pumps messages, then switches to the final panel and builds the summary. A save
        /// error is only reported in a message box, and the method still returns true.
        /// </summary>
        private Boolean finishProcess()
        {
            Panel waitPan = commonFunctions.enableWaitPanel(this);
            {

                wizardEquationChanges();
                // Cleared so the ref parameter collects only this run's commands.
                remoteCommands = "";

                //FOR SAVING THE TRACKING SETTINGS
                bool processing = true;
                BackgroundWorker bgw = new BackgroundWorker();
                bgw.WorkerReportsProgress = true;
                bgw.DoWork += new DoWorkEventHandler(
                    delegate(object o, DoWorkEventArgs args)
                    {
                        commonFunctions.saveTrackingSettings(nvram_Data, serialcomm, facDefault, ref remoteCommands);
                        // If DoWork throws, this line is skipped. The completed handler clears the
                        // flag as well, so the wait loop ends either way.
                        processing = false;

                    });

                bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(
                    delegate(object o, RunWorkerCompletedEventArgs args)
                    {
                        processing = false;
                        if (args.Error != null) MessageBox.Show("The tracking settings could not be saved" + Environment.NewLine + Environment.NewLine + args.Error.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    });
                bgw.RunWorkerAsync();

                // DoEvents keeps the window painting and lets RunWorkerCompleted, which is raised
                // on this UI thread, run and end the loop.
                while (processing)
                {
                    Application.DoEvents();
                }

                grpBox5.Visible = false;
                btnNext.Text = "Finish";
                // The summary shows when the unit is not set up for the server, or when saving
                // factory defaults. Otherwise the sync panel replaces the button bar, and the sync
                // panel has its own exit link.
                if (rdoLTO.Checked == false || facDefault == true)
                {
                    grpBoxSummary.Visible = true;
                    grpBoxSummary.Left = 12;
                    grpBoxSummary.Top = 12;
                    grpBoxSummary.Width = 601;
                }
                else
                {
                    grpBoxSycnLTO.Left = 12;
                    grpBoxSycnLTO.Top = 12;
                    grpBoxSycnLTO.Visible = true;
                    grpButtonPan.Visible = false;
                }
                btnCancle.Enabled = false;
                btnBack.Enabled = false;
                lblSteps.Visible = false;
                panSteps.Visible = false;
                btnNext.Left = 220;

                // Entries follow the checkbox states rather than nvram_Data. With only AccOn,
                // AccOff and BtnPress checked, proAlarmNum becomes "1,2,23,".
                proAlarmNum = "";
                //Output Summary
                txtAlarmSummary.Text = "Message # \t Message/Alarm Type" + Environment.NewLine + Environment.NewLine;
                if (chkBoxAccOn.Checked)
                {
                    txtAlarmSummary.Text += "1 \t\t Accessories Turned ON Message" + Environment.NewLine;
                    proAlarmNum += "1,";
                }
                if (chkBoxAccOff.Checked)
                {
                    txtAlarmSummary.Text += "2 \t\t Accessories Turned OFF Message" + Environment.NewLine;
                    proAlarmNum += "2,";
                }
                if (chkBoxPosRpt.Checked)
                {
                    txtAlarmSummary.Text += "3 \t\t Periodic Position Message" + Environment.NewLine;
                    proAlarmNum += "3,";
                }              
                if (chkBoxRmtPolling.Checked)
                {
                    txtAlarmSummary.Text += "5 \t\t Remote Polling Message" + Environment.NewLine;
                    proAlarmNum += "5,";
                }
                // One checkbox adds two message numbers, 18 and 19.
                if (chkBoxEmeMsg.Checked)
                {
                    txtAlarmSummary.Text += "18 \t\t Instant/Alert Message" + Environment.NewLine;
                    proAlarmNum += "18,";
                    txtAlarmSummary.Text += "19 \t\t Instant/Alert Mode Turn Off Acknowledgement" + Environment.NewLine;
                    proAlarmNum += "19,";
                }
                if (chkBoxBtnPress.Checked)
                {
                    txtAlarmSummary.Text += "23 \t\t Button Press Message" + Environment.NewLine;
                    proAlarmNum += "23,";
                }
            }
            commonFunctions.disableWaitPanel(waitPan, this);
            return true;
        }

        /// <summary>
        /// Writes the wizard's choices into the userTriggers flags, packs the flags into txtTRIG,
        /// and sets the status and destination text. It then runs the two save passes over the same
        /// control groups that loadSettingstoWizard reads. The text fields are assigned first
        /// because the save passes pick them up through their Tags.
        /// </summary>
        private void wizardEquationChanges()
        {
            //clear equation table
            int i;
            // Only indices 0 to 7 are reset. Flags above that keep their loaded values unless they
            // are assigned below.
            for (i = 0; i < 8; i++)
                nvram_Data.userTriggers[i] = false;

            //fill in equation table values
            nvram_Data.userTriggers[(int)EventTrigger.Beep] = chkBeep.Checked;
            nvram_Data.userTriggers[(int)EventTrigger.IOLoop] = chkIOLoop.Checked;
            nvram_Data.userTriggers[(int)EventTrigger.MessageAccuracy] = chkBoxMessageAccuracy.Checked;
            nvram_Data.userTriggers[(int)EventTrigger.AccOn] = chkBoxAccOn.Checked;
            nvram_Data.userTriggers[(int)EventTrigger.AccOff] = chkBoxAccOff.Checked;
            nvram_Data.userTriggers[(int)EventTrigger.PosRpt] = chkBoxPosRpt.Checked;
            nvram_Data.userTriggers[(int)EventTrigger.SleepTime] = chkBoxSleepTime.Checked;
            // Remote polling and emergency cancel are written as true whatever their checkboxes
            // show. Movement follows the radio choice, and Ack follows chkBoxEmeMsg.
            nvram_Data.userTriggers[(int)EventTrigger.RmtPolling] = true;
            nvram_Data.userTriggers[(int)EventTrigger.BtnPress] = chkBoxBtnPress.Checked;
            
            if (rdoLTO.Checked) nvram_Data.userTriggers[(int)EventTrigger.Movement] = true;
            else nvram_Data.userTriggers[(int)EventTrigger.Movement] = false;

            nvram_Data.userTriggers[(int)EventTrigger.EmeMsg] = chkBoxEmeMsg.Checked;
            nvram_Data.userTriggers[(int)EventTrigger.AVnotifications] = chkBoxAVnotifications.Checked;
            nvram_Data.userTriggers[(int)EventTrigger.Ack] = chkBoxEmeMsg.Checked;
            nvram_Data.userTriggers[(int)EventTrigger.CancelEme] = true;

            //convert bool flags into a value for text box display
            

            Int32 triggerValue = 0;
            // This is the inverse of the decode in loadSettingstoWizard. If only flags 0 and 3 are
            // true, the mask is 1 + 8 = 9 and txtTRIG shows "9".
            for (i = 0; i < nvram_Data.userTriggers.Length; i++)
            {
                if (nvram_Data.userTriggers[i])
                    triggerValue |= 1 << i;
                else
                    triggerValue &= ~(1 << i);
            }
            this.txtTRIG.Text = triggerValue.ToString();

            // On the server path the SMS destination is replaced by a fixed address. A separate
            // demo address is used when lblDemo has been revealed with Ctrl+Shift+D.
            if (rdoLTO.Checked)
            {
                this.txtLTO_status.Text = "lto";
                string email = "trackme@service.example";
                if (this.lblDemo.Visible) email = "demotrackme@service.example";
                this.txtSMSdestination.Text = email;
            }
            else
            {
                this.txtLTO_status.Text = "custom";
            }



            //apply wizard equations
            ArrayList allControlsBox = new ArrayList();
            getAllControls(ref allControlsBox, grpBox2);
                getAllControls(ref allControlsBox, grpBox3);
                remoteCommands = "";
                commonFunctions.saveValue(allControlsBox, nvram_Data, Measurement.minutes, Measurement.seconds);
             
            allControlsBox = new ArrayList();
            getAllControls(ref allControlsBox, grpBox4);
                getAllControls(ref allControlsBox, grpBoxAdtionalInfo);
                commonFunctions.saveValue(allControlsBox, nvram_Data);

        }

        /// <summary>
        /// Mirrors btnNext_Click by testing the visible panel. Back is a no-op on the first two
        /// panels.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (grpBox0.Visible)
            {
                return;
            }
            if (grpBox1.Visible)
            {
                return;
            }
            else if (grpBox2.Visible)
            {
                grpBox2.Visible = false;
                grpBox1.Visible = true;
                btnNext.Text = "Next >";
                lblSteps.Text = "Step 1 of 5";
                btnBack.Enabled = false;
                
                grpBox1.Left = 12; grpBox1.Top = 12;
            }
            else if (grpBox3.Visible)
            {
                grpBox3.Visible = false;
                grpBox2.Visible = true;
                btnNext.Text = "Next >";
                lblSteps.Text = "Step 2 of 5";

                grpBox2.Left = 12; grpBox2.Top = 12;
                return;
            }
            else if (grpBoxExtra.Visible)
            {
                grpBoxExtra.Visible = false;
                grpBox3.Visible = true;
                lblSteps.Text = "Step 3 of 5";

                grpBox3.Left = 12; grpBox3.Top = 12;
                return;
            }
            else if (grpBox4.Visible)
            {
                grpBox4.Visible = false;
                grpBox3.Visible = true;
                lblSteps.Text = "Step 3 of 5";

                grpBox3.Left = 12; grpBox3.Top = 12;
                return;
            }
            else if (grpBox5.Visible)
            {
                // On the server path grpBox4 was skipped going forward, so Back returns straight
                // to grpBox3.
                if (rdoLTO.Checked)
                {
                    grpBox5.Visible = false;
                    grpBox3.Visible = true;
                    lblSteps.Text = "Step 3 of 5";
                    grpBox3.Left = 12; grpBox3.Top = 12;
                }
                else
                {
                    grpBox5.Visible = false;
                    grpBox4.Visible = true;
                    lblSteps.Text = "Step 4 of 5";
                    grpBox4.Left = 12; grpBox5.Top = 12;
                }
                // Restores the Next label and position that the Upload step changed.
                btnNext.Text = "Next >";
                btnNext.Left = 220;
                return;
            }
        }

        private void btnCancle_Click(object sender, EventArgs e)
        {
            // The caller sees Cancel and nvram_Data is left as loaded, since only
            // wizardEquationChanges writes to it.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shows the same step-1 view as Load's normal path, except that Back stays enabled.
        /// </summary>
        private void btnRunNewWizard_Click(object sender, EventArgs e)
        {
            grpBox0.Visible = false;
            grpBox1.Visible = true;
            btnNext.Text = "Next >";
            btnNext.Enabled = true;
            btnBack.Enabled = true;
            lblSteps.Text = "Step 1 of 5";
            lblSteps.Visible = true;
            panSteps.Visible = true;
            grpBox1.Left = 12; grpBox1.Top = 12;
        }

        private void btnCopyClipboard_Click(object sender, EventArgs e)
        {
            // The summary always begins with a header line, so the text passed here is never
            // empty.
            Clipboard.SetText(txtAlarmSummary.Text);
        }

        private void btnProgramAnotherDevice_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Resizes the form and grpBoxSummary together in fixed steps. Opening adds 10 pixels on
        /// each of 37 passes (0 to 360), 370 pixels in all; closing removes 15 pixels per pass over
        /// 25 passes.
        /// </summary>
        private void animatedOpenClose(Boolean open)
        {
            int widthSize = 365;
            int wSpeed = 10;

            if (open)
            {
                for (int wid = 0; wid < widthSize; wid += wSpeed)
                {
                    this.Width += wSpeed;
                    grpBoxSummary.Width += wSpeed;
                }
            }
            else
            { //Close

                for (int wid = 0; wid < widthSize; wid += (wSpeed+5))
                {
                    this.Width -= (wSpeed + 5);
                    grpBoxSummary.Width -= (wSpeed + 5); ;
                }
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the information dialog modally.
            LTOinfo ltoInfo = new LTOinfo();
            ltoInfo.ShowDialog();
        }

        /// <summary>
        /// Expands the login panel, checks the three inputs, encrypts six values, calls the
        /// synchronization web service and interprets its reply. Progress and errors are reported
        /// through txtLtoSycnPrg.
        /// </summary>
        private void btnSycnLTO_Click(object sender, EventArgs e)
        {
            // The designer height is 129. One expansion adds 60 to reach 189, so later clicks skip
            // the animation.
            if(grpLTOLogin.Height<160)
                animatedOpenLToProg(grpLTOLogin);

            System.Threading.Thread.Sleep(200);
            // Clears any help link left by an earlier failed attempt.
            this.ltoLink.Text = "";
            this.ltoLink.Tag = "";
            string username, password, imei, alarnNum, supervisorPin, firmwareNumb;
            username = txtUsername.Text.Trim();
            password = txtPassword.Text.Trim();
            imei = txtIMEI.Text.Trim();
            supervisorPin = Properties.Settings.Default.supervisorPin;
            firmwareNumb = this.firmwareNum;
            alarnNum = proAlarmNum;

            // The values are checked after trimming, so input made only of spaces counts as empty.
            if (username == "" || password == "" || imei == "")
            {
                this.txtLtoSycnPrg.Text = "Invalid values...";
                this.txtLtoSycnPrg.ForeColor = Color.Red;
                return;
            }

            // Any exception from encryption shows a security error and returns before the server
            // is contacted.
            using (AES myAES = new AES())
            {
                try
                {
                    username = myAES.EncryptToString(username);
                    password = myAES.EncryptToString(password);
                    imei = myAES.EncryptToString(imei);
                    alarnNum = myAES.EncryptToString(alarnNum);
                    supervisorPin = myAES.EncryptToString(supervisorPin);
                    firmwareNumb = myAES.EncryptToString(firmwareNumb);

                }
                catch
                {
                    this.txtLtoSycnPrg.Text = "Security Error...";
                    this.txtLtoSycnPrg.ForeColor = Color.Red;
                    return;
                }
                finally
                {
                    myAES.Dispose();
                }
            }

            this.txtLtoSycnPrg.Text = "Connecting to LTO Server";
            this.txtLtoSycnPrg.ForeColor = Color.Black;
            // Pumps messages so the status text repaints before the blocking calls that follow.
            Application.DoEvents();
            //dummy background work
            System.Threading.Thread.Sleep(500);

            //webservice connection
            try
            {
                Falcon_Profiler.LTOAlarmSynchronizer.Service ws = new Falcon_Profiler.LTOAlarmSynchronizer.Service();
                ws.Url = Properties.Settings.Default.ltoSyncUrl;
                // When demo mode is on, the demo URL replaces the normal one.
                if (lblDemo.Visible) ws.Url = Properties.Settings.Default.ltoDemoSyncUrl;
                txtLtoSycnPrg.Text = "Connection made to LTO Server";
                txtLtoSycnPrg.ForeColor = Color.Black;
                string[] retStr = ws.syncPotsDOCKDevice(username, password, imei, alarnNum, supervisorPin, firmwareNumb);

                // A null or empty reply is treated as a communication error.
                if (retStr == null || retStr.Length == 0)
                {
                    this.txtLtoSycnPrg.Text = "Communication error...";
                    this.txtLtoSycnPrg.ForeColor = Color.Red;
                    return;
                }
                string[] splitChar = new string[] { "::" };
                // A single element starting with "Error" is split on "::". Field 2 is the message
                // shown, and fields 3 and 4, when present, become the help link's text and Tag.
                // For example, "Error::7::Bad login" has three fields and shows "Bad login".
                if (retStr.Length == 1)
                {
                    if (retStr[0].StartsWith("Error"))
                    {
                        string[] error = retStr[0].Split(splitChar, StringSplitOptions.None);
                        if (error.Length > 2)
                        {
                            txtLtoSycnPrg.Text = error[2];
                            if (error.Length > 4)
                            {
                                ltoLink.Text = error[3];
                                ltoLink.Tag = error[4];
                            }
                        }
                        else
                            txtLtoSycnPrg.Text = "Unknown Error";
                        txtLtoSycnPrg.ForeColor = Color.Red;
                        return;
                    }
                }


                // Any other reply adds one grid row per element, with its "::" parts as the cells.
                // For example, "3::Periodic::On" fills the Alarm #, Alarm Name and Action cells.
                foreach (string s in retStr)
                {
                    string[] ss = s.Split(splitChar, StringSplitOptions.None);
                    gridView.Rows.Add(ss);
                }
                grpLTOLogin.Hide();
                grpLTOAlarmSummary.Show();
                // finishProcess hid the button bar. Showing it again gives access to Finish, whose
                // branch for grpBoxSycnLTO closes with OK.
                grpButtonPan.Visible = true;
                llExit.Visible = false;                
            }
            catch
            {
                txtLtoSycnPrg.Text = "Communication error...";
                txtLtoSycnPrg.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Grows grpLTOLogin by 60 pixels, one pixel per pass, pumping messages so each step
        /// paints.
        /// </summary>
        private void animatedOpenLToProg(Panel gp)
        {
            int height = 60;
            int hSpeed = 1;

            
            //open animation
            for (int hei = 0; hei < height; hei += hSpeed)
            {
                grpLTOLogin.Height += hSpeed;
                Application.DoEvents();
            }
            
        }

        private void sleep(int milSec)
        {
            System.Threading.Thread.Sleep(milSec);
        }

        /// <summary>
        /// Opens the link only if its Tag parses as an absolute http or https URI. An empty Tag
        /// fails the parse, so nothing happens. Exceptions from starting the process show an error
        /// box.
        /// </summary>
        private void ltoLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Uri link;
                if (Uri.TryCreate(((LinkLabel)sender).Tag.ToString(), UriKind.Absolute, out link)
                    && (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps))
                    System.Diagnostics.Process.Start(link.AbsoluteUri);
            }
            catch { MessageBox.Show("An Error occured while connecting to the server", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }           
        }

        private void btnFetchIMEI_Click(object sender, EventArgs e)
        {
            this.txtIMEI.Text = getIMEI(true);
        }

        /// <summary>
        /// Disables the three buttons during the serial exchange and always re-enables them
        /// afterwards. It returns the trimmed text before "OK" in the status reply, or "" when the
        /// connection or command fails. For example, a reply of "123\r\nOK" yields "123".
        /// </summary>
        private string getIMEI(Boolean displayError)
        {

            btnFetchIMEI.Enabled = false;
            btnSycnLTO.Enabled = false;
            btnNext.Enabled = false;
            string rx = "";
            try
            {
                // If connect returns false, no message is shown and "" is returned.
                if (serialcomm.connect())
                {
                    //Get IMEI 
                    string tempstr = "";

                    if (serialcomm.sendCommand("STATUS -i", global.Result_OK, 1000, ref tempstr))
                    {
                        rx = tempstr.Substring(0, tempstr.IndexOf("OK"));
                        rx = rx.Trim();
                        // This error box appears only for interactive fetches. The automatic fetch
                        // after upload passes false.
                        if (rx == "")
                        {
                            if (displayError) MessageBox.Show("Could not retrieve the IMEI. Please try again later.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    serialcomm.disconnect();
                }
            }
            catch
            {
                // The link is closed before the error box. Unlike the empty-reply case, this box
                // is shown regardless of displayError.
                serialcomm.disconnect();//Incase the device is trying to commm
                MessageBox.Show("There was a problem communicating with the unit", "ERROR");
            }
            btnFetchIMEI.Enabled = true;
            btnSycnLTO.Enabled = true;
            btnNext.Enabled = true;
            return rx;
        }

        //
        //Events for enabling and disabling other panel items
        //

        private void chkBoxEmeMsg_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the dependent options in step with the alert option. Turning it off clears and
            // locks Ack, CancelEmergency and IOLoop, and turning it on checks and unlocks all
            // three. It fires only when the Checked value actually changes, including when
            // loadSettingstoWizard sets it.
            if (chkBoxEmeMsg.Checked)
            {
                chkBoxAck.Checked = true;
                chkBoxAck.Enabled = true;
                chkCancelEmergency.Checked = true;
                chkCancelEmergency.Enabled = true;
                chkIOLoop.Checked = true;
                chkIOLoop.Enabled = true;
            }
            else
            {
                chkBoxAck.Checked = false;
                chkBoxAck.Enabled = false;
                chkCancelEmergency.Checked = false;
                chkCancelEmergency.Enabled = false;
                chkIOLoop.Checked = false;
                chkIOLoop.Enabled = false;
            }
        }

        //
        //Info Button
        //

        private void btnInfoTracking_Click(object sender, EventArgs e)
        {
            AdvanceMsgBox.show("this is a text. enjoy", "text", AdvanceMsgBoxButtons.OK, AdvanceMsgBoxImage.none);
        }

        //
        //Exit without Sync
        //
        private void llExit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Closes with OK without syncing. The settings were already saved by finishProcess.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void rdoLTO_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the note only while rdoLTO is selected.
            if (rdoLTO.Checked) lblLtoNote.Visible = true;
            else lblLtoNote.Visible = false;
        }

        private void popupIgnON_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AdvanceMsgBox.show("Connect the YELLOW Accessory wire to the vehicle accessory power, via a 1A fuse. (This may be connected to Vehicle Ignition voltage if Accessory power is unavailable). The Accessory (or ON/Off Sense) enables the IsatDock 9555 to automatically power on and off as the vehicle key is enabled." + Environment.NewLine + Environment.NewLine + "If this function is not required, this YELLOW Accessory wire MUST be also connected to the +VIN (RED wire).", "Ignition(Acc) ON", AdvanceMsgBoxButtons.OK, AdvanceMsgBoxImage.PDMS_IgnitionOn, AdvanceMsgBoxFontSize.small);
        }

        private void popTrackBtn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            
            AdvanceMsgBoxImage img = AdvanceMsgBoxImage.IsatDOCK_TrackButton;
            // The comparison relies on the enum's numeric order. Models valued above Remote get
            // the alternate image.
            if (global.IsatDockModel > IsatDock_Model_Types.Remote) img = AdvanceMsgBoxImage.OC800_TrackButton;

            AdvanceMsgBox.show("Track button", "Track button", AdvanceMsgBoxButtons.OK, img);
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AdvanceMsgBox.show("When tracking events occur, such as instance/alert mode and acquiring a GPS fix, the unit will represent these states by changing the colour and flashing speed of the units LEDs.  If this function is turned OFF there will be no illumination of the units LEDs for these events", "Audible button pressing", AdvanceMsgBoxButtons.OK, AdvanceMsgBoxFontSize.small);
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AdvanceMsgBox.show("When tracking events occur, such as instance/alert mode and acquiring a GPS fix, the unit will represent these states by changing the colour and flashing speed of the units LEDs.  If this function is turned OFF there will be no illumination of the units LEDs for these events", "Visual LED notification", AdvanceMsgBoxButtons.OK, AdvanceMsgBoxFontSize.small);
        }

        /// <summary>
        /// KeyPreview lets the form see Ctrl+Shift+D before child controls do. The key is ignored
        /// once a final panel is showing, so demo mode can only be switched on before saving.
        /// </summary>
        private void EventWizard_KeyDown(object sender, KeyEventArgs e)
        {
            if (grpBoxSycnLTO.Visible || grpBoxSummary.Visible) return;
            if (e.Control)
                if (e.Shift)
                    if (e.KeyCode == Keys.D)
                        lblDemo.Visible = true;
        }
        /// <summary>
        /// Applies a two-level tint. Top-level panels get gray at alpha 120, panels inside them get
        /// white at alpha 150, and other controls at the next two levels become transparent. The
        /// try/catch blocks cover controls that throw when given a transparent back colour.
        /// grpBoxExtra is a GroupBox, so it is not tinted.
        /// </summary>
        private void designPanels()
        {
            foreach (Control c in this.Controls)
            {
                if (c is Panel)
                {
                    c.BackColor = Color.FromArgb(120, Color.Gray);
                    foreach (Control x in c.Controls)
                    {
                        if (x is Panel)
                        {
                            x.BackColor = Color.FromArgb(150, Color.White);
                        }
                        else
                        {
                            try { x.BackColor = Color.Transparent; }
                            catch { }
                        }
                        foreach (Control cc in x.Controls)
                        {
                            try { cc.BackColor = Color.Transparent; }
                            catch { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recurses only into Panels and collects every other control that has a non-empty Tag. For
        /// example, grpBox2 yields txtPosMsgTime and txtEmeMsgTime, while its untagged checkboxes
        /// are skipped; that is why the flags are carried through txtTRIG. As a side effect, each
        /// non-panel child is made transparent.
        /// </summary>
        private void getAllControls(ref ArrayList aList, Control c)
        {
            if (c.HasChildren)
            {
                foreach (Control child in c.Controls)
                {
                    if (child is Panel) getAllControls(ref aList, child);
                    else
                    {
                        if (child.Tag != null && child.Tag.ToString() != "")
                            aList.Add(child);
                        try { child.BackColor = Color.Transparent; }
                        catch { }
                    }
                }
            }
        }

        private void btnShowRmtCmd_Click(object sender, EventArgs e)
        {
            string temStr = "";
            // Empty lines are dropped, so a blank remoteCommands produces an empty dialog.
            string[] remoteCommandsArr = remoteCommands.Split(new string[]{Environment.NewLine},StringSplitOptions.RemoveEmptyEntries);
            foreach (string s in remoteCommandsArr)
                temStr += "BRC NOREP " + Properties.Settings.Default.supervisorPin + " \"" + s + "\"" + Environment.NewLine;

 

            TextBox tb = new TextBox();
            tb.Multiline = true;
            tb.ReadOnly = true;
            tb.Text = temStr;
            tb.BackColor = Color.White;
            tb.ScrollBars = ScrollBars.Both;
            tb.Width = 500;
            tb.Height = 300;
            tb.Left = 10;
            tb.Top = 10;
            SizeF siz;
            using (Graphics g = tb.CreateGraphics())
            {
                // The measured text size plus padding shrinks the box below its 500x300 cap. A
                // measurement of 200x80 gives a box of 215x105.
                siz = g.MeasureString(temStr, tb.Font);
                siz.Height += 25;
                siz.Width += 15;
            }
            if (siz.Width < tb.Width) tb.Width = (int)siz.Width;
            if (siz.Height < tb.Height) tb.Height = (int)siz.Height;

            Form f = new Form() 
            { MaximizeBox = false, MinimizeBox = false, FormBorderStyle = FormBorderStyle.FixedDialog, 
                Controls = { tb }, BackgroundImage = Properties.Resources.Background_Empty, BackgroundImageLayout = ImageLayout.Stretch, 
                Height = tb.Height + 50, Width = tb.Width + 30,
                ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent
            };
            // The dialog is modal and is disposed as soon as it closes.
            f.ShowDialog();
            f.Dispose();
        }

        /// <summary>
        /// Used by both header boxes. Typed '-' and space become '_', and '@' is rejected, so
        /// typing "A-B C" gives "A_B_C".
        /// </summary>
        private void msgHeader_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '-' || e.KeyChar == ' ')
            {
                e.KeyChar = '_';
                e.Handled = false;
            }
            if (e.KeyChar == '@') e.Handled = true;
        }
       
    }
}
