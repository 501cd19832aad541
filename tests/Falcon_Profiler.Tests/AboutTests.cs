/*
 * xUnit tests of the About box, in the shared unit collection: the check-now button against three
 * local ports, and the start-up check box.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Falcon_Profiler.Tests
{
    [Collection("unit")]
    public class AboutTests
    {
        public AboutTests(StandIns unit)
        {
        }

        private static void checkNow(int port)
        {
            // Each port the tests use answers differently: one with a newer release, one with
            // up-to-date, and one with a failure.
            Properties.Settings.Default["versionCheckUrl"] = "http://127.0.0.1:" + port + "/service.asmx";
            AboutBox1 about = Link.Show(new AboutBox1());
            Ui.Click(about, "button2_Click");
            about.Close();
        }

        [Fact]
        public void CheckNowShowsTheNewReleaseOrUpToDateOrTheError()
        {
            Ui.Run(() =>
            {
                string link = null;
                // The handler for an AutoUpdateInfo form keeps its download link's Tag and closes
                // the form so the test can go on.
                Ui.On<AutoUpdateInfo>(f => { link = (string)Ui.Find(f, "lnkDownload").Tag; f.Close(); });
                checkNow(8766);
                Assert.Empty(Ui.Messages);
                Assert.Equal("http://127.0.0.1:8765/download", link);
                checkNow(8767);
                Assert.EndsWith(" is up-to-date", Ui.Messages.Last());
                checkNow(8768);
                Assert.StartsWith("Communication error.", Ui.Messages.Last());
            });
        }

        [Fact]
        public void StartUpCheckSettingIsKept()
        {
            Ui.Run(() =>
            {
                Properties.Settings.Default.autoVersionCheck = true;
                AboutBox1 about = Link.Show(new AboutBox1());
                CheckBox startUp = Ui.Field<CheckBox>(about, "chkStartUp");
                Assert.True(startUp.Checked);
                startUp.Checked = false;
                Assert.False(Properties.Settings.Default.autoVersionCheck);
                // Reload rereads the stored settings, so this check proves that unticking the box
                // saved the setting; the PIN check shows the other settings survive.
                Properties.Settings.Default.Reload();
                Assert.False(Properties.Settings.Default.autoVersionCheck);
                Assert.Equal("1234", Properties.Settings.Default.supervisorPin);
                // Restored so later tests start from the same setting.
                Properties.Settings.Default.autoVersionCheck = true;
            });
        }
    }
}
