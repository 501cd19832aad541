/*
 * Builds the whole layout in the constructor from three strings: the sender, a Unix time in
 * seconds turned into a date, and the text, whose line breaks are evened out for the multiline
 * box.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Falcon_Profiler
{
    /// <summary>
    /// Shows one message of the inbox. Reply closes it with DialogResult.Retry, and frmSMS then
    /// fills the destination with the sender.
    /// </summary>
    class frmReadSMS : Form
    {
        public frmReadSMS(string from, string unixTime, string message)
        {
            // Text that does not parse leaves seconds at 0, and a negative value is clamped to 0,
            // so both show as 1 January 1970. The date stays UTC, with no conversion to local
            // time.
            long seconds = 0;
            long.TryParse(unixTime, out seconds);
            if (seconds < 0) seconds = 0;
            // The same date form as the inbox's Date column.
            string date = new DateTime(1970, 1, 1, 0, 0, 0, 0).AddSeconds(seconds).ToString("dd MMM yyyy h:mm tt");

            Text = "SMS from " + from;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 260);
            Controls.Add(new Label() { Name = "lblFrom", Text = "From: " + from, Bounds = new Rectangle(12, 12, 396, 18) });
            Controls.Add(new Label() { Name = "lblDate", Text = "Date: " + date, Bounds = new Rectangle(12, 32, 396, 18) });
            // Breaks are folded to \n and then expanded to Environment.NewLine, so \r\n, a lone \n
            // and any mix of them all start new lines in the TextBox.
            Controls.Add(new TextBox() { Name = "txtMessage", Text = message.Replace("\r\n", "\n").Replace("\n", Environment.NewLine),
                Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, BackColor = Color.White, Bounds = new Rectangle(12, 56, 396, 160) });
            // Close, or Esc through CancelButton, gives Cancel instead.
            Button reply = new Button() { Name = "btnReply", Text = "Reply", DialogResult = DialogResult.Retry, Bounds = new Rectangle(252, 226, 75, 23) };
            Button close = new Button() { Name = "btnClose", Text = "Close", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(333, 226, 75, 23) };
            Controls.Add(reply);
            Controls.Add(close);
            CancelButton = close;
        }
    }
}
