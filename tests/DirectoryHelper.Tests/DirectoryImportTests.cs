/*
 * Tests reading users from an LDAP directory through the directory sheet, the modal progress
 * window and the import manager. NewManager prepares a manager whose source is the directory.
 * Sheet fills in the directory sheet's path, name template and phone filter, and the sheet's
 * onNext leaves those settings for the read that follows. Read then runs the directory import in
 * ProgressForm and returns the sorted names. Stored results are checked through a second manager
 * over the same config file that NewManager copied.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using DirectoryHelper.Wizzard;
using SWConfigDataClientLib.Proxies.Users;
using Xunit;

namespace DirectoryHelper.Tests
{
  /// <summary>Reads the test directory that tests/run.sh serves with slapd (tests/ldap).</summary>
  public class DirectoryImportTests
  {
    static readonly string Server = new Uri(Environment.GetEnvironmentVariable("LDAP_URL") ?? "ldap://127.0.0.1:3890/").Authority;
    static readonly string Path = "LDAP://" + Server + "/dc=example,dc=com";

    static UserImportManager NewManager()
    {
      UserImportManager manager = TestData.ReadyManager();
      // ReadyManager leaves the import source unset; this line makes it the directory.
      manager.ImportSource = UserImportManager.ImportSources.Directory;
      return manager;
    }

    static DirectoryImportForm Sheet(UserImportManager manager, string path, int nameTemplate, bool onlyWithNumber)
    {
      DirectoryImportForm sheet = new DirectoryImportForm(null, manager);
      // Find searches nested controls by name and casts, so a renamed control fails here with an
      // index or cast exception.
      TestData.Find<ComboBox>(sheet, "comboBoxLdapPath").Text = path;
      // The name template is chosen by index; the second test relies on indexes 0 to 3 in this
      // order.
      TestData.Find<ComboBox>(sheet, "comboBoxNameTemplate").SelectedIndex = nameTemplate;
      TestData.Find<CheckBox>(sheet, "checkBoxOnlyWithPhoneNumber").Checked = onlyWithNumber;
      return sheet;
    }

    /// <summary>Reads the users as the users sheet does, with the modal progress window.</summary>
    static string[] Read(UserImportManager manager)
    {
      // Clearing first means the list holds only the users of this read, so one manager can be
      // read several times.
      manager.clearNewUsers();
      // ShowDialog blocks until the progress window has run the import and closed.
      new ProgressForm(manager, ProgressForm.Actions.UserDirectoryImport).ShowDialog();
      // Sorting makes the result independent of the order the directory returns entries in.
      return manager.NewUserList.Select(u => u.Name).OrderBy(n => n).ToArray();
    }

    [Fact]
    public void TheSheetReadsAndImportsThePeopleWithANumber()
    {
      UserImportManager manager = NewManager();
      int offset;
      // With the phone filter on and SNGN as the template, onNext accepts the sheet and gives an
      // offset of 3.
      Assert.True(Sheet(manager, Path, (int)UserNameTemplate.SNGN, true).onNext(out offset));
      Assert.Equal(3, offset);

      // Only the two people with a phone number pass the filter, named surname, comma, given name.
      Assert.Equal(new[] { "Doe, Jane", "Roe, John" }, Read(manager));
      UserEntry john = manager.NewUserList.First(u => u.Name == "Roe, John");
      Assert.Equal("john.roe@example.com", john.EMailAddr);
      Assert.Equal("Support", john.Comment);
      // ToList takes a snapshot, so the loop does not enumerate NewUserList while importUser runs.
      foreach (UserEntry user in manager.NewUserList.ToList())
      {
        string message;
        Assert.True(manager.importUser(user, out message), message);
      }

      // The new manager reads the config file again, so the comment and address checked here are
      // the stored values and not the ones in memory.
      UserEntrySortableCollection stored = new UserImportManager(UserImportManager.CreateLibManager()).ExisitingUsers;
      Assert.Equal("Sales", stored.First(u => u.Name == "Doe, Jane").Comment);
      Assert.Equal("john.roe@example.com", stored.First(u => u.Name == "Roe, John").EMailAddr);
    }

    [Fact]
    public void TheNameTemplateFallsBackToCnAndWithoutTheFilterEveryoneIsRead()
    {
      UserImportManager manager = NewManager();
      // Row i is the expected result for template index i. Indexes 0 and 1 give the cn, index 2
      // gives the surname, and index 3 falls back to the cn for Max Muster.
      string[][] expected = {
        new[] { "Eva Frei", "Jane Doe", "John Roe", "Max Muster" },
        new[] { "Eva Frei", "Jane Doe", "John Roe", "Max Muster" },
        new[] { "Doe", "Frei", "Muster", "Roe" },
        new[] { "Doe, Jane", "Frei, Eva", "Max Muster", "Roe, John" } };
      // The same manager is reused for every template; Read clears the previous list each time.
      for (int i = 0; i < expected.Length; i++)
      {
        int offset;
        Sheet(manager, Path, i, false).onNext(out offset);
        Assert.Equal(expected[i], Read(manager));
      }
    }

    [Fact]
    public void TheProfileIsOfferedAgainWithItsUserDN()
    {
      DirectoryImportForm sheet = Sheet(NewManager(), Path, 0, true);
      TestData.Find<CheckBox>(sheet, "checkBoxExplicitUserDN").Checked = true;
      TestData.Find<TextBox>(sheet, "textBoxUserDN").Text = "cn=admin,dc=example,dc=com";
      int offset;
      // Next with an explicit user DN saves the profile under this path.
      sheet.onNext(out offset);

      // A second manager with a fresh copy of the config file still offers the profile, so the
      // profile is not kept in that file.
      ComboBox paths = TestData.Find<ComboBox>(new DirectoryImportForm(null, NewManager()), "comboBoxLdapPath");
      // Single fails if the path is listed twice or not at all.
      paths.SelectedItem = paths.Items.Cast<LDAPProfile>().Single(p => p.RootDN == Path);
      Assert.True(TestData.Find<CheckBox>(paths.FindForm(), "checkBoxExplicitUserDN").Checked);
      Assert.Equal("cn=admin,dc=example,dc=com", TestData.Find<TextBox>(paths.FindForm(), "textBoxUserDN").Text);
    }

    [Fact]
    public void AWrongPasswordOrAnUnreachableServerIsReportedAndNothingIsImported()
    {
      UserImportManager manager = NewManager();
      DirectoryImportForm sheet = Sheet(manager, Path, 0, false);
      TestData.Find<CheckBox>(sheet, "checkBoxExplicitUserDN").Checked = true;
      TestData.Find<TextBox>(sheet, "textBoxUserDN").Text = "cn=admin,dc=example,dc=com";
      TestData.Find<TextBox>(sheet, "textBoxPassword").Text = "wrong";
      int offset;
      sheet.onNext(out offset);
      // read starts as null and is set inside the lambda, so Assert.Empty fails if Read never
      // returned.
      string[] read = null;
      // The wrong password raises one modal dialog titled "Error"; Answer clicks its OK button.
      Assert.Equal(new[] { "Error" }, TestData.Answer(() => read = Read(manager)));
      Assert.Empty(read);

      // Nothing listens on port 1, so the connection fails.
      Sheet(manager, "LDAP://127.0.0.1:1/dc=example,dc=com", 0, false).onNext(out offset);
      WizzardForm wizzard = new WizzardForm(manager);
      // Here the users sheet's onShow reports the error, and the wizard's Next stays disabled.
      Assert.Equal(new[] { "Error" }, TestData.Answer(new UserListForm(wizzard, manager).onShow));
      Assert.False(wizzard.nextEnabled);
    }
  }
}
