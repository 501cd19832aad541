/*
 * Gains and impedance dialog built on settingsDialog with three items.
 */
using System.Windows.Forms;

namespace Falcon_Profiler
{
    class frmGains : settingsDialog
    {
        public frmGains()
            : this(null)
        {
        }

        public frmGains(ref NVRAM_Structure _potsData)
            : this(_potsData)
        {
        }

        /// <summary>
        /// Both public constructors end here: the parameterless one passes a null table, and the
        /// ref one passes only the reference's value.
        /// </summary>
        private frmGains(NVRAM_Structure _potsData)
            : base("Gains and impedance", _potsData)
        {
            // Both gain sliders reach a maximum of 15; the impedance list offers only 600 or 900.
            addItem("GE", "Earpiece gain", new Dotnetrix.Controls.TrackBar() { Maximum = 15 });
            addItem("GM", "Microphone gain", new Dotnetrix.Controls.TrackBar() { Maximum = 15 });
            addItem("GI", "Line impedance (ohm)", new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList, Items = { "600", "900" } });
        }
    }
}
