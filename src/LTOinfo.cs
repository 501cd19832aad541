/*
 * Fixed dialog built in code: a single label explains online tracking, and the OK button, also the
 * accept button, closes it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Falcon_Profiler
{
    /// <summary>
    /// Tells what the online tracking (LTO) option of the wizard does.
    /// </summary>
    class LTOinfo : Form
    {
        public LTOinfo()
        {
            Text = "Online tracking";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 210);
            // The label is 150 pixels tall in the 210-pixel client area, leaving room for OK at
            // y=175; longer text is cut off at the label's lower edge.
            Controls.Add(new Label() { Bounds = new Rectangle(12, 12, 396, 150), Text =
                "With online tracking the unit sends its tracking messages to the online tracking service, " +
                "which shows the unit's positions and alerts on a map for your account." + System.Environment.NewLine + System.Environment.NewLine +
                "The wizard sets the unit's tracking messages, their times and the service's address. " +
                "After the upload, sign in with your account to synchronise the unit (its IMEI and the chosen " +
                "alarms) with the service. Messages sent by the unit are charged as SMS and SBD." });
            // The button's DialogResult closes the modal form with OK when pressed.
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(333, 175, 75, 23) };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}
