/*
 * Runs a modal dialog that upgrades a unit's firmware. When the dialog is shown it works out the
 * unit's model: from the cached global value, a GETCFG query over the normal link, or a config
 * read through the bootloader. It fills the selector from that, and each selection either points
 * the path box at a bundled file or shows the custom picker. Start asks the unit to reprogram
 * through serialcomms, then searches the ports for a bootloader through com_Protocol.
 * proceedReprogramming then parses the hex file into an image, checks the bootloader and
 * compatibility, and uploads on a BackgroundWorker while the UI thread pumps messages. The dialog
 * result becomes OK only after a successful upload or an OK from the bootloader dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Timers;
using System.IO;
using System.Globalization;
using System.Diagnostics;
namespace Falcon_Profiler
{
    public partial class reprogram : Form
    {
        /// <summary>
        /// Normal-mode link used for GETCFG and for the reprogram request; every path disconnects
        /// it before the bootloader port is opened through a separate serial object.
        /// </summary>
        leoComms serialcomms = new leoComms();
        /// <summary>
        /// Shared by the port search, hex parsing, compatibility checks and upload; during an
        /// upload it is used from the worker thread while the UI thread only pumps messages.
        /// </summary>
        communicator com_Protocol = new communicator();
        /// <summary>
        /// Version text passed in by the caller, kept trimmed; it is only shown, never compared
        /// with the new firmware.
        /// </summary>
        private string currentFW = "";

        public reprogram(string _currentFW)
        {
            InitializeComponent();
            currentFW = _currentFW.Trim();

            // Trimming comes first, so " - " becomes "-" and shows the fallback message, and an
            // all-space string becomes "" and does the same.
            if (currentFW.Equals("") || currentFW.Equals("-"))
                lblCurrentFirmwareNumber.Text = "Unable to get the firmware version";
            else
                lblCurrentFirmwareNumber.Text = currentFW;
        }



        private void button1_Click(object sender, EventArgs e)
        {
            // The designer sets FileName to "openFileDialog1"; clearing it keeps that text out of
            // the dialog's name box.
            openFileDialog1.FileName = "";
            DialogResult result1 = openFileDialog1.ShowDialog();
            if (result1 == DialogResult.OK)
            {
                txtFirmwareLocation.Text = openFileDialog1.FileName;
            }
            // Start is enabled even when the dialog is cancelled; startBTN_Click checks that the
            // file exists, so an empty path only leads to the invalid-file message.
            startBTN.Enabled = true;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            //Close button.
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Runs the whole upgrade on the UI thread and keeps the form responsive through
        /// Application.DoEvents; on success it closes the form with DialogResult.OK.
        /// </summary>
        private void startBTN_Click(object sender, EventArgs e)
        {
            bool forceUpload = false;
            // This is an exact comparison, so only Shift held alone forces the upload; Shift+Ctrl
            // or Shift+Alt leaves forceUpload false.
            if (ModifierKeys == Keys.Shift)
                forceUpload = true;
            else
                forceUpload = false;

            if (MessageBox.Show("Are you sure you want to upgrade the firmware?", "Firmware Upgrade", MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Checked only after the user confirms, so a bad path still costs one confirmation
            // click.
            if (!File.Exists(txtFirmwareLocation.Text))
            {
                MessageBox.Show("Please select the correct file", "Invalid file", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // The extra height makes room for the progress bar docked at the bottom; the end
                // of this branch sets it back to 235 unless the form has already closed.
                this.Height = 260;
                //Disable Buttons so the user can't mess with things
                cancelBTN.Enabled = false;
                startBTN.Enabled = false;
                button1.Enabled = false;
                // The wait panel is removed at the end of this branch on every path except
                // success, which closes the form instead.
                Panel wait = commonFunctions.enableWaitPanel(this);
                commonFunctions.addStatus(wait, "Please wait while Beam terminal is reprogramming");
                progressBar_UpgradeStatus.Visible = true;
                progressBar_UpgradeStatus.Enabled = true;
                try
                {
                    // The path is saved before any device work, so the choice persists even when
                    // the upgrade fails.
                    Properties.Settings.Default.firmwareLocation = txtFirmwareLocation.Text;
                    Properties.Settings.Default.Save();
                    // Lets the wait panel and the progress bar paint before the blocking serial
                    // calls start.
                    Application.DoEvents();

                    // These keep None and -1 if the search never reports a mode or version;
                    // proceedReprogramming treats a version of -1 as older than 2.3.
                    BootLoaderMode blMode = BootLoaderMode.None;
                    double bootVer = -1;

                    // If the unit answers over the normal link, it is told to reprogram, the link
                    // is dropped, and 10 s pass so the bootloader port can appear. If it does not
                    // answer, the search below still runs, in case the unit is already in its
                    // bootloader.
                    if (serialcomms.connect(false))
                    {
                        serialcomms.setReprogram();
                        Debug.WriteLine("reprogram done");
                        serialcomms.disconnect();
                        serialcomms.sleep(10000);
                    }

                    // Runs on both branches so the normal link is closed before any port is
                    // probed.
                    serialcomms.disconnect();
                    //Our computer might need to warm up to the fact that there is a new device connected
                    int port = -1;
                    // Starting at -1 with a pre-increment gives exactly two passes: ++ yields 0,
                    // then 1, and the loop ends when it yields 2.
                    int retryCount = -1;


                    while (++retryCount < 2)//its two retries
                    {
                        if (retryCount == 0)//Search in whole port range, and return bootloader version
                            blMode = com_Protocol.isInBootLoaderMode(true, ref port, ref bootVer);
                        else
                        {
                            serialcomms.sleep(1000);//If we start searching before it shows up, it will generate exceptions from serial lib
                            // The second pass uses the other overload and passes no whole-range
                            // flag.
                            blMode = com_Protocol.isInBootLoaderMode(ref port, ref bootVer);
                        }
                        // Only the port decides success; blMode and bootVer keep whatever the last
                        // call wrote.
                        if (port != -1)
                            break;
                    }

                    bool upgradSuccessFull = false;
                    // After both passes fail, upgradSuccessFull stays false, so the code falls
                    // through to restore the controls.
                    if (port == -1)
                    {
                        MessageBox.Show("Cannot find the device. " + Environment.NewLine + Environment.NewLine + "Please make sure device is powered on and connected via USB cable then try again.", "Upgrade failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                        upgradSuccessFull = proceedReprogramming(port, txtFirmwareLocation.Text, forceUpload, blMode, bootVer);

                    if (upgradSuccessFull)
                    {
                        // Returning here skips the restore steps below, since the form is closing.
                        DialogResult = DialogResult.OK;
                        Close();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from saving settings, the reprogram request or the port search
                    // is shown and appended to a log file in the startup folder. Afterwards the
                    // controls are restored just as after a failed upgrade.
                    MessageBox.Show("ERROR: An error occurred while programming the unit" + Environment.NewLine + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    using (StreamWriter sw = File.AppendText(Application.StartupPath + "/falcon.log"))
                    {
                        sw.WriteLine("Exception while upgrading firmware");
                        sw.WriteLine(ex.Message + " || ");
                        sw.WriteLine(ex.Source + " || ");
                        sw.WriteLine(ex.StackTrace + " || ");
                        sw.WriteLine(ex.Data + " || ");
                        sw.WriteLine(ex.InnerException + " || ");
                        sw.WriteLine(ex.TargetSite);
                        sw.WriteLine(ex.TargetSite);
                        sw.WriteLine("------------------------------------");
                        sw.Close();
                    }
                }
                // Resets the bar to 0 so the next attempt starts empty.
                progressBar_UpgradeStatus.Visible = false;
                progressBar_UpgradeStatus.Value = 0;

                cancelBTN.Enabled = true;
                startBTN.Enabled = true;
                button1.Enabled = true;
                this.Height = 235;
                commonFunctions.disableWaitPanel(wait, this);
            }
        }

        /// <summary>
        /// Returns true only when the upload succeeded or the bootloader upgrade dialog returned
        /// OK. Every failure first shows its own message box, so startBTN_Click only acts on
        /// success. cp is the COM port number found by the search.
        /// </summary>
        public bool proceedReprogramming(int cp, string hexFile, bool forceUpload, BootLoaderMode bootMode, double bootVer)
        {
            // Collects text from readHexfile and uploadHexToUnit and from the checks below; the
            // end of the method shows it as either the success text or the error text.
            string responceBack = "";
            //Warning. Special object here is updated by serialThread
            Boolean cmdSucceed = false;
            //This command is important since Leonardo (32u4) keeps serial port open even it goes into bootloader mode.
            //This prevents leo_cdc bootloader to get released
            serial se = new serial("COM" + cp);

            try
            {
                // Waits before checking IsOpen, then closes the port if it reports open, so the
                // later connect starts on a closed port.
                se.sleep(500);
                if (se.IsOpen)
                    se.Close();

                Debug.WriteLine("Proceed with programming");
                if (forceUpload)
                    Debug.WriteLine("ForceUpload ON");

                //Get unit info, parse boot version, detect upgrade mode
                com_Protocol.logDebugInfoForFWID(bootMode, cp, bootVer);

                //We will also do normal upload if bootload version is less than 2.3 even it's in HM Bootloader
                if (bootMode == BootLoaderMode.HighMemory_BootLoader || bootVer < 2.3)
                {
                    // A version of -1 from a failed search also lands here, because -1 < 2.3. No
                    // upload happens on this path; the bootloader dialog's result alone decides
                    // the return value.
                    Debug.WriteLine("unit is in either HM BL or version is < 2.3");
                    //Only HMBL is present - Prompt user to update
                    frmBootLoaderUpgrade blDialog = new frmBootLoaderUpgrade();
                    DialogResult result = blDialog.ShowDialog();

                    if (result == DialogResult.OK)
                        return true;
                    else return false;
                }
                else//The Bootloader version is 2.3 and up, go into normal Run mode
                {
                    Debug.WriteLine("BL version >= 2.3");
                    se.sleep(500);//Let unit to go into bootloader mode
                    // If connect fails, the else branch below reports a COM error and returns
                    // false.
                    if (se.connect())
                    {
                        // The image is 524288 bytes (512 KiB). Every byte is preset to 0xFF, so
                        // addresses the hex file does not cover hold 0xFF when the image is
                        // uploaded.
                        byte[] flash = new byte[524288];
                        // Both addresses start at opposite extremes, go to readHexfile by ref, and
                        // are then passed to uploadHexToUnit as they are.
                        long lowAddress = 0xFFFFFFFF;
                        int highAddress = 0;
                        // readHexfile fills the file's product IDs by ref; isCompetibleFirmware
                        // then reads them to judge whether the file suits the unit.
                        List<short> productIDs = new List<short>();

                        for (int ix = 0; ix < flash.Length; ix++)
                            flash[ix] = 0xFF;

                        //Read and parse hexfile - prompt user saying bad hex file
                        if (!com_Protocol.readHexfile(hexFile, ref flash, ref lowAddress, ref highAddress, ref responceBack, ref productIDs))
                        {
                            // The message text comes from readHexfile; the method releases the
                            // port and returns before any compatibility check or write to the unit.
                            se.disconnect();
                            MessageBox.Show(responceBack, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }

                        // Outcomes: a valid bootloader with compatible firmware proceeds.
                        // Incompatible firmware without force stops with a message. Incompatible
                        // firmware with force asks the user. An invalid bootloader stops with text
                        // beginning "Incompatible bootloader".
                        bool proceed = false;
                        if (com_Protocol.hasValidBootLoader(se))
                        {//Has valid bootloader.
                            bool rv = com_Protocol.isCompetibleFirmware(productIDs, se);
                            if (rv) proceed = true;

                            if (!rv && !forceUpload)
                            {
                                responceBack = "The firmware you have provided is not compatible with this unit." + Environment.NewLine + Environment.NewLine + "Please select the correct firmware and try again.";
                                proceed = false;
                            }
                            else if (!rv && forceUpload)
                            {
                                DialogResult d_result = MessageBox.Show("The firmware you have provided is not compatible with this unit." + Environment.NewLine +
                                    " Incorrect firmware may cause one or more of following." + Environment.NewLine +
                                    " *Certain functionality may not be supported" + Environment.NewLine +
                                    " *Unit may not power up" + Environment.NewLine +
                                    " *Unit may not respond to GUI" + Environment.NewLine +
                                    " *You may void the warranty " + Environment.NewLine +
                                    " *GUI may freeze and become unstable" + Environment.NewLine +
                                    " *Other unexpected errors may occur" + Environment.NewLine +
                                    Environment.NewLine + "Understanding these risks, would you like to continue with the firmware upgrade?"
                                    , "WARNING", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                                if (d_result == DialogResult.Yes)
                                    proceed = true;
                                else
                                {
                                    proceed = false;
                                    responceBack = "The firmware you have provided is not compatible with this unit." + Environment.NewLine + Environment.NewLine + "Please select the correct firmware and try again.";
                                }
                            }
                        }
                        else
                        {
                            proceed = false;
                            // The leading words "Incompatible bootloader" are the marker that the
                            // end of this method looks for before opening the bootloader upgrade
                            // dialog.
                            responceBack = "Incompatible bootloader" + Environment.NewLine + Environment.NewLine +
                                "Falcon has detected an incompatible bootloader. Please update the bootloader using IsatDock Bootloader upgrade tool available at http://www.zalsazo.com/Falcon";
                        }

                        //Proceed uploading

                        if (proceed)
                        {
                            BackgroundWorker serialThread;//Save time. NO lock needed
                            // The worker moves the upload off the UI thread, so the bar can
                            // repaint while the blocking serial transfer runs.
                            serialThread = new BackgroundWorker();
                            serialThread.WorkerReportsProgress = true;
                            serialThread.DoWork += delegate(object o, DoWorkEventArgs args)
                            {
                                BackgroundWorker b = o as BackgroundWorker;
                                try
                                {
                                    // The worker is passed in so uploadHexToUnit can report
                                    // progress through it; its return value becomes the overall
                                    // result.
                                    cmdSucceed = com_Protocol.uploadHexToUnit(se, flash, lowAddress, highAddress, ref responceBack, b);
                                }
                                catch
                                {
                                    // Any exception during the upload becomes a plain failure; the
                                    // note is appended after whatever text the upload had already
                                    // written.
                                    responceBack += "\nThere was a problem communicating with the unit";
                                    cmdSucceed = false;
                                }
                            };

                            serialThread.ProgressChanged += delegate(object o, ProgressChangedEventArgs e)
                            {
                                // ProgressChanged is raised on the UI thread, so setting the bar
                                // here is allowed. The designer leaves the bar at its 0–100 range,
                                // and a percentage outside it would throw.
                                progressBar_UpgradeStatus.Value = e.ProgressPercentage;
                            };

                            // Cleared by RunWorkerCompleted, which runs on the UI thread during
                            // the DoEvents loop below and ends that loop.
                            bool uploading = true;
                            serialThread.RunWorkerCompleted += delegate(object o, RunWorkerCompletedEventArgs args)
                            {
                                uploading = false;
                            };

                            //run the code
                            serialThread.RunWorkerAsync();

                            //Wait while thread completes
                            while (uploading)
                                Application.DoEvents();
                        } //Upload stuff ? If

                        // Runs whether or not the upload went ahead, so the bootloader port is
                        // released before the result is shown.
                        se.disconnect();
                    }

                    else //The com comport is not ready. Prompt the user that device is not reading
                    {
                        se.disconnect();
                        MessageBox.Show("ERROR: Communication Failure, connection failed (comport error)" + Environment.NewLine + "Could not open COM" + cp, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }
            catch
            {
                // An exception before or during port use ends here; the upload's own exceptions
                // are already caught inside the worker.
                se.disconnect();
                MessageBox.Show("ERROR: An error occurred while programming the unit", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // The 15 s hold at the end is measured from this moment, so the 2 s wait and the time
            // spent reading the message both count toward it.
            DateTime timer1 = DateTime.Now;
            waitfor2Sec();//In case if user clicks on ok and the hex file is huge
            if (cmdSucceed)
                MessageBox.Show(responceBack, "Upload Complete", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
            {
                // Only the invalid-bootloader case carries this marker; it gets the same dialog as
                // the early low-version path.
                if (responceBack.Contains("Incompatible bootloader"))
                {
                    //Only HMBL is present - Prompt user to update
                    frmBootLoaderUpgrade blDialog = new frmBootLoaderUpgrade();
                    DialogResult result = blDialog.ShowDialog();

                    if (result == DialogResult.OK)
                        return true;
                    else return false;
                }
                else
                    MessageBox.Show(responceBack, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Keeps pumping messages after the result message closes, and the form stays up until
            // the loop ends.
            while (DateTime.Now.Subtract(timer1).TotalSeconds < 15)//wait for 15 secs
                Application.DoEvents();
            return cmdSucceed;
        }




        /// <summary>
        /// Waits 2 s while still processing window messages, so the form keeps painting.
        /// </summary>
        private void waitfor2Sec()
        {
            //Need to cover a scenario where device waits 3 secs.
            DateTime timer1 = DateTime.Now;
            while (DateTime.Now.Subtract(timer1).Seconds < 2)
            {
                // Queued clicks run here as well; the caller has disabled Start, Cancel and
                // Browse, so this handler cannot start a second upgrade.
                Application.DoEvents();
            }
        }

        private void reprogram_Load(object sender, EventArgs e)
        {
            try
            {
                // The styling calls are in a try block; an exception skips the rest of the styling
                // but not the Start check below.
                this.Height = 235;

                designPanels();
                // getAllControls is called here because it also makes every non-panel control's
                // background transparent.
                getAllControls();
            }
            catch
            {
            }

            // The designer leaves Start enabled, so this check can only turn it on, never off.
            if (txtFirmwareLocation.Text != "")
                startBTN.Enabled = true;
        }


        private void reprogram_Shown(object sender, EventArgs e)
        {

            // Model detection may block on serial I/O, so it runs after the form is visible and
            // behind the wait panel. Any exception leaves the selector as far as it was filled.
            Panel wait = commonFunctions.enableWaitPanel(this);
            try
            {
                configureNselectMainpan();
            }
            catch
            {
            }

            commonFunctions.disableWaitPanel(wait, this);
        }

        private void configureNselectMainpan()
        {
            // Clearing removes the designer's "Latest …" entries and sets the index to -1. The
            // index handler is off while the list is refilled, so selectMainPan runs once, at the
            // end.
            cmbTerminalSelector.Items.Clear();

            IsatDock_Model_Types isatDockModel = getUnitModel();
            cmbTerminalSelector.SelectedIndexChanged -= cmbTerminalSelector_SelectedIndexChanged;
            if (isatDockModel == IsatDock_Model_Types.None)
            {
                cmbTerminalSelector.Items.Add("IsatDock LITE firmware");
                cmbTerminalSelector.Items.Add("IsatDock DRIVE firmware");
                cmbTerminalSelector.Items.Add("IsatDock PRO firmware");
                cmbTerminalSelector.Items.Add("IsatDock MARINE firmware");
                cmbTerminalSelector.Items.Add("Oceana 800 firmware");
                cmbTerminalSelector.Items.Add("Terra 800 firmware");
                cmbTerminalSelector.Items.Add("Oceana 400 firmware");
                cmbTerminalSelector.Items.Add("Terra 400 firmware");
                cmbTerminalSelector.Items.Add("Custom firmware");
                // Custom is the last of the nine entries (index 8), so an unknown unit starts on
                // the file picker.
                cmbTerminalSelector.SelectedIndex = cmbTerminalSelector.Items.Count - 1;

            }
            else
            {
                // Only entries whose Model matches are listed, followed by Custom. Index 0
                // therefore picks the first matching model, or Custom when nothing matched.
                foreach (unitDetailsDataBase d in global.UnitDetails)
                {
                    if (d.Model == isatDockModel)
                        cmbTerminalSelector.Items.Add(d.ModelName + " firmware");
                }

                cmbTerminalSelector.Items.Add("Custom firmware");
                cmbTerminalSelector.SelectedIndex = 0;
            }

            cmbTerminalSelector.SelectedIndexChanged += cmbTerminalSelector_SelectedIndexChanged;
            selectMainPan();
        }

        private IsatDock_Model_Types getUnitModel()
        {
            // A model cached in global is returned at once, with no serial traffic.
            if (global.IsatDockModel != IsatDock_Model_Types.None)
                return global.IsatDockModel;
            else
            {
                try
                {
                    if (serialcomms.connect(false))
                    {
                        try
                        {
                            string responce = "";
                            //attemmpt for 500ms before giving up
                            if (serialcomms.sendCommand("GETCFG -s", global.Result_OK, 500, ref responce))
                            {
                                serialcomms.disconnect();
                                // Takes the first line of the trimmed reply and drops "record 0:";
                                // for example, "record 0:ABC\rOK" gives "ABC". Only this path
                                // stores the model in global.
                                global.IsatDockModel = commonFunctions.getModelFromBootString(responce.Trim().Split('\r')[0].Replace("record 0:", ""));
                                return global.IsatDockModel;
                            }

                            // Runs whether or not the command succeeded, so the link is always
                            // closed before the method returns.
                            serialcomms.disconnect();
                        }
                        catch
                        {
                            serialcomms.disconnect();
                        }
                    }
                    else
                    {
                        //Great. Last hope. Shutdown the device and try to search in LB mode.
                        //If found, try to read ISATCFG slot and grab model number.

                        int port = -1;
                        BootLoaderMode blMode = BootLoaderMode.None;
                        double bootVer = -1;
                        Debug.WriteLine("Query bootLoader upon load");
                        // The whole-range search here runs only when the normal link did not
                        // connect.
                        blMode = com_Protocol.isInBootLoaderMode(true, ref port, ref bootVer);

                        if (port == -1 || blMode == BootLoaderMode.None)
                            return IsatDock_Model_Types.None;

                        // This is the same 2.3 threshold that proceedReprogramming uses to send
                        // such units to the bootloader dialog.
                        if (bootVer < 2.3)
                            return IsatDock_Model_Types.None;

                        serial se = new serial("COM" + port);
                        try
                        {
                            if (se.connect())
                            {
                                string responce = "";
                                Int16 modelId = -1;
                                if (com_Protocol.readgenConfig(ref responce, se))
                                {
                                    se.disconnect();
                                    // RemoveEmptyEntries drops blank fields, so "1,,X" counts as
                                    // two fields and fails the length check below.
                                    string[] gencfg = responce.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
                                    // The config is used only when it has at least three non-empty
                                    // fields.
                                    if (gencfg.Length > 2)
                                    {
                                        //ISATCFG is available, Use one field from it. Use "Terminal model number" field
                                        string modelNumhex = "";
                                        // When the first field is "1", the model field is the
                                        // second one as it stands. Otherwise the fields are
                                        // lower-cased, trimmed and searched for the first one that
                                        // starts with "mdl=".
                                        if (gencfg[0].Equals("1"))  //If version is 4(version 4 has two fields)
                                        {
                                            modelNumhex = gencfg[1];
                                        }
                                        else  //version 5
                                        {
                                            for (int ix = 1; ix < gencfg.Length; ix++)
                                            {
                                                gencfg[ix] = gencfg[ix].ToLower().Trim();
                                                if (gencfg[ix].StartsWith("mdl="))
                                                {
                                                    modelNumhex = gencfg[ix].Replace("mdl=", "");
                                                    break;
                                                }
                                            }
                                        }

                                        // Strips a "0x" prefix of either case, because
                                        // AllowHexSpecifier parses bare hex digits only. For
                                        // example, " MDL=0x1A " becomes "mdl=0x1a", then "0x1a",
                                        // then "1a", which parses to 26.
                                        if (modelNumhex.StartsWith("0x", StringComparison.InvariantCultureIgnoreCase) && modelNumhex.Length > 2)
                                            modelNumhex = modelNumhex.Substring(2, modelNumhex.Length - 2);

                                        // On a parse failure TryParse sets modelId to 0. Four hex
                                        // digits can come out negative: "FFFF" gives -1.
                                        Int16.TryParse(modelNumhex, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out modelId);

                                        // The first entry in UnitDetails whose ModelHexNum matches
                                        // wins. This path returns without storing the model in
                                        // global.
                                        foreach (unitDetailsDataBase d in global.UnitDetails)
                                        {
                                            if (d.ModelHexNum == modelId)
                                                return d.Model;
                                        }
                                    }
                                }
                                // Reached when the config read failed or no entry matched; the
                                // bootloader port is closed before falling through to None.
                                se.disconnect();
                            }
                        }
                        catch
                        {
                            se.disconnect();
                        }



                    }
                }
                catch
                {
                }


                // All failed attempts end here, and the selector then lists every bundled entry.
                return IsatDock_Model_Types.None;
            }
        }

        private void button12_Click(object sender, EventArgs e)
        {
            try
            {
                // With .NET Framework defaults the file opens through its shell association, so a
                // missing file or missing PDF viewer shows the error box.
                Process process = new Process();
                String filename = Application.StartupPath + "\\Documentation\\Falcon_Manual.pdf";
                Debug.WriteLine(filename);
                process.StartInfo.FileName = filename;
                process.Start();
            }
            catch
            {
                MessageBox.Show("There was a problem opening up the help PDF file", "ERROR");

            }
        }


        private ArrayList getAllControls()
        {
            ArrayList myControlList = new ArrayList();
            getAllControls(ref myControlList, this);
            return myControlList;
        }

        /// <summary>
        /// Recurses only into Panels, so children of other container controls are neither collected
        /// nor restyled. A control is collected when its Tag has non-empty text.
        /// </summary>
        private void getAllControls(ref ArrayList aList, Control c)
        {
            if (c.HasChildren)
            {
                foreach (Control cs in c.Controls)
                {
                    if (cs is Panel)
                        getAllControls(ref aList, cs);
                    else
                    {
                        if (cs.Tag != null && cs.Tag.ToString() != "")
                            aList.Add(cs);

                        try
                        {
                            // WinForms throws when a control cannot take a transparent background;
                            // the catch skips just that control and the walk continues.
                            cs.BackColor = Color.Transparent;
                        }
                        catch
                        {
                        }
                    };
                }
            }
        }

        /// <summary>
        /// Styles three panel levels under the form. With the designer's layout, panel2 gets
        /// semi-transparent gray (alpha 120), panel3 semi-transparent white (alpha 150), and the
        /// two firmware panels become transparent.
        /// </summary>
        private void designPanels()
        {
            foreach (Control cs in this.Controls)
            {
                if (cs is Panel)
                {
                    cs.BackColor = Color.FromArgb(120, Color.Gray);
                    foreach (Control cs2 in cs.Controls)
                    {
                        if (cs2 is Panel)
                        {
                            cs2.BackColor = Color.FromArgb(150, Color.White);
                            foreach (Control cs3 in cs2.Controls)
                            {
                                if (cs3 is Panel)
                                    cs3.BackColor = Color.Transparent;
                            }
                        }
                    }
                }
            }
        }

        private void cmbTerminalSelector_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectMainPan();
        }

        /// <summary>
        /// Matches the selected text against each ModelName as a case-insensitive substring, in
        /// UnitDetails order. The first model whose file exists under the firmware folder fills the
        /// labels and path and shows the terminal panel.
        /// </summary>
        private void selectMainPan()
        {
            string terminalType = cmbTerminalSelector.SelectedItem.ToString();

            foreach (unitDetailsDataBase d in global.UnitDetails)
            {
                // A ModelName contained in the text of another entry also matches that entry, so
                // UnitDetails order decides which model wins.
                if (terminalType.ToLower().Contains(d.ModelName.ToLower()))
                {
                    lblTerminal.Text = d.ModelName;
                    lblNewFirmwareNumber.Text = d.FirmwareVersion;
                    string[] fList = Directory.GetFiles(Application.StartupPath + "\\firmware");

                    foreach (string fName in fList)
                    {
                        FileInfo f = new FileInfo(fName);

                        // Compares only file names, case-insensitively; subfolders of the firmware
                        // folder are not searched.
                        if (f.Name.ToLower().Equals(d.FirmwareLocation.ToLower()))
                        {

                            txtFirmwareLocation.Text = f.FullName;
                            activateCustomPan(false);
                            return;
                        }

                    }
                    // After this message the loop keeps trying later entries; if none has a file,
                    // the custom panel is shown.
                    MessageBox.Show("Could not locate the firmware file. Please select the custom firmware", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // Also reached for entries that match no model name, such as Custom.
            activateCustomPan(true);
        }

        private void activateCustomPan(bool on)
        {
            // The designer places the terminal panel lower down, at (9,127); moving both panels to
            // the same spot lets visibility alone choose between them.
            panCustomFirmware.Location = new Point(4, 4);
            panTerminalFirmware.Location = new Point(4, 4);

            if (on)
            {
                panCustomFirmware.Visible = true;
                panTerminalFirmware.Visible = false;
                // Clearing the path means Start fails its file check until the user browses to a
                // file.
                txtFirmwareLocation.Text = "";
            }
            else
            {
                panCustomFirmware.Visible = false;
                panTerminalFirmware.Visible = true;
            }

        }
    }
}
