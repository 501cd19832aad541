/*
 * Timeout settings dialog with three text-box items tagged OD, OR and OH; OK stores a changed
 * value in the NVRAM data and flags frmPOTS as modified.
 */
using System.Windows.Forms;

namespace Falcon_Profiler
{
    class frmTimeouts : settingsDialog
    {
        public frmTimeouts()
            : this(null)
        {
        }

        public frmTimeouts(ref NVRAM_Structure _potsData)
            : this(_potsData)
        {
        }

        private frmTimeouts(NVRAM_Structure _potsData)
            : base("Timeouts", _potsData)
        {
            addItem("OD", "Inter-digit timeout (s)", new TextBox());
            addItem("OR", "Ring timeout (s)", new TextBox());
            addItem("OH", "Hang-up timeout (s)", new TextBox());
        }
    }
}
