using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Falcon_Profiler
{
    /// <summary>
    /// Sends a message that is too long for one SMS or holds characters outside the GSM alphabet:
    /// the text is cut into parts with myPDU.getPudLength, and each part goes to the unit as a PDU
    /// (AT+CMGS=&lt;TPDU length&gt;, then the PDU ended by Ctrl-Z).
    /// </summary>
    class frmMultySegSMS : Form
    {
        private leoComms serialcomm = new leoComms();
        private TextBox txtSMSDestnation = new TextBox() { Name = "txtSMSDestnation", Bounds = new Rectangle(100, 12, 308, 20) };
        private TextBox txtNewSMS = new TextBox() { Name = "txtNewSMS", Multiline = true, ScrollBars = ScrollBars.Vertical, Bounds = new Rectangle(12, 40, 396, 170) };

        public frmMultySegSMS(string destination, string text)
        {
            Text = "Send long message";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(420, 250);
            txtSMSDestnation.Text = destination;
            txtNewSMS.Text = text;
            Controls.Add(new Label() { Text = "Destination:", Bounds = new Rectangle(12, 15, 85, 18) });
            Controls.Add(txtSMSDestnation);
            Controls.Add(txtNewSMS);
            Button send = new Button() { Name = "btnSendSMS", Text = "Send", Bounds = new Rectangle(252, 218, 75, 23) };
            send.Click += new EventHandler(btnSendSMS_Click);
            Button close = new Button() { Text = "Close", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(333, 218, 75, 23) };
            Controls.Add(send);
            Controls.Add(close);
            CancelButton = close;
        }

        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            txtSMSDestnation.Text = txtSMSDestnation.Text.Trim();
            txtNewSMS.Text = txtNewSMS.Text.Trim();
            if (txtSMSDestnation.Text.Length < 1)
            {
                MessageBox.Show("Incorrect SMS destination", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (txtSMSDestnation.Text.StartsWith("+")) txtSMSDestnation.Text = txtSMSDestnation.Text.Replace("+", "00");
            if (txtNewSMS.Text.Length < 1)
            {
                MessageBox.Show("Incorrect SMS content", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Each part ends on a whole character, so no part splits a UTF-8 sequence.
            byte[] message = Encoding.UTF8.GetBytes(txtNewSMS.Text.Replace("\r\n", "\n"));
            List<byte[]> parts = new List<byte[]>();
            for (int offset = 0; offset < message.Length; )
            {
                byte[] rest = new byte[message.Length - offset];
                Array.Copy(message, offset, rest, 0, rest.Length);
                byte[] part = new byte[myPDU.getPudLength(rest)];
                Array.Copy(rest, part, part.Length);
                parts.Add(part);
                offset += part.Length;
            }

            Panel wPanel = commonFunctions.enableWaitPanel(this, serialcomm);
            bool sent = false;
            try
            {
                if (serialcomm.connect())
                {
                    sent = true;
                    for (int i = 0; i < parts.Count && sent; i++)
                    {
                        // A new encoder for each part, because encodeSMS adds to the PDU it holds.
                        myPDU pdu = new myPDU();
                        string reply = "";
                        sent = pdu.encodeSMS(txtSMSDestnation.Text, parts[i], i + 1, parts.Count)
                            && serialcomm.sendCommand("AT+CMGS=" + pdu.sms.tpduLength, ">", 2000, ref reply)
                            && serialcomm.writeCommand(pdu.sms.pdu + "\x1A", global.Result_OK, 5000, ref reply, false);
                    }
                }
            }
            catch
            {
                sent = false;
            }
            serialcomm.disconnect();
            commonFunctions.disableWaitPanel(wPanel, this);
            if (sent) MessageBox.Show("SMS has been queued to be sent", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else MessageBox.Show("SMS could not be sent", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
