/*
 * Phone-number settings dialog with three text-box items tagged PV, PE and PS, which
 * settingsDialog lays out, loads from and stores into the NVRAM data; both public constructors run
 * the private one.
 */
using System.Windows.Forms;

namespace Falcon_Profiler
{
    class frmPhoneNumbers : settingsDialog
    {
        public frmPhoneNumbers()
            : this(null)
        {
        }

        public frmPhoneNumbers(ref NVRAM_Structure _potsData)
            : this(_potsData)
        {
        }

        private frmPhoneNumbers(NVRAM_Structure _potsData)
            : base("Phone numbers", _potsData)
        {
            addItem("PV", "Voicemail number", new TextBox());
            addItem("PE", "Emergency number", new TextBox());
            addItem("PS", "Speed dial 1", new TextBox());
        }
    }
}
