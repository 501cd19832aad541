/*
 * Runs the firmware and bootloader upgrade dialogs against the terminal process with hex images
 * written by HexImage. It checks the messages and the flash, mode, bootloader and config entries
 * in the process's state. Each test restarts the terminal with the options it needs. The
 * constructor resets global.IsatDockModel to None, so the model has to be found again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Falcon_Profiler.Tests
{
    [Collection("unit")]
    public class UpgradeTests
    {
        private StandIns unit;

        public UpgradeTests(StandIns unit)
        {
            this.unit = unit;
            global.IsatDockModel = IsatDock_Model_Types.None;
        }

        /// <summary>
        /// Finds the unit as the main window does at start, which stores its port.
        /// </summary>
        private static reprogram open(string firmware)
        {
            leoComms link = new leoComms();
            loginHandler.quickConnect(0, link);
            link.disconnect();
            return Link.Show(new reprogram(firmware));
        }

        private Dictionary<string, object> flash(string kind)
        {
            // flash holds one entry per kind, each with low and high addresses.
            return (Dictionary<string, object>)((Dictionary<string, object>)unit.State()["flash"])[kind];
        }

        [Fact]
        public void FirmwareUpgradeFindsTheModelAndUploadsTheImage()
        {
            unit.StartTerminal("--busy 3");
            // Product id 0x1D is the model code that the config "1,1D,x" maps to Marine in
            // RulesTests.
            string image = HexImage.Write("marine.hex", 0x10000, 0xC00, 0x1D);
            Ui.Run(() =>
            {
                reprogram upgrade = open("5.2.31");
                ComboBox selector = Ui.Field<ComboBox>(upgrade, "cmbTerminalSelector");
                // The selector fills after the dialog is shown, so the test waits for it.
                Ui.WaitFor(() => selector.Items.Count > 0);
                Assert.Equal(new[] { "IsatDock MARINE firmware", "Custom firmware" }, selector.Items.Cast<string>());
                Assert.Equal(IsatDock_Model_Types.Marine, global.IsatDockModel);
                Ui.Field<TextBox>(upgrade, "txtFirmwareLocation").Text = image;
                Ui.Click(upgrade, "startBTN_Click");
                Assert.Contains("Firmware has successfully been upgraded", Ui.Messages);
                Assert.Equal(DialogResult.OK, upgrade.DialogResult);
            });
            Assert.Equal("normal", unit.State()["mode"]);
            // low is the image's start address.
            Assert.Equal(0x10000, flash("application")["low"]);
        }

        [Fact]
        public void IncompatibleOrBadFileIsRefusedASmallOneIsTakenAndAnOldBootloaderOpensItsUpgrade()
        {
            unit.StartTerminal();
            // Product id 0x30 is expected to be refused as incompatible.
            string oceana = HexImage.Write("oceana.hex", 0x10000, 0xC00, 0x30);
            string bad = HexImage.Write("bad.hex", 0x10000, 0x40, 0x0);
            // bad.hex is written by HexImage and then overwritten with plain text, so it fails to
            // parse. Neither refusal flashes anything.
            System.IO.File.WriteAllText(bad, "not a hex file");
            Ui.Run(() =>
            {
                reprogram upgrade = open("5.2.31");
                Ui.Field<TextBox>(upgrade, "txtFirmwareLocation").Text = oceana;
                Ui.Click(upgrade, "startBTN_Click");
                Assert.StartsWith("The firmware you have provided is not compatible with this unit.", Ui.Messages.Last());
                Ui.Field<TextBox>(upgrade, "txtFirmwareLocation").Text = bad;
                Ui.Click(upgrade, "startBTN_Click");
                Assert.StartsWith("ERROR: Programming FAILED", Ui.Messages.Last());
                Assert.False(((Dictionary<string, object>)unit.State()["flash"]).ContainsKey("application"));
                // An image smaller than one block goes in one.
                Ui.Field<TextBox>(upgrade, "txtFirmwareLocation").Text = HexImage.Write("small.hex", 0x10000, 0x90, 0x1D);
                // 0x90 bytes is the least that holds the product id block from 0x10070 to 0x10090,
                // and high is then asserted as 0x10090, the end of the image.
                Ui.Click(upgrade, "startBTN_Click");
                Assert.Contains("Firmware has successfully been upgraded", Ui.Messages);
            });
            Assert.Equal(0x10090, flash("application")["high"]);

            // Low mode with bootloader 2.0 and an empty firmware version must make start open the
            // bootloader upgrade dialog, which the handler records and closes.
            unit.StartTerminal("--mode low --boot-version 2.0");
            Ui.Run(() =>
            {
                bool opened = false;
                Ui.On<frmBootLoaderUpgrade>(f => { opened = true; f.Close(); });
                reprogram upgrade = open("");
                Ui.Field<TextBox>(upgrade, "txtFirmwareLocation").Text = HexImage.Write("marine.hex", 0x10000, 0xC00, 0x1D);
                Ui.Click(upgrade, "startBTN_Click");
                Assert.True(opened);
            });
        }

        [Fact]
        public void BootloaderUpgradeGoesThroughBothBootloadersToTheFirmware()
        {
            unit.StartTerminal("--boot-version 2.5");
            Ui.Run(() =>
            {
                leoComms link = new leoComms();
                loginHandler.quickConnect(0, link);
                link.disconnect();
                // Finds the unit first, as open does.
                frmBootLoaderUpgrade upgrade = Link.Show(new frmBootLoaderUpgrade());
                // The images the dialog reads from Resources\BLupgrade and firmware beside the program.
                upgrade.GetType().GetField("highMemBL", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(upgrade, HexImage.Write("high.hex", 0x60000, 0x800, 0, "2.6"));
                // The images are the high bootloader at 0x60000 and the low one at 0x0, each with
                // version text 2.6 at offset 0x100, plus the marine firmware.
                upgrade.GetType().GetField("lowMemBL", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(upgrade, HexImage.Write("low.hex", 0x0, 0x800, 0, "2.6"));
                upgrade.GetType().GetField("isatDockFirmware", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .SetValue(upgrade, HexImage.Write("marine.hex", 0x10000, 0xC00, 0x1D));
                Ui.Click(upgrade, "btnStart_Click");
                // Exactly one message box, the success one, must appear during the whole run.
                Assert.Equal(new[] { "IsatDock has been successfully upgraded." }, Ui.Messages);
            });
            Dictionary<string, object> state = unit.State();
            Assert.Equal("normal", state["mode"]);
            // Both bootloaders must read 2.6 after starting from 2.5.
            Assert.Equal("2.6", ((Dictionary<string, object>)state["bootloaders"])["low"]);
            Assert.Equal("2.6", ((Dictionary<string, object>)state["bootloaders"])["high"]);
            // The stored config must start in the version-2 layout, carrying model 1D, the id in
            // the firmware image.
            Assert.StartsWith("2,MDL=1D,SER=BT-0042,KEY=3,UT=", (string)((Dictionary<string, object>)state["config"])["0"]);
            Assert.Equal(0x10000, flash("application")["low"]);
        }
    }
}
