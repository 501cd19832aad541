/*
 * Runs a multi-step firmware upgrade from a modal dialog: it checks USB drivers, puts the unit
 * into bootloader mode, rewrites the high and low memory bootloaders when needed, rewrites the
 * unit's model and serial configuration, and then uploads the main firmware hex file.
 * btnStart_Click calls startUpgradeProcess, which walks the Step values in order through a chain
 * of if blocks, so each block moves currStep forward and the next block picks it up. Hex uploads
 * go through upgradeGivenFirmware, which finds a COM port and calls uploadHexFile. Configuration
 * is read with GetSetConfiguration and parseConfigData, then written back with saveConfigData.
 * Defining DEBUG here keeps this file's Debug.WriteLine calls compiled in every build
 * configuration.
 */
#define DEBUG

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Diagnostics; // trace

namespace Falcon_Profiler
{
    public partial class frmBootLoaderUpgrade : System.Windows.Forms.Form
    {
        /// <summary>
        /// Starts as null and is filled by reference in step 4 through GetSetConfiguration and
        /// parseConfigData with the model text read from the unit; the later save uses
        /// global.IsatDockModel, not this string.
        /// </summary>
        string modelNum = null;
        
        #region local vars

        /// <summary>
        /// Three helpers live for the whole dialog and are reused by every step, so state they hold
        /// between calls carries from one step to the next.
        /// </summary>
        leoComms serialcomms = new leoComms();
        BOOT_UPGRD_FW_task_Manager fw_task = new BOOT_UPGRD_FW_task_Manager();
        communicator com_Protocol = new communicator();

        /// <summary>
        /// Field rather than local, so the step reached is kept on the form; startUpgradeProcess
        /// reassigns it during its bootloader check on every run before any step block reads it.
        /// </summary>
        Step currStep = Step.Step0;

        /// <summary>
        /// Hex images for the high and low memory bootloaders, resolved against the executable's
        /// folder; upgradeGivenFirmware reports "Invalid firmware" if either file is missing.
        /// </summary>
        string highMemBL = Application.StartupPath + "\\Resources\\BLupgrade\\fwuploaderHighIsat_5231.hex";
        string lowMemBL = Application.StartupPath + "\\Resources\\BLupgrade\\fwuploaderProduction_5231.hex";

        /// <summary>
        /// Both are filled once in the constructor and then used for the window title, the label
        /// text, the step 7 status message and the step 7 upload.
        /// </summary>
        string isatDockFirmware = "";
        string firmVersion = "";

        #endregion

        /// <summary>
        /// InitializeComponent must run first so the controls exist before Load writes into them.
        /// </summary>
        public frmBootLoaderUpgrade()
        {
            InitializeComponent();

            // The version and firmware file are always taken from the unit-details entry for the
            // Marine model type, whatever model is actually attached.
            firmVersion = global.UnitDetails[global.getunitDetailsDBindex(IsatDock_Model_Types.Marine)].FirmwareVersion;
            
            // The path is the startup folder plus "firmware" plus the entry's FirmwareLocation, so
            // FirmwareLocation is expected to be a path relative to that folder.
            isatDockFirmware = Application.StartupPath + "\\firmware\\" + global.UnitDetails[global.getunitDetailsDBindex(IsatDock_Model_Types.Marine)].FirmwareLocation;
        }

