namespace Falcon_Profiler
{
    partial class frmSMS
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSMS));
            this.dgInbox = new System.Windows.Forms.DataGridView();
            this.btnRetrieveSMS = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.txtNewSMS = new System.Windows.Forms.TextBox();
            this.txtSMSDestnation = new System.Windows.Forms.TextBox();
            this.lblCharCount = new System.Windows.Forms.Label();
            this.btnSendSMS = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.Heading_SendSMS = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSaveRingAlert = new System.Windows.Forms.Button();
            this.lable1 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.btnLongMessage = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgInbox)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgInbox
            // 
            this.dgInbox.AllowUserToAddRows = false;
            this.dgInbox.AllowUserToOrderColumns = true;
            this.dgInbox.BackgroundColor = System.Drawing.Color.White;
            this.dgInbox.Location = new System.Drawing.Point(13, 7);
            this.dgInbox.MultiSelect = false;
            this.dgInbox.Name = "dgInbox";
            this.dgInbox.ReadOnly = true;
            this.dgInbox.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgInbox.Size = new System.Drawing.Size(444, 292);
            this.dgInbox.TabIndex = 0;
            this.dgInbox.DoubleClick += new System.EventHandler(this.dgInbox_DoubleClick);
            this.dgInbox.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgInbox_RowHeaderMouseDoubleClick);
            this.dgInbox.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dgInbox_DataBindingComplete);
            this.dgInbox.SelectionChanged += new System.EventHandler(this.dgInbox_SelectionChanged);
            // 
            // btnRetrieveSMS
            // 
            this.btnRetrieveSMS.Location = new System.Drawing.Point(393, 366);
            this.btnRetrieveSMS.Name = "btnRetrieveSMS";
            this.btnRetrieveSMS.Size = new System.Drawing.Size(92, 23);
            this.btnRetrieveSMS.TabIndex = 1;
            this.btnRetrieveSMS.Text = "Refresh";
            this.btnRetrieveSMS.UseVisualStyleBackColor = true;
            this.btnRetrieveSMS.Click += new System.EventHandler(this.btnRetrieveSMS_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Enabled = false;
            this.btnDelete.Location = new System.Drawing.Point(13, 305);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 0;
            this.btnDelete.Text = "Delete SMS";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtNewSMS
            // 
            this.txtNewSMS.Location = new System.Drawing.Point(76, 62);
            this.txtNewSMS.MaxLength = 110;
            this.txtNewSMS.Multiline = true;
            this.txtNewSMS.Name = "txtNewSMS";
            this.txtNewSMS.Size = new System.Drawing.Size(278, 109);
            this.txtNewSMS.TabIndex = 1;
            this.txtNewSMS.TextChanged += new System.EventHandler(this.txtNewSMS_TextChanged);
            this.txtNewSMS.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtNewSMS_KeyPress);
            // 
            // txtSMSDestnation
            // 
            this.txtSMSDestnation.Location = new System.Drawing.Point(76, 7);
            this.txtSMSDestnation.MaxLength = 50;
            this.txtSMSDestnation.Name = "txtSMSDestnation";
            this.txtSMSDestnation.Size = new System.Drawing.Size(278, 20);
            this.txtSMSDestnation.TabIndex = 0;
            // 
            // lblCharCount
            // 
            this.lblCharCount.Location = new System.Drawing.Point(73, 174);
            this.lblCharCount.Name = "lblCharCount";
            this.lblCharCount.Size = new System.Drawing.Size(136, 13);
            this.lblCharCount.TabIndex = 5;
            this.lblCharCount.Text = "110 character left";
            this.lblCharCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSendSMS
            // 
            this.btnSendSMS.Location = new System.Drawing.Point(76, 190);
            this.btnSendSMS.Name = "btnSendSMS";
            this.btnSendSMS.Size = new System.Drawing.Size(75, 23);
            this.btnSendSMS.TabIndex = 2;
            this.btnSendSMS.Text = "Send SMS";
            this.btnSendSMS.UseVisualStyleBackColor = true;
            this.btnSendSMS.Click += new System.EventHandler(this.btnSendSMS_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Destination";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(50, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Message";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.White;
            this.panel5.Controls.Add(this.btnClear);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.txtNewSMS);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.txtSMSDestnation);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.lblCharCount);
            this.panel5.Controls.Add(this.btnSendSMS);
            this.panel5.Location = new System.Drawing.Point(15, 25);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(370, 216);
            this.panel5.TabIndex = 43;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(279, 174);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 10;
            this.btnClear.Text = "Clear Text";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(120, 30);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(234, 28);
            this.label5.TabIndex = 9;
            this.label5.Text = "An e-mail address (maximum length 50) or a phone number in the international form" +
                "at";
            this.label5.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.btnLongMessage);
            this.panel6.Controls.Add(this.Heading_SendSMS);
            this.panel6.Controls.Add(this.panel5);
            this.panel6.Location = new System.Drawing.Point(21, 87);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(400, 273);
            this.panel6.TabIndex = 40;
            // 
            // Heading_SendSMS
            // 
            this.Heading_SendSMS.AutoSize = true;
            this.Heading_SendSMS.Location = new System.Drawing.Point(31, 9);
            this.Heading_SendSMS.Name = "Heading_SendSMS";
            this.Heading_SendSMS.Size = new System.Drawing.Size(58, 13);
            this.Heading_SendSMS.TabIndex = 45;
            this.Heading_SendSMS.Text = "Send SMS";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btnRetrieveSMS);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Location = new System.Drawing.Point(442, 87);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 392);
            this.panel1.TabIndex = 41;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 45;
            this.label3.Text = "Inbox";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.dgInbox);
            this.panel2.Controls.Add(this.btnDelete);
            this.panel2.Location = new System.Drawing.Point(15, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(470, 338);
            this.panel2.TabIndex = 43;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(867, 489);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = global::Falcon_Profiler.Properties.Resources.SMS;
            this.pictureBox1.Location = new System.Drawing.Point(265, 1);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(428, 80);
            this.pictureBox1.TabIndex = 123;
            this.pictureBox1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.White;
            this.panel3.Controls.Add(this.btnSaveRingAlert);
            this.panel3.Controls.Add(this.lable1);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Location = new System.Drawing.Point(21, 376);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(400, 106);
            this.panel3.TabIndex = 124;
            // 
            // btnSaveRingAlert
            // 
            this.btnSaveRingAlert.Location = new System.Drawing.Point(293, 80);
            this.btnSaveRingAlert.Name = "btnSaveRingAlert";
            this.btnSaveRingAlert.Size = new System.Drawing.Size(92, 23);
            this.btnSaveRingAlert.TabIndex = 45;
            this.btnSaveRingAlert.Text = "Save settings";
            this.btnSaveRingAlert.UseVisualStyleBackColor = true;
            this.btnSaveRingAlert.Click += new System.EventHandler(this.btnSaveRingAlert_Click);
            // 
            // lable1
            // 
            this.lable1.AutoSize = true;
            this.lable1.Location = new System.Drawing.Point(30, 9);
            this.lable1.Name = "lable1";
            this.lable1.Size = new System.Drawing.Size(52, 13);
            this.lable1.TabIndex = 44;
            this.lable1.Text = "Ring alert";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.checkBox1);
            this.panel4.Location = new System.Drawing.Point(15, 25);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(370, 49);
            this.panel4.TabIndex = 43;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(13, 16);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(317, 17);
            this.checkBox1.TabIndex = 0;
            this.checkBox1.Tag = "GF";
            this.checkBox1.Text = "Make an audible ring alert when receiving new incoming SMS";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.Control_hasChanged);
            // 
            // btnLongMessage
            // 
            this.btnLongMessage.Location = new System.Drawing.Point(275, 247);
            this.btnLongMessage.Name = "btnLongMessage";
            this.btnLongMessage.Size = new System.Drawing.Size(110, 23);
            this.btnLongMessage.TabIndex = 46;
            this.btnLongMessage.Text = "Send long message";
            this.btnLongMessage.UseVisualStyleBackColor = true;
            this.btnLongMessage.Click += new System.EventHandler(this.btnLongMessage_Click);
            // 
            // frmSMS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::Falcon_Profiler.Properties.Resources.Background_Empty;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(959, 524);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel6);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSMS";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SMS";
            this.Load += new System.EventHandler(this.frmSMS_Load);
            this.Shown += new System.EventHandler(this.frmSMS_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dgInbox)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.DataGridView dgInbox;
        private System.Windows.Forms.Button btnRetrieveSMS;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TextBox txtNewSMS;
        private System.Windows.Forms.TextBox txtSMSDestnation;
        private System.Windows.Forms.Label lblCharCount;
        private System.Windows.Forms.Button btnSendSMS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label Heading_SendSMS;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lable1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnSaveRingAlert;
        private System.Windows.Forms.Button btnLongMessage;
    }
}
