using Falcon_Profiler;
namespace Falcon_Profiler
{
    partial class reprogram
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.button1 = new System.Windows.Forms.Button();
            this.txtFirmwareLocation = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.button12 = new System.Windows.Forms.PictureBox();
            this.startBTN = new System.Windows.Forms.Button();
            this.cancelBTN = new System.Windows.Forms.Button();
            this.progressBar_UpgradeStatus = new System.Windows.Forms.ProgressBar();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmbTerminalSelector = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panCustomFirmware = new System.Windows.Forms.Panel();
            this.panTerminalFirmware = new System.Windows.Forms.Panel();
            this.lblCurrentFirmwareNumber = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblNewFirmwareNumber = new System.Windows.Forms.Label();
            this.lblTerminal = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.button12)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panCustomFirmware.SuspendLayout();
            this.panTerminalFirmware.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(301, 50);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Browse...";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtFirmwareLocation
            // 
            this.txtFirmwareLocation.Location = new System.Drawing.Point(6, 24);
            this.txtFirmwareLocation.Name = "txtFirmwareLocation";
            this.txtFirmwareLocation.Size = new System.Drawing.Size(370, 20);
            this.txtFirmwareLocation.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(3, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Select custom firmware";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.DefaultExt = "hex";
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "HEX files|*.hex";
            // 
            // button12
            // 
            this.button12.BackColor = System.Drawing.Color.Transparent;
            this.button12.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button12.Image = global::Falcon_Profiler.Properties.Resources.Help;
            this.button12.Location = new System.Drawing.Point(11, 85);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(38, 36);
            this.button12.TabIndex = 151;
            this.button12.TabStop = false;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // startBTN
            // 
            this.startBTN.BackColor = System.Drawing.Color.Transparent;
            this.startBTN.Location = new System.Drawing.Point(88, 90);
            this.startBTN.Name = "startBTN";
            this.startBTN.Size = new System.Drawing.Size(75, 23);
            this.startBTN.TabIndex = 48;
            this.startBTN.Text = "Start";
            this.startBTN.UseVisualStyleBackColor = false;
            this.startBTN.Click += new System.EventHandler(this.startBTN_Click);
            // 
            // cancelBTN
            // 
            this.cancelBTN.BackColor = System.Drawing.Color.Transparent;
            this.cancelBTN.Location = new System.Drawing.Point(225, 90);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(75, 23);
            this.cancelBTN.TabIndex = 49;
            this.cancelBTN.Text = "Cancel";
            this.cancelBTN.UseVisualStyleBackColor = false;
            this.cancelBTN.Click += new System.EventHandler(this.button3_Click);
            // 
            // progressBar_UpgradeStatus
            // 
            this.progressBar_UpgradeStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar_UpgradeStatus.Location = new System.Drawing.Point(0, 208);
            this.progressBar_UpgradeStatus.Name = "progressBar_UpgradeStatus";
            this.progressBar_UpgradeStatus.Size = new System.Drawing.Size(446, 24);
            this.progressBar_UpgradeStatus.TabIndex = 152;
            this.progressBar_UpgradeStatus.Visible = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.cmbTerminalSelector);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(15, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(416, 179);
            this.panel2.TabIndex = 164;
            // 
            // cmbTerminalSelector
            // 
            this.cmbTerminalSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerminalSelector.FormattingEnabled = true;
            this.cmbTerminalSelector.Items.AddRange(new object[] {
            "Latest IsatDock LITE firmware",
            "Latest IsatDock DRIVE firmware",
            "Latest IsatDock PRO firmware",
            "Latest IsatDock MARINE firmware",
            "Latest Oceana 800 firmware",
            "Latest Terra 800 firmware",
            "Latest Oceana 400 firmware",
            "Latest Terra 400 firmware",
            "Custom firmware"});
            this.cmbTerminalSelector.Location = new System.Drawing.Point(142, 7);
            this.cmbTerminalSelector.Name = "cmbTerminalSelector";
            this.cmbTerminalSelector.Size = new System.Drawing.Size(215, 21);
            this.cmbTerminalSelector.TabIndex = 45;
            this.cmbTerminalSelector.SelectedIndexChanged += new System.EventHandler(this.cmbTerminalSelector_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 44;
            this.label2.Text = "Select Beam Terminal ";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panTerminalFirmware);
            this.panel3.Controls.Add(this.panCustomFirmware);
            this.panel3.Controls.Add(this.cancelBTN);
            this.panel3.Controls.Add(this.startBTN);
            this.panel3.Controls.Add(this.button12);
            this.panel3.Location = new System.Drawing.Point(15, 34);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(389, 131);
            this.panel3.TabIndex = 43;
            // 
            // panCustomFirmware
            // 
            this.panCustomFirmware.Controls.Add(this.label1);
            this.panCustomFirmware.Controls.Add(this.txtFirmwareLocation);
            this.panCustomFirmware.Controls.Add(this.button1);
            this.panCustomFirmware.Location = new System.Drawing.Point(4, 3);
            this.panCustomFirmware.Name = "panCustomFirmware";
            this.panCustomFirmware.Size = new System.Drawing.Size(380, 76);
            this.panCustomFirmware.TabIndex = 166;
            // 
            // panTerminalFirmware
            // 
            this.panTerminalFirmware.Controls.Add(this.lblCurrentFirmwareNumber);
            this.panTerminalFirmware.Controls.Add(this.label5);
            this.panTerminalFirmware.Controls.Add(this.label4);
            this.panTerminalFirmware.Controls.Add(this.label3);
            this.panTerminalFirmware.Controls.Add(this.lblNewFirmwareNumber);
            this.panTerminalFirmware.Controls.Add(this.lblTerminal);
            this.panTerminalFirmware.Location = new System.Drawing.Point(9, 127);
            this.panTerminalFirmware.Name = "panTerminalFirmware";
            this.panTerminalFirmware.Size = new System.Drawing.Size(380, 76);
            this.panTerminalFirmware.TabIndex = 165;
            this.panTerminalFirmware.Visible = false;
            // 
            // lblCurrentFirmwareNumber
            // 
            this.lblCurrentFirmwareNumber.AutoSize = true;
            this.lblCurrentFirmwareNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentFirmwareNumber.Location = new System.Drawing.Point(138, 32);
            this.lblCurrentFirmwareNumber.Name = "lblCurrentFirmwareNumber";
            this.lblCurrentFirmwareNumber.Size = new System.Drawing.Size(191, 16);
            this.lblCurrentFirmwareNumber.TabIndex = 5;
            this.lblCurrentFirmwareNumber.Text = "Known current firmware number";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label5.Location = new System.Drawing.Point(5, 32);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Current Firmware :";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(20, 57);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 16);
            this.label4.TabIndex = 3;
            this.label4.Text = "New Firmware :";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(59, 3);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Model :";
            // 
            // lblNewFirmwareNumber
            // 
            this.lblNewFirmwareNumber.AutoSize = true;
            this.lblNewFirmwareNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNewFirmwareNumber.Location = new System.Drawing.Point(138, 57);
            this.lblNewFirmwareNumber.Name = "lblNewFirmwareNumber";
            this.lblNewFirmwareNumber.Size = new System.Drawing.Size(178, 16);
            this.lblNewFirmwareNumber.TabIndex = 1;
            this.lblNewFirmwareNumber.Text = "Known New firmware number";
            // 
            // lblTerminal
            // 
            this.lblTerminal.AutoSize = true;
            this.lblTerminal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTerminal.Location = new System.Drawing.Point(137, 3);
            this.lblTerminal.Name = "lblTerminal";
            this.lblTerminal.Size = new System.Drawing.Size(104, 20);
            this.lblTerminal.TabIndex = 0;
            this.lblTerminal.Text = "Known model";
            // 
            // reprogram
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::Falcon_Profiler.Properties.Resources.Background_Empty;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(446, 232);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.progressBar_UpgradeStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "reprogram";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Beam Terminal Firmware Upgrade";
            this.Load += new System.EventHandler(this.reprogram_Load);
            this.Shown += new System.EventHandler(this.reprogram_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.button12)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panCustomFirmware.ResumeLayout(false);
            this.panCustomFirmware.PerformLayout();
            this.panTerminalFirmware.ResumeLayout(false);
            this.panTerminalFirmware.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.TextBox txtFirmwareLocation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox button12;
        private System.Windows.Forms.Button startBTN;
        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.ProgressBar progressBar_UpgradeStatus;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ComboBox cmbTerminalSelector;
        private System.Windows.Forms.Panel panTerminalFirmware;
        private System.Windows.Forms.Panel panCustomFirmware;
        private System.Windows.Forms.Label lblNewFirmwareNumber;
        private System.Windows.Forms.Label lblTerminal;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCurrentFirmwareNumber;

    }
}
