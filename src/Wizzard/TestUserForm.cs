/*
 * A wizard sheet that collects settings for generating test users: a name prefix and first
 * postfix, a count, optional public numbers from a chosen public number range, and optional
 * Windows accounts in a domain. onShow fills the range list and sets the wizard buttons, and
 * picking a range fills the first number and turns on Next. onNext parses the fields into a
 * UserGenerationTemplate and hands it to the import manager. A parse error is shown in a message
 * box and keeps the sheet open.
 */
using System;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using DirectoryHelper;
using SWConfigDataClientLib.Proxies.PortBundle;

namespace DirectoryHelper.Wizzard
{
  public partial class TestUserForm : Form, IWizzardSheet
  {
    protected IWizzard wizzard;
    protected UserImportManager userImportManager;
    protected SWConfigDataClientLib.Proxies.Locations.LocationEnum locationEnum;

    public TestUserForm(IWizzard wizzard, UserImportManager userImportManager)
    {
        InitializeComponent();
        this.wizzard = wizzard;
        this.userImportManager = userImportManager;
    }

    #region IWizzardSheet Members
    public void onShow()
    {
      wizzard.SetMaxSize(true);
      wizzard.SheetHeader = Properties.Resources.SheetHeader_TestUserGeneration;
      wizzard.closeEnabled = true;
      wizzard.closeResult = DialogResult.Cancel;
      wizzard.closeText = Properties.Resources.Cancel;
      wizzard.finishEnabled = false;
      // Next stays off until a range is selected; the combo box handler turns it on.
      wizzard.nextEnabled = false;
      wizzard.previousEnabled = true;

      // The list is rebuilt on each show with public ranges only. Selecting the first entry fires
      // SelectedIndexChanged, which fills the first-number box.
      comboBoxPublicNumber.Items.Clear();
      foreach (PortNumberRangeEntry prange in userImportManager.GetAllNumberRanges())
      {
        if (prange.NumberType == PortNumberRangeType.PublicNumberRange)
        {
          NumberRangeItem item = new NumberRangeItem(prange);
          comboBoxPublicNumber.Items.Add(item);
        }
      }
      if (comboBoxPublicNumber.Items.Count > 0)
        comboBoxPublicNumber.SelectedIndex = 0;

      // The current user's domain is filled in only when the box is empty, so a typed domain is
      // kept when the sheet is shown again.
      if (textBoxNTDomain.Text.Length == 0)
          textBoxNTDomain.Text = Environment.UserDomainName;
    }

    public void onHide()
    { }

    public void onFinish()
    {
      throw new Exception("The method or operation is not implemented.");
    }

		public void onPrevious (out int offset)
		{
			offset = 1;
		}

		public bool onNext (out int offset)
		{
			// The offset stays 1 if any parse throws; only a complete template sets it to 2.
			offset = 1;
			try
			{
				UserGenerationTemplate ug = new UserGenerationTemplate ();
				ug.AssignWindowsUser = checkBoxAssignWindowsUser.Checked;
				// Every field is parsed even when its check box is off, so an empty or non-numeric
				// disabled box still shows an error and keeps the sheet.
				ug.FirstNumberPostFix = long.Parse (textBoxFirstNumber.Text);
				ug.FirstPostfix = int.Parse (textBoxNamePostfix.Text);
				ug.GenerateNumber = checkBoxGeneratePublicNumbers.Checked;
				ug.NamePrefix = textBoxNamePrefix.Text;
				ug.NTDomain = textBoxNTDomain.Text;
				// An empty Windows postfix counts as 0; any other text must parse as an int.
				if (textBoxNTFirstPostfix.Text.Length > 0)
				{
					ug.NTNameFirstPostfix = int.Parse (textBoxNTFirstPostfix.Text);
				}
				else
				{
					ug.NTNameFirstPostfix = 0;
				}
				ug.NTNamePrefix = textBoxNTPrefix.Text;
				ug.NumberNewUsers = int.Parse (textBoxNumberUsers.Text);
				// With no range selected, SelectedItem is null and the resulting exception is
				// shown like a parse error.
				ug.NumberPrefix = comboBoxPublicNumber.SelectedItem.ToString ();
				userImportManager.UserGenerationTemplate = ug;
				offset = 2;
                return true;
			}
			catch (Exception exp)
			{
				MessageBox.Show(this, exp.Message, Properties.Resources.Error);
                return false;
			}
		}

