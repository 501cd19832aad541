/*
 * Opens settings dialogs on a table read from the terminal process, edits items found by their
 * tag, saves, and checks the values in the process's state. The constructor restarts the terminal
 * for fresh parameters. It also clears the static isPotsModified flag, which would otherwise carry
 * over between tests.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Falcon_Profiler.Tests
{
    [Collection("unit")]
    public class SettingsTests
    {
        private StandIns unit;
        private leoComms link = new leoComms();
        private NVRAM_Structure table;

        public SettingsTests(StandIns unit)
        {
            this.unit = unit;
            unit.StartTerminal();
            frmPOTS.isPotsModified = false;
        }

        private static Control editor(Form dialog, string tag)
        {
            // Controls in the items panel are matched by Tag, and the first one that is not a
            // Label is the editor. First throws if the tag has none.
            return dialog.Controls.Find("items", true)[0].Controls.Cast<Control>().First(c => (string)c.Tag == tag && !(c is Label));
        }

        private static Label rangeLabel(Form dialog, string tag)
        {
            // The last Label with the tag is taken as the range text, for example "0 - 10" for TV.
            return dialog.Controls.Find("items", true)[0].Controls.OfType<Label>().Last(c => (string)c.Tag == tag);
        }

        [Fact]
        public void PotsDialogsEditAndSaveSendsTheChangedItems()
        {
            Ui.Run(() =>
            {
                table = Link.ReadTable(link);
                frmPOTS pots = Link.Show(new frmPOTS(ref link, ref table));
                // Handlers are registered before the clicks that open these dialogs, since the
                // timer in Ui only answers a dialog while it is open.
                Ui.On<frmTones>(tones =>
                {
                    Assert.Equal("6", editor(tones, "TV").Text);
                    Assert.Equal("0 - 10", rangeLabel(tones, "TV").Text);
                    editor(tones, "TV").Text = "7";
                    ((Button)Ui.Find(tones, "btnOK")).PerformClick();
                });
                Ui.On<frmGains>(gains =>
                {
                    ((TrackBar)editor(gains, "GE")).Value = 12;
                    ((Button)Ui.Find(gains, "btnOK")).PerformClick();
                });
                Ui.Click(pots, "btnTones_Click");
                Ui.Click(pots, "btnGains_Click");
                // Editing in the sub-dialogs marks the POTS settings as changed. The save must
                // send both items and clear the flag.
                Assert.True(frmPOTS.isPotsModified);
                Ui.Click(pots, "btnSave_Click");
                Assert.Equal("7", unit.Parameter("TV"));
                Assert.Equal("12", unit.Parameter("GE"));
                Assert.False(frmPOTS.isPotsModified);

                // The item is taken out, changed and stored back, so savePotsSettings reads the
                // new value from the table.
                NVRAM_Structure.NVRAMitemStruct ring = (NVRAM_Structure.NVRAMitemStruct)table.hashNVRAM["TR"];
                ring.Value = "2";
                table.hashNVRAM["TR"] = ring;
                commonFunctions.savePotsSettings(table, link, false);
                Assert.Equal("2", unit.Parameter("TR"));
            });
        }

        [Fact]
        public void OutOfRangeValueIsRefusedAndDefaultsAreShown()
        {
            Ui.Run(() =>
            {
                table = Link.ReadTable(link);
                frmTimeouts timeouts = Link.Show(new frmTimeouts(ref table));
                editor(timeouts, "OR").Text = "121";
                ((Button)Ui.Find(timeouts, "btnOK")).PerformClick();
                // 121 is outside the ring timeout range. The result must be exactly one message,
                // with the dialog still open and nothing marked as changed.
                Assert.Equal(new[] { "Invalid value for Timeouts : Ring timeout (s)" }, Ui.Messages);
                Assert.True(timeouts.Visible);
                Assert.False(frmPOTS.isPotsModified);

                frmPhoneNumbers numbers = Link.Show(new frmPhoneNumbers(ref table));
                editor(numbers, "PE").Text = "";
                ((Button)Ui.Find(numbers, "btnOK")).PerformClick();
                Assert.Equal("Invalid value for Phone numbers : Emergency number", Ui.Messages.Last());
                ((Button)Ui.Find(numbers, "btnDefaults")).PerformClick();
                // Defaults refills the emergency number and leaves the other number empty.
                Assert.Equal("112", editor(numbers, "PE").Text);
                Assert.Equal("", editor(numbers, "PV").Text);
            });
        }

        [Fact]
        public void PowerDialogSavesTheChangedItems()
        {
            Ui.Run(() =>
            {
                table = Link.ReadTable(link);
                frmPower power = Link.Show(new frmPower(ref link, ref table));
                Assert.True(((CheckBox)editor(power, "WI")).Checked);
                editor(power, "WA").Text = "300";
                ((CheckBox)editor(power, "WI")).Checked = false;
                ((Button)Ui.Find(power, "btnOK")).PerformClick();
                Assert.Equal("300", unit.Parameter("WA"));
                // Unchecking WI must be sent as "0" alongside the new WA value.
                Assert.Equal("0", unit.Parameter("WI"));
            });
        }
    }
}
