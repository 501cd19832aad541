using System.Windows.Forms;

namespace Falcon_Profiler.Tests
{
    /// <summary>
    /// Reads the unit's table as the main window does, for screens that take it.
    /// </summary>
    static class Link
    {
        public static NVRAM_Structure ReadTable(leoComms link)
        {
            NVRAM_Structure table = new NVRAM_Structure();
            loginHandler.quickConnect(0, link);
            table.getNewNVRAM(link);
            link.disconnect();
            return table;
        }

        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
