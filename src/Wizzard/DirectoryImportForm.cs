/*
 * Wizard sheet that collects how to reach an LDAP directory and how to name its users, then hands
 * a UserDirectoryImportTemplate to the import manager. The constructor fills the path list from
 * the profiles the template loaded and selects cn. Picking a remembered path restores its bind
 * settings. onNext stores the path as a profile, creates the root entry with or without a DN and
 * password, and passes the template and phone filter on.
 */
using System;
using System.DirectoryServices;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// Sheet for the LDAP directory: its path, chosen from the remembered profiles or typed anew,
  /// an optional user DN with its password (the password is not stored), the name template and
  /// the phone number filter. Next remembers the profile and hands the template on.
  /// </summary>
  public partial class DirectoryImportForm : Form, IWizzardSheet
  {
    protected IWizzard wizzard;
    protected UserImportManager userImportManager;
    protected UserDirectoryImportTemplate template;

    public DirectoryImportForm(IWizzard wizzard, UserImportManager userImportManager)
    {
      InitializeComponent();
      this.wizzard = wizzard;
      this.userImportManager = userImportManager;
      template = new UserDirectoryImportTemplate();
      foreach (LDAPProfile profile in template.LDAPProfiles.Values)
        comboBoxLdapPath.Items.Add(profile);
      // The combo box items follow the order of UserNameTemplate's members, so an index casts
      // straight to the enum; for example, index 3, "sn, givenname", is SNGN.
      comboBoxNameTemplate.SelectedIndex = (int)UserNameTemplate.CN;
    }

    #region IWizzardSheet Members
    public void onShow()
    {
      wizzard.SetMaxSize(true);
      wizzard.SheetHeader = Properties.Resources.SheetHeader_DirectoryImport;
      wizzard.closeEnabled = true;
      wizzard.closeResult = DialogResult.Cancel;
      wizzard.closeText = Properties.Resources.Cancel;
      wizzard.finishEnabled = false;
      wizzard.nextEnabled = true;
      wizzard.previousEnabled = true;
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
      // Next moves with offset 3, while Previous on this sheet uses 1.
      offset = 3;
      LDAPProfile profile = new LDAPProfile();
      // Reading Text rather than SelectedItem means a newly typed path is remembered too.
      profile.RootDN = comboBoxLdapPath.Text;
      profile.HasExcplicitUserDN = checkBoxExplicitUserDN.Checked;
      profile.UserDN = textBoxUserDN.Text;
      // Profiles are keyed by path, so an existing profile for the same path is replaced. They are
      // saved on every Next, before the directory has been reached.
      template.LDAPProfiles[profile.RootDN] = profile;
      template.saveLdapProfiles();

      // The password goes only into the DirectoryEntry and is never put into the saved profile.
      // The constructor does not bind, so a wrong path or password shows up only when the entry is
      // first used.
      if (profile.HasExcplicitUserDN)
        template.RootEntry = new DirectoryEntry(profile.RootDN, profile.UserDN, textBoxPassword.Text);
      else
        template.RootEntry = new DirectoryEntry(profile.RootDN);
      template.UserNameTemplate = (UserNameTemplate)comboBoxNameTemplate.SelectedIndex;
      userImportManager.ImportOnlyUsersWithPhoneNumber = checkBoxOnlyWithPhoneNumber.Checked;
      userImportManager.UserDirectoryImportTemplate = template;
      return true;
    }

    public void onCancel()
    { }

    public Form Form
    {
      get { return this; }
    }
    #endregion

    private void comboBoxLdapPath_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The list contains only LDAPProfile items, so this cast holds whenever an item is picked
      // from it.
      LDAPProfile profile = (LDAPProfile)comboBoxLdapPath.SelectedItem;
      checkBoxExplicitUserDN.Checked = profile.HasExcplicitUserDN;
      textBoxUserDN.Text = profile.UserDN;
    }

    private void checkBoxExplicitUserDN_CheckedChanged(object sender, EventArgs e)
    {
      // The DN and password fields are enabled together with the checkbox; the designer starts
      // both disabled.
      textBoxUserDN.Enabled = checkBoxExplicitUserDN.Checked;
      textBoxPassword.Enabled = checkBoxExplicitUserDN.Checked;
    }
  }
}
