/*
 * Shows the About dialog: the product version, a revision history loaded from an RTF file beside
 * the executable, and version-check controls. Load styles the panels, fills the texts and copies
 * the autoVersionCheck setting into the check box. The check box's change handler writes that
 * setting back and saves it. The check-now button asks updateManager for a release and reports
 * only when none exists or an error message comes back.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Falcon_Profiler.Properties;

namespace Falcon_Profiler
{
    class AboutBox1 : Form
    {
        public AboutBox1()
        {
            InitializeComponent();
        }

        #region Assembly Attribute Accessors

        /// <summary>
        /// Uses the title attribute when it is present and non-empty, otherwise the assembly's file
        /// name without extension.
        /// </summary>
        public string AssemblyTitle
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
                if (attributes.Length > 0)
                {
                    AssemblyTitleAttribute titleAttribute = (AssemblyTitleAttribute)attributes[0];
                    if (titleAttribute.Title != "")
                    {
                        return titleAttribute.Title;
                    }
                }
                return System.IO.Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
            }
        }

        public string AssemblyVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }

        /// <summary>
        /// This and the following accessors read the first matching attribute and return an empty
        /// string when it is absent.
        /// </summary>
        public string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyDescriptionAttribute)attributes[0]).Description;
            }
        }

        public string AssemblyProduct
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyProductAttribute)attributes[0]).Product;
            }
        }

        public string AssemblyCopyright
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
            }
        }

        public string AssemblyCompany
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }
                return ((AssemblyCompanyAttribute)attributes[0]).Company;
            }
        }
        #endregion

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AboutBox1_Load(object sender, EventArgs e)
        {
            designPanels();
            txtVersion.Text = "Version: " + Application.ProductVersion;
            richTextBox1.LoadFile(Application.StartupPath + "\\revisionHistory.rtf", RichTextBoxStreamType.RichText);
            // Assigning a false setting changes the designer's checked default, which raises
            // CheckedChanged and saves the same value again.
            chkStartUp.Checked = Properties.Settings.Default.autoVersionCheck;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Styles only top-level panels and their direct children. Panels become gray at alpha 120,
        /// nested panels white at alpha 180 and labels transparent. Deeper controls keep their
        /// designer colors.
        /// </summary>
        private void designPanels()
        {
            foreach (Control con in Controls)
            {
                if (con is Panel)
                {
                    con.BackColor = Color.FromArgb(120, Color.Gray);

                    foreach (Control conIn in con.Controls)
                    {
                        if (conIn is Panel)
                            conIn.BackColor = Color.FromArgb(180, Color.White);
                        else if (conIn is Label)
                            conIn.BackColor = Color.Transparent;
                    }
                }
            }
        }

        private void chkStartUp_CheckedChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.autoVersionCheck = chkStartUp.Checked;
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// When an update is reported this handler shows nothing itself; otherwise an empty msg
        /// means up to date, and any other msg is shown as an error.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            string msg = "";
            updateManager update = new updateManager();
            bool updateAvailable = update.isUpdateAvailable(ref msg);
            if (updateAvailable == false)
            {
                if (msg.Equals(""))
                    MessageBox.Show(Application.ProductName + " is up-to-date", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                else
                    MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// InitializeComponent never assigns it, so Dispose only reaches the base form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private RichTextBox richTextBox1;
        private Label label5;
        private Label label4;
        private Label label3;
        private PictureBox pictureBox1;
        private Label txtVersion;
        private Label label1;
        private Button button1;
        private Panel Heading_potsCir;
        private Panel panel4;
        private CheckBox chkStartUp;
        private Panel panel1;
        private Panel panel2;
        private Label label9;
        private Button btnChkNow;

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
            this.richTextBox1 = new RichTextBox();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.pictureBox1 = new PictureBox();
            this.txtVersion = new Label();
            this.label1 = new Label();
            this.button1 = new Button();
            this.Heading_potsCir = new Panel();
            this.panel4 = new Panel();
            this.chkStartUp = new CheckBox();
            this.panel1 = new Panel();
            this.panel2 = new Panel();
            this.btnChkNow = new Button();
            this.label9 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.Heading_potsCir.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = Color.White;
            this.richTextBox1.Location = new Point(12, 140);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new Size(518, 224);
            this.richTextBox1.TabIndex = 13;
            this.richTextBox1.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.Transparent;
            this.label5.Location = new Point(3, 66);
            this.label5.Name = "label5";
            this.label5.Size = new Size(35, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Email:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Location = new Point(37, 66);
            this.label4.Name = "label4";
            this.label4.Size = new Size(178, 13);
            this.label4.TabIndex = 11;
            this.label4.Text = "support@devicemaker.example";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(3, 35);
            this.label3.Name = "label3";
            this.label3.Size = new Size(188, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Copyright 2011 Devicemaker Ltd";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.BackgroundImage = Resources.Falcon_AboutScreenLogo;
            this.pictureBox1.ErrorImage = Resources.Falcon_AboutScreenLogo;
            this.pictureBox1.Image = Resources.Falcon_AboutScreenLogo;
            this.pictureBox1.Location = new Point(13, 21);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(216, 91);
            this.pictureBox1.TabIndex = 9;
            this.pictureBox1.TabStop = false;
            // 
            // txtVersion
            // 
            this.txtVersion.AutoSize = true;
            this.txtVersion.BackColor = Color.Transparent;
            this.txtVersion.Location = new Point(3, 10);
            this.txtVersion.Name = "txtVersion";
            this.txtVersion.Size = new Size(63, 13);
            this.txtVersion.TabIndex = 8;
            this.txtVersion.Text = "Version: 1.1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(18, 9);
            this.label1.Name = "label1";
            this.label1.Size = new Size(45, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Falcon";
            // 
            // button1
            // 
            this.button1.BackColor = Color.Transparent;
            this.button1.Location = new Point(455, 415);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // Heading_potsCir
            // 
            this.Heading_potsCir.BackColor = Color.White;
            this.Heading_potsCir.Controls.Add(this.panel4);
            this.Heading_potsCir.Controls.Add(this.label1);
            this.Heading_potsCir.Location = new Point(252, 12);
            this.Heading_potsCir.Name = "Heading_potsCir";
            this.Heading_potsCir.Size = new Size(278, 122);
            this.Heading_potsCir.TabIndex = 29;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txtVersion);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Location = new Point(15, 25);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(248, 86);
            this.panel4.TabIndex = 18;
            // 
            // chkStartUp
            // 
            this.chkStartUp.AutoSize = true;
            this.chkStartUp.BackColor = Color.Transparent;
            this.chkStartUp.Checked = true;
            this.chkStartUp.CheckState = CheckState.Checked;
            this.chkStartUp.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.chkStartUp.Location = new Point(8, 8);
            this.chkStartUp.Name = "chkStartUp";
            this.chkStartUp.Size = new Size(197, 17);
            this.chkStartUp.TabIndex = 30;
            this.chkStartUp.Text = "Check for new version upon start up";
            this.chkStartUp.UseVisualStyleBackColor = false;
            this.chkStartUp.CheckedChanged += new EventHandler(this.chkStartUp_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Location = new Point(12, 370);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(386, 68);
            this.panel1.TabIndex = 31;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnChkNow);
            this.panel2.Controls.Add(this.chkStartUp);
            this.panel2.Location = new Point(12, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(362, 33);
            this.panel2.TabIndex = 18;
            // 
            // btnChkNow
            // 
            this.btnChkNow.Location = new Point(205, 5);
            this.btnChkNow.Name = "btnChkNow";
            this.btnChkNow.Size = new Size(149, 23);
            this.btnChkNow.TabIndex = 31;
            this.btnChkNow.Text = "Check for new version now";
            this.btnChkNow.UseVisualStyleBackColor = true;
            this.btnChkNow.Click += new EventHandler(this.button2_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = Color.Transparent;
            this.label9.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new Point(17, 9);
            this.label9.Name = "label9";
            this.label9.Size = new Size(166, 13);
            this.label9.TabIndex = 7;
            this.label9.Text = "Automatic Version Checking";
            // 
            // AboutBox1
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.BackgroundImage = Resources.Background_Empty;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(543, 453);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.Heading_potsCir);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.pictureBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.Padding = new Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "About Falcon";
            this.Load += new EventHandler(this.AboutBox1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.Heading_potsCir.ResumeLayout(false);
            this.Heading_potsCir.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
