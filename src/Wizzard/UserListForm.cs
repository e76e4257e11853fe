using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using SWConfigDataClientLib.Proxies;
using SWConfigDataClientLib.Proxies.Users;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// Sheet that reads the users from the chosen source and lists them with their numbers; the
  /// location and profile can be changed per user. Next creates them on the server: when all
  /// are imported the wizard goes on, else the sheet stays with the failed users and the reason
  /// beside each.
  /// </summary>
  public partial class UserListForm : Form, IWizzardSheet
  {
    protected IWizzard wizzard;
    protected UserImportManager userImportManager;

    public UserListForm(IWizzard wizzard, UserImportManager userImportManager)
    {
      InitializeComponent();
      this.wizzard = wizzard;
      this.userImportManager = userImportManager;
      // Mono's combo box cells show the key instead of the text of their value list, and fail
      // to turn a chosen text back into its key.
      if (Type.GetType("Mono.Runtime") != null)
      {
        dataGridViewUsers.CellFormatting += dataGridViewUsers_CellFormatting;
        dataGridViewUsers.DataError += dataGridViewUsers_DataError;
      }
    }

    #region IWizzardSheet Members
    public void onShow()
    {
      wizzard.SetMaxSize(true);
      wizzard.SheetHeader = Properties.Resources.SheetHeader_Users;
      wizzard.closeEnabled = true;
      wizzard.closeResult = DialogResult.Cancel;
      wizzard.closeText = Properties.Resources.Cancel;
      wizzard.finishEnabled = false;
      wizzard.nextEnabled = true;
      wizzard.previousEnabled = true;

      userImportManager.clearNewUsers();
      ProgressForm.Actions action = ProgressForm.Actions.TestUserGeneration;
      if (userImportManager.ImportSource == UserImportManager.ImportSources.Directory)
        action = ProgressForm.Actions.UserDirectoryImport;
      else if (userImportManager.ImportSource == UserImportManager.ImportSources.Excel)
        action = ProgressForm.Actions.UserExcelImport;
      using (ProgressForm progressForm = new ProgressForm(userImportManager, action))
        wizzard.nextEnabled = progressForm.ShowDialog(this) != DialogResult.Abort;

      FormHelper.setValueList(userImportManager.Locations, dataGridViewUsers, "ColumnLocation", false);
      FormHelper.setValueList(userImportManager.Profiles, dataGridViewUsers, "ColumnProfile", false);
      ShowUsers(new Dictionary<string, string>());
    }

    public void onHide()
    { }

    public void onFinish()
    { }

    public void onPrevious(out int offset)
    {
      offset = 1;
    }

    public bool onNext(out int offset)
    {
      offset = 1;
      dataGridViewUsers.EndEdit();
      Dictionary<string, string> failures = new Dictionary<string, string>();
      foreach (UserEntry userEntry in userImportManager.NewUserList)
      {
        String message;
        if (!userImportManager.importUser(userEntry, out message))
          failures[userEntry.Name] = message;
      }
      userImportManager.clearSuccessfullyImported();
      if (failures.Count == 0)
        return true;
      ShowUsers(failures);
      return false;
    }

    public void onCancel()
    { }

    public Form Form
    {
      get { return this; }
    }
    #endregion

    private ValueList ValueListOf(int columnIndex)
    {
      DataGridViewComboBoxColumn column = dataGridViewUsers.Columns[columnIndex] as DataGridViewComboBoxColumn;
      return column == null ? null : (ValueList)column.DataSource;
    }

    private void dataGridViewUsers_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      ValueList valueList = ValueListOf(e.ColumnIndex);
      ValueItem item = valueList == null ? null : valueList.Find(i => i.Key.Equals(e.Value));
      if (item != null)
      {
        e.Value = item.Text;
        e.FormattingApplied = true;
      }
    }

    private void dataGridViewUsers_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      ComboBox comboBox = dataGridViewUsers.EditingControl as ComboBox;
      if (comboBox != null && comboBox.SelectedItem is ValueItem)
      {
        dataGridViewUsers.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ((ValueItem)comboBox.SelectedItem).Key;
        e.ThrowException = false;
      }
    }

    /// <summary>Lists the users to import with their numbers and the reason of a failed import.</summary>
    private void ShowUsers(Dictionary<string, string> results)
    {
      dataGridViewUsers.DataSource = null;
      dataGridViewUsers.DataSource = userImportManager.NewUserList;
      foreach (DataGridViewRow row in dataGridViewUsers.Rows)
      {
        UserEntry userEntry = (UserEntry)row.DataBoundItem;
        UserNumbers userNumbers = userImportManager.getUserNumbers(userEntry.Name);
        row.Cells["ColumnPublic"].Value = userNumbers.PublicNumber;
        row.Cells["ColumnInternal"].Value = userNumbers.InternalNumber;
        if (results.ContainsKey(userEntry.Name))
          row.Cells["ColumnResult"].Value = results[userEntry.Name];
      }
    }
  }
}
