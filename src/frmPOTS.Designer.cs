namespace Falcon_Profiler
{
    partial class frmPOTS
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPOTS));
            this.btnSave = new System.Windows.Forms.Button();
            this.btnTones = new System.Windows.Forms.PictureBox();
            this.btnPhoneNum = new System.Windows.Forms.PictureBox();
            this.btnTimeouts = new System.Windows.Forms.PictureBox();
            this.btnGains = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.btnTones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPhoneNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimeouts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGains)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(154, 354);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(161, 23);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "Save the values to the unit";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnTones
            // 
            this.btnTones.BackColor = System.Drawing.Color.Transparent;
            this.btnTones.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTones.Image = global::Falcon_Profiler.Properties.Resources.Tones_Icon;
            this.btnTones.Location = new System.Drawing.Point(93, 101);
            this.btnTones.Name = "btnTones";
            this.btnTones.Size = new System.Drawing.Size(72, 71);
            this.btnTones.TabIndex = 114;
            this.btnTones.TabStop = false;
            this.btnTones.Click += new System.EventHandler(this.btnTones_Click);
            // 
            // btnPhoneNum
            // 
            this.btnPhoneNum.BackColor = System.Drawing.Color.Transparent;
            this.btnPhoneNum.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPhoneNum.Image = global::Falcon_Profiler.Properties.Resources.Call_Processing_icon;
            this.btnPhoneNum.Location = new System.Drawing.Point(283, 101);
            this.btnPhoneNum.Name = "btnPhoneNum";
            this.btnPhoneNum.Size = new System.Drawing.Size(72, 71);
            this.btnPhoneNum.TabIndex = 115;
            this.btnPhoneNum.TabStop = false;
            this.btnPhoneNum.Click += new System.EventHandler(this.btnPhoneNum_Click);
            // 
            // btnTimeouts
            // 
            this.btnTimeouts.BackColor = System.Drawing.Color.Transparent;
            this.btnTimeouts.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTimeouts.Image = global::Falcon_Profiler.Properties.Resources.Timeouts_icon;
            this.btnTimeouts.Location = new System.Drawing.Point(93, 234);
            this.btnTimeouts.Name = "btnTimeouts";
            this.btnTimeouts.Size = new System.Drawing.Size(72, 71);
            this.btnTimeouts.TabIndex = 116;
            this.btnTimeouts.TabStop = false;
            this.btnTimeouts.Click += new System.EventHandler(this.btnTimeouts_Click);
            // 
            // btnGains
            // 
            this.btnGains.BackColor = System.Drawing.Color.Transparent;
            this.btnGains.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnGains.Image = global::Falcon_Profiler.Properties.Resources.Gains_and_Impedance_Icon;
            this.btnGains.Location = new System.Drawing.Point(283, 234);
            this.btnGains.Name = "btnGains";
            this.btnGains.Size = new System.Drawing.Size(72, 71);
            this.btnGains.TabIndex = 117;
            this.btnGains.TabStop = false;
            this.btnGains.Click += new System.EventHandler(this.btnGains_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(257, 308);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 14);
            this.label2.TabIndex = 118;
            this.label2.Text = "Gains and Impedance";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(99, 308);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 14);
            this.label3.TabIndex = 119;
            this.label3.Text = "Timeouts";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(109, 175);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 14);
            this.label4.TabIndex = 120;
            this.label4.Text = "Tones";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(273, 175);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(93, 14);
            this.label5.TabIndex = 121;
            this.label5.Text = "Call Processing";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Falcon_Profiler.Properties.Resources.PotsSettings;
            this.pictureBox1.Location = new System.Drawing.Point(56, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(357, 80);
            this.pictureBox1.TabIndex = 122;
            this.pictureBox1.TabStop = false;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(382, 395);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 123;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmPOTS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(469, 443);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnGains);
            this.Controls.Add(this.btnTimeouts);
            this.Controls.Add(this.btnPhoneNum);
            this.Controls.Add(this.btnTones);
            this.Controls.Add(this.btnSave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmPOTS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "POTS Settings";
            this.Load += new System.EventHandler(this.frmPots_Load);
            this.Shown += new System.EventHandler(this.frmPots_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.btnTones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnPhoneNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnTimeouts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnGains)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.PictureBox btnTones;
        private System.Windows.Forms.PictureBox btnPhoneNum;
        private System.Windows.Forms.PictureBox btnTimeouts;
        private System.Windows.Forms.PictureBox btnGains;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnClose;
    }
}
