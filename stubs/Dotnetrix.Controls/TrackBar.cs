/*
 * Stand-in for the third-party Dotnetrix.Controls library, which no package registry here serves:
 * only its TrackBar, with what commonFunctions uses (Value, Text, Tag), on the WinForms track bar.
 */
namespace Dotnetrix.Controls
{
    public class TrackBar : System.Windows.Forms.TrackBar
    {
    }
}
