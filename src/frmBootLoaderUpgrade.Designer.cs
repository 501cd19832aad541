namespace Falcon_Profiler
{
    partial class frmBootLoaderUpgrade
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBootLoaderUpgrade));
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnStart = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.panUpgradeFirmware_Inner = new System.Windows.Forms.Panel();
            this.cancelBTN = new System.Windows.Forms.Button();
            this.progressBar_UpgradeStatus = new System.Windows.Forms.ProgressBar();
            this.label1 = new System.Windows.Forms.Label();
            this.panUpgradeFirmware = new System.Windows.Forms.Panel();
            this.panUpgradeFirmware_Inner.SuspendLayout();
            this.panUpgradeFirmware.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(10, 46);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(371, 83);
            this.richTextBox1.TabIndex = 8;
            this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(248, 135);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(133, 23);
            this.btnStart.TabIndex = 7;
            this.btnStart.Text = "Start Upgrade Process";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(7, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(359, 33);
            this.label12.TabIndex = 6;
            this.label12.Text = "This will upgrade your IsatDock (Lite, Drive, Pro, Marine) to firmware version 1.1.1234";
            // 
            // panUpgradeFirmware_Inner
            // 
            this.panUpgradeFirmware_Inner.Controls.Add(this.richTextBox1);
            this.panUpgradeFirmware_Inner.Controls.Add(this.btnStart);
            this.panUpgradeFirmware_Inner.Controls.Add(this.label12);
            this.panUpgradeFirmware_Inner.Location = new System.Drawing.Point(14, 25);
            this.panUpgradeFirmware_Inner.Name = "panUpgradeFirmware_Inner";
            this.panUpgradeFirmware_Inner.Size = new System.Drawing.Size(392, 161);
            this.panUpgradeFirmware_Inner.TabIndex = 43;
            // 
            // cancelBTN
            // 
            this.cancelBTN.BackColor = System.Drawing.Color.Transparent;
            this.cancelBTN.Location = new System.Drawing.Point(360, 209);
            this.cancelBTN.Name = "cancelBTN";
            this.cancelBTN.Size = new System.Drawing.Size(75, 23);
            this.cancelBTN.TabIndex = 159;
            this.cancelBTN.Text = "Quit";
            this.cancelBTN.UseVisualStyleBackColor = false;
            this.cancelBTN.Click += new System.EventHandler(this.cancelBTN_Click);
            // 
            // progressBar_UpgradeStatus
            // 
            this.progressBar_UpgradeStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar_UpgradeStatus.Location = new System.Drawing.Point(0, 235);
            this.progressBar_UpgradeStatus.Name = "progressBar_UpgradeStatus";
            this.progressBar_UpgradeStatus.Size = new System.Drawing.Size(444, 18);
            this.progressBar_UpgradeStatus.TabIndex = 160;
            this.progressBar_UpgradeStatus.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(21, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(139, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Upgrade IsatDock Firmware";
            // 
            // panUpgradeFirmware
            // 
            this.panUpgradeFirmware.BackColor = System.Drawing.Color.White;
            this.panUpgradeFirmware.Controls.Add(this.panUpgradeFirmware_Inner);
            this.panUpgradeFirmware.Controls.Add(this.label1);
            this.panUpgradeFirmware.Location = new System.Drawing.Point(12, 6);
            this.panUpgradeFirmware.Name = "panUpgradeFirmware";
            this.panUpgradeFirmware.Size = new System.Drawing.Size(420, 202);
            this.panUpgradeFirmware.TabIndex = 161;
            // 
            // frmBootLoaderUpgrade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Falcon_Profiler.Properties.Resources.Background_Empty;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(444, 253);
            this.Controls.Add(this.cancelBTN);
            this.Controls.Add(this.progressBar_UpgradeStatus);
            this.Controls.Add(this.panUpgradeFirmware);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBootLoaderUpgrade";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "IsatDock Upgrade";
            this.Load += new System.EventHandler(this.frmBootLoaderUpgrade_Load);
            this.panUpgradeFirmware_Inner.ResumeLayout(false);
            this.panUpgradeFirmware.ResumeLayout(false);
            this.panUpgradeFirmware.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Button btnStart;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panUpgradeFirmware_Inner;
        private System.Windows.Forms.Button cancelBTN;
        private System.Windows.Forms.ProgressBar progressBar_UpgradeStatus;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panUpgradeFirmware;
    }
}
