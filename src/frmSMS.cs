/*
 * Lists, sends and deletes text messages by sending text commands over a connection object handed
 * in by the caller, and edits one stored setting through a settings structure that is also shared
 * by reference. When the form is shown it asks for the message list, with a storage-switch command
 * first. It splits the reply into records and fields, merges records that share a segment id,
 * rewrites text senders, and binds the result to the grid through a BindingSource. Every device
 * operation runs connect, send command, disconnect, with a wait panel shown around it. The
 * checkbox only marks its setting as modified once Load has finished; the save button writes the
 * tagged controls back and sends the settings.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Text.RegularExpressions;

namespace Falcon_Profiler
{
    public partial class frmSMS : Form
    {
        /// <summary>
        /// Settings structure shared with the caller; its hashNVRAM table is keyed by a control's
        /// Tag string, and Load, Control_hasChanged and the save button all read or write it.
        /// </summary>
        NVRAM_Structure potsData;
        /// <summary>
        /// Connection used for every command; each operation connects, sends, and disconnects
        /// again, so no connection stays open between button clicks.
        /// </summary>
        leoComms serialcomm;
        /// <summary>
        /// Set true only when Load finishes without an exception; until then Control_hasChanged
        /// returns at once, so checkbox changes made while the form is being filled are not flagged
        /// as modified.
        /// </summary>
        private bool isFormLoaded = false;

        /// <summary>
        /// Builds only the designer controls: serialcomm and potsData stay null and no grid columns
        /// are added.
        /// </summary>
        public frmSMS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the caller's connection and settings objects and defines the grid columns by hand,
        /// because AutoGenerateColumns is off and the grid would otherwise show nothing.
        /// </summary>
        public frmSMS(ref leoComms _serialcomm, ref NVRAM_Structure _potsData)
        {
            InitializeComponent();
            this.potsData = _potsData;
            this.serialcomm = _serialcomm;

            // Load the SMS columns
            dgInbox.AutoGenerateColumns = false;
            // Each column's name and DataPropertyName match a column from CreateInboxTable, which
            // is how binding fills them; the four hidden columns still carry the id, segment id,
            // raw time and text that delete and view read back.
            dgInbox.Columns.Add(addTextBoxColumn("ID", 30));
            dgInbox.Columns.Add(addTextBoxColumn("SEG_ID", 30));
            dgInbox.Columns.Add(addTextBoxColumn("From", 160));
            dgInbox.Columns.Add(addTextBoxColumn("Unix Time", 100));
            dgInbox.Columns.Add(addTextBoxColumn("Date", 118));
            dgInbox.Columns.Add(addTextBoxColumn("Message", 200));
            dgInbox.Columns.Add(addButtonColumn("View Message", 82));
            dgInbox.Columns["ID"].Visible = false;
            dgInbox.Columns["SEG_ID"].Visible = false;
            dgInbox.Columns["Unix Time"].Visible = false;
            dgInbox.Columns["Message"].Visible = false;

            // Wired here rather than in the designer, so the View Message buttons only react on
            // forms built with this constructor.
            dgInbox.CellContentClick += new DataGridViewCellEventHandler(dgInbox_CellContentClick);
        }

        /// <summary>
        /// The data property is the same string as the name, so the column binds to the DataTable
        /// column of that name.
        /// </summary>
        private DataGridViewTextBoxColumn addTextBoxColumn(string name, int minumumWidth)
        {
            DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
            col.Name = name;
            col.DataPropertyName = name;
            col.MinimumWidth = minumumWidth;
            return col;
        }

        /// <summary>
        /// Not sortable, so clicking its header does not reorder rows; the button caption is the
        /// bound cell value, which AddDataToTable sets to "View Message" on every row.
        /// </summary>
        private DataGridViewButtonColumn addButtonColumn(string name, int minumumWidth)
        {
            DataGridViewButtonColumn col = new DataGridViewButtonColumn();
            col.Name = name;
            col.DataPropertyName = name;
            col.MinimumWidth = minumumWidth;
            col.SortMode = DataGridViewColumnSortMode.NotSortable;
            return col;
        }

        /// <summary>
        /// Opens the read dialog when a View Message button is clicked, and turns a reply request
        /// into a pre-filled destination.
        /// </summary>
        private void dgInbox_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgInbox.RowCount < 1) return;
            // Only the button column reacts; clicks on other cells are ignored here.
            if (dgInbox.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                // The row comes from the BindingSource's current item rather than e.RowIndex.
                // Cloning the table's schema and importing that row gives a one-row copy that is
                // detached from the bound table.
                BindingSource source = (BindingSource)dgInbox.DataSource;
                DataTable new_table = ((DataTable)source.DataSource).Clone();
                new_table.ImportRow(((DataRowView)source.Current).Row);

                frmReadSMS read = new frmReadSMS(new_table.Rows[0]["from"].ToString(), new_table.Rows[0]["Unix Time"].ToString(), new_table.Rows[0]["Message"].ToString());
                DialogResult result = read.ShowDialog();
                // A Retry result from the read dialog means "reply": the sender is copied into the
                // destination box and focus moves to the message box.
                if (result == DialogResult.Retry)
                {
                    txtSMSDestnation.Text = new_table.Rows[0]["from"].ToString();
                    double doubleVal = -1;
                    // When replying, a sender that parses as a number and starts with neither "00"
                    // nor '+' gets a '+' in front. For example, "441234" becomes "+441234".
                    if (double.TryParse(new_table.Rows[0]["from"].ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out doubleVal))
                    {
                        if (!new_table.Rows[0]["from"].ToString().StartsWith("00") && !new_table.Rows[0]["from"].ToString().StartsWith("+"))
                        {
                            txtSMSDestnation.Text = "+" + new_table.Rows[0]["from"].ToString();
                        }
                    }
                    txtNewSMS.Focus();
                }
            }
        }

        /// <summary>
        /// Double-clicking anywhere in the grid opens the current row; the guards skip an empty
        /// grid.
        /// </summary>
        private void dgInbox_DoubleClick(object sender, EventArgs e)
        {
            if (dgInbox.RowCount < 1) return;
            if (dgInbox.CurrentRow.Index < 0 || dgInbox.CurrentRow.Index > dgInbox.Rows.Count) return;
            ShowMessagebyRowIndex(dgInbox.CurrentRow.Index);
        }

        /// <summary>
        /// Same as a grid double-click, but uses the row index from the row header that was
        /// double-clicked.
        /// </summary>
        private void dgInbox_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dgInbox.RowCount < 1) return;
            if (e.RowIndex < 0 || e.RowIndex > dgInbox.Rows.Count) return;
            ShowMessagebyRowIndex(e.RowIndex);
        }

        /// <summary>
        /// Reads sender, raw time and text straight from the grid cells. On reply it copies the
        /// sender as it stands, without the '+' that the button path adds.
        /// </summary>
        private void ShowMessagebyRowIndex(int rowIndex)
        {
            frmReadSMS read = new frmReadSMS(dgInbox.Rows[rowIndex].Cells["from"].Value.ToString(), dgInbox.Rows[rowIndex].Cells["Unix Time"].Value.ToString(), dgInbox.Rows[rowIndex].Cells["Message"].Value.ToString());
            DialogResult result = read.ShowDialog();
            if (result == DialogResult.Retry)
            {
                txtSMSDestnation.Text = dgInbox.Rows[rowIndex].Cells["from"].Value.ToString();
                txtNewSMS.Focus();
            }
        }

        private void showMessage(int index)
        {

        }

        private void txtNewSMS_TextChanged(object sender, EventArgs e)
        {
            int len = txtNewSMS.Text.Length;
            // For example, with MaxLength 110, 30 typed characters show "80 character left".
            lblCharCount.Text = (txtNewSMS.MaxLength - len).ToString() + " character left";
        }

        /// <summary>
        /// Tints the panels, gathers the tagged controls and fills them from potsData. An exception
        /// is swallowed and leaves isFormLoaded false, which keeps change tracking off for the rest
        /// of the form's life.
        /// </summary>
        private void frmSMS_Load(object sender, EventArgs e)
        {
            try
            {
                designPanels();
                ArrayList all_controls = getAllControls();
                commonFunctions.loadForm(all_controls, potsData, Measurement.general, Measurement.general);
                isFormLoaded = true;
            }
            catch
            {
                
            }
            // Lets pending window messages run before the Shown handler starts the first,
            // blocking, retrieval.
            Application.DoEvents();
        }

        /// <summary>
        /// Returns the controls whose Tag is non-empty; these are the ones loaded from and saved to
        /// potsData by their Tag key.
        /// </summary>
        ArrayList getAllControls()
        {
            ArrayList all_controls = new ArrayList();
            getAllControls(ref all_controls, this);
            return all_controls;
        }

        /// <summary>
        /// Descends only into Panel children, so tagged controls inside other container types are
        /// not found. Every non-panel control it visits is also made transparent, and this happens
        /// again on each save.
        /// </summary>
        void getAllControls(ref ArrayList aList, Control c)
        {
            if (c.HasChildren)
            {
                foreach (Control tmp in c.Controls)
                {
                    if (tmp is Panel) getAllControls(ref aList, tmp);
                    else
                    {
                        if (tmp.Tag != null && tmp.Tag.ToString() != "") aList.Add(tmp);

                        try
                        {
                            // Controls that do not support a transparent back colour throw here;
                            // the catch just leaves their colour as it was.
                            tmp.BackColor = Color.Transparent;
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
            }
        }

        /// <summary>
        /// Gives each top-level panel a translucent grey (alpha 120) and its direct children a
        /// translucent white (alpha 150). It runs before getAllControls in Load, so the non-panel
        /// controls deeper down end up transparent over these tints.
        /// </summary>
        void designPanels()
        {
            foreach (Control c in this.Controls)
            {
                if (c is Panel)
                {
                    c.BackColor = Color.FromArgb(120, Color.Gray);

                    foreach (Control innerControl in c.Controls)
                    {
                        if (c is Panel)
                        {
                            innerControl.BackColor = Color.FromArgb(150, Color.White);
                        }
                    }
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.None;
            this.Close();
        }

        /// <summary>
        /// Validates the destination and text, then sends the short-message command. Both boxes are
        /// trimmed and written back first, so the user sees exactly what was checked.
        /// </summary>
        private void btnSendSMS_Click(object sender, EventArgs e)
        {
            txtSMSDestnation.Text = txtSMSDestnation.Text.Trim();
            txtNewSMS.Text = txtNewSMS.Text.Trim();

            if (txtSMSDestnation.Text.Length < 1)
            {
                 MessageBox.Show("Incorrect SMS destination", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Replace changes every '+', not just the first one: "+44 123" becomes "0044 123",
                // and the spaces are removed when the command is built.
                if (txtSMSDestnation.Text.StartsWith("+")) txtSMSDestnation.Text = txtSMSDestnation.Text.Replace("+", "00");
                if (txtNewSMS.Text.Length < 1)
                {
                    MessageBox.Show("Incorrect SMS content", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!myPDU.isValid7bitMessage(txtNewSMS.Text))
                {
                    // Text that fails the 7-bit check is not sent here; answering Yes hands the
                    // current destination and text to the long-message dialog.
                    DialogResult result = MessageBox.Show("Some special character or foreign language character detected. Please use long message to send this message." + Environment.NewLine + Environment.NewLine + "Would you like to send this message via long message method now?", "Special/foreign language character detected", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result == DialogResult.Yes) btnLongMessage_Click(null, null);
                }
                else
                {
                    Panel wPanel = commonFunctions.enableWaitPanel(this);
                    bool error = false;

                    try
                    {
                        string ret = "";
                        if (serialcomm.connect())
                        {
                            // The encoder is built to throw on invalid input such as a lone
                            // surrogate, and the throw lands in the catch below as a send error.
                            // Line breaks are reduced to "\n" before encoding.
                            System.Text.Encoding encodingUTF8 = new System.Text.UTF8Encoding(true, true);
                            string toBeEncoded = txtNewSMS.Text.Replace("\r\n", "\n");
                            //Encode to UTF8. This takes our string and gets a byte array from it.
                            byte[] dataToSend = encodingUTF8.GetBytes(toBeEncoded);

                            //Convert it back to a string again.
                            toBeEncoded = encodingUTF8.GetString(dataToSend);

                            // Command layout: the destination, without spaces, comes after "--",
                            // then one space, then the message text, unquoted.
                            string command = "SMS -s -- " + txtSMSDestnation.Text.Replace(" ", "") + " " + toBeEncoded;
                            // Success only means the connection answered with the OK result within
                            // the timeout, which is why the user is told the message was queued
                            // rather than delivered.
                            if (!serialcomm.sendCommand(command, @global.Result_OK, 5000, ref ret, false, false))
                            {
                                error = true;
                            }

                            serialcomm.disconnect();
                        }
                        else error = true;
                    }
                    catch
                    {
                        // Disconnecting on an exception keeps a failed send from leaving the
                        // connection open for the next operation.
                        serialcomm.disconnect();
                        error = true;
                    }

                    commonFunctions.disableWaitPanel(wPanel, this);
                    if (error) MessageBox.Show("SMS could not be sent", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else MessageBox.Show("SMS has been queued to be sent", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        /// <summary>
        /// A manual refresh never sends the storage-switch command; only the first retrieval on
        /// Shown does.
        /// </summary>
        private void btnRetrieveSMS_Click(object sender, EventArgs e)
        {
            retriveSMS(false);
        }

        /// <summary>
        /// Runs one retrieval with a wait panel and reports failures. Only error id 1, set when the
        /// reply contains "ERROR 011", gets a single retry after ten 500 ms sleeps, about 5 s in
        /// total. DoEvents between the sleeps keeps the window painting.
        /// </summary>
        private void retriveSMS(bool changeMemoryLocation)
        {
            Panel wPanel = commonFunctions.enableWaitPanel(this);
            int errorid = 0;
            if (!retriveSMS(ref errorid, changeMemoryLocation))
            {
                if (errorid == 1)
                {
                    for (int i = 0; i < 10; i++)
                    {
                        System.Threading.Thread.Sleep(500);
                        Application.DoEvents();
                    }
                    if (!retriveSMS(ref errorid, changeMemoryLocation))
                    {
                        MessageBox.Show("Could not retrieve SMS at the moment, please wait for some time and try again" + Environment.NewLine + Environment.NewLine + "This may be due to the terminal is not registered, or the SIM is not inserted, or the transceiver is busy.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    MessageBox.Show("Could not retrieve SMS at the moment, please wait for some time and try again" + Environment.NewLine + Environment.NewLine + "This may be due to the terminal is not registered, or the SIM is not inserted, or the transceiver is busy.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // With more than five rows the sender column is narrowed from 195 to 180.
            if (dgInbox.Rows.Count > 5) dgInbox.Columns["From"].Width = 180;
            else dgInbox.Columns["From"].Width = 195;
            dgInbox.Columns["Date"].Width = 118;
            dgInbox.Columns["View Message"].Width = 84;
            commonFunctions.disableWaitPanel(wPanel, this);
            // Delete stays enabled only while there are rows and one of them is selected.
            if (dgInbox.Rows.Count < 1 || dgInbox.SelectedRows.Count < 1) btnDelete.Enabled = false;
            else btnDelete.Enabled = true;
        }

        /// <summary>
        /// Returns true on success; errorID is only written for the "ERROR 011" case, so callers
        /// must set it to 0 before calling. Any exception, including one while parsing, disconnects
        /// and reports failure.
        /// </summary>
        private bool retriveSMS(ref int errorID, bool changeMemoryLocation)
        {
            bool error = false;
            try
            {
                string ret = "";
                if (serialcomm.connect())
                {
                    string command = "";

                    // The storage-switch command's result is ignored; the 1000 wait gives the
                    // device time before the list command follows.
                    if (changeMemoryLocation)
                    {
                        command = "SMS -m PH";
                        serialcomm.sendCommand(command, @global.Result_OK, 3000, ref ret, false, false);
                        serialcomm.sleep(1000); 
                    }

                    ret = "";
                    command = "SMS -l GUI";
                    if (!serialcomm.sendCommand(command, @global.Result_OK, 6000, ref ret, false, false))
                    {
                        error = true;
                        if (ret.Contains("ERROR 011"))
                        {
                            errorID = 1;
                        }
                    }

                    // Disconnects before parsing, so the connection is already closed whatever the
                    // parse does.
                    serialcomm.disconnect();

                    if (!error)
                    {
                        // If the reply ends with the OK result, it is cut off so it does not join
                        // the last message.
                        if (ret.EndsWith(@global.Result_OK)) ret = ret.Substring(0, ret.Length - @global.Result_OK.Length);
                        // Records end with the "|*MSG*END*|" marker and their fields are split on
                        // "::". Field 1 is the id, 2 the sender, 3 the raw time, 4 the segment
                        // info and 5 onward the text. Records with fewer than six fields are
                        // skipped.
                        string[] allSMS = ret.Split(new string[] { "|*MSG*END*|" }, StringSplitOptions.RemoveEmptyEntries);
                        DataTable myTable = CreateInboxTable();
                        foreach (string sms in allSMS)
                        {
                            string[] details = sms.Split(new string[] { "::" }, StringSplitOptions.None);
                            if (details.Length > 5)
                            {
                                string from = details[2];

                                string msg = details[5];

                                if (details.Length > 6)
                                {
                                    // Fields beyond the fifth are joined back with "::" so text
                                    // containing "::" survives. For example
                                    // "x::7::+441::60::3,1,2::a::b" gives id 7, segment "3" and
                                    // text "a::b".
                                    for (int m = 6; m < details.Length; m++) msg += "::" + details[m];
                                }

                                // Only the part before the first comma of the segment info is used
                                // as the segment id; "3,1,2" gives "3".
                                string[] seg_id = details[4].Split(',');

                                if (seg_id.Length > 0)
                                    AddDataToTable(myTable, details[1], seg_id[0], from, details[3], msg);
                                else
                                    AddDataToTable(myTable, details[1], "-1", from, details[3], msg);
                            }
                        }

                        // Rewrites senders that are not numbers. A sender that parses as a long
                        // after dropping one leading '+' is kept, and its '+' is restored.
                        foreach (DataRow dr in myTable.Rows)
                        {
                            string from_temp = dr["From"].ToString();
                            string message_temp = dr["Message"].ToString();
                            bool isPlusExist = from_temp.StartsWith("+");
                            if (isPlusExist) from_temp = from_temp.Substring(1, from_temp.Length - 1);
                            long i = 0;
                            bool r = long.TryParse(from_temp, out i);
                            if (!r)
                            {
                                #region Split text-based SMS originator

                                int index = 0;
                                if (from_temp.Trim().Equals("Web text", StringComparison.CurrentCultureIgnoreCase))
                                {
                                    index = message_temp.Length - 1;
                                    for (; index > 0; index--)
                                    {
                                        // Scans back from the end for the last space, CR or LF. It
                                        // stops at index 0, so a text with no separator is treated
                                        // as one whole trailing word.
                                        if (message_temp[index] == ' ' || message_temp[index] == '\r' || message_temp[index] == '\n')
                                        {
                                            break;
                                        }
                                    }

                                    string ending_string = message_temp.Substring(index).Trim();
                                    isPlusExist = ending_string.StartsWith("+");
                                    if (isPlusExist) ending_string = ending_string.Substring(1, ending_string.Length - 1);
                                    // For example, "Hi there +123456" gives the sender "+123456"
                                    // and the message "Hi there"; "Hi 123456" gives "123456".
                                    if (long.TryParse(ending_string, out i))
                                    {
                                        //phone
                                        from_temp = isPlusExist ? ending_string.Insert(0, "+") : ending_string;
                                        message_temp = message_temp.Substring(0, index);
                                    }
                                    else
                                    {
                                        // In the e-mail case the sender becomes the text from the
                                        // separator on, untrimmed; if the last word is neither a
                                        // number nor an address, sender and text stay unchanged.
                                        if (IsValidEmailAddress(ending_string))
                                        {
                                            //email
                                            from_temp = message_temp.Substring(index);
                                            message_temp = message_temp.Substring(0, index);
                                        }
                                    }
                                }
                                else
                                {
                                    // Any other text sender is replaced by the first word of the
                                    // text, and the rest keeps its leading separator: sender
                                    // "Alerts" with text "Bob hi" gives "Bob" and " hi".
                                    index = 0;
                                    for (; index < message_temp.Length; index++) if (message_temp[index] == ' ' || message_temp[index] == '\r' || message_temp[index] == '\n')
                                        {
                                            break;
                                        }
                                    from_temp = message_temp.Substring(0, index);
                                    message_temp = message_temp.Substring(index, message_temp.Length - index);
                                }
                                #endregion
                            }
                            else
                            {
                                if (isPlusExist) from_temp = from_temp.Insert(0, "+");
                            }

                            dr["From"] = from_temp;
                            dr["Message"] = message_temp;
                        }

                        // A new BindingSource over the fresh table replaces the previous grid data
                        // on every successful retrieval.
                        BindingSource mySource = new BindingSource(myTable, null);
                        dgInbox.DataSource = mySource;
                        dgInbox.Refresh();
                    }
                }
                else error = true;
            }
            catch
            {
                serialcomm.disconnect();
                error = true;
            }
            return !error;
        }

        public static bool IsValidEmailAddress(string sEmail)
        {
            if (sEmail == null)
            {
                return false;
            }

            Regex re = new Regex(@"^[\w-\.]+@([\w-]+\.)+[\w-]{2,4}$");
            return re.IsMatch(sEmail);
        }

        /// <summary>
        /// Deletes the selected message by the id in column 0, the hidden ID column, after the user
        /// confirms.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            int id = -1;
            if (dgInbox.SelectedRows.Count < 1) return;
            int.TryParse(dgInbox[0, dgInbox.SelectedRows[0].Index].Value.ToString(), out id);
            if (id == -1) return;
            if (MessageBox.Show("Are you sure you wish to delete this message", "Delete the message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            Panel wPanel = commonFunctions.enableWaitPanel(this);
            bool error = false;
            try
            {
                string ret = "";
                if (serialcomm.connect())
                {
                    string command = "SMS -d " + id;
                    // This command waits for the literal "OK" for 1000, unlike the send and list
                    // commands, which wait for the shared OK result.
                    if (!serialcomm.sendCommand(command, "OK", 1000, ref ret, true, false))
                    {
                        error = true;
                    }
                    serialcomm.disconnect();
                }
                else error = true;
                serialcomm.disconnect();
            }
            catch
            {
                error = true;
            }
            commonFunctions.disableWaitPanel(wPanel, this);
            if (error) MessageBox.Show("Could not delete the SMS at the moment, please wait for some time and try again", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
            {
                MessageBox.Show("Message deleted successfully", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // After a successful delete the list is read again without switching storage, so
                // the grid reflects the device.
                retriveSMS(false);
            }
        }

        /// <summary>
        /// The first retrieval runs once the form is visible and sends the storage-switch command
        /// before listing.
        /// </summary>
        private void frmSMS_Shown(object sender, EventArgs e)
        {
            retriveSMS(true);
        }

        /// <summary>
        /// All seven columns are strings and are named exactly like the grid columns'
        /// DataPropertyName values, which is what binding relies on.
        /// </summary>
        public DataTable CreateInboxTable()
        {
            DataTable myTable = new DataTable();
            myTable.TableName = "Inbox";

            DataColumn myDataColumn;

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "ID";
            myTable.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "SEG_ID";
            myTable.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "From";
            myTable.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Unix Time";
            myTable.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Date";
            myTable.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "Message";
            myTable.Columns.Add(myDataColumn);

            myDataColumn = new DataColumn();
            myDataColumn.DataType = System.Type.GetType("System.String");
            myDataColumn.ColumnName = "View Message";
            myTable.Columns.Add(myDataColumn);

            return myTable;
        }

        /// <summary>
        /// Appends the text to an existing row when the segment id matches; otherwise it builds a
        /// new row and inserts it at index 0. The grid therefore lists messages in the reverse of
        /// the reply's order.
        /// </summary>
        public void AddDataToTable(DataTable myTable, string id, string seg_id, string from, string dateTime, string message)
        {
            if (updateTable(myTable, seg_id, message)) return; // update if not new

            DataRow newRow = myTable.NewRow();
            long unixTime = 0;
            // An unparsable or negative time becomes 0, the epoch. "90" gives epoch plus 1 min 30
            // s, formatted with current-culture month and AM/PM names without any time-zone
            // change. A value too large for DateTime throws, and the caller treats that as a
            // failed retrieval.
            long.TryParse(dateTime, out unixTime);
            if (unixTime < 0) unixTime = 0;
            DateTime realtime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            realtime = realtime.AddSeconds(unixTime);
            newRow["ID"] = id;
            newRow["SEG_ID"] = seg_id;
            newRow["From"] = from;
            newRow["Date"] = realtime.ToString("dd MMM yyyy h:mm tt");
            newRow["Unix Time"] = dateTime;
            newRow["Message"] = message;
            newRow["View Message"] = "View Message";
            myTable.Rows.InsertAt(newRow, 0);
        }

        /// <summary>
        /// Returns true when the text was merged into a row with the same segment id; "-1" never
        /// merges. Segments are joined in reply order, and the first record's id, sender and time
        /// are kept: "3"+"Hel" then "3"+"lo" give one row "Hello".
        /// </summary>
        public bool updateTable(DataTable myTable, string seg_id, string message)
        {
            if (seg_id.Equals("-1")) return false;

            foreach (DataRow dr in myTable.Rows)
            {
                if (dr["SEG_ID"].Equals(seg_id))
                {
                    dr["Message"] += message;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Keeps the Delete button in step with whether a row is selected.
        /// </summary>
        private void dgInbox_SelectionChanged(object sender, EventArgs e)
        {
            if (dgInbox.Rows.Count < 1 || dgInbox.SelectedRows.Count < 1) btnDelete.Enabled = false;
            else btnDelete.Enabled = true;
        }

        /// <summary>
        /// Runs after each rebinding, when the selection may have changed without the user
        /// clicking.
        /// </summary>
        private void dgInbox_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            if (dgInbox.Rows.Count < 1 || dgInbox.SelectedRows.Count < 1) btnDelete.Enabled = false;
            else btnDelete.Enabled = true;
        }

        /// <summary>
        /// A typed '-' is entered as '_' instead; text that is pasted or set in code is not
        /// changed.
        /// </summary>
        private void txtNewSMS_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '-')
            {
                e.KeyChar = '_';
                e.Handled = false;
            }
        }

        /// <summary>
        /// Empties both boxes after confirmation, or just reports that both are already blank.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (txtNewSMS.Text.Trim().Equals("") && txtSMSDestnation.Text.Trim().Equals(""))
            {
                MessageBox.Show("Both SMS destination and SMS content are blank");
            }
            else
            {
                if (MessageBox.Show("Are your sure to clear SMS destination and SMS content", "Clear", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    txtNewSMS.Text = "";
                    txtSMSDestnation.Text = "";
                }
            }
        }

        /// <summary>
        /// Flags the setting keyed by the sender's Tag as in use and modified, so the later save
        /// picks it up. The item is read, changed and stored back into the table, which is what
        /// keeps the change if the item is a value type. Any failure is ignored.
        /// </summary>
        private void Control_hasChanged(object sender, EventArgs e)
        {
            if (!isFormLoaded) return;
            Control setting = (Control)sender;
            try
            {
                NVRAM_Structure.NVRAMitemStruct tmpItem = (NVRAM_Structure.NVRAMitemStruct)potsData.hashNVRAM[setting.Tag.ToString()];
                tmpItem.InUse = true;
                tmpItem.IsModified = true;
                potsData.hashNVRAM[setting.Tag.ToString()] = tmpItem;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Copies the tagged controls' values into potsData, then sends the settings over the
        /// connection. There is no error handling here, so an exception leaves the wait panel up
        /// and reaches the caller.
        /// </summary>
        private void btnSaveRingAlert_Click(object sender, EventArgs e)
        {
            Panel wPanel = commonFunctions.enableWaitPanel(this);
            ArrayList controlList = getAllControls();
            commonFunctions.saveValue(controlList, potsData, Measurement.general, Measurement.general);
            commonFunctions.saveSmsSettings(potsData, serialcomm, false);
            commonFunctions.disableWaitPanel(wPanel, this);
        }

        /// <summary>
        /// Opens the long-message dialog with the current destination and text; nothing it returns
        /// is read back, and any exception is swallowed. The send button also calls this with null
        /// arguments.
        /// </summary>
        private void btnLongMessage_Click(object sender, EventArgs e)
        {
            try
            {
                frmMultySegSMS l = new frmMultySegSMS(this.txtSMSDestnation.Text, txtNewSMS.Text);
                l.ShowDialog();
            }
            catch
            {
            }
        }
    }
}
