namespace Falcon_Profiler
{
    partial class frmMain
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
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnPOTS = new System.Windows.Forms.Button();
            this.btnPower = new System.Windows.Forms.Button();
            this.btnSMS = new System.Windows.Forms.Button();
            this.btnTracking = new System.Windows.Forms.Button();
            this.btnTrackingDefaults = new System.Windows.Forms.Button();
            this.btnFirmware = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblFirmware = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(12, 80);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(176, 28);
            this.btnConnect.TabIndex = 0;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnPOTS
            // 
            this.btnPOTS.Location = new System.Drawing.Point(12, 115);
            this.btnPOTS.Name = "btnPOTS";
            this.btnPOTS.Size = new System.Drawing.Size(176, 28);
            this.btnPOTS.TabIndex = 1;
            this.btnPOTS.Text = "POTS settings";
            this.btnPOTS.UseVisualStyleBackColor = true;
            this.btnPOTS.Click += new System.EventHandler(this.btnPOTS_Click);
            // 
            // btnPower
            // 
            this.btnPower.Location = new System.Drawing.Point(12, 150);
            this.btnPower.Name = "btnPower";
            this.btnPower.Size = new System.Drawing.Size(176, 28);
            this.btnPower.TabIndex = 2;
            this.btnPower.Text = "Power settings";
            this.btnPower.UseVisualStyleBackColor = true;
            this.btnPower.Click += new System.EventHandler(this.btnPower_Click);
            // 
            // btnSMS
            // 
            this.btnSMS.Location = new System.Drawing.Point(12, 185);
            this.btnSMS.Name = "btnSMS";
            this.btnSMS.Size = new System.Drawing.Size(176, 28);
            this.btnSMS.TabIndex = 3;
            this.btnSMS.Text = "SMS";
            this.btnSMS.UseVisualStyleBackColor = true;
            this.btnSMS.Click += new System.EventHandler(this.btnSMS_Click);
            // 
            // btnTracking
            // 
            this.btnTracking.Location = new System.Drawing.Point(200, 115);
            this.btnTracking.Name = "btnTracking";
            this.btnTracking.Size = new System.Drawing.Size(176, 28);
            this.btnTracking.TabIndex = 4;
            this.btnTracking.Text = "Tracking wizard";
            this.btnTracking.UseVisualStyleBackColor = true;
            this.btnTracking.Click += new System.EventHandler(this.btnTracking_Click);
            // 
            // btnTrackingDefaults
            // 
            this.btnTrackingDefaults.Location = new System.Drawing.Point(200, 150);
            this.btnTrackingDefaults.Name = "btnTrackingDefaults";
            this.btnTrackingDefaults.Size = new System.Drawing.Size(176, 28);
            this.btnTrackingDefaults.TabIndex = 5;
            this.btnTrackingDefaults.Text = "Tracking factory defaults";
            this.btnTrackingDefaults.UseVisualStyleBackColor = true;
            this.btnTrackingDefaults.Click += new System.EventHandler(this.btnTrackingDefaults_Click);
            // 
            // btnFirmware
            // 
            this.btnFirmware.Location = new System.Drawing.Point(200, 185);
            this.btnFirmware.Name = "btnFirmware";
            this.btnFirmware.Size = new System.Drawing.Size(176, 28);
            this.btnFirmware.TabIndex = 6;
            this.btnFirmware.Text = "Firmware upgrade";
            this.btnFirmware.UseVisualStyleBackColor = true;
            this.btnFirmware.Click += new System.EventHandler(this.btnFirmware_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(200, 80);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(176, 28);
            this.btnAbout.TabIndex = 7;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Transparent;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblStatus.Location = new System.Drawing.Point(12, 14);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(364, 20);
            this.lblStatus.Text = "Not connected";
            // 
            // lblFirmware
            // 
            this.lblFirmware.BackColor = System.Drawing.Color.Transparent;
            this.lblFirmware.Location = new System.Drawing.Point(12, 42);
            this.lblFirmware.Name = "lblFirmware";
            this.lblFirmware.Size = new System.Drawing.Size(364, 20);
            this.lblFirmware.Text = "Firmware version: -";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Falcon_Profiler.Properties.Resources.Background_Empty;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(388, 228);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.btnPOTS);
            this.Controls.Add(this.btnPower);
            this.Controls.Add(this.btnSMS);
            this.Controls.Add(this.btnTracking);
            this.Controls.Add(this.btnTrackingDefaults);
            this.Controls.Add(this.btnFirmware);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblFirmware);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Falcon";
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnPOTS;
        private System.Windows.Forms.Button btnPower;
        private System.Windows.Forms.Button btnSMS;
        private System.Windows.Forms.Button btnTracking;
        private System.Windows.Forms.Button btnTrackingDefaults;
        private System.Windows.Forms.Button btnFirmware;
        private System.Windows.Forms.Button btnAbout;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblFirmware;
    }
}
