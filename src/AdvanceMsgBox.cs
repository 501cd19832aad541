/*
 * Builds and shows a modal dialog in code, with an optional picture from the project resources
 * left of the text and a single OK button. The two shorter overloads fill in no picture or the
 * normal font and pass on to the full overload. That overload lays out the controls and returns
 * the ShowDialog result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Falcon_Profiler
{
    public enum AdvanceMsgBoxButtons
    {
        OK
    }

    public enum AdvanceMsgBoxImage
    {
        none, PDMS_IgnitionOn, IsatDOCK_TrackButton, OC800_TrackButton
    }

    public enum AdvanceMsgBoxFontSize
    {
        normal, small
    }

    /// <summary>
    /// A message box that can show a picture of the unit beside its text.
    /// </summary>
    static class AdvanceMsgBox
    {
        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxImage image)
        {
            return show(text, caption, buttons, image, AdvanceMsgBoxFontSize.normal);
        }

        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxFontSize fontSize)
        {
            return show(text, caption, buttons, AdvanceMsgBoxImage.none, fontSize);
        }

        public static DialogResult show(string text, string caption, AdvanceMsgBoxButtons buttons, AdvanceMsgBoxImage image, AdvanceMsgBoxFontSize fontSize)
        {
            Form box = new Form() { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false,
                ShowInTaskbar = false, StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(420, 230) };
            int textLeft = 12;
            // With a picture, the 120-pixel picture box at x=12 moves the label to x=144, so the
            // label is 408-144=264 pixels wide instead of 396.
            if (image != AdvanceMsgBoxImage.none)
            {
                // The image is found by the enum member's name, so each member other than none
                // must match a resource name. The three image members match three Resources
                // entries; an unknown name gives no image.
                box.Controls.Add(new PictureBox() { Image = (Image)Properties.Resources.ResourceManager.GetObject(image.ToString()),
                    SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(12, 12, 120, 160) });
                textLeft = 144;
            }
            box.Controls.Add(new Label() { Text = text, Bounds = new Rectangle(textLeft, 12, 408 - textLeft, 170),
                Font = new Font("Arial", fontSize == AdvanceMsgBoxFontSize.small ? 8.25F : 10F) });
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(333, 195, 75, 23) };
            box.Controls.Add(ok);
            box.AcceptButton = ok;
            // The OK button's DialogResult closes the box, and that result is returned;
            // AcceptButton lets Enter press it.
            return box.ShowDialog();
        }
    }
}
