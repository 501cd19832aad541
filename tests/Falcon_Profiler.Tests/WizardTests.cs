/*
 * Drives the tracking event wizard end to end against the shared unit fixture and asserts on three
 * things: field values on its pages, the messages it raises and the parameters read back with
 * unit.Parameter. Each test wraps its steps in Ui.Run and moves through pages by invoking the Next
 * handler. Tests that use open read the NVRAM table through the test's own link and keep it in a
 * field, so FactoryDefaultsAreWrittenWithTrackingOff can edit and save that table after the wizard
 * closes. Ui.On handlers are registered before the click or call that opens the matching form.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Falcon_Profiler.Tests
{
    /// <summary>
    /// xUnit runs tests in the same collection one at a time and supplies the shared unit argument
    /// to each new instance.
    /// </summary>
    [Collection("unit")]
    public class WizardTests
    {
        private StandIns unit;
        private leoComms link = new leoComms();
        private NVRAM_Structure table;

        public WizardTests(StandIns unit)
        {
            this.unit = unit;
            // This runs once per test, because xUnit builds a new instance of the class for every
            // test.
            unit.StartTerminal();
            // The three service settings are overridden here, before any form is created, so every
            // test starts with the same local endpoints.
            Properties.Settings.Default["versionCheckUrl"] = "http://127.0.0.1:8767/service.asmx";
            Properties.Settings.Default["ltoSyncUrl"] = "http://127.0.0.1:8766/LTOAlarmSynchronizer/Service.asmx";
            Properties.Settings.Default["ltoDemoSyncUrl"] = "http://127.0.0.1:8766/demo/LTOAlarmSynchronizer/Service.asmx";
        }

        private EventWizard open(bool factoryDefaults)
        {
            // The table is stored in the field rather than a local, because the wizard receives it
            // by ref and later steps read or change that same table.
            table = Link.ReadTable(link);
            return Link.Show(new EventWizard(factoryDefaults, ref table, "5.2.31"));
        }

        private static void next(EventWizard wizard)
        {
            Ui.Click(wizard, "btnNext_Click");
        }

        [Fact]
        public void CustomTrackingIsUploadedAfterTheChecks()
        {
            // This is set before the run. FactoryDefaultsAreWrittenWithTrackingOff omits it and
            // checks that no message with this text appears.
            Ui.Answer("turn ON Tracking", "Yes");
            Ui.Run(() =>
            {
                EventWizard wizard = open(false);
                Assert.True(Ui.Field<RadioButton>(wizard, "rdoCustom").Checked);
                Assert.Equal("60", Ui.Field<TextBox>(wizard, "txtPosMsgTime").Text);
                next(wizard);
                // A period of 29 is refused on the next press with the message checked below. The
                // default of 60 and the value 45 both pass.
                Ui.Field<TextBox>(wizard, "txtPosMsgTime").Text = "29";
                next(wizard);
                Assert.Equal("Invalid values for Periodic position message Time", Ui.Messages.Last());
                Ui.Field<TextBox>(wizard, "txtPosMsgTime").Text = "45";
                next(wizard);
                next(wizard);
                // An empty SMS destination blocks the page until a value is entered.
                Ui.Field<TextBox>(wizard, "txtSMSdestination").Text = "";
                next(wizard);
                Assert.Equal("Please provide SMS destination", Ui.Messages.Last());
                Ui.Field<TextBox>(wizard, "txtSMSdestination").Text = "+441234";
                next(wizard);
                next(wizard);
                // Moving past the agreement page fails until the checkbox is ticked.
                Assert.StartsWith("You must agree", Ui.Messages.Last());
                Ui.Field<CheckBox>(wizard, "chkSmsSbdAgree").Checked = true;
                next(wizard);
                Assert.True(Ui.Field<Panel>(wizard, "grpBoxSummary").Visible);
                Assert.Contains("3 \t\t Periodic Position Message", Ui.Field<TextBox>(wizard, "txtAlarmSummary").Text);
                // The period of 45 entered above is stored as 2700. The destination "+441234" is
                // stored as "00441234", with the leading plus turned into 00. E2 reads "1" here,
                // while a factory-defaults run leaves it at "0".
                Assert.Equal("2700", unit.Parameter("E3 [000]"));
                Assert.Equal("00441234", unit.Parameter("C6"));
                Assert.Equal("custom", unit.Parameter("E1 [000]"));
                Assert.Equal("1", unit.Parameter("E2"));

                string commands = null;
                // The handler is registered before the click so it can capture the first control's
                // text from the form the click opens and then close that form.
                Ui.On<Form>(f => { commands = f.Controls[0].Text; f.Close(); });
                Ui.Click(wizard, "btnShowRmtCmd_Click");
                Assert.Contains("BRC NOREP 1234 \"SET E3 [000] 2700\"", commands);
            });
        }

        /// <summary>
        /// Accepts the default custom settings with four presses, fills the destination, ticks the
        /// agreement, and then presses through the summary page. Pressing Next on the summary page
        /// disposes the wizard in the factory-defaults test.
        /// </summary>
        private static void uploadCustom(EventWizard wizard)
        {
            for (int step = 1; step <= 4; step++) next(wizard);
            Ui.Field<TextBox>(wizard, "txtSMSdestination").Text = "+441234";
            next(wizard);
            Ui.Field<CheckBox>(wizard, "chkSmsSbdAgree").Checked = true;
            next(wizard);
            next(wizard);
        }

        [Fact]
        public void ReopenedWizardShowsAndKeepsTheUploadedEvents()
        {
            Ui.Answer("turn ON Tracking", "Yes");
            Ui.Run(() =>
            {
                frmMain main = Link.Show(new frmMain());
                Ui.WaitFor(() => Ui.Field<Label>(main, "lblStatus").Text == "Connected");
                // This handler acts on the wizard opened by the first tracking click. It ticks
                // button press and accessory off and clears accessory on.
                Ui.On<EventWizard>(wizard =>
                {
                    Ui.Field<CheckBox>(wizard, "chkBoxBtnPress").Checked = true;
                    Ui.Field<CheckBox>(wizard, "chkBoxAccOff").Checked = true;
                    Ui.Field<CheckBox>(wizard, "chkBoxAccOn").Checked = false;
                    uploadCustom(wizard);
                });
                Ui.Click(main, "btnTracking_Click");
                // E4 is recorded after the first upload so the second upload can be checked
                // against it.
                string uploaded = unit.Parameter("E4");
                bool[] ticked = null;
                Ui.On<EventWizard>(wizard =>
                {
                    // The reopened wizard must show the first run's choices (true, true, false)
                    // and upload the same E4 value.
                    ticked = new[] { "chkBoxBtnPress", "chkBoxAccOff", "chkBoxAccOn" }.Select(c => Ui.Field<CheckBox>(wizard, c).Checked).ToArray();
                    uploadCustom(wizard);
                });
                Ui.Click(main, "btnTracking_Click");
                Assert.Equal(new[] { true, true, false }, ticked);
                Assert.Equal(uploaded, unit.Parameter("E4"));
            });
        }

        [Fact]
        public void FactoryDefaultsAreWrittenWithTrackingOff()
        {
            Ui.Run(() =>
            {
                EventWizard wizard = open(true);
                // With factory defaults, the wizard reaches the summary page without any Next
                // presses.
                Ui.WaitFor(() => Ui.Field<Panel>(wizard, "grpBoxSummary").Visible);
                Assert.Equal("0", unit.Parameter("E2"));
                Assert.Equal("4", unit.Parameter("E3 [003]"));
                Assert.DoesNotContain(Ui.Messages, m => m.Contains("turn ON Tracking"));
                next(wizard);
                Assert.True(wizard.IsDisposed);

                // The changed entry is written back into the table under the same key before
                // saving. The save must then report that key as not saved.
                NVRAM_Structure.NVRAMitemStruct period = (NVRAM_Structure.NVRAMitemStruct)table.hashNVRAM["E3 [000]"];
                period.Value = "10";
                table.hashNVRAM["E3 [000]"] = period;
                commonFunctions.saveTrackingSettings(table, link, true);
                Assert.StartsWith("The following settings could not be saved", Ui.Messages.Last());
                Assert.Contains("TAG:E3 [000]", Ui.Messages.Last());
            });
        }

        [Fact]
        public void OnlineTrackingSyncsTheAlarmsOrShowsTheAccountError()
        {
            Ui.Run(() =>
            {
                EventWizard wizard = open(false);
                // This key combination is sent through the wizard's KeyDown handler before the
                // online option is chosen.
                Ui.Call(wizard, "EventWizard_KeyDown", wizard, new KeyEventArgs(Keys.Control | Keys.Shift | Keys.D));
                Ui.Field<RadioButton>(wizard, "rdoLTO").Checked = true;
                next(wizard);
                next(wizard);
                next(wizard);
                Ui.Field<CheckBox>(wizard, "chkSmsSbdAgree").Checked = true;
                next(wizard);
                Assert.Equal("demotrackme@service.example", unit.Parameter("C6"));
                Assert.Equal("lto", unit.Parameter("E1 [000]"));
                Assert.Equal("300234010123450", Ui.Field<TextBox>(wizard, "txtIMEI").Text);

                Ui.Field<TextBox>(wizard, "txtUsername").Text = "demo";
                Ui.Field<MaskedTextBox>(wizard, "txtPassword").Text = "wrong";
                // A wrong password shows the error in the progress label and changes the link text
                // to offer account creation.
                Ui.Click(wizard, "btnSycnLTO_Click");
                Assert.Equal("Invalid username or password", Ui.Field<Label>(wizard, "txtLtoSycnPrg").Text);
                Assert.Equal("Create an account", Ui.Field<LinkLabel>(wizard, "ltoLink").Text);

                Ui.Field<MaskedTextBox>(wizard, "txtPassword").Text = "demo";
                Ui.Click(wizard, "btnSycnLTO_Click");
                DataGridView grid = Ui.Field<DataGridView>(wizard, "gridView");
                // Only real rows are compared. The grid's blank new-row placeholder is skipped by
                // the IsNewRow filter.
                Assert.Equal(new[] { "1", "3", "5" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (string)r.Cells[0].Value));
            });
        }

        [Fact]
        public void InformationPopUpsOpen()
        {
            Ui.Run(() =>
            {
                EventWizard wizard = open(false);
                string text = null;
                // This joins the label texts of the next plain form that opens, then closes it so
                // the run can continue.
                Ui.On<Form>(f => { text = string.Join(" ", f.Controls.OfType<Label>().Select(l => l.Text)); f.Close(); });
                Ui.Call(wizard, "popupIgnON_LinkClicked", null, null);
                Assert.StartsWith("Connect the YELLOW Accessory wire", text);
                bool info = false;
                // The second link must open an LTOinfo form, which the handler records and closes.
                Ui.On<LTOinfo>(f => { info = true; f.Close(); });
                Ui.Call(wizard, "linkLabel1_LinkClicked", null, null);
                Assert.True(info);
            });
        }
    }
}
