/*
 * Tone settings dialog with three items tagged TR, TV and TB, which settingsDialog lays out, loads
 * and stores.
 */
using System.Windows.Forms;

namespace Falcon_Profiler
{
    class frmTones : settingsDialog
    {
        public frmTones()
            : this(null)
        {
        }

        public frmTones(ref NVRAM_Structure _potsData)
            : this(_potsData)
        {
        }

        private frmTones(NVRAM_Structure _potsData)
            : base("Tones", _potsData)
        {
            // DropDownList limits the cadence to the four listed values.
            addItem("TR", "Ring cadence", new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Items = { "0", "1", "2", "3" } });
            addItem("TV", "Tone volume", new TextBox());
            addItem("TB", "Busy tone after hang-up", new CheckBox());
        }
    }
}
