/*
 * Wizard sheet that collects the defaults for new users and writes them into the import manager
 * when Next is pressed. The constructor loads the digit count and the PIN and LAN phone flags from
 * the manager. onShow fills the lists from the manager's locations, profiles, groups and existing
 * users, but only the first time the sheet is shown. onNext reads every control back into
 * UserDefaultValues and the manager's flags.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using SWConfigDataClientLib.Proxies;
using SWConfigDataClientLib.Proxies.Users;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// Sheet for the values every new user gets: location (or the one its number belongs to),
  /// profile, groups, which numbers to create, a template user whose settings are copied, and the
  /// PIN and LAN phone options.
  /// </summary>
  public partial class DefaultValuesForm : Form, IWizzardSheet
  {
    protected IWizzard wizzard;
    protected UserImportManager userImportManager;

    public DefaultValuesForm(IWizzard wizzard, UserImportManager userImportManager)
    {
      InitializeComponent();
      this.wizzard = wizzard;
      this.userImportManager = userImportManager;
      // The designer limits the spinner to 1 through 15; a stored digit count outside that range
      // makes this assignment throw.
      numericUpDownDigits.Value = userImportManager.UserDefaultValues.DigitsOfInternalNumber;
      checkBoxGeneratePIN.Checked = userImportManager.generatePIN;
      checkBoxAllowLanPhone.Checked = userImportManager.allowLanPhone;
    }

    #region IWizzardSheet Members
    public void onShow()
    {
      wizzard.SetMaxSize(true);
      wizzard.SheetHeader = Properties.Resources.SheetHeader_DefaultValues;
      wizzard.closeEnabled = true;
      wizzard.closeResult = DialogResult.Cancel;
      wizzard.closeText = Properties.Resources.Cancel;
      wizzard.finishEnabled = false;
      wizzard.nextEnabled = true;
      wizzard.previousEnabled = true;

      // DataSource is null only before the first showing, so returning to this sheet keeps the
      // user's earlier choices instead of rebuilding the lists.
      if (comboBoxLocation.DataSource == null)
      {
        userImportManager.Locations.HasEmpty = false;
        comboBoxLocation.DisplayMember = "Text";
        comboBoxLocation.ValueMember = "Key";
        comboBoxLocation.DataSource = userImportManager.Locations;
        userImportManager.Profiles.HasEmpty = false;
        comboBoxProfile.DisplayMember = "Text";
        comboBoxProfile.ValueMember = "Key";
        comboBoxProfile.DataSource = userImportManager.Profiles;
        // Only the profile is preselected from the stored defaults; the location list keeps the
        // selection it gets when it is bound.
        comboBoxProfile.SelectedValue = userImportManager.UserDefaultValues.ProfileID;
        checkedListBoxGroups.DisplayMember = "Text";
        foreach (ValueItem item in userImportManager.Groups)
          checkedListBoxGroups.Items.Add(item);
        // Index 0 holds an empty string that means no template user. In onNext, the as cast turns
        // it into null, so SetDefaultUser receives 0.
        comboBoxTemplateUser.Items.Add("");
        foreach (UserEntry user in userImportManager.ExisitingUsers)
          comboBoxTemplateUser.Items.Add(new TemplateUserItem(user));
        comboBoxTemplateUser.SelectedIndex = 0;
      }
    }

    public void onHide()
    { }

    public void onFinish()
    { }

    public void onPrevious(out int offset)
    {
      // Both directions return offset 1, while DirectoryImportForm's Next returns 3.
      offset = 1;
    }

    public bool onNext(out int offset)
    {
      offset = 1;
      UserDefaultValues values = userImportManager.UserDefaultValues;
      // Both lists need a selected item: with none, SelectedValue is null and the int cast throws.
      values.DefaultLocationID = (int)comboBoxLocation.SelectedValue;
      values.DetectLocationByTelephoneNumber = checkBoxDetectLocation.Checked;
      values.ProfileID = (int)comboBoxProfile.SelectedValue;
      List<int> groupIDs = new List<int>();
      // Only checked groups are kept, and their keys are unboxed to int. With no group checked,
      // GroupIDs becomes an empty array, not null.
      foreach (ValueItem item in checkedListBoxGroups.CheckedItems)
        groupIDs.Add((int)item.Key);
      values.GroupIDs = groupIDs.ToArray();
      values.importPublic = checkBoxImportPublic.Checked;
      values.createInternal = checkBoxCreateInternal.Checked;
      // The digit count is stored even when the internal-number box is unchecked.
      values.DigitsOfInternalNumber = (int)numericUpDownDigits.Value;
      TemplateUserItem templateUser = comboBoxTemplateUser.SelectedItem as TemplateUserItem;
      userImportManager.SetDefaultUser(templateUser == null ? 0 : templateUser.User.UserID);
      userImportManager.generatePIN = checkBoxGeneratePIN.Checked;
      userImportManager.allowLanPhone = checkBoxAllowLanPhone.Checked;
      return true;
    }

    public void onCancel()
    { }

    public Form Form
    {
      get { return this; }
    }
    #endregion

    private void checkBoxCreateInternal_CheckedChanged(object sender, EventArgs e)
    {
      // The spinner can be edited only while internal numbers are to be created.
      numericUpDownDigits.Enabled = checkBoxCreateInternal.Checked;
    }

    private class TemplateUserItem
    {
      public UserEntry User;

      public TemplateUserItem(UserEntry user)
      {
        User = user;
      }

      /// <summary>
      /// The items are added without a DisplayMember, so this text is what the combo box shows.
      /// </summary>
      public override string ToString()
      {
        return User.Name;
      }
    }
  }
}
