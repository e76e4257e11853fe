/*
 * Tests the generation of test users by ProgressForm from a UserGenerationTemplate, filled in
 * either through the test user sheet or directly. Generate puts the template into the manager and
 * runs the generation. The tests then check names, numbers and accounts in NewUserList, or import
 * the users and check the config file through a reopened manager.
 */
using System.Linq;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using DirectoryHelper.Wizzard;
using Xunit;

namespace DirectoryHelper.Tests
{
  public class GenerationTests
  {
    static void Generate(UserImportManager manager, UserGenerationTemplate template)
    {
      // The template goes into the manager before the window runs, since the generation reads it
      // from there.
      manager.UserGenerationTemplate = template;
      new ProgressForm(manager, ProgressForm.Actions.TestUserGeneration).ShowDialog();
    }

    [Fact]
    public void TestUsersAreNamedAndNumberedUpFromTheRangesFirstNumber()
    {
      UserImportManager manager = TestData.ReadyManager();
      // Prefix "Test", first postfix 5 and count 3 give Test5, Test6 and Test7. Their public
      // numbers start at 1000, the first number the sheet shows from the number range.
      TestData.EnterTestUsers(manager, "Test", "5", "3");

      new ProgressForm(manager, ProgressForm.Actions.TestUserGeneration).ShowDialog();

      Assert.Equal(new[] { "Test5", "Test6", "Test7" }, manager.NewUserList.Select(u => u.Name));
      Assert.Equal(new[] { "+41445551000", "+41445551001", "+41445551002" },
        manager.NewUserList.Select(u => manager.getUserNumbers(u.Name).PublicNumber));
    }

    [Fact]
    public void UsersWithoutNumbersAndWithUnresolvedWindowsAccountsAreStillAdded()
    {
      UserImportManager manager = TestData.ReadyManager();

      // Numbers are switched off and Windows accounts are on, yet both users are still added.
      Generate(manager, new UserGenerationTemplate { NumberNewUsers = 2, NamePrefix = "Lab", FirstPostfix = 1, GenerateNumber = false,
        AssignWindowsUser = true, NTDomain = "EXAMPLE", NTNamePrefix = "lab", NTNameFirstPostfix = 1 });

      Assert.Equal(new[] { "Lab1", "Lab2" }, manager.NewUserList.Select(u => u.Name));
      // The accounts do not resolve, so no account entry is attached.
      Assert.All(manager.NewUserList, u => Assert.Empty(u.UserNTAccountEntryCollection));
      // Both numbers are empty, so their concatenation is empty.
      Assert.All(manager.NewUserList, u => Assert.Equal("", manager.getUserNumbers(u.Name).PublicNumber + manager.getUserNumbers(u.Name).InternalNumber));
    }

    [Fact]
    public void TheExistingUsersDialogListsThePrefixedUsersAndRemovesThem()
    {
      UserImportManager manager = TestData.ReadyManager();
      // Numbers are made from the prefix and postfixes counting up from 1000.
      Generate(manager, new UserGenerationTemplate { NumberNewUsers = 2, NamePrefix = "Old", FirstPostfix = 1, GenerateNumber = true,
        NumberPrefix = "+4144555", FirstNumberPostFix = 1000 });
      string message;
      foreach (var user in manager.NewUserList.ToList())
        Assert.True(manager.importUser(user, out message), message);

      CheckExistingUsers dialog = new CheckExistingUsers(manager, "Old");
      // The dialog lists the stored users whose names begin with "Old".
      Assert.Equal(new[] { "Old1", "Old2" }, TestData.Find<ListBox>(dialog, "listBoxUsers").Items.Cast<string>());
      manager.RemoveAllExistingUsers();

      // The reopened manager shows that the removal reached the config file: the Old users are
      // gone and the two seed users remain.
      UserImportManager reopened = new UserImportManager(UserImportManager.CreateLibManager());
      Assert.Empty(reopened.GetExisitingUsersWithPrefix("Old"));
      Assert.Equal(new[] { "Operator", "Template" }, reopened.ExisitingUsers.Select(u => u.Name));
    }
  }
}
