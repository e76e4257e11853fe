/*
 * Runs the import through the wizard from the test user sheet, over the default values sheet and
 * the users grid, to the report. ListTestUsers enters three "Imp" users, picks a group and a
 * template user, and stops at the users sheet. Next there imports the grid's users and shows
 * ReportForm. The stored users are then checked through a reopened manager and the internal number
 * records of the config data.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using DirectoryHelper.Wizzard;
using SWConfigDataClientLib.Proxies.InternalNumbers;
using SWConfigDataClientLib.Proxies.Users;
using Xunit;

namespace DirectoryHelper.Tests
{
  public class ImportTests
  {
    static T Control<T>(WizzardForm wizzard, string name) where T : Control
    {
      // Controls are looked up in the current sheet's form, so this helper sees only the sheet the
      // wizard is on.
      return TestData.Find<T>(wizzard.CurrentSheet.Form, name);
    }

    /// <summary>Test users, default values and the users sheet, as a user goes through the wizard.</summary>
    static WizzardForm ListTestUsers(UserImportManager manager)
    {
      WizzardForm wizzard = TestData.EnterTestUsers(manager, "Imp", "1", "3");
      Assert.IsType<DefaultValuesForm>(wizzard.CurrentSheet);
      // The group at index 1 is checked; each stored user later belongs to exactly one group, with
      // ID 2.
      Control<CheckedListBox>(wizzard, "checkedListBoxGroups").SetItemChecked(1, true);
      // The template user at index 2 is chosen; each user's config data later equals that of the
      // stored user "Template".
      Control<ComboBox>(wizzard, "comboBoxTemplateUser").SelectedIndex = 2;
      wizzard.Next();
      Assert.IsType<UserListForm>(wizzard.CurrentSheet);
      return wizzard;
    }

    [Fact]
    public void TheListedUsersAreCreatedWithTheirNumbersAndDefaults()
    {
      UserImportManager manager = TestData.NewManager();
      WizzardForm wizzard = ListTestUsers(manager);
      DataGridView grid = Control<DataGridView>(wizzard, "dataGridViewUsers");
      Assert.Equal(3, grid.Rows.Count);
      // Row 2 gets public number +41445551002 and, from its last three digits, internal number
      // "002".
      Assert.Equal("+41445551002", grid.Rows[2].Cells["ColumnPublic"].Value);
      Assert.Equal("002", grid.Rows[2].Cells["ColumnInternal"].Value);
      Assert.Equal("Zurich", grid.Rows[0].Cells["ColumnLocation"].FormattedValue);
      // The location cell is edited through the grid's combo box, so the first user moves to
      // location 2 while the others keep 1.
      grid.CurrentCell = grid.Rows[0].Cells["ColumnLocation"];
      grid.BeginEdit(true);
      ((ComboBox)grid.EditingControl).SelectedIndex = 1;

      // Next imports the grid's users and moves to the report sheet.
      wizzard.Next();

      Assert.IsType<ReportForm>(wizzard.CurrentSheet);
      UserImportManager reopened = new UserImportManager(UserImportManager.CreateLibManager());
      UserEntry[] users = reopened.GetExisitingUsersWithPrefix("Imp").ToArray();
      Assert.Equal(new[] { "Imp1", "Imp2", "Imp3" }, users.Select(u => u.Name));
      Assert.Equal(new[] { 2, 1, 1 }, users.Select(u => u.LocationID));
      InternalNumberEnum numbers = UserImportManager.CreateLibManager().GetInternalNumberEnum();
      for (int i = 0; i < 3; i++)
      {
        Assert.Equal("00" + i, users[i].InternalNumberEntryCollection.Single().Number);
        // The internal number's record is looked up by its ID to reach the public number attached
        // to it.
        numbers.ExecuteIDFilter(users[i].InternalNumberEntryCollection[0].InternalNumberID);
        Assert.Equal("+4144555100" + i, numbers.GetCurrentObject().PublicNumberEntryCollection.Single().Number);
        Assert.Equal(2, users[i].MembershipEntryCollection.Single().GroupID);
        // Every user gets a forward-on-no-answer timeout of 20.
        Assert.Equal(20, users[i].FwdOnNoAnswerTimeout);
        Assert.Equal(reopened.GetExisitingUsersWithPrefix("Template")[0].GetUserConfigData(), users[i].GetUserConfigData());
      }
    }

    [Fact]
    public void TheReportListsTheImportedUsers()
    {
      UserImportManager manager = TestData.NewManager();
      WizzardForm wizzard = ListTestUsers(manager);
      wizzard.Next();

      // Each report line holds one user, starting with the name and ending with a tab and the user
      // ID.
      string[] lines = Control<TextBox>(wizzard, "textBoxReport").Text.Split('\n');
      foreach (UserEntry user in manager.SuccessfullyImportedUserEntries)
        Assert.Contains(lines, l => l.StartsWith(user.Name) && l.Contains(user.LanPhonePin)
          && l.Contains("+41445551" + user.InternalNumberEntryCollection[0].Number) && l.EndsWith("\t" + user.UserID));
      Assert.Equal(3, manager.SuccessfullyImportedUserEntries.Count);
    }

    [Fact]
    public void AUserOfAnExistingNameIsSkipped()
    {
      UserImportManager manager = TestData.ReadyManager();
      // "Operator" already exists, so addUser skips it, and only "New" is listed.
      manager.addUser("Operator", "+41 44 555 12 34", null, "", "", false, 1);
      manager.addUser("New", "+41 44 555 12 34", null, "", "", false, 1);
      Assert.Equal("New", manager.NewUserList.Single().Name);
    }

    [Fact]
    public void AUserOfAnUnknownDefaultLocationIsListedWithoutNumbers()
    {
      UserImportManager manager = TestData.ReadyManager();
      // No location has ID 99, so the user is still listed but gets neither number.
      manager.UserDefaultValues.DefaultLocationID = 99;
      manager.addUser("Lost", "+41 44 555 12 34", null, "", "", false, 1);
      Assert.Equal("Lost", manager.NewUserList.Single().Name);
      Assert.Equal("", manager.getUserNumbers("Lost").PublicNumber + manager.getUserNumbers("Lost").InternalNumber);
    }
  }
}
