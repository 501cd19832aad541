/*
 * Power-settings dialog with three items (WA, WI, WL) built by settingsDialog. Unlike the POTS
 * dialogs, it keeps a serial link and sends its own changes when OK finds any.
 */
using System.Windows.Forms;

namespace Falcon_Profiler
{
    /// <summary>
    /// The unit's power settings; OK sends the changed ones with commonFunctions.savePowerSettings.
    /// </summary>
    class frmPower : settingsDialog
    {
        private leoComms serialcomm;

        public frmPower()
            : base("Power settings", null)
        {
            addItem("WA", "Auto power-off delay (s)", new TextBox());
            addItem("WI", "Power on with ignition", new CheckBox());
            addItem("WL", "Low-voltage cut-off (0.1 V)", new TextBox());
        }

        public frmPower(ref leoComms _serialcomm, ref NVRAM_Structure _potsData)
            : this()
        {
            serialcomm = _serialcomm;
            // Set after this() has built the items. Nothing reads potsData until Load, which runs
            // when the dialog is shown.
            potsData = _potsData;
        }

        protected override void saved()
        {
            Panel waitPanel = commonFunctions.enableWaitPanel(this);
            commonFunctions.savePowerSettings(potsData, serialcomm, true);
            commonFunctions.disableWaitPanel(waitPanel, this);
        }
    }
}
