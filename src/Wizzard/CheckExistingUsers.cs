/*
 * Dialog that lists the server users whose names start with the given prefix, as returned by the
 * import manager. After a Yes/No warning, one button calls the manager's RemoveAllExistingUsers
 * and then queries the server again.
 */
using System;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using SWConfigDataClientLib.Proxies.Users;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// Lists the server's users whose names start with the test users' prefix and removes them
  /// all once the user confirms.
  /// </summary>
  public partial class CheckExistingUsers : Form
  {
    private UserImportManager m_ImportManager;
    private string m_Prefix;

    public CheckExistingUsers(UserImportManager importManager, string prefix)
    {
      InitializeComponent();
      m_ImportManager = importManager;
      m_Prefix = prefix;
      ShowUsers();
    }

    private void ShowUsers()
    {
      listBoxUsers.Items.Clear();
      foreach (UserEntry user in m_ImportManager.GetExisitingUsersWithPrefix(m_Prefix))
        listBoxUsers.Items.Add(user.Name);
      // The button is disabled on an empty list, so the prompt is never shown for zero users.
      buttonRemoveAll.Enabled = listBoxUsers.Items.Count > 0;
    }

    private void buttonRemoveAll_Click(object sender, EventArgs e)
    {
      if (MessageBox.Show(this, String.Format(Properties.Resources.ConfirmRemoveUsers, listBoxUsers.Items.Count), Text,
            MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
      {
        m_ImportManager.RemoveAllExistingUsers();
        // Querying again, rather than clearing the list, shows any users that the removal left
        // behind.
        ShowUsers();
      }
    }
  }
}