    public void onCancel()
    { }

    public Form Form
    {
      get { return this; }
    }
    #endregion

    private void comboBoxPublicNumber_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (comboBoxPublicNumber.SelectedItem != null)
      {
        NumberRangeItem nitem = ((NumberRangeItem)comboBoxPublicNumber.SelectedItem);

        // The first number is the start tail after the offset; the digits before it are part of
        // the item's text. For example, a start tail of "100" and an end tail of "199" with no
        // head number give offset 1, so the box shows "00".
        textBoxFirstNumber.Text = nitem.NumberRange.TailNumberStart.Substring (nitem.HeaderNumberOffset);
        
        wizzard.nextEnabled = true;
      }
    }

    private void textBoxNTPrefix_TextChanged(object sender, EventArgs e)
    {

    }

    private void checkBoxGeneratePublicNumbers_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBoxGeneratePublicNumbers.Checked)
      {
        comboBoxPublicNumber.Enabled = true;
        textBoxFirstNumber.Enabled = true;
      }
      else
      {
        comboBoxPublicNumber.Enabled = false;
        textBoxFirstNumber.Enabled = false;
      }
    }

    private void checkBoxAssignWindowsUser_CheckedChanged(object sender, EventArgs e)
    {
      if (checkBoxAssignWindowsUser.Checked)
      {
        textBoxNTDomain.Enabled = true;
        textBoxNTPrefix.Enabled = true;
        textBoxNTFirstPostfix.Enabled = true;
      }
      else
      {
        textBoxNTDomain.Enabled = false;
        textBoxNTPrefix.Enabled = false;
        textBoxNTFirstPostfix.Enabled = false;
      }
    }

    private class NumberRangeItem
    {
      PortNumberRangeEntry m_Entry;

      public NumberRangeItem(PortNumberRangeEntry entry)
      {
        m_Entry = entry;
      }
      
      public override string ToString()
      {
        // For example, country "49", area "89", an empty head and tail "100" with offset 1 give
        // "+49891".
        return String.Format(@"+{0}{1}{2}{3}", m_Entry.CountryCode, m_Entry.AreaCode, m_Entry.HeadNumber, m_Entry.TailNumberStart.Substring (0, this.HeaderNumberOffset));
      }
      
      public PortNumberRangeEntry NumberRange
      {
        get
        {
          return m_Entry;
        }
      }
      
      /// <summary>
      /// return index where the number could differ from the head
      /// </summary>
      public int HeaderNumberOffset
      {
        get
        {
          // With a head number the whole tail may vary. Otherwise the offset is the first index
          // where the start and end tails differ, or 0 if they never differ. The end tail is
          // indexed up to the start tail's length.
          if (m_Entry.HeadNumber.Length > 0)
            return 0;
          
          for (int i = 0; i < m_Entry.TailNumberStart.Length; i++)
          {
            if (m_Entry.TailNumberStart[i] != m_Entry.TailNumberEnd[i])
              return i;
          }
          return 0;
        }
      }
    }

    private void buttonExistingUsers_Click(object sender, EventArgs e)
    {
        // The check runs as a modal dialog for the current name prefix, and the dialog is disposed
        // when it closes.
        using (CheckExistingUsers dlg = new CheckExistingUsers(userImportManager, textBoxNamePrefix.Text))
          dlg.ShowDialog(this);
    }
}
}
