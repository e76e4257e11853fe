/*
 * Lets a wizard page pick an Excel workbook through the Jet OLE DB provider, choose one of its
 * sheets, map sheet columns to name, phone number, e-mail, NT account and comment, and load every
 * data row of that sheet into the import manager's template. Choosing a file lists its sheets,
 * choosing a sheet reads the header and the first two data rows to fill the column combo boxes and
 * their preview boxes, and onNext reads the whole sheet with the chosen column indices. The
 * connection to the workbook is kept in m_ExcelConnection and is opened and closed around each
 * query. While it is null, Next stays off and the column lists are disabled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;

namespace DirectoryHelper.Wizzard
{
    public partial class ExcelImportForm : System.Windows.Forms.Form, IWizzardSheet
    {
        /// <summary>
        /// Host wizard whose header and button states this page sets while it is shown.
        /// </summary>
        protected IWizzard wizzard;
        /// <summary>
        /// Receives the rows read in ReadExcelFile through its UserExcelImportTemplate, which
        /// onShow replaces with a new object.
        /// </summary>
        protected UserImportManager userImportManager;
        /// <summary>
        /// Connection to the chosen workbook, stored closed. It stays null until a file with at
        /// least one sheet was opened, and each user opens it and closes it again in a finally
        /// block.
        /// </summary>
        protected OleDbConnection m_ExcelConnection;
        /// <summary>
        /// Second dialog holding the comment column combo box. The sheet handler fills and
        /// preselects that combo box even while the dialog is not shown.
        /// </summary>
        private ExcelOptionalFieldsForm m_MoreOptionalFieldsForm;

        /// <summary>
        /// True when the current sheet has more than three columns, so ticking the NT account check
        /// box may enable that column list again.
        /// </summary>
        protected Boolean m_FoundOptional;

        public ExcelImportForm(IWizzard wizzard, UserImportManager ImportManager)
        {
            InitializeComponent();
            userImportManager = ImportManager;
            this.wizzard = wizzard;
            this.m_ExcelConnection = null;
            // Created once, so the sheet handler can fill its combo box before the dialog is ever
            // opened.
            m_MoreOptionalFieldsForm = new ExcelOptionalFieldsForm();
        }

        #region IWizzardSheet Members

        public void onShow()
        {
            this.wizzard.SetMaxSize(true);
            this.wizzard.SheetHeader = Program.sResourceManager.GetString("SheetHeader_ExcelImport");
            this.wizzard.closeEnabled = true;
            this.wizzard.closeResult = DialogResult.Cancel;
            this.wizzard.closeText = Program.sResourceManager.GetString("Cancel");
            this.wizzard.finishEnabled = false;

            // When the page is shown again, a workbook loaded earlier keeps Next enabled.
            if (this.m_ExcelConnection == null)
            {
                this.wizzard.nextEnabled = false;
            }
            else
            {
                this.wizzard.nextEnabled = true;
            }

            this.wizzard.previousEnabled = true;
            // Each showing of the page gives the import manager a new template object, so rows
            // added by an earlier onNext are not in the one filled next.
            this.userImportManager.UserExcelImportTemplate = new UserExcelImportTemplate();
        }

        public void onHide()
        {
        }

        public void onFinish()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void onPrevious(out int offset)
        {
            // Going back moves the wizard by one sheet.
            offset = 1;
        }

        public bool onNext(out int offset)
        {
            // The offset is set before any check, so it holds 2 even when false is returned.
            offset = 2;

            // Both required lists are disabled whenever no sheet with at least three columns is
            // loaded, and the method then returns false without reading any row.
            if (!this.comboBoxPublicNumberColumnList.Enabled)
            {
                return false;
            }

            if (!this.comboBoxUserNameColumnList.Enabled)
            {
                return false;
            }

            // When the required lists are enabled, the sheet handler has selected items in the
            // name, number and e-mail lists, at indices 0, 1 and 2 by default.
            ExcelColumn colUserName = ((ExcelColumn)this.comboBoxUserNameColumnList.SelectedItem);
            ExcelColumn colPhoneNumber = ((ExcelColumn)this.comboBoxPublicNumberColumnList.SelectedItem);
            ExcelColumn colEMail = ((ExcelColumn)this.comboBoxEMailColumnList.SelectedItem);
            ExcelColumn colNTAccount = ((ExcelColumn)this.comboBoxNTAccountColumnList.SelectedItem);
            ExcelColumn colComment = ((ExcelColumn)this.m_MoreOptionalFieldsForm.comboBoxCommentColumnList.SelectedItem);

            // -1 means "no column"; ReadExcelFile then stores an empty string for the comment.
            // A sheet of three columns has no comment column chosen, even while it is switched on.
            int iCommentIdx = -1;
            if (this.m_MoreOptionalFieldsForm.comboBoxCommentColumnList.Enabled && colComment != null)
            {
                iCommentIdx = colComment.ColIdx;
            }

            // The NT account column is used only while its list is enabled, which the check box
            // and the sheet handler control. Otherwise -1 makes every row get an empty account.
            int iNTAccountIdx = -1;
            if (this.comboBoxNTAccountColumnList.Enabled)
            {
                iNTAccountIdx = colNTAccount.ColIdx;
            }

            // Example: a sheet with the headers Name, Phone, Mail and Account keeps its defaults,
            // so this reads name from column 0, number from 1, e-mail from 2 and NT account from
            // 3.
            return ReadExcelFile(this.comboBoxSelectedSheet.SelectedItem.ToString(), colUserName.ColIdx, colPhoneNumber.ColIdx,
                                 colEMail.ColIdx, iNTAccountIdx, iCommentIdx);
        }

        public void onCancel()
        {
        }

        public Form Form
        {
            get { return this; }
        }

        #endregion

        /// <summary>
        /// Lets the user pick a workbook, lists its sheets, stores its connection and loads the
        /// columns of the first sheet.
        /// </summary>
        private void buttonSelectExcelFile_Click(object sender, EventArgs e)
        {
            DialogResult dlgRes = openFileDialogExcelFile.ShowDialog(this);

            if (dlgRes == DialogResult.OK)
            {
                this.textBoxExcelFile.Text = openFileDialogExcelFile.FileName;
                // getConnection only builds the connection. A file the provider cannot read fails
                // at Open below, and the message box in the catch reports it, while the text box
                // keeps the new path.
                OleDbConnection objConn = getConnection(this.textBoxExcelFile.Text);
                try
                {
                    objConn.Open();

                    try
                    {
                        // Sheet names are read while the new connection is open, and the finally
                        // closes it before the column load opens it again.
                        string[] excelSheets = GetExcelSheetNames(objConn);

                        if (excelSheets.Length > 0)
                        {
                            // The old workbook is let go first, so that the handler raised by
                            // the changes below queries none.
                            this.m_ExcelConnection = null;
                            this.comboBoxSelectedSheet.Items.Clear();

                            foreach (string sheet in excelSheets)
                            {
                                // Jet reports sheet names with a trailing "$", quoted in "'" when
                                // the name holds a space or another special character. Quotes and
                                // "$" are cut off here, and the queries add "$" back; a named
                                // range, which has no trailing "$", is no sheet and is left out.
                                string name = sheet.Trim('\'');
                                if (name.EndsWith("$"))
                                    this.comboBoxSelectedSheet.Items.Add(name.Substring(0, name.Length - 1));
                            }

                            this.comboBoxSelectedSheet.Enabled = true;
                            this.comboBoxSelectedSheet.SelectedIndex = 0;//Select first column
                            // The connection is stored only after the sheet list has been rebuilt,
                            // and Next becomes available from then on.
                            this.m_ExcelConnection = objConn;
                            this.wizzard.nextEnabled = true;
                        }
                        else
                        {
                            // With no sheets, m_ExcelConnection and the column lists are left as
                            // they were.
                            this.comboBoxSelectedSheet.Enabled = false;
                        }
                    }
                    finally
                    {
                        objConn.Close();
                    }

                    // The SelectedIndex assignment above already raised this handler, but before
                    // m_ExcelConnection pointed at the new file, so it loaded nothing. This call
                    // loads the columns from the new connection.
                    comboBoxSelectedSheet_SelectedIndexChanged(this.comboBoxSelectedSheet, null); //Get the columns of the first sheet
                }
                catch (Exception x)
                {
                    // The sheet handler catches and reports its own errors, so this message covers
                    // opening the file and reading its schema.
                    MessageBox.Show(this, Program.sResourceManager.GetString("Message") + x.Message, Program.sResourceManager.GetString("ErrorReadingExcelFile"));
                }
            }
        }

        /// <summary>
        /// Rebuilds every column list from the sheet now selected, using the stored connection.
        /// User picks raise it, and buttonSelectExcelFile_Click also calls it directly.
        /// </summary>
        private void comboBoxSelectedSheet_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // No workbook loaded: the four column lists on this page are disabled and nothing
                // is queried.
                if (this.m_ExcelConnection == null)
                {
                    this.comboBoxUserNameColumnList.Enabled = false;
                    this.comboBoxPublicNumberColumnList.Enabled = false;
                    this.comboBoxEMailColumnList.Enabled = false;
                    this.comboBoxNTAccountColumnList.Enabled = false;
                    return;
                }

                this.m_ExcelConnection.Open();

                try
                {
                    // All five lists are cleared first, including the comment list on the second
                    // dialog, so no column of the previous sheet stays selectable.
                    this.comboBoxUserNameColumnList.Items.Clear();
                    this.comboBoxPublicNumberColumnList.Items.Clear();
                    this.comboBoxEMailColumnList.Items.Clear();
                    this.comboBoxNTAccountColumnList.Items.Clear();
                    this.m_MoreOptionalFieldsForm.comboBoxCommentColumnList.Items.Clear();
                    string sheetName = this.comboBoxSelectedSheet.SelectedItem.ToString();
                    List<ExcelColumn> lstColumns = GetExcelSheetColumns(this.m_ExcelConnection, sheetName);

                    // A sheet needs at least three columns for name, number and e-mail. With
                    // fewer, the lists are disabled and the message below is shown.
                    if (lstColumns.Count >= 3)
                    {
                        foreach (ExcelColumn ec in lstColumns)
                        {
                            this.comboBoxPublicNumberColumnList.Items.Add(ec);
                            this.comboBoxUserNameColumnList.Items.Add(ec);
                            this.comboBoxEMailColumnList.Items.Add(ec);
                            this.comboBoxNTAccountColumnList.Items.Add(ec);
                            this.m_MoreOptionalFieldsForm.comboBoxCommentColumnList.Items.Add(ec);
                        }

                        if (lstColumns.Count > 0)
                        {
                            // Columns are mapped in sheet order by default. Each SelectedIndex
                            // assignment raises that list's handler, which puts the first data
                            // value into its preview box.
                            this.comboBoxUserNameColumnList.SelectedIndex = 0;
                        }

                        if (lstColumns.Count > 1)
                        {
                            this.comboBoxPublicNumberColumnList.SelectedIndex = 1;
                        }

                        if (lstColumns.Count > 2)
                        {
                            this.comboBoxEMailColumnList.SelectedIndex = 2;
                        }

                        // The NT account list is enabled here too and is disabled again below when
                        // the sheet has exactly three columns.
                        this.comboBoxUserNameColumnList.Enabled = true;
                        this.comboBoxPublicNumberColumnList.Enabled = true;
                        this.comboBoxEMailColumnList.Enabled = true;
                        this.comboBoxNTAccountColumnList.Enabled = true;

                        // Example: with four columns, NT account and comment both default to index
                        // 3. With five or more, the comment moves to index 4 below.
                        if (lstColumns.Count > 3)
                        {
                            this.comboBoxNTAccountColumnList.SelectedIndex = 3;
                            this.m_MoreOptionalFieldsForm.comboBoxCommentColumnList.SelectedIndex = 3;
                            // m_FoundOptional is set before Checked, because setting Checked can
                            // raise checkBoxNTAccount_CheckedChanged, which reads it to decide
                            // whether to enable the NT list.
                            this.m_FoundOptional = true;
                            this.checkBoxNTAccount.Enabled = true;
                            this.checkBoxNTAccount.Checked = true;
                            this.buttonMoreColumns.Enabled = true;
                        }
                        else
                        {
                            this.comboBoxNTAccountColumnList.Enabled = false;
                            this.m_FoundOptional = false;
                            // With exactly three columns, unticking raises the check box handler,
                            // which keeps the NT list disabled.
                            this.checkBoxNTAccount.Checked = false;
                            this.checkBoxNTAccount.Enabled = false;
                            this.buttonMoreColumns.Enabled = false;
                        }

                        if (lstColumns.Count > 4)
                        {
                            this.m_MoreOptionalFieldsForm.comboBoxCommentColumnList.SelectedIndex = 4;
                        }
                    }
                    else
                    {
                        this.comboBoxUserNameColumnList.Enabled = false;
                        this.comboBoxPublicNumberColumnList.Enabled = false;
                        this.comboBoxEMailColumnList.Enabled = false;
                        this.comboBoxNTAccountColumnList.Enabled = false;
                    }

                    if (lstColumns.Count < 3)
                    {
                        MessageBox.Show(this, Program.sResourceManager.GetString("ExcelMandantoryFields"), Program.sResourceManager.GetString("Error"));
                    }
                }
                finally
                {
                    // Closed in the finally block, so the stored connection is closed again after
                    // every sheet change, even when reading fails.
                    this.m_ExcelConnection.Close();
                }
            }
            catch (Exception x)
            {
                MessageBox.Show(this, Program.sResourceManager.GetString("Message") + x.Message, Program.sResourceManager.GetString("ExcelFileReadError"));
            }
        }

        /// <summary>
        /// Returns the names of the sheets in an Excel file.
        /// </summary>
        private string[] GetExcelSheetNames(OleDbConnection objConn)
        {
            // Reads the provider's table schema and returns each row's TABLE_NAME in schema order.
            // The caller keeps only the names ending in "$". Null is returned when no schema table
            // comes back.
            DataTable dt = null;

            try
            {
                // Get the data table containing the schema
                dt = objConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);

                if (dt == null)
                {
                    return null;
                }

                string[] excelSheets = new String[dt.Rows.Count];
                int i = 0;

                // Add the sheet name to the string array.
                foreach (DataRow row in dt.Rows)
                {
                    excelSheets[i] = row["TABLE_NAME"].ToString();
                    i++;
                }

                return excelSheets;
            }
            finally
            {
                // Clean up.
                if (dt != null)
                {
                    dt.Dispose();
                }
            }
        }

        /// <summary>
        /// Because the connection uses HDR=Yes, GetName gives each header cell's text and the first
        /// Read gives the first data row. A sheet with a header but no data rows therefore yields
        /// an empty list.
        /// </summary>
        private List<ExcelColumn> GetExcelSheetColumns(OleDbConnection objConn, string SheetName)
        {
            List<ExcelColumn> lstColumns = new List<ExcelColumn>();

            // The "$" that buttonSelectExcelFile_Click cut off the sheet name is added back here,
            // inside brackets.
            string strSQL = string.Format("Select * From [{0}$]", SheetName);

            OleDbCommand objCmdSelect = new OleDbCommand(strSQL, objConn);

            //Get Columns
            OleDbDataReader objReader = objCmdSelect.ExecuteReader();
            if (objReader.Read())
            {
                int iMaxCols = objReader.FieldCount;

                for (int i = 0; i < iMaxCols; i++)
                {
                    // Example: headers Name, Phone and Mail over a first row Ann, 123, x give
                    // ExcelColumn(0, "Name", "Ann", null), then ExcelColumn(1, "Phone", "123",
                    // null) and ExcelColumn(2, "Mail", "x", null).
                    ExcelColumn col = new ExcelColumn(i, objReader.GetName(i), objReader.GetValue(i).ToString(), null);
                    lstColumns.Add(col);
                }
            }

            //Get Second Row
            if (objReader.Read())
            {
                int iMaxCols = objReader.FieldCount;
                for (int i = 0; i < iMaxCols; i++)
                {
                    // The second data row fills SecondRow of the column objects at the same
                    // positions, since the reader's field count does not change between rows.
                    lstColumns[i].SecondRow = objReader.GetValue(i).ToString();
                }
            }
            return lstColumns;

        }

        /// <summary>
        /// Builds, but does not open, a Jet 4.0 connection for the Excel 8.0 (.xls) format. The
        /// Extended Properties value is wrapped in double quotes (char 34) because it holds
        /// semicolons of its own.
        /// </summary>
        private OleDbConnection getConnection(string filename)
        {
            StringBuilder connStr = new StringBuilder();

            //Connection String for Excel 8.0/97/98/2000/XP(2002)
            connStr.Append("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filename);
            connStr.Append(";Extended Properties=");
            connStr.Append(Convert.ToChar(34));
            //Excel 2003 Files
            connStr.Append("Excel 8.0;HDR=Yes;IMEX=2");
            connStr.Append(Convert.ToChar(34));

            OleDbConnection olecon = new OleDbConnection(connStr.ToString());
            return olecon;
        }

        private void comboBoxUserNameColumnList_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Shows the first data value of the chosen name column in its preview box, or an empty
            // box when that value is null. The number, NT account and e-mail handlers below do the
            // same for their own lists.
            ExcelColumn col = ((ExcelColumn)this.comboBoxUserNameColumnList.SelectedItem);

            if (col.FirstRow != null)
            {
                this.textBoxFirstName.Text = col.FirstRow;
            }
            else
            {
                this.textBoxFirstName.Text = "";
            }
        }

        private void comboBoxPublicNumberColumnList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExcelColumn col = ((ExcelColumn)this.comboBoxPublicNumberColumnList.SelectedItem);

            if (col.FirstRow != null)
            {
                this.textBoxFirstNumber.Text = col.FirstRow;
            }
            else
            {
                this.textBoxFirstNumber.Text = "";
            }
        }

        private void comboBoxNTAccountColumnList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExcelColumn col = ((ExcelColumn)this.comboBoxNTAccountColumnList.SelectedItem);

            if (col.FirstRow != null)
            {
                this.textBoxFirstNTAccount.Text = col.FirstRow;
            }
            else
            {
                this.textBoxFirstNTAccount.Text = "";
            }
        }

        /// <summary>
        /// Reads every data row of the sheet and adds one user per row to the import manager's
        /// template. An index of -1 for NT account or comment stores an empty string for it. It
        /// returns false when no workbook is loaded or when any read fails, after showing the
        /// message. Rows added before a failure stay in the template.
        /// </summary>
        private bool ReadExcelFile(string SheetName, int NameColIdx, int NumberColIdx, int EMailColIdx, int NTAccountColIdx, int CommentColIdx)
        {
            if (this.m_ExcelConnection == null)
            {
                return false;
            }

            try
            {
                this.m_ExcelConnection.Open();

                try
                {
                    string strSQL = string.Format("Select * From [{0}$]", SheetName);
                    OleDbCommand objCmdSelect = new OleDbCommand(strSQL, this.m_ExcelConnection);

                    OleDbDataReader objReader = objCmdSelect.ExecuteReader();

                    // The header row is not returned as data because of HDR=Yes. An empty cell
                    // comes back as DBNull, whose ToString gives an empty string.
                    while (objReader.Read())
                    {
                        string sComment = "";
                        if (CommentColIdx >= 0)
                        {
                            sComment = objReader.GetValue(CommentColIdx).ToString();
                        }

                        string sNTAccount = "";
                        if (NTAccountColIdx >= 0)
                        {
                            sNTAccount = objReader.GetValue(NTAccountColIdx).ToString();
                        }
                        userImportManager.UserExcelImportTemplate.AddUser(objReader.GetValue(NameColIdx).ToString(),
                                                                         objReader.GetValue(NumberColIdx).ToString(),
                                                                         objReader.GetValue(EMailColIdx).ToString(),
                                                                         sNTAccount,
                                                                         sComment);
                    }
                }
                finally
                {
                    this.m_ExcelConnection.Close();
                }

                return true;
            }
            catch (Exception x)
            {
                MessageBox.Show(this, x.Message, Program.sResourceManager.GetString("ExcelFileReadError"));
                return false;
            }
        }

        private void comboBoxEMailColumnList_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExcelColumn col = ((ExcelColumn)this.comboBoxEMailColumnList.SelectedItem);

            if (col.FirstRow != null)
            {
                this.textBoxFirstEMail.Text = col.FirstRow;
            }
            else
            {
                this.textBoxFirstEMail.Text = "";
            }
        }

        /// <summary>
        /// Unticking always disables the NT account list. Ticking enables it again only when the
        /// current sheet has more than three columns; otherwise the list stays disabled.
        /// </summary>
        private void checkBoxNTAccount_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.checkBoxNTAccount.Checked)
            {
                this.comboBoxNTAccountColumnList.Enabled = false;
                return;
            }
            else
            {
                if (this.m_FoundOptional)
                {
                    //Optional field were found
                    this.comboBoxNTAccountColumnList.Enabled = true;
                    return;
                }
            }
        }

        private void buttonMoreColumns_Click(object sender, EventArgs e)
        {
            // Shows the comment column dialog modally. onNext reads its selection.
            this.m_MoreOptionalFieldsForm.ShowDialog();
        }

        /// <summary>
        /// One sheet column: its position in the reader, its header text and the values of the
        /// first two data rows. ToString returns the header, so the combo boxes list header names.
        /// </summary>
        internal class ExcelColumn
        {
            public int ColIdx;
            public string Name;
            public string FirstRow;
            public string SecondRow;

            public ExcelColumn(int ColIdx, string Name, string FirstRow, string SecondRow)
            {
                this.ColIdx = ColIdx;
                this.Name = Name;
                this.FirstRow = FirstRow;
                this.SecondRow = SecondRow;
            }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
