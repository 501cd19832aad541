/*
 * Form built in code that shows a release caption, a link label carrying the download address, a
 * read-only box of release notes and an OK button. Clicking the link asks the shell to open the
 * address. When opening fails, the user sees an error message instead of an exception leaving the
 * handler.
 */
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace Falcon_Profiler
{
    /// <summary>
    /// Tells of a new release: its captions, the download link (opened in the browser) and the
    /// release notes.
    /// </summary>
    class AutoUpdateInfo : Form
    {
        public AutoUpdateInfo(string colTitle, string title, string downloadLink, string revisionUpdates)
        {
            Text = colTitle;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(460, 300);
            Controls.Add(new Label() { Text = colTitle, Bounds = new Rectangle(12, 12, 436, 20), Font = new Font("Arial", 10F, FontStyle.Bold) });
            LinkLabel link = new LinkLabel() { Name = "lnkDownload", Text = title, Tag = downloadLink, Bounds = new Rectangle(12, 40, 436, 20) };
            link.LinkClicked += delegate
            {
                // Process.Start with an address relies on the shell's default handler for it. Any
                // exception it throws, such as when no handler exists, is caught here and the
                // dialog stays open.
                try { Process.Start(downloadLink); }
                catch { MessageBox.Show("Could not open " + downloadLink, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            };
            Controls.Add(link);
            Controls.Add(new TextBox() { Name = "txtRevisionUpdates", Text = revisionUpdates, Multiline = true, ReadOnly = true,
                ScrollBars = ScrollBars.Vertical, BackColor = Color.White, Bounds = new Rectangle(12, 68, 436, 186) });
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(373, 265, 75, 23) };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
