/*
 * Asks where new users come from and records the choice as the import manager's source. onNext
 * maps each radio button to a source and to the distance to that source's sheet, and always lets
 * the wizard move on. As the first sheet, it offers no way back.
 */
using System;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// First sheet: where the new users come from. Next moves to the directory, Excel or test user
  /// sheet, which stand 1, 2 and 3 places further in the list.
  /// </summary>
  public partial class SourceForm : Form, IWizzardSheet
  {
    protected IWizzard wizzard;
    protected UserImportManager userImportManager;

    public SourceForm(IWizzard wizzard, UserImportManager userImportManager)
    {
      InitializeComponent();
      this.wizzard = wizzard;
      this.userImportManager = userImportManager;
    }

    #region IWizzardSheet Members
    public void onShow()
    {
      wizzard.SetMaxSize(true);
      wizzard.SheetHeader = Properties.Resources.SheetHeader_Source;
      wizzard.closeEnabled = true;
      wizzard.closeResult = DialogResult.Cancel;
      wizzard.closeText = Properties.Resources.Cancel;
      wizzard.finishEnabled = false;
      wizzard.nextEnabled = true;
      wizzard.previousEnabled = false;
    }

    public void onHide()
    { }

    public void onFinish()
    { }

    public void onPrevious(out int offset)
    {
      // An offset of 0 pops nothing from the history, so Previous would just show this sheet
      // again; onShow keeps that button disabled.
      offset = 0;
    }

    public bool onNext(out int offset)
    {
      // From index 0 in WizzardForm's list, offsets 1, 2 and 3 reach DirectoryImportForm,
      // ExcelImportForm and TestUserForm. Test is the fallback when neither other button is
      // checked.
      if (radioButtonDirectory.Checked)
      {
        userImportManager.ImportSource = UserImportManager.ImportSources.Directory;
        offset = 1;
      }
      else if (radioButtonExcel.Checked)
      {
        userImportManager.ImportSource = UserImportManager.ImportSources.Excel;
        offset = 2;
      }
      else
      {
        userImportManager.ImportSource = UserImportManager.ImportSources.Test;
        offset = 3;
      }
      return true;
    }

    public void onCancel()
    { }

    public Form Form
    {
      get { return this; }
    }
    #endregion
  }
}
