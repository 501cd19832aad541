namespace Falcon_Profiler
{
    partial class EventWizard
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventWizard));
            this.lblBoxSleepTime2 = new System.Windows.Forms.Label();
            this.txtTrackingHeader = new System.Windows.Forms.Panel();
            this.btnDeviceWizard = new System.Windows.Forms.Button();
            this.btnFileWizard = new System.Windows.Forms.Button();
            this.btnRunNewWizard = new System.Windows.Forms.Button();
            this.chkIOLoop = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.grpBox1RmtPolling = new System.Windows.Forms.GroupBox();
            this.chkBoxRmtPolling = new System.Windows.Forms.CheckBox();
            this.grpBoxExtra = new System.Windows.Forms.GroupBox();
            this.chkBtnBeam = new System.Windows.Forms.CheckBox();
            this.lblBeamSystem = new System.Windows.Forms.Label();
            this.chkLatLang = new System.Windows.Forms.CheckBox();
            this.chkBeep1 = new System.Windows.Forms.CheckBox();
            this.chkBoxMovement = new System.Windows.Forms.RadioButton();
            this.chkSpeed = new System.Windows.Forms.CheckBox();
            this.lblMovement2 = new System.Windows.Forms.Label();
            this.chkBoxSleepTime = new System.Windows.Forms.CheckBox();
            this.chkDirection = new System.Windows.Forms.CheckBox();
            this.chkCancelEmergency = new System.Windows.Forms.CheckBox();
            this.txtMovement = new System.Windows.Forms.TextBox();
            this.chkAltitide = new System.Windows.Forms.CheckBox();
            this.txtSleepTime = new System.Windows.Forms.TextBox();
            this.chkBoxAck = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtEmergencyMsgHeader = new System.Windows.Forms.TextBox();
            this.txtTrackingMsgHeader = new System.Windows.Forms.TextBox();
            this.btnCopyClipboard = new System.Windows.Forms.Button();
            this.txtAlarmSummary = new System.Windows.Forms.TextBox();
            this.popupSycn = new System.Windows.Forms.PictureBox();
            this.btnFetchIMEI = new System.Windows.Forms.Button();
            this.btnSycnLTO = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.txtIMEI = new System.Windows.Forms.TextBox();
            this.txtPassword = new System.Windows.Forms.MaskedTextBox();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gridView = new System.Windows.Forms.DataGridView();
            this.alarmNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alarmName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Action = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnCancle = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblSteps = new System.Windows.Forms.Label();
            this.panHeadings = new System.Windows.Forms.Panel();
            this.chkSmsSbdAgree = new System.Windows.Forms.CheckBox();
            this.panSMSdestCust = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSMSdestination = new System.Windows.Forms.TextBox();
            this.lblSMSDestination = new System.Windows.Forms.Label();
            this.llExit = new System.Windows.Forms.LinkLabel();
            this.lblDemo = new System.Windows.Forms.Label();
            this.grpBox0 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.grpButtonPan = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.grpBox1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblLtoNote = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label3 = new System.Windows.Forms.Label();
            this.rdoCustom = new System.Windows.Forms.RadioButton();
            this.rdoLTO = new System.Windows.Forms.RadioButton();
            this.txtTRIG = new System.Windows.Forms.TextBox();
            this.panSteps = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grpBox2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkBoxPosRpt = new System.Windows.Forms.CheckBox();
            this.popTrackBtn = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.popupIgnON = new System.Windows.Forms.LinkLabel();
            this.lblBoxEmeMsg2 = new System.Windows.Forms.Label();
            this.txtEmeMsgTime = new System.Windows.Forms.TextBox();
            this.chkBoxBtnPress = new System.Windows.Forms.CheckBox();
            this.chkBoxEmeMsg = new System.Windows.Forms.CheckBox();
            this.lblBozPosRpt2 = new System.Windows.Forms.Label();
            this.txtPosMsgTime = new System.Windows.Forms.TextBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.chkBoxAccOn = new System.Windows.Forms.CheckBox();
            this.chkBoxAccOff = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpBox3 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblMessageAccuracy2 = new System.Windows.Forms.Label();
            this.chkBoxMessageAccuracy = new System.Windows.Forms.CheckBox();
            this.lblMessageAccuracy1 = new System.Windows.Forms.Label();
            this.ddlMessageAccuracy = new System.Windows.Forms.ComboBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.linkLabel5 = new System.Windows.Forms.LinkLabel();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.chkBeep = new System.Windows.Forms.CheckBox();
            this.chkBoxAVnotifications = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.grpBox4 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.grpMsgItems = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.grpBoxSummary = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnShowRmtCmd = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.grpBoxSycnLTO = new System.Windows.Forms.Panel();
            this.grpLTOLogin = new System.Windows.Forms.Panel();
            this.ltoLink = new System.Windows.Forms.LinkLabel();
            this.txtLtoSycnPrg = new System.Windows.Forms.Label();
            this.grpLTOAlarmSummary = new System.Windows.Forms.Panel();
            this.label21 = new System.Windows.Forms.Label();
            this.grpBoxAdtionalInfo = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtLTO_status = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grpBox5 = new System.Windows.Forms.Panel();
            this.grpBox1RmtPolling.SuspendLayout();
            this.grpBoxExtra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupSycn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            this.panHeadings.SuspendLayout();
            this.panSMSdestCust.SuspendLayout();
            this.grpBox0.SuspendLayout();
            this.panel6.SuspendLayout();
            this.grpButtonPan.SuspendLayout();
            this.panel2.SuspendLayout();
            this.grpBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panSteps.SuspendLayout();
            this.panel5.SuspendLayout();
            this.grpBox2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.grpBox3.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.grpBox4.SuspendLayout();
            this.grpMsgItems.SuspendLayout();
            this.panel12.SuspendLayout();
            this.grpBoxSummary.SuspendLayout();
            this.panel7.SuspendLayout();
            this.grpBoxSycnLTO.SuspendLayout();
            this.grpLTOLogin.SuspendLayout();
            this.grpLTOAlarmSummary.SuspendLayout();
            this.grpBoxAdtionalInfo.SuspendLayout();
            this.grpBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBoxSleepTime2
            // 
            this.lblBoxSleepTime2.AutoSize = true;
            this.lblBoxSleepTime2.Enabled = false;
            this.lblBoxSleepTime2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBoxSleepTime2.Location = new System.Drawing.Point(188, 27);
            this.lblBoxSleepTime2.Name = "lblBoxSleepTime2";
            this.lblBoxSleepTime2.Size = new System.Drawing.Size(229, 13);
            this.lblBoxSleepTime2.TabIndex = 10;
            this.lblBoxSleepTime2.Text = "(1-10080) minutes after Ignition (Acc) goes OFF";
            this.lblBoxSleepTime2.Visible = false;
            // 
            // txtTrackingHeader
            // 
            this.txtTrackingHeader.BackColor = System.Drawing.Color.Transparent;
            this.txtTrackingHeader.BackgroundImage = global::Falcon_Profiler.Properties.Resources.Background_Empty;
            this.txtTrackingHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.txtTrackingHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrackingHeader.Location = new System.Drawing.Point(1211, 276);
            this.txtTrackingHeader.Name = "txtTrackingHeader";
            this.txtTrackingHeader.Size = new System.Drawing.Size(53, 51);
            this.txtTrackingHeader.TabIndex = 26;
            // 
            // btnDeviceWizard
            // 
            this.btnDeviceWizard.Location = new System.Drawing.Point(73, 136);
            this.btnDeviceWizard.Name = "btnDeviceWizard";
            this.btnDeviceWizard.Size = new System.Drawing.Size(231, 23);
            this.btnDeviceWizard.TabIndex = 2;
            this.btnDeviceWizard.Text = "Load from device and run wizard";
            this.btnDeviceWizard.UseVisualStyleBackColor = true;
            // 
            // btnFileWizard
            // 
            this.btnFileWizard.Location = new System.Drawing.Point(73, 76);
            this.btnFileWizard.Name = "btnFileWizard";
            this.btnFileWizard.Size = new System.Drawing.Size(231, 23);
            this.btnFileWizard.TabIndex = 1;
            this.btnFileWizard.Text = "Load from file and run wizard";
            this.btnFileWizard.UseVisualStyleBackColor = true;
            // 
            // btnRunNewWizard
            // 
            this.btnRunNewWizard.Location = new System.Drawing.Point(73, 16);
            this.btnRunNewWizard.Name = "btnRunNewWizard";
            this.btnRunNewWizard.Size = new System.Drawing.Size(231, 23);
            this.btnRunNewWizard.TabIndex = 0;
            this.btnRunNewWizard.Text = "Configuration Wizard";
            this.btnRunNewWizard.UseVisualStyleBackColor = true;
            this.btnRunNewWizard.Click += new System.EventHandler(this.btnRunNewWizard_Click);
            // 
            // chkIOLoop
            // 
            this.chkIOLoop.AutoSize = true;
            this.chkIOLoop.Checked = true;
            this.chkIOLoop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIOLoop.Location = new System.Drawing.Point(8, 56);
            this.chkIOLoop.Name = "chkIOLoop";
            this.chkIOLoop.Size = new System.Drawing.Size(403, 17);
            this.chkIOLoop.TabIndex = 0;
            this.chkIOLoop.Tag = "";
            this.chkIOLoop.Text = "Activate emergency mode when the alarm/alert (instant message) loop is broken";
            this.chkIOLoop.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(6, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(362, 31);
            this.label6.TabIndex = 11;
            this.label6.Text = "The accuracy of this distance will vary depending on the units location around throwIndex globe and should be used as a guide only";
            // 
            // grpBox1RmtPolling
            // 
            this.grpBox1RmtPolling.Controls.Add(this.chkBoxRmtPolling);
            this.grpBox1RmtPolling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBox1RmtPolling.Location = new System.Drawing.Point(391, 66);
            this.grpBox1RmtPolling.Name = "grpBox1RmtPolling";
            this.grpBox1RmtPolling.Size = new System.Drawing.Size(204, 59);
            this.grpBox1RmtPolling.TabIndex = 12;
            this.grpBox1RmtPolling.TabStop = false;
            this.grpBox1RmtPolling.Text = "Remote Polling";
            // 
            // chkBoxRmtPolling
            // 
            this.chkBoxRmtPolling.AutoSize = true;
            this.chkBoxRmtPolling.Checked = true;
            this.chkBoxRmtPolling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxRmtPolling.Location = new System.Drawing.Point(40, 25);
            this.chkBoxRmtPolling.Name = "chkBoxRmtPolling";
            this.chkBoxRmtPolling.Size = new System.Drawing.Size(119, 17);
            this.chkBoxRmtPolling.TabIndex = 0;
            this.chkBoxRmtPolling.Text = "Allow remote polling";
            this.chkBoxRmtPolling.UseVisualStyleBackColor = true;
            // 
            // grpBoxExtra
            // 
            this.grpBoxExtra.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxExtra.Controls.Add(this.lblBoxSleepTime2);
            this.grpBoxExtra.Controls.Add(this.chkBtnBeam);
            this.grpBoxExtra.Controls.Add(this.lblBeamSystem);
            this.grpBoxExtra.Controls.Add(this.label6);
            this.grpBoxExtra.Controls.Add(this.grpBox1RmtPolling);
            this.grpBoxExtra.Controls.Add(this.chkLatLang);
            this.grpBoxExtra.Controls.Add(this.chkBeep1);
            this.grpBoxExtra.Controls.Add(this.chkBoxMovement);
            this.grpBoxExtra.Controls.Add(this.chkSpeed);
            this.grpBoxExtra.Controls.Add(this.lblMovement2);
            this.grpBoxExtra.Controls.Add(this.chkBoxSleepTime);
            this.grpBoxExtra.Controls.Add(this.chkDirection);
            this.grpBoxExtra.Controls.Add(this.chkCancelEmergency);
            this.grpBoxExtra.Controls.Add(this.txtMovement);
            this.grpBoxExtra.Controls.Add(this.chkAltitide);
            this.grpBoxExtra.Controls.Add(this.txtSleepTime);
            this.grpBoxExtra.Controls.Add(this.chkBoxAck);
            this.grpBoxExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBoxExtra.Location = new System.Drawing.Point(1946, 344);
            this.grpBoxExtra.Name = "grpBoxExtra";
            this.grpBoxExtra.Size = new System.Drawing.Size(601, 251);
            this.grpBoxExtra.TabIndex = 27;
            this.grpBoxExtra.TabStop = false;
            this.grpBoxExtra.Text = "Emergency messages and time intervals";
            this.grpBoxExtra.Visible = false;
            // 
            // chkBtnBeam
            // 
            this.chkBtnBeam.AutoSize = true;
            this.chkBtnBeam.Checked = true;
            this.chkBtnBeam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtnBeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBtnBeam.Location = new System.Drawing.Point(227, 169);
            this.chkBtnBeam.Name = "chkBtnBeam";
            this.chkBtnBeam.Size = new System.Drawing.Size(107, 17);
            this.chkBtnBeam.TabIndex = 44;
            this.chkBtnBeam.Tag = "what1|1|174";
            this.chkBtnBeam.Text = "Alarm Information";
            this.chkBtnBeam.UseVisualStyleBackColor = true;
            // 
            // lblBeamSystem
            // 
            this.lblBeamSystem.AutoSize = true;
            this.lblBeamSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeamSystem.Location = new System.Drawing.Point(237, 191);
            this.lblBeamSystem.Name = "lblBeamSystem";
            this.lblBeamSystem.Size = new System.Drawing.Size(172, 26);
            this.lblBeamSystem.TabIndex = 39;
            this.lblBeamSystem.Tag = "what1|1|174";
            this.lblBeamSystem.Text = "(Alarm Number, UNIX Format Time \r\nand Sequence Number)";
            // 
            // chkLatLang
            // 
            this.chkLatLang.AutoSize = true;
            this.chkLatLang.Checked = true;
            this.chkLatLang.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLatLang.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLatLang.Location = new System.Drawing.Point(227, 225);
            this.chkLatLang.Name = "chkLatLang";
            this.chkLatLang.Size = new System.Drawing.Size(171, 17);
            this.chkLatLang.TabIndex = 0;
            this.chkLatLang.Tag = "what2|16|180";
            this.chkLatLang.Text = "Lat and Long (+HHH.HHHHH)";
            this.chkLatLang.UseVisualStyleBackColor = true;
            // 
            // chkBeep1
            // 
            this.chkBeep1.AutoSize = true;
            this.chkBeep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBeep1.Location = new System.Drawing.Point(455, 19);
            this.chkBeep1.Name = "chkBeep1";
            this.chkBeep1.Size = new System.Drawing.Size(51, 17);
            this.chkBeep1.TabIndex = 52;
            this.chkBeep1.Text = "Beep";
            this.chkBeep1.UseVisualStyleBackColor = true;
            // 
            // chkBoxMovement
            // 
            this.chkBoxMovement.AutoSize = true;
            this.chkBoxMovement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxMovement.Location = new System.Drawing.Point(9, 108);
            this.chkBoxMovement.Name = "chkBoxMovement";
            this.chkBoxMovement.Size = new System.Drawing.Size(296, 17);
            this.chkBoxMovement.TabIndex = 38;
            this.chkBoxMovement.Text = "Send a tracking message when the unit moves more than";
            this.chkBoxMovement.UseVisualStyleBackColor = true;
            // 
            // chkSpeed
            // 
            this.chkSpeed.AutoSize = true;
            this.chkSpeed.Checked = true;
            this.chkSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSpeed.Location = new System.Drawing.Point(415, 169);
            this.chkSpeed.Name = "chkSpeed";
            this.chkSpeed.Size = new System.Drawing.Size(139, 17);
            this.chkSpeed.TabIndex = 3;
            this.chkSpeed.Tag = "gps|16|210";
            this.chkSpeed.Text = "Speed (meters per hour)";
            this.chkSpeed.UseVisualStyleBackColor = true;
            // 
            // lblMovement2
            // 
            this.lblMovement2.AutoSize = true;
            this.lblMovement2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMovement2.Location = new System.Drawing.Point(360, 110);
            this.lblMovement2.Name = "lblMovement2";
            this.lblMovement2.Size = new System.Drawing.Size(64, 13);
            this.lblMovement2.TabIndex = 39;
            this.lblMovement2.Text = "(1 - 100) Km";
            // 
            // chkBoxSleepTime
            // 
            this.chkBoxSleepTime.AutoSize = true;
            this.chkBoxSleepTime.Enabled = false;
            this.chkBoxSleepTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxSleepTime.Location = new System.Drawing.Point(9, 26);
            this.chkBoxSleepTime.Name = "chkBoxSleepTime";
            this.chkBoxSleepTime.Size = new System.Drawing.Size(125, 17);
            this.chkBoxSleepTime.TabIndex = 4;
            this.chkBoxSleepTime.Text = "Activate sleep mode,";
            this.chkBoxSleepTime.UseVisualStyleBackColor = true;
            this.chkBoxSleepTime.Visible = false;
            // 
            // chkDirection
            // 
            this.chkDirection.AutoSize = true;
            this.chkDirection.Checked = true;
            this.chkDirection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDirection.Location = new System.Drawing.Point(415, 225);
            this.chkDirection.Name = "chkDirection";
            this.chkDirection.Size = new System.Drawing.Size(115, 17);
            this.chkDirection.TabIndex = 5;
            this.chkDirection.Tag = "gps|64|230";
            this.chkDirection.Text = "Direction (degrees)";
            this.chkDirection.UseVisualStyleBackColor = true;
            // 
            // chkCancelEmergency
            // 
            this.chkCancelEmergency.AutoSize = true;
            this.chkCancelEmergency.Checked = true;
            this.chkCancelEmergency.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCancelEmergency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCancelEmergency.Location = new System.Drawing.Point(9, 59);
            this.chkCancelEmergency.Name = "chkCancelEmergency";
            this.chkCancelEmergency.Size = new System.Drawing.Size(370, 17);
            this.chkCancelEmergency.TabIndex = 24;
            this.chkCancelEmergency.Text = "Cancel emergency when track button is pressed for more then 7 seconds";
            this.chkCancelEmergency.UseVisualStyleBackColor = true;
            // 
            // txtMovement
            // 
            this.txtMovement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMovement.Location = new System.Drawing.Point(311, 107);
            this.txtMovement.Name = "txtMovement";
            this.txtMovement.Size = new System.Drawing.Size(48, 20);
            this.txtMovement.TabIndex = 35;
            this.txtMovement.Text = "5";
            // 
            // chkAltitide
            // 
            this.chkAltitide.AutoSize = true;
            this.chkAltitide.Checked = true;
            this.chkAltitide.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAltitide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAltitide.Location = new System.Drawing.Point(415, 197);
            this.chkAltitide.Name = "chkAltitide";
            this.chkAltitide.Size = new System.Drawing.Size(179, 17);
            this.chkAltitide.TabIndex = 4;
            this.chkAltitide.Tag = "gps|32|220";
            this.chkAltitide.Text = "Altitude (meters above sea level)";
            this.chkAltitide.UseVisualStyleBackColor = true;
            // 
            // txtSleepTime
            // 
            this.txtSleepTime.Enabled = false;
            this.txtSleepTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSleepTime.Location = new System.Drawing.Point(136, 23);
            this.txtSleepTime.Name = "txtSleepTime";
            this.txtSleepTime.Size = new System.Drawing.Size(48, 20);
            this.txtSleepTime.TabIndex = 5;
            this.txtSleepTime.Text = "5";
            this.txtSleepTime.Visible = false;
            // 
            // chkBoxAck
            // 
            this.chkBoxAck.AutoSize = true;
            this.chkBoxAck.Checked = true;
            this.chkBoxAck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxAck.Location = new System.Drawing.Point(9, 43);
            this.chkBoxAck.Name = "chkBoxAck";
            this.chkBoxAck.Size = new System.Drawing.Size(476, 17);
            this.chkBoxAck.TabIndex = 12;
            this.chkBoxAck.Text = "Once the server sends Emergency OFF command, unit sends back acknowledgement to server";
            this.chkBoxAck.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(4, 55);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(149, 13);
            this.label18.TabIndex = 49;
            this.label18.Text = "Instant/Alert Message Header";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(4, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(133, 13);
            this.label17.TabIndex = 48;
            this.label17.Text = "Tracking Message Header";
            // 
            // txtEmergencyMsgHeader
            // 
            this.txtEmergencyMsgHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmergencyMsgHeader.Location = new System.Drawing.Point(53, 76);
            this.txtEmergencyMsgHeader.MaxLength = 19;
            this.txtEmergencyMsgHeader.Name = "txtEmergencyMsgHeader";
            this.txtEmergencyMsgHeader.Size = new System.Drawing.Size(132, 20);
            this.txtEmergencyMsgHeader.TabIndex = 47;
            this.txtEmergencyMsgHeader.Tag = "E1 [003]";
            this.txtEmergencyMsgHeader.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msgHeader_KeyPress);
            // 
            // txtTrackingMsgHeader
            // 
            this.txtTrackingMsgHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrackingMsgHeader.Location = new System.Drawing.Point(53, 26);
            this.txtTrackingMsgHeader.MaxLength = 19;
            this.txtTrackingMsgHeader.Name = "txtTrackingMsgHeader";
            this.txtTrackingMsgHeader.Size = new System.Drawing.Size(132, 20);
            this.txtTrackingMsgHeader.TabIndex = 46;
            this.txtTrackingMsgHeader.Tag = "E1 [002]";
            this.txtTrackingMsgHeader.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msgHeader_KeyPress);
            // 
            // btnCopyClipboard
            // 
            this.btnCopyClipboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyClipboard.Location = new System.Drawing.Point(492, 94);
            this.btnCopyClipboard.Name = "btnCopyClipboard";
            this.btnCopyClipboard.Size = new System.Drawing.Size(75, 43);
            this.btnCopyClipboard.TabIndex = 61;
            this.btnCopyClipboard.Text = "Copy To Clipboard";
            this.btnCopyClipboard.UseVisualStyleBackColor = true;
            this.btnCopyClipboard.Click += new System.EventHandler(this.btnCopyClipboard_Click);
            // 
            // txtAlarmSummary
            // 
            this.txtAlarmSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlarmSummary.Location = new System.Drawing.Point(9, 26);
            this.txtAlarmSummary.Multiline = true;
            this.txtAlarmSummary.Name = "txtAlarmSummary";
            this.txtAlarmSummary.Size = new System.Drawing.Size(477, 171);
            this.txtAlarmSummary.TabIndex = 1;
            // 
            // popupSycn
            // 
            this.popupSycn.BackColor = System.Drawing.Color.Transparent;
            this.popupSycn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.popupSycn.Image = global::Falcon_Profiler.Properties.Resources.Help;
            this.popupSycn.Location = new System.Drawing.Point(253, 89);
            this.popupSycn.Name = "popupSycn";
            this.popupSycn.Size = new System.Drawing.Size(38, 36);
            this.popupSycn.TabIndex = 151;
            this.popupSycn.TabStop = false;
            this.popupSycn.Visible = false;
            // 
            // btnFetchIMEI
            // 
            this.btnFetchIMEI.Location = new System.Drawing.Point(218, 55);
            this.btnFetchIMEI.Name = "btnFetchIMEI";
            this.btnFetchIMEI.Size = new System.Drawing.Size(143, 23);
            this.btnFetchIMEI.TabIndex = 67;
            this.btnFetchIMEI.Text = "Fetch IMEI from IsatPhone";
            this.btnFetchIMEI.UseVisualStyleBackColor = true;
            this.btnFetchIMEI.Click += new System.EventHandler(this.btnFetchIMEI_Click);
            // 
            // btnSycnLTO
            // 
            this.btnSycnLTO.Location = new System.Drawing.Point(68, 96);
            this.btnSycnLTO.Name = "btnSycnLTO";
            this.btnSycnLTO.Size = new System.Drawing.Size(179, 23);
            this.btnSycnLTO.TabIndex = 65;
            this.btnSycnLTO.Text = "Synchronize with JalraRix-Online";
            this.btnSycnLTO.UseVisualStyleBackColor = true;
            this.btnSycnLTO.Click += new System.EventHandler(this.btnSycnLTO_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(33, 60);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(29, 13);
            this.label13.TabIndex = 5;
            this.label13.Text = "IMEI";
            // 
            // txtIMEI
            // 
            this.txtIMEI.Location = new System.Drawing.Point(68, 57);
            this.txtIMEI.MaxLength = 15;
            this.txtIMEI.Name = "txtIMEI";
            this.txtIMEI.Size = new System.Drawing.Size(144, 20);
            this.txtIMEI.TabIndex = 4;
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(68, 31);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new System.Drawing.Size(144, 20);
            this.txtPassword.TabIndex = 3;
            // 
            // txtUsername
            // 
            this.txtUsername.Location = new System.Drawing.Point(68, 5);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(144, 20);
            this.txtUsername.TabIndex = 2;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(9, 34);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 13);
            this.label12.TabIndex = 1;
            this.label12.Text = "Password";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Username";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Green;
            this.label7.Location = new System.Drawing.Point(135, 213);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 13);
            this.label7.TabIndex = 1;
            this.label7.Text = "Synchronization complete";
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.gridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.alarmNum,
            this.alarmName,
            this.Action});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.gridView.Location = new System.Drawing.Point(6, 27);
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.gridView.RowHeadersVisible = false;
            this.gridView.RowTemplate.ReadOnly = true;
            this.gridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new System.Drawing.Size(411, 183);
            this.gridView.TabIndex = 0;
            // 
            // alarmNum
            // 
            this.alarmNum.HeaderText = "Alarm #";
            this.alarmNum.Name = "alarmNum";
            this.alarmNum.ReadOnly = true;
            // 
            // alarmName
            // 
            this.alarmName.HeaderText = "Alarm Name";
            this.alarmName.Name = "alarmName";
            this.alarmName.ReadOnly = true;
            this.alarmName.Width = 208;
            // 
            // Action
            // 
            this.Action.HeaderText = "Action";
            this.Action.Name = "Action";
            this.Action.ReadOnly = true;
            // 
            // btnCancle
            // 
            this.btnCancle.Location = new System.Drawing.Point(3, 10);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 2;
            this.btnCancle.Text = "Cancel";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(135, 10);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(217, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblSteps
            // 
            this.lblSteps.AutoSize = true;
            this.lblSteps.BackColor = System.Drawing.Color.Transparent;
            this.lblSteps.Location = new System.Drawing.Point(4, 6);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(59, 13);
            this.lblSteps.TabIndex = 31;
            this.lblSteps.Text = "Step 1 of 5";
            this.lblSteps.Visible = false;
            // 
            // panHeadings
            // 
            this.panHeadings.Controls.Add(this.label18);
            this.panHeadings.Controls.Add(this.txtTrackingMsgHeader);
            this.panHeadings.Controls.Add(this.label17);
            this.panHeadings.Controls.Add(this.txtEmergencyMsgHeader);
            this.panHeadings.Location = new System.Drawing.Point(352, 7);
            this.panHeadings.Name = "panHeadings";
            this.panHeadings.Size = new System.Drawing.Size(190, 104);
            this.panHeadings.TabIndex = 50;
            // 
            // chkSmsSbdAgree
            // 
            this.chkSmsSbdAgree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSmsSbdAgree.Location = new System.Drawing.Point(13, 10);
            this.chkSmsSbdAgree.Name = "chkSmsSbdAgree";
            this.chkSmsSbdAgree.Size = new System.Drawing.Size(229, 45);
            this.chkSmsSbdAgree.TabIndex = 8;
            this.chkSmsSbdAgree.Text = "I accept that there are charges associated with mobile originated SMS service.";
            this.chkSmsSbdAgree.UseVisualStyleBackColor = true;
            // 
            // panSMSdestCust
            // 
            this.panSMSdestCust.Controls.Add(this.label5);
            this.panSMSdestCust.Controls.Add(this.txtSMSdestination);
            this.panSMSdestCust.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panSMSdestCust.Location = new System.Drawing.Point(14, 32);
            this.panSMSdestCust.Name = "panSMSdestCust";
            this.panSMSdestCust.Size = new System.Drawing.Size(227, 79);
            this.panSMSdestCust.TabIndex = 4;
            this.panSMSdestCust.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(206, 34);
            this.label5.TabIndex = 5;
            this.label5.Text = "An email address (maximum length 50) or a phone number in the international format";
            // 
            // txtSMSdestination
            // 
            this.txtSMSdestination.Location = new System.Drawing.Point(9, 10);
            this.txtSMSdestination.MaxLength = 50;
            this.txtSMSdestination.Name = "txtSMSdestination";
            this.txtSMSdestination.Size = new System.Drawing.Size(209, 20);
            this.txtSMSdestination.TabIndex = 4;
            this.txtSMSdestination.Tag = "C6";
            // 
            // lblSMSDestination
            // 
            this.lblSMSDestination.AutoSize = true;
            this.lblSMSDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSMSDestination.Location = new System.Drawing.Point(20, 10);
            this.lblSMSDestination.Name = "lblSMSDestination";
            this.lblSMSDestination.Size = new System.Drawing.Size(122, 16);
            this.lblSMSDestination.TabIndex = 3;
            this.lblSMSDestination.Text = "SMS Destination";
            // 
            // llExit
            // 
            this.llExit.AutoSize = true;
            this.llExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llExit.Location = new System.Drawing.Point(6, 225);
            this.llExit.Name = "llExit";
            this.llExit.Size = new System.Drawing.Size(137, 13);
            this.llExit.TabIndex = 64;
            this.llExit.TabStop = true;
            this.llExit.Text = "Exit without synchronization";
            this.llExit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llExit_LinkClicked);
            // 
            // lblDemo
            // 
            this.lblDemo.AutoSize = true;
            this.lblDemo.BackColor = System.Drawing.Color.Transparent;
            this.lblDemo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDemo.ForeColor = System.Drawing.Color.Red;
            this.lblDemo.Location = new System.Drawing.Point(0, 265);
            this.lblDemo.Name = "lblDemo";
            this.lblDemo.Size = new System.Drawing.Size(628, 13);
            this.lblDemo.TabIndex = 64;
            this.lblDemo.Text = "Demo mode activated. Email destinations and synchronization will point to demo server. To exit restart Falcon";
            this.lblDemo.Visible = false;
            // 
            // grpBox0
            // 
            this.grpBox0.Controls.Add(this.panel6);
            this.grpBox0.Location = new System.Drawing.Point(12, 12);
            this.grpBox0.Name = "grpBox0";
            this.grpBox0.Size = new System.Drawing.Size(601, 251);
            this.grpBox0.TabIndex = 66;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btnDeviceWizard);
            this.panel6.Controls.Add(this.btnFileWizard);
            this.panel6.Controls.Add(this.btnRunNewWizard);
            this.panel6.Location = new System.Drawing.Point(112, 38);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(377, 177);
            this.panel6.TabIndex = 3;
            // 
            // grpButtonPan
            // 
            this.grpButtonPan.Controls.Add(this.panel2);
            this.grpButtonPan.Location = new System.Drawing.Point(193, 262);
            this.grpButtonPan.Name = "grpButtonPan";
            this.grpButtonPan.Size = new System.Drawing.Size(420, 69);
            this.grpButtonPan.TabIndex = 67;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancle);
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.btnNext);
            this.panel2.Location = new System.Drawing.Point(15, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(390, 42);
            this.panel2.TabIndex = 0;
            // 
            // grpBox1
            // 
            this.grpBox1.Controls.Add(this.panel3);
            this.grpBox1.Location = new System.Drawing.Point(12, 344);
            this.grpBox1.Name = "grpBox1";
            this.grpBox1.Size = new System.Drawing.Size(601, 251);
            this.grpBox1.TabIndex = 68;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblLtoNote);
            this.panel3.Controls.Add(this.linkLabel1);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.rdoCustom);
            this.panel3.Controls.Add(this.rdoLTO);
            this.panel3.Location = new System.Drawing.Point(52, 50);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(497, 150);
            this.panel3.TabIndex = 12;
            // 
            // lblLtoNote
            // 
            this.lblLtoNote.AutoSize = true;
            this.lblLtoNote.Location = new System.Drawing.Point(10, 94);
            this.lblLtoNote.Name = "lblLtoNote";
            this.lblLtoNote.Size = new System.Drawing.Size(476, 26);
            this.lblLtoNote.TabIndex = 11;
            this.lblLtoNote.Text = "Note: Please ensure you have an active JalraRix-Online account for this device before continuing\r\n\r\n";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.Location = new System.Drawing.Point(171, 123);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(155, 13);
            this.linkLabel1.TabIndex = 10;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "What is JalraRix-Online?";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(45, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(406, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "Do you wish to configure this unit for the JalraRix-Online?";
            // 
            // rdoCustom
            // 
            this.rdoCustom.AutoSize = true;
            this.rdoCustom.Location = new System.Drawing.Point(287, 60);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new System.Drawing.Size(39, 17);
            this.rdoCustom.TabIndex = 8;
            this.rdoCustom.Text = "No";
            this.rdoCustom.UseVisualStyleBackColor = true;
            // 
            // rdoLTO
            // 
            this.rdoLTO.AutoSize = true;
            this.rdoLTO.Checked = true;
            this.rdoLTO.Location = new System.Drawing.Point(174, 60);
            this.rdoLTO.Name = "rdoLTO";
            this.rdoLTO.Size = new System.Drawing.Size(43, 17);
            this.rdoLTO.TabIndex = 7;
            this.rdoLTO.TabStop = true;
            this.rdoLTO.Text = "Yes";
            this.rdoLTO.UseVisualStyleBackColor = true;
            // 
            // txtTRIG
            // 
            this.txtTRIG.Location = new System.Drawing.Point(18, 113);
            this.txtTRIG.Name = "txtTRIG";
            this.txtTRIG.Size = new System.Drawing.Size(100, 20);
            this.txtTRIG.TabIndex = 13;
            this.txtTRIG.Tag = "E4";
            // 
            // panSteps
            // 
            this.panSteps.Controls.Add(this.panel5);
            this.panSteps.Location = new System.Drawing.Point(12, 277);
            this.panSteps.Name = "panSteps";
            this.panSteps.Size = new System.Drawing.Size(86, 41);
            this.panSteps.TabIndex = 69;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblSteps);
            this.panel5.Location = new System.Drawing.Point(8, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(71, 25);
            this.panel5.TabIndex = 32;
            // 
            // grpBox2
            // 
            this.grpBox2.Controls.Add(this.label8);
            this.grpBox2.Controls.Add(this.panel9);
            this.grpBox2.Controls.Add(this.panel8);
            this.grpBox2.Controls.Add(this.label1);
            this.grpBox2.Location = new System.Drawing.Point(12, 603);
            this.grpBox2.Name = "grpBox2";
            this.grpBox2.Size = new System.Drawing.Size(601, 251);
            this.grpBox2.TabIndex = 69;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(23, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Ignition (Acc) Sense";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.chkBoxPosRpt);
            this.panel9.Controls.Add(this.popTrackBtn);
            this.panel9.Controls.Add(this.label4);
            this.panel9.Controls.Add(this.popupIgnON);
            this.panel9.Controls.Add(this.lblBoxEmeMsg2);
            this.panel9.Controls.Add(this.txtEmeMsgTime);
            this.panel9.Controls.Add(this.chkBoxBtnPress);
            this.panel9.Controls.Add(this.chkBoxEmeMsg);
            this.panel9.Controls.Add(this.lblBozPosRpt2);
            this.panel9.Controls.Add(this.txtPosMsgTime);
            this.panel9.Location = new System.Drawing.Point(26, 30);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(523, 129);
            this.panel9.TabIndex = 46;
            // 
            // chkBoxPosRpt
            // 
            this.chkBoxPosRpt.AutoSize = true;
            this.chkBoxPosRpt.Location = new System.Drawing.Point(16, 17);
            this.chkBoxPosRpt.Name = "chkBoxPosRpt";
            this.chkBoxPosRpt.Size = new System.Drawing.Size(213, 17);
            this.chkBoxPosRpt.TabIndex = 37;
            this.chkBoxPosRpt.Text = "Send a periodic position message every";
            this.chkBoxPosRpt.UseVisualStyleBackColor = true;
            // 
            // popTrackBtn
            // 
            this.popTrackBtn.AutoSize = true;
            this.popTrackBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.popTrackBtn.Location = new System.Drawing.Point(167, 54);
            this.popTrackBtn.Name = "popTrackBtn";
            this.popTrackBtn.Size = new System.Drawing.Size(68, 13);
            this.popTrackBtn.TabIndex = 45;
            this.popTrackBtn.TabStop = true;
            this.popTrackBtn.Text = "Track button";
            this.popTrackBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.popTrackBtn_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(239, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "is momentarily pressed";
            // 
            // popupIgnON
            // 
            this.popupIgnON.AutoSize = true;
            this.popupIgnON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.popupIgnON.Location = new System.Drawing.Point(414, 18);
            this.popupIgnON.Name = "popupIgnON";
            this.popupIgnON.Size = new System.Drawing.Size(98, 13);
            this.popupIgnON.TabIndex = 43;
            this.popupIgnON.TabStop = true;
            this.popupIgnON.Text = "Ignition (Acc) is ON";
            this.popupIgnON.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.popupIgnON_LinkClicked);
            // 
            // lblBoxEmeMsg2
            // 
            this.lblBoxEmeMsg2.AutoSize = true;
            this.lblBoxEmeMsg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBoxEmeMsg2.Location = new System.Drawing.Point(296, 96);
            this.lblBoxEmeMsg2.Name = "lblBoxEmeMsg2";
            this.lblBoxEmeMsg2.Size = new System.Drawing.Size(168, 13);
            this.lblBoxEmeMsg2.TabIndex = 42;
            this.lblBoxEmeMsg2.Text = "(5-10080) minutes, once activated";
            // 
            // txtEmeMsgTime
            // 
            this.txtEmeMsgTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmeMsgTime.Location = new System.Drawing.Point(242, 93);
            this.txtEmeMsgTime.Name = "txtEmeMsgTime";
            this.txtEmeMsgTime.Size = new System.Drawing.Size(48, 20);
            this.txtEmeMsgTime.TabIndex = 41;
            this.txtEmeMsgTime.Tag = "E3 [001]";
            this.txtEmeMsgTime.Text = "30";
            // 
            // chkBoxBtnPress
            // 
            this.chkBoxBtnPress.AutoSize = true;
            this.chkBoxBtnPress.Checked = true;
            this.chkBoxBtnPress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxBtnPress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxBtnPress.Location = new System.Drawing.Point(16, 53);
            this.chkBoxBtnPress.Name = "chkBoxBtnPress";
            this.chkBoxBtnPress.Size = new System.Drawing.Size(152, 17);
            this.chkBoxBtnPress.TabIndex = 33;
            this.chkBoxBtnPress.Text = "Send a message when the";
            this.chkBoxBtnPress.UseVisualStyleBackColor = true;
            // 
            // chkBoxEmeMsg
            // 
            this.chkBoxEmeMsg.AutoSize = true;
            this.chkBoxEmeMsg.Checked = true;
            this.chkBoxEmeMsg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxEmeMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxEmeMsg.Location = new System.Drawing.Point(16, 95);
            this.chkBoxEmeMsg.Name = "chkBoxEmeMsg";
            this.chkBoxEmeMsg.Size = new System.Drawing.Size(229, 17);
            this.chkBoxEmeMsg.TabIndex = 40;
            this.chkBoxEmeMsg.Text = "Send instant message/alert message every";
            this.chkBoxEmeMsg.UseVisualStyleBackColor = true;
            this.chkBoxEmeMsg.CheckedChanged += new System.EventHandler(this.chkBoxEmeMsg_CheckedChanged);
            // 
            // lblBozPosRpt2
            // 
            this.lblBozPosRpt2.AutoSize = true;
            this.lblBozPosRpt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBozPosRpt2.Location = new System.Drawing.Point(288, 18);
            this.lblBozPosRpt2.Name = "lblBozPosRpt2";
            this.lblBozPosRpt2.Size = new System.Drawing.Size(129, 13);
            this.lblBozPosRpt2.TabIndex = 37;
            this.lblBozPosRpt2.Text = "(30-10080) minutes when ";
            // 
            // txtPosMsgTime
            // 
            this.txtPosMsgTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPosMsgTime.Location = new System.Drawing.Point(235, 15);
            this.txtPosMsgTime.Name = "txtPosMsgTime";
            this.txtPosMsgTime.Size = new System.Drawing.Size(48, 20);
            this.txtPosMsgTime.TabIndex = 34;
            this.txtPosMsgTime.Tag = "E3 [000]";
            this.txtPosMsgTime.Text = "60";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.chkBoxAccOn);
            this.panel8.Controls.Add(this.chkBoxAccOff);
            this.panel8.Location = new System.Drawing.Point(26, 189);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(432, 43);
            this.panel8.TabIndex = 1;
            // 
            // chkBoxAccOn
            // 
            this.chkBoxAccOn.AutoSize = true;
            this.chkBoxAccOn.Checked = true;
            this.chkBoxAccOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAccOn.Location = new System.Drawing.Point(16, 13);
            this.chkBoxAccOn.Name = "chkBoxAccOn";
            this.chkBoxAccOn.Size = new System.Drawing.Size(181, 17);
            this.chkBoxAccOn.TabIndex = 4;
            this.chkBoxAccOn.Text = "Send Ignition (Acc) ON Message";
            this.chkBoxAccOn.UseVisualStyleBackColor = true;
            // 
            // chkBoxAccOff
            // 
            this.chkBoxAccOff.AutoSize = true;
            this.chkBoxAccOff.Checked = true;
            this.chkBoxAccOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAccOff.Location = new System.Drawing.Point(232, 13);
            this.chkBoxAccOff.Name = "chkBoxAccOff";
            this.chkBoxAccOff.Size = new System.Drawing.Size(185, 17);
            this.chkBoxAccOff.TabIndex = 5;
            this.chkBoxAccOff.Text = "Send Ignition (Acc) OFF Message";
            this.chkBoxAccOff.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(23, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Message Sending Frequency Options";
            // 
            // grpBox3
            // 
            this.grpBox3.Controls.Add(this.label14);
            this.grpBox3.Controls.Add(this.panel11);
            this.grpBox3.Controls.Add(this.panel10);
            this.grpBox3.Controls.Add(this.label10);
            this.grpBox3.Location = new System.Drawing.Point(663, 12);
            this.grpBox3.Name = "grpBox3";
            this.grpBox3.Size = new System.Drawing.Size(601, 251);
            this.grpBox3.TabIndex = 70;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(28, 154);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(113, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "Message accuracy";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.lblMessageAccuracy2);
            this.panel11.Controls.Add(this.chkBoxMessageAccuracy);
            this.panel11.Controls.Add(this.lblMessageAccuracy1);
            this.panel11.Controls.Add(this.ddlMessageAccuracy);
            this.panel11.Location = new System.Drawing.Point(23, 177);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(527, 60);
            this.panel11.TabIndex = 2;
            // 
            // lblMessageAccuracy2
            // 
            this.lblMessageAccuracy2.AutoSize = true;
            this.lblMessageAccuracy2.Location = new System.Drawing.Point(217, 30);
            this.lblMessageAccuracy2.Name = "lblMessageAccuracy2";
            this.lblMessageAccuracy2.Size = new System.Drawing.Size(240, 13);
            this.lblMessageAccuracy2.TabIndex = 14;
            this.lblMessageAccuracy2.Text = "GPS satellites before sending a tracking message";
            // 
            // chkBoxMessageAccuracy
            // 
            this.chkBoxMessageAccuracy.AutoSize = true;
            this.chkBoxMessageAccuracy.Checked = true;
            this.chkBoxMessageAccuracy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxMessageAccuracy.Location = new System.Drawing.Point(8, 9);
            this.chkBoxMessageAccuracy.Name = "chkBoxMessageAccuracy";
            this.chkBoxMessageAccuracy.Size = new System.Drawing.Size(433, 17);
            this.chkBoxMessageAccuracy.TabIndex = 11;
            this.chkBoxMessageAccuracy.Text = "Send message only when GPS fix has been acquired (emergency messages excluded)";
            this.chkBoxMessageAccuracy.UseVisualStyleBackColor = true;
            // 
            // lblMessageAccuracy1
            // 
            this.lblMessageAccuracy1.AutoSize = true;
            this.lblMessageAccuracy1.Location = new System.Drawing.Point(33, 30);
            this.lblMessageAccuracy1.Name = "lblMessageAccuracy1";
            this.lblMessageAccuracy1.Size = new System.Drawing.Size(121, 13);
            this.lblMessageAccuracy1.TabIndex = 13;
            this.lblMessageAccuracy1.Text = "Require a minimum fix of";
            // 
            // ddlMessageAccuracy
            // 
            this.ddlMessageAccuracy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlMessageAccuracy.FormattingEnabled = true;
            this.ddlMessageAccuracy.Items.AddRange(new object[] {
            "3",
            "4",
            "5",
            "6"});
            this.ddlMessageAccuracy.Location = new System.Drawing.Point(156, 27);
            this.ddlMessageAccuracy.Name = "ddlMessageAccuracy";
            this.ddlMessageAccuracy.Size = new System.Drawing.Size(55, 21);
            this.ddlMessageAccuracy.TabIndex = 12;
            this.ddlMessageAccuracy.Tag = "E3 [003]";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.chkIOLoop);
            this.panel10.Controls.Add(this.label9);
            this.panel10.Controls.Add(this.linkLabel5);
            this.panel10.Controls.Add(this.linkLabel4);
            this.panel10.Controls.Add(this.chkBeep);
            this.panel10.Controls.Add(this.chkBoxAVnotifications);
            this.panel10.Location = new System.Drawing.Point(23, 38);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(527, 95);
            this.panel10.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(366, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 13);
            this.label9.TabIndex = 47;
            this.label9.Text = "and";
            // 
            // linkLabel5
            // 
            this.linkLabel5.AutoSize = true;
            this.linkLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel5.Location = new System.Drawing.Point(389, 14);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new System.Drawing.Size(112, 13);
            this.linkLabel5.TabIndex = 46;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "visual LED notification";
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel4.Location = new System.Drawing.Point(252, 14);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(116, 13);
            this.linkLabel4.TabIndex = 45;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "audible button pressing";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // chkBeep
            // 
            this.chkBeep.AutoSize = true;
            this.chkBeep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBeep.Location = new System.Drawing.Point(8, 15);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new System.Drawing.Size(178, 17);
            this.chkBeep.TabIndex = 44;
            this.chkBeep.Text = "Beep when any message is sent";
            this.chkBeep.UseVisualStyleBackColor = true;
            // 
            // chkBoxAVnotifications
            // 
            this.chkBoxAVnotifications.AutoSize = true;
            this.chkBoxAVnotifications.Checked = true;
            this.chkBoxAVnotifications.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAVnotifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxAVnotifications.Location = new System.Drawing.Point(198, 14);
            this.chkBoxAVnotifications.Name = "chkBoxAVnotifications";
            this.chkBoxAVnotifications.Size = new System.Drawing.Size(62, 17);
            this.chkBoxAVnotifications.TabIndex = 43;
            this.chkBoxAVnotifications.Text = "Enable ";
            this.chkBoxAVnotifications.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(28, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(158, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Advance Tracking Options";
            // 
            // grpBox4
            // 
            this.grpBox4.Controls.Add(this.label15);
            this.grpBox4.Controls.Add(this.grpMsgItems);
            this.grpBox4.Location = new System.Drawing.Point(663, 344);
            this.grpBox4.Name = "grpBox4";
            this.grpBox4.Size = new System.Drawing.Size(601, 251);
            this.grpBox4.TabIndex = 69;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(14, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(96, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Message format";
            this.label15.Visible = false;
            // 
            // grpMsgItems
            // 
            this.grpMsgItems.Controls.Add(this.panHeadings);
            this.grpMsgItems.Controls.Add(this.lblSMSDestination);
            this.grpMsgItems.Controls.Add(this.panSMSdestCust);
            this.grpMsgItems.Location = new System.Drawing.Point(8, 30);
            this.grpMsgItems.Name = "grpMsgItems";
            this.grpMsgItems.Size = new System.Drawing.Size(578, 119);
            this.grpMsgItems.TabIndex = 0;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.chkSmsSbdAgree);
            this.panel12.Location = new System.Drawing.Point(173, 94);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(254, 62);
            this.panel12.TabIndex = 10;
            // 
            // grpBoxSummary
            // 
            this.grpBoxSummary.Controls.Add(this.panel7);
            this.grpBoxSummary.Location = new System.Drawing.Point(663, 603);
            this.grpBoxSummary.Name = "grpBoxSummary";
            this.grpBoxSummary.Size = new System.Drawing.Size(601, 251);
            this.grpBoxSummary.TabIndex = 71;
            this.grpBoxSummary.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnShowRmtCmd);
            this.panel7.Controls.Add(this.label20);
            this.panel7.Controls.Add(this.btnCopyClipboard);
            this.panel7.Controls.Add(this.txtAlarmSummary);
            this.panel7.Location = new System.Drawing.Point(12, 14);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(577, 222);
            this.panel7.TabIndex = 62;
            // 
            // btnShowRmtCmd
            // 
            this.btnShowRmtCmd.Location = new System.Drawing.Point(492, 26);
            this.btnShowRmtCmd.Name = "btnShowRmtCmd";
            this.btnShowRmtCmd.Size = new System.Drawing.Size(75, 52);
            this.btnShowRmtCmd.TabIndex = 63;
            this.btnShowRmtCmd.Text = "Show Remote Commands";
            this.btnShowRmtCmd.UseVisualStyleBackColor = true;
            this.btnShowRmtCmd.Click += new System.EventHandler(this.btnShowRmtCmd_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(11, 7);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 13);
            this.label20.TabIndex = 62;
            this.label20.Text = "Summary";
            // 
            // grpBoxSycnLTO
            // 
            this.grpBoxSycnLTO.Controls.Add(this.grpLTOLogin);
            this.grpBoxSycnLTO.Controls.Add(this.grpLTOAlarmSummary);
            this.grpBoxSycnLTO.Controls.Add(this.llExit);
            this.grpBoxSycnLTO.Location = new System.Drawing.Point(1304, 603);
            this.grpBoxSycnLTO.Name = "grpBoxSycnLTO";
            this.grpBoxSycnLTO.Size = new System.Drawing.Size(601, 251);
            this.grpBoxSycnLTO.TabIndex = 72;
            this.grpBoxSycnLTO.Visible = false;
            // 
            // grpLTOLogin
            // 
            this.grpLTOLogin.Controls.Add(this.ltoLink);
            this.grpLTOLogin.Controls.Add(this.popupSycn);
            this.grpLTOLogin.Controls.Add(this.label11);
            this.grpLTOLogin.Controls.Add(this.btnFetchIMEI);
            this.grpLTOLogin.Controls.Add(this.label12);
            this.grpLTOLogin.Controls.Add(this.txtUsername);
            this.grpLTOLogin.Controls.Add(this.txtLtoSycnPrg);
            this.grpLTOLogin.Controls.Add(this.txtPassword);
            this.grpLTOLogin.Controls.Add(this.btnSycnLTO);
            this.grpLTOLogin.Controls.Add(this.txtIMEI);
            this.grpLTOLogin.Controls.Add(this.label13);
            this.grpLTOLogin.Location = new System.Drawing.Point(118, 21);
            this.grpLTOLogin.Name = "grpLTOLogin";
            this.grpLTOLogin.Size = new System.Drawing.Size(364, 129);
            this.grpLTOLogin.TabIndex = 75;
            // 
            // ltoLink
            // 
            this.ltoLink.AutoSize = true;
            this.ltoLink.Location = new System.Drawing.Point(14, 151);
            this.ltoLink.Name = "ltoLink";
            this.ltoLink.Size = new System.Drawing.Size(0, 13);
            this.ltoLink.TabIndex = 152;
            this.ltoLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ltoLink_LinkClicked);
            // 
            // txtLtoSycnPrg
            // 
            this.txtLtoSycnPrg.AutoSize = true;
            this.txtLtoSycnPrg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLtoSycnPrg.Location = new System.Drawing.Point(11, 132);
            this.txtLtoSycnPrg.Name = "txtLtoSycnPrg";
            this.txtLtoSycnPrg.Size = new System.Drawing.Size(33, 15);
            this.txtLtoSycnPrg.TabIndex = 66;
            this.txtLtoSycnPrg.Text = "LTO";
            // 
            // grpLTOAlarmSummary
            // 
            this.grpLTOAlarmSummary.Controls.Add(this.label21);
            this.grpLTOAlarmSummary.Controls.Add(this.label7);
            this.grpLTOAlarmSummary.Controls.Add(this.gridView);
            this.grpLTOAlarmSummary.Location = new System.Drawing.Point(87, 3);
            this.grpLTOAlarmSummary.Name = "grpLTOAlarmSummary";
            this.grpLTOAlarmSummary.Size = new System.Drawing.Size(423, 227);
            this.grpLTOAlarmSummary.TabIndex = 65;
            this.grpLTOAlarmSummary.Visible = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(3, 7);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(218, 15);
            this.label21.TabIndex = 2;
            this.label21.Text = "JalraRix-Online Alarm Summary";
            // 
            // grpBoxAdtionalInfo
            // 
            this.grpBoxAdtionalInfo.Controls.Add(this.label19);
            this.grpBoxAdtionalInfo.Controls.Add(this.label16);
            this.grpBoxAdtionalInfo.Controls.Add(this.txtLTO_status);
            this.grpBoxAdtionalInfo.Controls.Add(this.label2);
            this.grpBoxAdtionalInfo.Controls.Add(this.txtTRIG);
            this.grpBoxAdtionalInfo.Location = new System.Drawing.Point(1304, 12);
            this.grpBoxAdtionalInfo.Name = "grpBoxAdtionalInfo";
            this.grpBoxAdtionalInfo.Size = new System.Drawing.Size(601, 251);
            this.grpBoxAdtionalInfo.TabIndex = 73;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(17, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(169, 13);
            this.label19.TabIndex = 17;
            this.label19.Text = "Aditional Information storage";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 167);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(123, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "LTO configuration status";
            // 
            // txtLTO_status
            // 
            this.txtLTO_status.Location = new System.Drawing.Point(20, 183);
            this.txtLTO_status.Name = "txtLTO_status";
            this.txtLTO_status.Size = new System.Drawing.Size(100, 20);
            this.txtLTO_status.TabIndex = 15;
            this.txtLTO_status.Tag = "E1 [000]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Trigger value";
            // 
            // grpBox5
            // 
            this.grpBox5.Controls.Add(this.panel12);
            this.grpBox5.Location = new System.Drawing.Point(1304, 344);
            this.grpBox5.Name = "grpBox5";
            this.grpBox5.Size = new System.Drawing.Size(601, 251);
            this.grpBox5.TabIndex = 74;
            // 
            // EventWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(2562, 866);
            this.Controls.Add(this.grpBox5);
            this.Controls.Add(this.grpBoxAdtionalInfo);
            this.Controls.Add(this.lblDemo);
            this.Controls.Add(this.grpBoxSycnLTO);
            this.Controls.Add(this.grpBoxSummary);
            this.Controls.Add(this.grpBox4);
            this.Controls.Add(this.grpBox3);
            this.Controls.Add(this.grpBox2);
            this.Controls.Add(this.panSteps);
            this.Controls.Add(this.grpBox1);
            this.Controls.Add(this.grpButtonPan);
            this.Controls.Add(this.grpBox0);
            this.Controls.Add(this.txtTrackingHeader);
            this.Controls.Add(this.grpBoxExtra);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "EventWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tracking Configuration Wizard";
            this.Load += new System.EventHandler(this.EventWizard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EventWizard_KeyDown);
            this.grpBox1RmtPolling.ResumeLayout(false);
            this.grpBox1RmtPolling.PerformLayout();
            this.grpBoxExtra.ResumeLayout(false);
            this.grpBoxExtra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupSycn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            this.panHeadings.ResumeLayout(false);
            this.panHeadings.PerformLayout();
            this.panSMSdestCust.ResumeLayout(false);
            this.panSMSdestCust.PerformLayout();
            this.grpBox0.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.grpButtonPan.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.grpBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panSteps.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.grpBox2.ResumeLayout(false);
            this.grpBox2.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.grpBox3.ResumeLayout(false);
            this.grpBox3.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.grpBox4.ResumeLayout(false);
            this.grpBox4.PerformLayout();
            this.grpMsgItems.ResumeLayout(false);
            this.grpMsgItems.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.grpBoxSummary.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.grpBoxSycnLTO.ResumeLayout(false);
            this.grpBoxSycnLTO.PerformLayout();
            this.grpLTOLogin.ResumeLayout(false);
            this.grpLTOLogin.PerformLayout();
            this.grpLTOAlarmSummary.ResumeLayout(false);
            this.grpLTOAlarmSummary.PerformLayout();
            this.grpBoxAdtionalInfo.ResumeLayout(false);
            this.grpBoxAdtionalInfo.PerformLayout();
            this.grpBox5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBoxSleepTime2;
        private System.Windows.Forms.Panel txtTrackingHeader;
        private System.Windows.Forms.TextBox txtSleepTime;
        private System.Windows.Forms.CheckBox chkBoxSleepTime;
        private System.Windows.Forms.CheckBox chkDirection;
        private System.Windows.Forms.CheckBox chkAltitide;
        private System.Windows.Forms.CheckBox chkSpeed;
        private System.Windows.Forms.CheckBox chkLatLang;
        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.GroupBox grpBoxExtra;
        private System.Windows.Forms.CheckBox chkBoxAck;
        private System.Windows.Forms.TextBox txtAlarmSummary;
        private System.Windows.Forms.Label lblBeamSystem;
        private System.Windows.Forms.Button btnCopyClipboard;
        private System.Windows.Forms.Button btnDeviceWizard;
        private System.Windows.Forms.Button btnFileWizard;
        private System.Windows.Forms.Button btnRunNewWizard;
        private System.Windows.Forms.GroupBox grpBox1RmtPolling;
        private System.Windows.Forms.CheckBox chkBoxRmtPolling;
        private System.Windows.Forms.Label lblSteps;
        private System.Windows.Forms.CheckBox chkCancelEmergency;
        private System.Windows.Forms.DataGridView gridView;
        private System.Windows.Forms.Button btnSycnLTO;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtIMEI;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.MaskedTextBox txtPassword;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtEmergencyMsgHeader;
        private System.Windows.Forms.TextBox txtTrackingMsgHeader;
        private System.Windows.Forms.Button btnFetchIMEI;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel panSMSdestCust;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSMSdestination;
        private System.Windows.Forms.Label lblSMSDestination;
        private System.Windows.Forms.CheckBox chkIOLoop;
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn alarmName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Action;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkBeep1;
        private System.Windows.Forms.LinkLabel llExit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox chkSmsSbdAgree;
        private System.Windows.Forms.Label lblDemo;
        private System.Windows.Forms.Panel panHeadings;
        private System.Windows.Forms.CheckBox chkBtnBeam;
        private System.Windows.Forms.Panel grpBox0;
        private System.Windows.Forms.Panel grpButtonPan;
        private System.Windows.Forms.Panel grpBox1;
        private System.Windows.Forms.Label lblLtoNote;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rdoCustom;
        private System.Windows.Forms.RadioButton rdoLTO;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panSteps;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel grpBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.LinkLabel popTrackBtn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel popupIgnON;
        private System.Windows.Forms.RadioButton chkBoxMovement;
        private System.Windows.Forms.Label lblMovement2;
        private System.Windows.Forms.Label lblBoxEmeMsg2;
        private System.Windows.Forms.TextBox txtMovement;
        private System.Windows.Forms.TextBox txtEmeMsgTime;
        private System.Windows.Forms.CheckBox chkBoxBtnPress;
        private System.Windows.Forms.CheckBox chkBoxEmeMsg;
        private System.Windows.Forms.Label lblBozPosRpt2;
        private System.Windows.Forms.TextBox txtPosMsgTime;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.CheckBox chkBoxAccOn;
        private System.Windows.Forms.CheckBox chkBoxAccOff;
        private System.Windows.Forms.Panel grpBox3;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.CheckBox chkBeep;
        private System.Windows.Forms.CheckBox chkBoxAVnotifications;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblMessageAccuracy2;
        private System.Windows.Forms.CheckBox chkBoxMessageAccuracy;
        private System.Windows.Forms.Label lblMessageAccuracy1;
        private System.Windows.Forms.ComboBox ddlMessageAccuracy;
        private System.Windows.Forms.Panel grpBox4;
        private System.Windows.Forms.Panel grpMsgItems;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel grpBoxSummary;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel grpBoxSycnLTO;
        private System.Windows.Forms.PictureBox popupSycn;
        private System.Windows.Forms.CheckBox chkBoxPosRpt;
        private System.Windows.Forms.TextBox txtTRIG;
        private System.Windows.Forms.Panel grpBoxAdtionalInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLTO_status;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel grpBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel grpLTOLogin;
        private System.Windows.Forms.Label txtLtoSycnPrg;
        private System.Windows.Forms.LinkLabel ltoLink;
        private System.Windows.Forms.Panel grpLTOAlarmSummary;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btnShowRmtCmd;
    }
}
