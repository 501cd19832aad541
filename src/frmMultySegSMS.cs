using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Falcon_Profiler
{
    /// <summary>
    /// Sends a message that is too long for one SMS or holds characters outside the GSM alphabet:
    /// the text is cut into parts (partLength), and each part goes to the unit as a PDU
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
            txtSMSDestnation.Text = txtSMSDestnation.Text.Trim().Replace(" ", "");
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

            // Each part ends on a whole character, so no part splits a UTF-8 sequence. A
            // GSM-alphabet text goes whole when it fits one SMS (160 septets), else in parts of at
            // most 152 septets, as the part header takes 8.
            string text = txtNewSMS.Text.Replace("\r\n", "\n");
            int limit = septets(text) <= 160 ? 160 : 152;
            byte[] message = Encoding.UTF8.GetBytes(text);
            List<byte[]> parts = new List<byte[]>();
            for (int offset = 0; offset < message.Length; )
            {
                byte[] rest = new byte[message.Length - offset];
                Array.Copy(message, offset, rest, 0, rest.Length);
                byte[] part = new byte[partLength(rest, limit)];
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

        /// <summary>
        /// The bytes of the next part: for GSM-alphabet text the whole characters that fit in limit
        /// septets, else what myPDU.getPudLength gives.
        /// </summary>
        private static int partLength(byte[] rest, int limit)
        {
            string text = Encoding.UTF8.GetString(rest);
            if (!myPDU.isValid7bitMessage(text)) return myPDU.getPudLength(rest);
            int length = 0;
            while (length < text.Length && septets(text.Substring(0, length + 1)) <= limit) length++;
            return Encoding.UTF8.GetByteCount(text.Substring(0, length));
        }

        /// <summary>
        /// The septets a GSM-alphabet text takes: two for an extension-table character.
        /// </summary>
        private static int septets(string text)
        {
            int count = 0;
            uint gsm_point = 0;
            bool extension = false;
            foreach (char c in text)
            {
                gsm033.gsm0338_unicode_to_7bit(ref gsm_point, ref extension, c);
                count += extension ? 2 : 1;
            }
            return count;
        }
    }
}
