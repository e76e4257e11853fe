/*
 * Tests the welcome mail sent when users are imported with e-mail notification on. Mails reads
 * every delivered message in the maildir named by TEST_MAILDIR and keeps those addressed to one
 * recipient. The tests show that a user is imported even when its mail cannot be sent, and that
 * the sheet's send option is off and disabled when the config has no mail server.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using DirectoryHelper.Wizzard;
using Xunit;

namespace DirectoryHelper.Tests
{
  public class EMailTests
  {
    static string[] Mails(string to)
    {
      // Delivered messages are read from the maildir's "new" subfolder.
      string dir = Path.Combine(Environment.GetEnvironmentVariable("TEST_MAILDIR"), "new");
      // The filter on the To header, together with a unique address per run, keeps messages from
      // other tests and runs out of the result.
      return Directory.GetFiles(dir).Select(File.ReadAllText).Where(m => m.Contains("To: " + to)).ToArray();
    }

    [Fact]
    public void EachImportedUserWithAnAddressGetsTheWelcomeMessage()
    {
      UserImportManager manager = TestData.ReadyManager();
      String server, from, user, password;
      bool smtpAuthentication;
      // The mail server settings come from the config data and are passed to EMailConfig before
      // notification is switched on.
      Assert.True(manager.getServerEmailConfiguration(out server, out from, out smtpAuthentication, out user, out password));
      EMailConfig.Setup(server, from, smtpAuthentication, user, password);
      manager.emailNotification = true;
      new UserDirectoryImportTemplate().saveLdapProfiles();
      // Guid format "N" gives 32 hex digits without hyphens, so no earlier message in the maildir
      // has this address.
      string address = Guid.NewGuid().ToString("N") + "@example.com";
      manager.addUser("Mail", "+41 44 555 12 34", null, address, "", false, 1);
      // NoMail has no address, so it gets no mail but is still imported; the count of 2 below
      // covers both users.
      manager.addUser("NoMail", "+41 44 555 12 35", null, "", "", false, 1);

      string message;
      foreach (var entry in manager.NewUserList.ToList())
        Assert.True(manager.importUser(entry, out message), message);

      string mail = Assert.Single(Mails(address));
      Assert.Contains("Subject: Welcome to the telephone system", mail);
      Assert.Contains("Dear Mail,", mail);
      Assert.Contains("Internal number: 234", mail);
      Assert.Contains("Public number: +41445551234", mail);
      Assert.Contains("PIN for the LAN phone: 1234", mail);
      Assert.Equal(2, manager.SuccessfullyImportedUserEntries.Count);
    }

    [Fact]
    public void AWelcomeMessageThatCannotBeSentKeepsTheImportedUser()
    {
      UserImportManager manager = TestData.ReadyManager();
      manager.emailNotification = true;
      // The address is not valid, yet importUser returns true and the user is stored, as the
      // reopened manager shows.
      manager.addUser("BadMail", "+41 44 555 12 34", null, "not an address", "", false, 1);

      string message;
      Assert.True(manager.importUser(manager.NewUserList[0], out message));
      Assert.Single(manager.SuccessfullyImportedUserEntries);
      Assert.Single(new UserImportManager(UserImportManager.CreateLibManager()).GetExisitingUsersWithPrefix("BadMail"));
    }

    [Fact]
    public void WithoutAMailServerTheWelcomeMessageIsOffAndDisabled()
    {
      // The returned manager is not used; the call only copies the seed file and points
      // SWCONFIGDATA_FILE at the copy.
      TestData.NewManager();
      string path = Environment.GetEnvironmentVariable("SWCONFIGDATA_FILE");
      // Removing the MailServer element from the copy leaves a config without a mail server.
      File.WriteAllText(path, File.ReadAllText(path).Replace("<MailServer>localhost</MailServer>", ""));
      // This manager reads the edited file.
      UserImportManager manager = new UserImportManager(UserImportManager.CreateLibManager());
      EMailForm sheet = new EMailForm(new WizzardForm(manager), manager);
      sheet.onShow();

      CheckBox sendEMail = TestData.Find<CheckBox>(sheet, "checkBoxSendEMail");
      // The check fails if the box is either checked or enabled.
      Assert.False(sendEMail.Checked || sendEMail.Enabled);
    }
  }
}