        /// <summary>
        /// Any exception in here is swallowed, so the dialog still opens even if styling or text
        /// setup fails.
        /// </summary>
        private void frmBootLoaderUpgrade_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = "IsatDock Upgrade " + firmVersion;
                label12.Text = "This will upgrade your IsatDock (Lite, Drive, Pro, Marine) to firmware version " + firmVersion;
                // Order matters: designPanels gives panel children a semi-transparent white, and
                // getAllControls then sets non-panel children inside nested panels to Transparent,
                // overriding that white where the control accepts it.
                designPanels();
                getAllControls();
            }
            catch
            {
            }
        }

        #region background

        /// <summary>
        /// Wraps the recursive overload with a fresh list and returns every non-Panel control below
        /// this form whose Tag is non-empty.
        /// </summary>
        private System.Collections.ArrayList getAllControls()
        {
            System.Collections.ArrayList aList = new System.Collections.ArrayList();
            getAllControls(ref aList, this);
            return aList;
        }

        /// <summary>
        /// Walks only through Panels: a Panel child is searched recursively and skipped itself, so
        /// Panels are never added to the list nor made transparent. Any other child is added when
        /// its Tag is non-empty and then gets a transparent BackColor; its own children are not
        /// visited. A control with no children adds nothing.
        /// </summary>
        private void getAllControls(ref System.Collections.ArrayList aList, System.Windows.Forms.Control c)
        {
            if (c.HasChildren)  //is this a container
            {
                foreach (System.Windows.Forms.Control item in c.Controls)
                {
                    // The continue keeps the Panel out of the list and out of the transparency
                    // change below.
                    if (item is Panel)
                    {
                        getAllControls(ref aList, item);
                        continue;
                    }
                    //All non-container controls with valid tags 
                    if (item.Tag != null && item.Tag.ToString() != "")
                    {
                        aList.Add(item);
                    }
                    // WinForms throws when a control that does not support transparent backgrounds
                    // is given Color.Transparent; the empty catch leaves such a control with its
                    // existing color.
                    try
                    {
                        item.BackColor = Color.Transparent;
                    }
                    catch
                    { }
                }
            }
            else //no it isn't
            {
            }
        }

        /// <summary>
        /// Only the form's direct children are examined: each top-level Panel gets gray at alpha
        /// 120, and each control directly inside it gets white at alpha 150. On this form that is
        /// panUpgradeFirmware, then panUpgradeFirmware_Inner and label1.
        /// </summary>
        private void designPanels()
        {
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is Panel)
                {
                    ctrl.BackColor = Color.FromArgb(120, Color.Gray);
                    foreach (Control ctrl1 in ctrl.Controls)
                    {
                        if (ctrl is Panel)
                        {
                            ctrl1.BackColor = Color.FromArgb(150, Color.White);
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Holding exactly Shift (no other modifier) while clicking offers a quick upgrade, which
        /// skips the driver checks, the initial reprogram command and the wait after the final
        /// upload.
        /// </summary>
        private void btnStart_Click(object sender, EventArgs e)
        {
            bool quickUpgrade = false;

            if (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift)
            {
                System.Windows.Forms.DialogResult d = System.Windows.Forms.MessageBox.Show("Are you sure to avoid driver installation?", "Avoid Driver Installation", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (d == DialogResult.Yes)
                    quickUpgrade = true;
            }
            
            // The wait panel is handed to startUpgradeProcess so each step can post status text on
            // it; it is only disabled on failure, because on success the form closes.
            System.Windows.Forms.Panel waitPan = commonFunctions.enableWaitPanel(this);
            string addErrorInfo = "";

            // addErrorInfo gathers a reason from whichever step failed; it stays empty when the
            // failure came from an exception caught inside startUpgradeProcess.
            if (startUpgradeProcess(waitPan, quickUpgrade, ref addErrorInfo))
            {
                System.Windows.Forms.MessageBox.Show("IsatDock has been successfully upgraded.", "IsatDock successfully upgraded", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Some error has occurred and Falcon could not upgrade the firmware." + Environment.NewLine + Environment.NewLine + "Please unplug the USB, power cycle the unit, re-attach the USB and try again." + Environment.NewLine + Environment.NewLine + addErrorInfo, "Caution", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Removing the wait panel returns control to the dialog so the user can power
                // cycle the unit and press Start again.
                commonFunctions.disableWaitPanel(waitPan, this);
            }
        }

        /// <summary>
        /// Returns true only after step 7 uploads the firmware. Steps are chained: the bootloader
        /// check sets currStep to Step2, Step3 or Step7, and every later block runs only when
        /// currStep equals its step, then advances it. For example a unit in BootLoader mode
        /// reporting version 2.5 goes Step2 through Step7, while version 2.6 with stored
        /// configuration jumps straight to Step7. Every failure appends a reason to addErrorInfo
        /// and returns false; an exception disconnects serialcomms and returns false.
        /// </summary>
        private bool startUpgradeProcess(Panel waitPan, bool quickUpgrade, ref string addErrorInfo)
        {
            string serialNum = "";
            BootLoaderMode currMode = BootLoaderMode.None;

            try
            {
                #region Step 0 - Initialize

                double blVersion = -1;
                int comm_Port = -1;
                serialNum = "";
                // Driver checks are run with the AIC status here and the other status later on;
                // the later checks are skipped in quick mode, but this first one always runs.
                fw_task.checkAndInsatllDriver(waitPan, USBinstalledStatus.AIC, fw_task);

                #endregion

                commonFunctions.addStatus(waitPan, "Preparing IsatDock for upgrade process");

                #region Step 1 - Intiate firmware mode

                // When the serial link connects, the unit is told to reprogram and then given time
                // to restart before the bootloader query; if connect fails this step is skipped
                // silently and the query below decides whether to continue.
                if (!quickUpgrade)
                {
                    if (serialcomms.connect(false))
                    {
                        currStep = Step.Step1;
                        serialcomms.setReprogram();
                        Debug.WriteLine("reprogram done");
                        serialcomms.disconnect();
                        serialcomms.sleep(10000);
                    }
                }

                #endregion

                #region Step 2 - Check existing bootLoader

                if (!quickUpgrade) fw_task.checkAndInsatllDriver(waitPan, USBinstalledStatus.Inmarsat, fw_task);
                currMode = BootLoaderMode.None;
                blVersion = -1;
                comm_Port = -1;

                Debug.WriteLine("Query BootLoader before step 2");
                // Fills comm_Port and blVersion by reference and returns which mode the unit
                // answered in; both are reset to -1 just before so stale values from an earlier
                // query cannot pass the checks.
                currMode = com_Protocol.isInBootLoaderMode(ref comm_Port, ref blVersion);

                // A unit that answers in no bootloader mode cannot be upgraded, so the process
                // stops before anything is written.
                if (currMode == BootLoaderMode.None)
                {
                    addErrorInfo += "No valid bootloader available";
                    return false;
                }

                if (!quickUpgrade) fw_task.checkAndInsatllDriver(waitPan, USBinstalledStatus.Inmarsat, fw_task);

                // In the low memory BootLoader mode the version decides the route; any other
                // answered mode is handled in the else branch.
                if (currMode == BootLoaderMode.BootLoader)
                {
                    #region lastest card btLoader ?

                    // A reported version of zero or below is treated as unreadable and aborts.
                    if (blVersion <= 0 )
                    {
                        addErrorInfo += "Invalid bootloader version in step 1";
                        return false;
                    }

                    #endregion
                      // Below 2.6 the high memory bootloader is written first. At 2.6 or above the
                      // process skips straight to step 7 only if the unit already has
                      // configuration data; otherwise it still rebuilds the bootloaders and
                      // configuration from step 2.
                      if (blVersion < 2.6 )
                      {
                          currStep = Step.Step2;
                      }
                      else
                      {
                          // The short sleeps before and after FW_reset in this method bracket the
                          // reset; the same 650 and 10000 pair is used at every reset.
                          if (fw_task.lowMemBL_hasConfigdata(comm_Port))
                              currStep = Step.Step7;
                          else
                              currStep = Step.Step2;
                      }
                }
                else
                {
                    #region lastest card btLoader ?

                    // A high memory bootloader reporting a version under 2.6 is reset and then
                    // replaced in step 2; a newer one is kept, and the process moves to step 3.
                    if (blVersion < 2.6)
                    {
                        Debug.WriteLine("HM boot loader too old. reported as " + blVersion);
                        fw_task.sleep(650);
                        fw_task.FW_reset();
                        fw_task.sleep(10000);             
                        currStep = Step.Step2;
                    }
                    else
                    {
                        currStep = Step.Step3;
                    }

                    #endregion
                }
                #region invalid step ? (skip me?)
                // Relies on the Step enum ordering; every branch above sets currStep to Step2,
                // Step3 or Step7, so this compares against that ordering.
                if (currStep < Step.Step2)
                {
                    addErrorInfo += "Unable to connect to the bootloader before step 2";
                    return false;
                }
                #endregion

                #endregion

                // Step 2 writes the high memory bootloader image.
                if (currStep == Step.Step2)  //Disconnect from high mem bootLoader
                {
                    #region Step 2 - Upgrade High memory bootLoader

                    commonFunctions.addStatus(waitPan, "Commencing IsatDock upgrade");

                    Debug.WriteLine("Upgrading HM BL");
                    // Forced upload with error display off, and the result is not checked; step 3
                    // instead verifies success by querying for HighMemory_BootLoader mode.
                    upgradeGivenFirmware(highMemBL, true, false);
                    serialcomms.sleep(10000);
                    currStep = Step.Step3;

                    #endregion
                }

                // Runs for every route, including the jump to step 7, unless quick mode is on.
                if (!quickUpgrade) fw_task.checkAndInsatllDriver(waitPan, USBinstalledStatus.Inmarsat, fw_task);

                // Step 3 confirms the unit is running the high memory bootloader and then writes
                // the low memory bootloader image with compatibility checking bypassed.
                if (currStep == Step.Step3)
                {
                    #region Step 3 - Upgrade low memory bootLoader & verify

                    Debug.WriteLine("Query BootLoader step 3, check if have a valid HM BL");
                    currMode = com_Protocol.isInBootLoaderMode(ref comm_Port, ref blVersion);

                    // A unit not in high memory bootloader mode at this point means step 2 did not
                    // take effect; the user is told to rerun the whole process.
                    if (currMode != BootLoaderMode.HighMemory_BootLoader)
                    {
                        Debug.WriteLine("Invlaid HM BL");
                        addErrorInfo += "Unable to set unit vaild special upgrade mode in step 3"  + System.Environment.NewLine + System.Environment.NewLine + "This is excepted behaviour; please start the upgrade process again";
                        return false;
                    }

                    commonFunctions.addStatus(waitPan, "Uploading latest boot loader");

                    Debug.WriteLine("Upgrading LM BootLoader");
                    // forceUpload is true here and showError defaults to true, so an upload
                    // failure is both shown by uploadHexFile and recorded in addErrorInfo.
                    if (upgradeGivenFirmware(lowMemBL, true))
                    {
                        serialcomms.sleep(10000);
                    }
                    else
                    {
                        Debug.WriteLine("Upgrading LM BootLoader failed");
                        addErrorInfo += "Unable to upload latest bootloader in step 3";
                        return false;
                    }
                    currStep = Step.Step4;
                    #endregion
                }

                // Step 4 gets the unit into the high memory bootloader, reads the configuration,
                // then writes it back in the new format.
                if (currStep == Step.Step4)
                {
                    #region Step 4 - Set unit configuration and return to low mem bootLoader & verify

                    commonFunctions.addStatus(waitPan, "Setting configuration");

                    Debug.WriteLine("Query BootLoader step 4, check if in LM BootLoader");
                    currMode = com_Protocol.isInBootLoaderMode(ref comm_Port, ref blVersion);


                    if (currMode == BootLoaderMode.None)
                    {
                        addErrorInfo += "No valid bootloader available in step 4";
                        return false;
                    }

                    // A BootLoader-mode answer of 2.6 or above is reset so that the next query
                    // finds the high memory bootloader; any other answer falls through to that
                    // query unchanged.
                    if (currMode == BootLoaderMode.BootLoader)
                    {
                        if (blVersion >= 2.6)
                        {
                            Debug.WriteLine("LM BootLoader, issue reset");
                            fw_task.sleep(650);
                            fw_task.FW_reset();
                            fw_task.sleep(10000);
                        }
                    }

                    Debug.WriteLine("Query BootLoader step 4 to chekc for HM BL");
                    currMode = com_Protocol.isInBootLoaderMode(ref comm_Port, ref blVersion);

                    // Configuration is only read and written while the high memory bootloader is
                    // running; any other mode aborts.
                    if (currMode != BootLoaderMode.HighMemory_BootLoader)
                    {
                        addErrorInfo += "Unable to set unit into special upgrade mode in step 4";
                        return false;
                    }

                    // Must run first because saveConfigData below uses the model it resolves; a
                    // false result also covers a missing port or an unknown model.
                    if (!GetSetConfiguration(ref modelNum, ref serialNum, comm_Port))
                    {
                        MessageBox.Show("Error while setting configuration data" + System.Environment.NewLine + System.Environment.NewLine + "Cannot read configuration data", "Error while setting configuration data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        addErrorInfo += "Unable to read configuration data in step 4";
                        return false;
                    }

                    // global.IsatDockModel is set as a side effect of parseConfigData inside
                    // GetSetConfiguration, so the read must come before this save. The serial read
                    // into serialNum is written back unchanged.
                    if (!saveConfigData(global.IsatDockModel, serialNum, comm_Port))
                    {
                        MessageBox.Show("Error while setting configuration data" + System.Environment.NewLine + System.Environment.NewLine + "Cannot set configuration data", "Error while setting configuration data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        addErrorInfo += "Unable to set configuration data in step 4";
                        return false;
                    }

                    currStep = Step.Step5;
                    #endregion
                }

                // Step 5 only posts a status message and advances to step 6, where the
                // verification is done.
                if (currStep == Step.Step5)
                {
                    commonFunctions.addStatus(waitPan, "Verifying Configuration");


                    currStep = Step.Step6;
                }

                // Step 6 returns the unit to the low memory bootloader and checks that it now
                // holds configuration data before the firmware upload.
                if (currStep == Step.Step6)
                {
                    #region Step 6 - Verify everything, prepare for final upgrade

                    Debug.WriteLine("Query BootLoader step 6, to verify configurations");
                    currMode = com_Protocol.isInBootLoaderMode(ref comm_Port, ref blVersion);

                    if (currMode == BootLoaderMode.None)
                    {
                        addErrorInfo += "No valid bootloader available in step 6";
                        return false;
                    }
                    
                    // Resetting from the high memory bootloader is expected to land in the low
                    // memory one, which the following query confirms.
                    if (currMode == BootLoaderMode.HighMemory_BootLoader)
                    {
                        Debug.WriteLine("step 6 HM BL, reset to jumo to LM BootLoader");
                        fw_task.sleep(650);
                        fw_task.FW_reset();
                        fw_task.sleep(10000);             
                    }
                    
                    Debug.WriteLine("Query BootLoader step 6, verify LM BootLoader");
                    currMode = com_Protocol.isInBootLoaderMode(ref comm_Port, ref blVersion);

                    // Only BootLoader mode is accepted here; the configuration check and firmware
                    // upload are not attempted from any other mode.
                    if (currMode != BootLoaderMode.BootLoader)
                    {
                        Debug.WriteLine("Invalid bootloader mode in step 6");
                        addErrorInfo += "Invalid bootloader mode in step 6";
                        return false;
                    }

                    fw_task.sleep(650);
                    Debug.WriteLine("Step 6, check for valid configuration data");
                    // Configuration written in step 4 must be readable from the low memory
                    // bootloader; if not, the user is asked to power cycle and retry.
                    if (fw_task.lowMemBL_hasConfigdata(comm_Port))
                        currStep = Step.Step7;
                    else
                    {
                        Debug.WriteLine("Step 6, invalid configuration data");
                        MessageBox.Show("Invalid configuration data." + System.Environment.NewLine + "Please power cycle the IsatDock and start the upgrade process again. If error persists, please contact Northwind Devices", "Invalid configuration data", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        addErrorInfo += "Unable to verify configuration data in step 6";
                        return false;
                    }
                    #endregion

                }

                // Step 7 uploads the main firmware without forcing, so uploadHexFile refuses an
                // image whose product IDs do not match the unit.
                if (currStep == Step.Step7)
                {
                    #region Step 7 - Upgrade actual firmware

                    commonFunctions.addStatus(waitPan, "Uploading IsatDock firmware version " + firmVersion);

                    Debug.WriteLine("Ready to upload IsatDock firmware");

                    if (upgradeGivenFirmware(isatDockFirmware, false))
                    {
                        Debug.WriteLine("IsatDock firmware upgrade passed");

                        // After a normal upgrade the unit is given time to restart and the driver
                        // check is rerun with an extra true argument; quick mode returns at once.
                        if (!quickUpgrade)
                        {
                            serialcomms.sleep(15000);
                            fw_task.checkAndInsatllDriver(waitPan, USBinstalledStatus.AIC, fw_task, true);
                        }

                        return true;
                    }
                    else
                    {
                        Debug.WriteLine("IsatDock firmware upgrade failed");
                        addErrorInfo += "Unable to upload IsatDock firmware version " + firmVersion;
                        return false;
                    }
                    #endregion
                }

                // Reached only if the step chain ends without any block returning; the generic
                // error message is shown here in addition to the caller's message.
                MessageBox.Show("Some Error occurred while upgrading the bootloader. Please power cycle the IsatDock and try again." + System.Environment.NewLine + System.Environment.NewLine + "If error persists, pleas contact Northwind Devices", "Error while upgrading", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;

            }
            catch
            {
                // Any exception from a step ends the upgrade after closing the serialcomms link;
                // the caller then shows its generic failure text.
                serialcomms.disconnect();
            }
            return false;
        }

        /// <summary>
        /// Opens the given COM port, sends the configuration query command and parses the reply
        /// into modelLBL and serialNum; returns true only when parseConfigData accepts the reply. A
        /// port of -1, a failed connect or an exception shows a message and returns false, and the
        /// port is disconnected on every path that opens it.
        /// </summary>
        public bool GetSetConfiguration(ref string modelLBL, ref string serialNum, int commPort)
        {
            if (commPort == -1)
            {
                MessageBox.Show("Communication Failure: No comport available to Get/Set configuration data (comport error)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Debug.WriteLine("Ready to retrieve configuration");

            bool rsltFlg = false;

            // The port name is built as "COM" plus the number, so a port reported as 5 opens
            // "COM5".
            serial se = new serial("COM" + commPort);

            try
            {
                // Closing a port that already reports open gives connect a clean start.
                if (se.IsOpen)
                    se.Close();

                if (se.connect())
                {
                    string statusReport = "";

                    // Only a reply matching global.Result_OK is parsed; the reply text in
                    // statusReport is also logged when the command or parsing fails.
                    if (com_Protocol.writeCommand("FWUP ISATDOCK", global.Result_OK, 500, ref statusReport, se))
                    {
                        if (parseConfigData(statusReport, ref modelLBL, ref serialNum))
                            rsltFlg = true;
                        else
                            Debug.WriteLine("Parsing failed " + statusReport);
                    }
                    else
                    {
                        Debug.WriteLine("retrieve configuration command failed " + statusReport);
                    }
                    se.disconnect();
                    return rsltFlg;
                }
                else
                {
                    se.disconnect();
                    MessageBox.Show("Communication Failure (comport error)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                se.disconnect();
                MessageBox.Show("Communication Failure (comport error)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }

        /// <summary>
        /// Reads a colon-separated, carriage-return-delimited report: a line whose label ends in
        /// "Model" gives a hex model code that sets global.IsatDockModel from the matching
        /// unit-details entry, and a line ending in "Serial number" gives the serial. Returns true
        /// when global.IsatDockModel falls between Lite and Marine; that value keeps its earlier
        /// setting if no line matched. Exceptions are logged, shown and turned into false.
        /// </summary>
        public bool parseConfigData(string statusReport, ref string modelLBL, ref string serialNum)
        {
            try
            {

                // Lines are split on carriage return only; a following line feed stays at the
                // start of the next line, which the Trim calls below remove.
                string[] lines = statusReport.Split('\r');

                foreach (string line in lines)
                {
                    string[] words = line.Split(':');

                    #region model
                    // Only the value part is trimmed here; the label part is trimmed when it is
                    // compared.
                    if (words.Length > 1)
                        words[1] = words[1].Trim();

                    if (words[0].Trim().EndsWith("Model", StringComparison.OrdinalIgnoreCase))
                    {
                        modelLBL = words[1];

                        // A "0x" prefix is stripped because AllowHexSpecifier does not accept it;
                        // for example "0x1A" becomes "1a", which parses to 26.
                        if(modelLBL.ToLower().StartsWith("0x"))
                            modelLBL = modelLBL.ToLower().Replace("0x","");

                        short model = -1;
                        // A value that is not valid hex leaves global.IsatDockModel unchanged
                        // rather than failing the parse.
                        if (short.TryParse(modelLBL, System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out model))
                        {
                            // Every entry is compared, so if several entries share the same
                            // ModelHexNum the last match wins.
                            foreach (unitDetailsDataBase unitDtls in global.UnitDetails)
                            {
                                if (model == unitDtls.ModelHexNum)
                                    global.IsatDockModel = unitDtls.Model;
                            }
                        }
                    }
                    #endregion

                    #region serial
                    // The serial is only taken when serialNum is empty or holds nothing but dashes
                    // and spaces, so a serial already passed in is never overwritten.
                    if (words[0].Trim().EndsWith("Serial number", StringComparison.OrdinalIgnoreCase))
                        if (serialNum.Trim("- ".ToCharArray()).Equals(""))
                            serialNum = words[1];
                    #endregion
                }

                Application.DoEvents();

                // Range check relies on the enum order of IsatDock_Model_Types, with Lite first
                // and Marine last among the accepted models.
                if ((global.IsatDockModel < IsatDock_Model_Types.Lite) || (global.IsatDockModel > IsatDock_Model_Types.Marine))
                    return false;
                else
                    return true;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                MessageBox.Show("There was a problem fetching the configurations.", "ERROR");
            }
            return false;
        }

        /// <summary>
        /// Builds a general configuration command from the model's unit-details entry plus the
        /// serial and sends it over the given COM port. Returns false without touching the port
        /// when the model has no entry or the port is -1, and shows the unit's reply when the save
        /// is rejected.
        /// </summary>
        private bool saveConfigData(IsatDock_Model_Types model, string serialNum, int commPort)
        { 
            // A -1 index means the model has no unit-details entry, so there is no hex number or
            // key configuration to send.
            if(global.getunitDetailsDBindex(model) == -1)
                return false;

            if (commPort == -1)
            {
                MessageBox.Show("Communication Failure: No comport available to save configuration data (comport error)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Debug.WriteLine("Ready to save configuration");

            bool rsltFlg = false;

            serial se = new serial("COM" + commPort);

            try
            {
                if (se.IsOpen)
                    se.Close();

                if (se.connect())
                {
                    string statusReport = "";

                    // Elapsed time since the Unix epoch in UTC, sent as the UT field.
                    TimeSpan t = DateTime.UtcNow.Subtract(new DateTime(1970, 1, 1, 0, 0, 0));
                    
                    // The command reads like "2,MDL=1A,SER=<serial>,KEY=<key>,UT=<seconds>" for a
                    // ModelHexNum of 26; "X" gives uppercase hex, and the "#." format rounds the
                    // seconds to a whole number with no decimal point.
                    string cmd = "2,"
                        + "MDL=" + global.UnitDetails[global.getunitDetailsDBindex(model)].ModelHexNum.ToString("X")
                        + ",SER=" + serialNum
                        + ",KEY=" + global.UnitDetails[global.getunitDetailsDBindex(model)].KeyConfiguration
                        + ",UT=" + t.TotalSeconds.ToString("#.");
                    
                    // On failure the unit's reply in statusReport is shown to the user as the
                    // error text.
                    if (!com_Protocol.saveGenConfig(cmd, ref statusReport, se))
                    {
                        MessageBox.Show(statusReport, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        rsltFlg = false;
                        Debug.WriteLine("Saveing configuration failed : " + statusReport);
                    }
                    else
                        rsltFlg = true;

                    se.disconnect();
                    return rsltFlg;
                }
                else
                {
                    se.disconnect();
                    MessageBox.Show("Communication Failure (comport error)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                se.disconnect();
                MessageBox.Show("Communication Failure (comport error)", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return false;
        }

        #region Special upgrade

        /// <summary>
        /// Shortcut that always shows upload errors; only the high memory bootloader upload in step
        /// 2 calls the three-argument form with false.
        /// </summary>
        private bool upgradeGivenFirmware(string firmwarePath, bool forceUpload)
        {
            return upgradeGivenFirmware(firmwarePath, forceUpload, true);
        }

        /// <summary>
        /// Checks that the file exists, finds a COM port and hands the upload to uploadHexFile
        /// while the progress bar is shown, then hides and resets the bar. A missing file, no port
        /// or an exception shows a message and returns false.
        /// </summary>
        private bool upgradeGivenFirmware(string firmwarePath, bool forceUpload, bool showError)
        {          
            try
            {
                // The existence check runs before the progress bar is shown, so a missing file
                // leaves the bar hidden.
                if (!System.IO.File.Exists(firmwarePath))
                {
                    MessageBox.Show("Invalid firmware", "Invalid firmware", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                progressBar_UpgradeStatus.Visible = true;
                progressBar_UpgradeStatus.Enabled = true;
                Application.DoEvents();

                int attempts = -1, commPort = -1;

                // At most two port lookups: attempts goes 0 then 1; the first passes true to
                // selectcommPort, and the second waits first and calls it without arguments.
                while (++attempts < 2)
                {
                    if (attempts == 0)
                        commPort = fw_task.selectcommPort(true);
                    else
                    {
                        serialcomms.sleep(1000);
                        commPort = fw_task.selectcommPort();
                    }

                    if (commPort != -1)
                        break;
                }
                bool rsltFlg = false;
                // Only reached with -1 when both lookups failed.
                if (commPort == -1)
                {
                    MessageBox.Show("Cannot find the device. " + Environment.NewLine + Environment.NewLine + "Please make sure device is powered on and connected via USB cable then try again.", "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                    rsltFlg = uploadHexFile(commPort, firmwarePath, forceUpload, showError);

                // Value is reset to 0 so the next upload starts from an empty bar.
                progressBar_UpgradeStatus.Visible = false;
                progressBar_UpgradeStatus.Value = 0;

                return rsltFlg;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error occured while programming. " + Environment.NewLine + ex.Message, "Access Denied", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return false;
        }
        
        /// <summary>
        /// Reads the hex file into an image, checks its product IDs against the unit and, if
        /// allowed, sends it on a BackgroundWorker while the UI thread keeps pumping messages.
        /// Uploads when the IDs match or forceUpload is set; otherwise it returns false with a
        /// compatibility message. Returns whether uploadHexToUnit succeeded, showing the error text
        /// first when showError is true.
        /// </summary>
        public bool uploadHexFile(int cp, string hexFile, bool forceUpload, bool showError)
        {
            serial se = new serial("COM" + cp);
            bool cmdSucceed = false;
            string responceBack = "";

            try
            {
                if (se.IsOpen)
                    se.Close();

                if (forceUpload)
                    Debug.WriteLine("Uploading firmware for spcial tool, Force Upload ON");
                else
                    Debug.WriteLine("Uploading firmware for spcial tool, Force Upload OFF");

                if (se.connect())
                {
                    // A 0x80000-byte image buffer, filled below with 0xFF in every byte before
                    // readHexfile writes the file's data into it.
                    byte[] flash = new byte[0x80000];

                    // lowAddress and highAddress start at opposite extremes and are passed by
                    // reference to readHexfile, then passed on to uploadHexToUnit.
                    long lowAddress = 0xffffffff;
                    int highAddress = 0x00000;

                    List<short> productIDs = new List<short>();

                    int i = 0;
                    for (; i < flash.Length; ++i)
                        flash[i] = 0xff;

                    if (!com_Protocol.readHexfile(hexFile, ref flash, ref lowAddress, ref highAddress, ref responceBack, ref productIDs))
                    {
                        se.disconnect();
                        MessageBox.Show(responceBack, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                        return false;
                    }

                    // The productIDs collected from the hex file are compared against the
                    // connected unit through the open port.
                    bool codeMatched = com_Protocol.isCompetibleFirmware(productIDs, se);
                    bool upload = false;

                    // Net effect: upload is true when the IDs match or forceUpload is set; only
                    // the no-match, no-force case stops, and it sets responceBack so the message
                    // below explains why.
                    if (codeMatched)
                        upload = true;

                    if (!codeMatched && forceUpload == false)
                    {
                        responceBack = "The firmware you have provided is not compatible with this unit." + Environment.NewLine + Environment.NewLine + "Please select the correct firmware and try again.";
                        upload = false;
                    }
                    else if (!codeMatched && forceUpload)
                        upload = true;

                    if (upload)
                    {
                        // The transfer runs on a worker thread; created from the UI thread, the
                        // worker raises ProgressChanged and RunWorkerCompleted back on the UI
                        // thread, so the progress bar can be updated directly there.
                        BackgroundWorker bgwUploading = new BackgroundWorker();
                        bgwUploading.WorkerReportsProgress = true;
                        bgwUploading.DoWork += new DoWorkEventHandler((object o, DoWorkEventArgs args) =>
                        {
                            BackgroundWorker b = o as BackgroundWorker;

                            #region upload

                            try
                            {
                                // cmdSucceed and responceBack are captured locals written from the
                                // worker thread and read after the wait loop ends.
                                cmdSucceed = com_Protocol.uploadHexToUnit(se, flash, lowAddress, highAddress, ref responceBack, b);
                            }
                            catch
                            {
                                responceBack += "\nThere was a problem communicating with the unit";
                                cmdSucceed = false;
                            }

                            #endregion

                        });
                        // ProgressPercentage is written straight into the bar, so the percentages
                        // reported to the worker must stay within the bar's default 0 to 100
                        // range.
                        bgwUploading.ProgressChanged += new ProgressChangedEventHandler((object o, ProgressChangedEventArgs e) =>
                        {
                            progressBar_UpgradeStatus.Value = e.ProgressPercentage;
                        });

                        // Cleared by RunWorkerCompleted to end the wait loop below.
                        bool processing = true;
                        bgwUploading.RunWorkerCompleted += new RunWorkerCompletedEventHandler((object o, RunWorkerCompletedEventArgs args) =>
                        {
                            processing = false;
                        });
                        bgwUploading.RunWorkerAsync();

                        // Application.DoEvents lets the completion and progress events, which are
                        // delivered through the UI message queue, run; without pumping, processing
                        // would never be cleared and the loop would not end.
                        while (processing)
                            Application.DoEvents();
                    }
                    se.disconnect();
                }
                else
                {
                    se.disconnect();
                    MessageBox.Show("ERROR: Communication Failure (comport error) (IsatDock spcial upgrade process)", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return false;
                }
            }
            catch
            {
                se.disconnect();
                MessageBox.Show("ERROR: Communication Failure upgrade process (comport error) (IsatDock spcial upgrade process)", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
            // With showError false a failure is returned silently, leaving the caller to decide
            // what to report.
            if (showError)
            {
                if (!cmdSucceed)
                    MessageBox.Show(responceBack, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
            
            return cmdSucceed;
        }

        /// <summary>
        /// Converts one hex digit to its value: after uppercasing and subtracting '0', digits give
        /// 0 to 9, and letters land 7 above their value and are pulled down.
        /// </summary>
        private int hexToInt(char hex)
        {
            hex = System.Char.ToUpper(hex);
            // For 'a': uppercased to 'A' (65), minus '0' (48) gives 17, which is not below 10, so
            // 17 - 7 gives 10.
            hex = (char)(hex - '0');
            // and a little trick for moving A-F into place
            hex = (char)(hex < 10 ? hex : (hex - 7));
            return hex;
        }

        /// <summary>
        /// Encodes the string as UTF-8 bytes; a fresh encoder is made on each call.
        /// </summary>
        private byte[] strToByteArray(string str)
        {
            System.Text.UTF8Encoding encoding = new System.Text.UTF8Encoding();
            return encoding.GetBytes(str);
        }

        /// <summary>
        /// Copies the tail of the array from startIndex to the end; for a 10-byte array and
        /// startIndex 4 it returns 6 bytes, array[4] to array[9].
        /// </summary>
        private byte[] getBytes(byte[] array, long startIndex)
        {
            byte[] newArray = new byte[array.Length - startIndex];

            for (long i = startIndex; i < array.Length; ++i)
            {
                newArray[i - startIndex] = array[i];
            }

            return newArray;
        }

        #endregion

        /// <summary>
        /// Closes the dialog with DialogResult.Cancel so the opener can tell quitting apart from
        /// the OK set after a successful upgrade.
        /// </summary>
        private void cancelBTN_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }

}
