/*
 * Starts the main window, or a bare link, against the terminal process and checks connection,
 * firmware version, table contents, bootloader detection and cancelling. The constructor points
 * the version check at the service on port 8767, started with latest 1.0.0.0.
 */
using System.Windows.Forms;
using Xunit;

namespace Falcon_Profiler.Tests
{
    [Collection("unit")]
    public class StartTests
    {
        private StandIns unit;

        public StartTests(StandIns unit)
        {
            this.unit = unit;
            Properties.Settings.Default["versionCheckUrl"] = "http://127.0.0.1:8767/service.asmx";
        }

        [Fact]
        public void MainWindowConnectsReadsTheListAndTheFirmwareVersion()
        {
            unit.StartTerminal();
            Ui.Run(() =>
            {
                frmMain main = new frmMain();
                main.Show();
                // Connecting goes on while the window is shown, so the test pumps messages until
                // the status reads Connected.
                Ui.WaitFor(() => Ui.Field<Label>(main, "lblStatus").Text == "Connected");
                Assert.Equal("Firmware version: 5.2.31", Ui.Field<Label>(main, "lblFirmware").Text);
                Assert.True(Ui.Field<Button>(main, "btnSMS").Enabled);
                NVRAM_Structure table = Ui.Field<NVRAM_Structure>(main, "nvram_Data");
                NVRAM_Structure.NVRAMitemStruct item = (NVRAM_Structure.NVRAMitemStruct)table.hashNVRAM["TV"];
                Assert.Equal("6", item.Value);
                Assert.Equal(NVRAM_Section.Pots, item.Section);
            });
        }

        [Fact]
        public void UnitFoundInItsBootloaderOnConnectOffersTheFirmwareUpgrade()
        {
            unit.StartTerminal();
            Ui.Answer("waiting in its bootloader", "No");
            Ui.Run(() =>
            {
                frmMain main = Link.Show(new frmMain());
                Ui.WaitFor(() => Ui.Field<Label>(main, "lblStatus").Text == "Connected");
                // Restarting the terminal in low mode after the first connect makes the reconnect
                // find it in its bootloader. The answer No declines the upgrade, leaving no
                // firmware version and POTS disabled.
                unit.StartTerminal("--mode low");
                Ui.Click(main, "btnConnect_Click");
                Assert.Contains(Ui.Messages, m => m.Contains("waiting in its bootloader"));
                Assert.Equal("Firmware version: -", Ui.Field<Label>(main, "lblFirmware").Text);
                Assert.False(Ui.Field<Button>(main, "btnPOTS").Enabled);
            });
        }

        [Fact]
        public void CancelStopsTheListRead()
        {
            unit.StartTerminal();
            Ui.Run(() =>
            {
                leoComms link = new leoComms();
                Assert.True(link.connect());
                // With CancelRequest set before the read, getNewNVRAM must return Failed. The link
                // is still disconnected afterwards.
                link.CancelRequest = true;
                Assert.Equal(NVRAMxmlStatus.Failed, new NVRAM_Structure().getNewNVRAM(link));
                link.disconnect();
            });
        }
    }
}
