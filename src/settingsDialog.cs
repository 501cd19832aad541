using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Falcon_Profiler
{
    /// <summary>
    /// The settings dialogs (tones, phone numbers, timeouts, gains, power) as frmSMS lays out its
    /// settings: each item is a name label, an editor and an empty range label, all tagged with the
    /// parameter's name, inside a panel under a Heading_ label. Load fills them with
    /// commonFunctions.loadForm, Defaults with applyDefaults, and OK stores them with saveValue and
    /// marks the changed items IsModified for the save that sends them.
    /// </summary>
    class settingsDialog : Form
    {
        protected NVRAM_Structure potsData;
        private Panel frame = new Panel() { Name = "frame", Location = new Point(12, 12), Size = new Size(460, 40) };
        private Panel items = new Panel() { Name = "items", Location = new Point(10, 30), Size = new Size(440, 0) };
        private ArrayList changed = new ArrayList();
        private bool isFormLoaded = false;

        protected settingsDialog(string heading, NVRAM_Structure _potsData)
        {
            potsData = _potsData;
            Text = heading;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            BackgroundImage = Properties.Resources.Background_Empty;
            BackgroundImageLayout = ImageLayout.Stretch;
            frame.BackColor = Color.FromArgb(120, Color.Gray);
            items.BackColor = Color.FromArgb(150, Color.White);
            frame.Controls.Add(new Label() { Name = "Heading_settings", Text = heading, Location = new Point(10, 8), AutoSize = true, BackColor = Color.Transparent,
                Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold) });
            frame.Controls.Add(items);
            Controls.Add(frame);
            Load += new EventHandler(settingsDialog_Load);
        }

        /// <summary>
        /// Adds one item: its name, its editor and the label loadForm fills with the range.
        /// </summary>
        protected void addItem(string tag, string name, Control editor)
        {
            int top = items.Height + 8;
            items.Controls.Add(new Label() { Text = name, Tag = tag, Location = new Point(8, top + 3), Size = new Size(170, 18), BackColor = Color.Transparent });
            editor.Tag = tag;
            editor.Location = new Point(180, top);
            editor.Width = 130;
            items.Controls.Add(editor);
            items.Controls.Add(new Label() { Text = "", Tag = tag, Location = new Point(320, top + 3), Size = new Size(115, 18), BackColor = Color.Transparent });
            editor.TextChanged += new EventHandler(Control_hasChanged);
            if (editor is CheckBox) ((CheckBox)editor).CheckedChanged += new EventHandler(Control_hasChanged);
            if (editor is TrackBar) ((TrackBar)editor).ValueChanged += new EventHandler(Control_hasChanged);
            if (editor is ComboBox) ((ComboBox)editor).SelectedIndexChanged += new EventHandler(Control_hasChanged);
            items.Height = top + Math.Max(editor.Height, 20) + 6;
            frame.Height = items.Bottom + 10;
            ClientSize = new Size(484, frame.Bottom + 50);
        }

        private void settingsDialog_Load(object sender, EventArgs e)
        {
            Button defaults = new Button() { Name = "btnDefaults", Text = "Defaults", Location = new Point(12, frame.Bottom + 14) };
            Button ok = new Button() { Name = "btnOK", Text = "OK", Location = new Point(316, frame.Bottom + 14) };
            Button cancel = new Button() { Name = "btnCancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(397, frame.Bottom + 14) };
            defaults.Click += delegate { commonFunctions.applyDefaults(getAllControls(), potsData); };
            ok.Click += new EventHandler(btnOK_Click);
            Controls.AddRange(new Control[] { defaults, ok, cancel });
            CancelButton = cancel;
            commonFunctions.loadForm(getAllControls(), potsData);
            // Set only after loading, so the changes loading makes are not taken for the user's.
            isFormLoaded = true;
        }

        protected ArrayList getAllControls()
        {
            ArrayList all = new ArrayList();
            foreach (Control c in items.Controls) all.Add(c);
            return all;
        }

        private void Control_hasChanged(object sender, EventArgs e)
        {
            if (isFormLoaded && !changed.Contains(((Control)sender).Tag)) changed.Add(((Control)sender).Tag);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!commonFunctions.saveValue(getAllControls(), potsData)) return;
            foreach (string tag in changed)
            {
                try
                {
                    NVRAM_Structure.NVRAMitemStruct item = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[tag];
                    item.InUse = true;
                    item.IsModified = true;
                    potsData.hashNVRAM[tag] = item;
                }
                catch { }
            }
            if (changed.Count > 0) saved();
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Called after OK stored changed values. The POTS dialogs leave the sending to frmPOTS's Save.
        /// </summary>
        protected virtual void saved()
        {
            frmPOTS.isPotsModified = true;
        }
    }
}
