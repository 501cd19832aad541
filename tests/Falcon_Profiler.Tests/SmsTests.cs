/*
 * Drives the SMS window against the terminal process. Each test reads the table, opens the window
 * and waits for the inbox grid. It then calls private handlers and checks the message texts, or
 * the inbox and outbox in the process's state. The constructor restarts the terminal, so each test
 * starts from a fresh state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Falcon_Profiler.Tests
{
    [Collection("unit")]
    public class SmsTests
    {
        private StandIns unit;
        private leoComms link = new leoComms();
        private NVRAM_Structure table;

        public SmsTests(StandIns unit)
        {
            this.unit = unit;
            unit.StartTerminal();
        }

        private frmSMS openSms()
        {
            table = Link.ReadTable(link);
            frmSMS sms = Link.Show(new frmSMS(ref link, ref table));
            DataGridView grid = Ui.Field<DataGridView>(sms, "dgInbox");
            // The inbox rows arrive after the window is shown, so messages are pumped until one
            // exists. WaitFor throws after 30 s.
            Ui.WaitFor(() => grid.Rows.Count > 0);
            return sms;
        }

        private static int rowOf(DataGridView grid, string from)
        {
            // The From cell must match exactly, so a number with a + and the same number without
            // one are different rows. First throws when none matches.
            return grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["From"].Value.ToString() == from).Index;
        }

        private Dictionary<string, object> lastSent()
        {
            // JavaScriptSerializer turns the JSON outbox array into an ArrayList of dictionaries,
            // and the last entry is the latest send.
            return (Dictionary<string, object>)((ArrayList)unit.State()["outbox"]).Cast<object>().Last();
        }

        [Fact]
        public void InboxJoinsSegmentsAndViewReplyAndDeleteWork()
        {
            Ui.Run(() =>
            {
                frmSMS sms = openSms();
                DataGridView grid = Ui.Field<DataGridView>(sms, "dgInbox");
                // There must be three rows, with the two-segment message shown as one joined text.
                Assert.Equal(3, grid.Rows.Count);
                int joined = rowOf(grid, "447700900456");
                Assert.Equal("This message came in two segments and is shown joined.", grid.Rows[joined].Cells["Message"].Value);
                Assert.Equal("Call me back", grid.Rows[rowOf(grid, "447700900789")].Cells["Message"].Value);

                // One sender is stored without a + and one with it. For both, the reply
                // destination must read + and the digits: a number without + gains one, and one
                // with it keeps a single +.
                foreach (string from in new[] { "447700900456", "+447700900123" })
                {
                    // The read dialog opens from the cell click, so its handler, which clicks
                    // Reply, is registered first.
                    Ui.On<frmReadSMS>(read => ((Button)Ui.Find(read, "btnReply")).PerformClick());
                    grid.CurrentCell = grid.Rows[rowOf(grid, from)].Cells["View Message"];
                    Ui.Call(sms, "dgInbox_CellContentClick", grid, new DataGridViewCellEventArgs(grid.Columns["View Message"].Index, rowOf(grid, from)));
                    Assert.Equal("+" + from.TrimStart('+'), Ui.Field<TextBox>(sms, "txtSMSDestnation").Text);
                }

                int first = rowOf(grid, "+447700900123");
                // Selecting a cell in the row picks the message that Delete removes. The
                // confirmation box gets Yes from Ui.
                grid.CurrentCell = grid.Rows[first].Cells["Date"];
                Ui.Click(sms, "btnDelete_Click");
                Assert.Contains("Message deleted successfully", Ui.Messages);
                Assert.Equal(2, grid.Rows.Count);
                Assert.DoesNotContain("1", ((ArrayList)unit.State()["inbox"]).Cast<string>());
            });
        }

        [Fact]
        public void ShortMessageReachesTheOutbox()
        {
            Ui.Run(() =>
            {
                frmSMS sms = openSms();
                Ui.Field<TextBox>(sms, "txtSMSDestnation").Text = "+441234567";
                Ui.Field<TextBox>(sms, "txtNewSMS").Text = "Hello {there} 50€";
                Ui.Click(sms, "btnSendSMS_Click");
                Assert.Contains("SMS has been queued to be sent", Ui.Messages);
                // The leading + is sent as 00.
                Assert.Equal("00441234567", lastSent()["to"]);
                Assert.Equal("Hello {there} 50€", lastSent()["text"]);
            });
        }

        [Fact]
        public void TextOutsideTheGsmAlphabetGoesAsALongMessageInParts()
        {
            // Cyrillic and an emoji put the text outside the GSM alphabet. The question about the
            // long message method is answered Yes before Run, which clears answers only at its
            // end.
            string text = string.Concat(Enumerable.Repeat("Привет, мир! ", 8)).Trim() + " 😀";
            Ui.Answer("long message method", "Yes");
            Ui.Run(() =>
            {
                frmSMS sms = openSms();
                bool sent = false;
                Ui.On<frmMultySegSMS>(form =>
                {
                    Ui.Click(form, "btnSendSMS_Click");
                    sent = true;
                    form.Close();
                });
                Ui.Field<TextBox>(sms, "txtSMSDestnation").Text = "+441234567";
                Ui.Field<TextBox>(sms, "txtNewSMS").Text = text;
                Ui.Click(sms, "btnSendSMS_Click");
                Assert.True(sent);
                Assert.Contains("SMS has been queued to be sent", Ui.Messages);
                Assert.Equal("00441234567", lastSent()["to"]);
                // Ordinal comparison checks that the emoji's surrogate pair came through
                // unchanged.
                Assert.Equal(text, (string)lastSent()["text"], StringComparer.Ordinal);
            });
        }

        [Fact]
        public void LongGsmTextGoesInPartsThatEndOnWholeCharacters()
        {
            // { and € each take two septets, so 151 'a' and { fill 153 septets, one part of a
            // concatenated GSM message. € must therefore open the next part whole.
            string text = new string('a', 151) + "{€} " + string.Concat(Enumerable.Repeat("Position [ok] at 50€; ", 8)).Trim();
            Ui.Run(() =>
            {
                frmSMS sms = openSms();
                Ui.On<frmMultySegSMS>(form =>
                {
                    Ui.Click(form, "btnSendSMS_Click");
                    form.Close();
                });
                Ui.Field<TextBox>(sms, "txtSMSDestnation").Text = "+306912345678";
                Ui.Field<TextBox>(sms, "txtNewSMS").Text = text;
                Ui.Click(sms, "btnLongMessage_Click");
                Assert.Contains("SMS has been queued to be sent", Ui.Messages);
                Assert.Equal("00306912345678", lastSent()["to"]);
                Assert.Equal(text, lastSent()["text"]);
            });
        }

        [Fact]
        public void EmptyDestinationOrTextIsRefused()
        {
            Ui.Run(() =>
            {
                frmSMS sms = openSms();
                Ui.Field<TextBox>(sms, "txtNewSMS").Text = "Hello";
                Ui.Click(sms, "btnSendSMS_Click");
                Ui.Field<TextBox>(sms, "txtSMSDestnation").Text = "0044123";
                Ui.Field<TextBox>(sms, "txtNewSMS").Text = " ";
                Ui.Click(sms, "btnSendSMS_Click");
                frmMultySegSMS longMessage = Link.Show(new frmMultySegSMS("", "Привет"));
                Ui.Click(longMessage, "btnSendSMS_Click");
                // Three refusals in order: no destination, a content of one space, and the parts
                // dialog given an empty destination. Nothing reaches the outbox.
                Assert.Equal(new[] { "Incorrect SMS destination", "Incorrect SMS content", "Incorrect SMS destination" }, Ui.Messages);
                Assert.Empty((ArrayList)unit.State()["outbox"]);
            });
        }

        [Fact]
        public void ListSendAndDeleteReportAnUnreachableUnit()
        {
            Ui.Run(() =>
            {
                frmSMS sms = openSms();
                DataGridView grid = Ui.Field<DataGridView>(sms, "dgInbox");
                grid.CurrentCell = grid.Rows[rowOf(grid, "+447700900123")].Cells["Date"];
                // The unit stops after a row is selected, so send, delete and retrieve each get no
                // answer. The delete confirmation still comes first and gets Yes.
                unit.StopTerminal();
                Ui.Field<TextBox>(sms, "txtSMSDestnation").Text = "+441234567";
                Ui.Field<TextBox>(sms, "txtNewSMS").Text = "Hello";
                Ui.Click(sms, "btnSendSMS_Click");
                Ui.Click(sms, "btnDelete_Click");
                Ui.Click(sms, "btnRetrieveSMS_Click");
                Assert.Equal(new[] { "SMS could not be sent", "Are you sure you wish to delete this message",
                    "Could not delete the SMS at the moment, please wait for some time and try again" }, Ui.Messages.Take(3));
                // Only the first three messages and the last one are pinned.
                Assert.StartsWith("Could not retrieve SMS at the moment", Ui.Messages.Last());
            });
        }

        [Fact]
        public void RingAlertSettingIsSaved()
        {
            Ui.Run(() =>
            {
                frmSMS sms = openSms();
                // checkBox1 is the ring alert box, and saving must send it as GF = 1.
                CheckBox ringAlert = Ui.Field<CheckBox>(sms, "checkBox1");
                Assert.False(ringAlert.Checked);
                ringAlert.Checked = true;
                Ui.Click(sms, "btnSaveRingAlert_Click");
                Assert.Equal("1", unit.Parameter("GF"));
            });
        }
    }
}
