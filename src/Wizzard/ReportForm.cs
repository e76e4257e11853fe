/*
 * Shows the import report on the last sheet. Each time the sheet appears it asks the import
 * manager for fresh report text and sets the buttons so that Finish is the only one enabled.
 */
using System;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// Last sheet: the report of the imported users; Finish closes the wizard.
  /// </summary>
  public partial class ReportForm : Form, IWizzardSheet
  {
    protected IWizzard wizzard;
    protected UserImportManager userImportManager;

    public ReportForm(IWizzard wizzard, UserImportManager userImportManager)
    {
      InitializeComponent();
      this.wizzard = wizzard;
      this.userImportManager = userImportManager;
    }

    #region IWizzardSheet Members
    public void onShow()
    {
      wizzard.SetMaxSize(true);
      wizzard.SheetHeader = Properties.Resources.SheetHeader_Report;
      // With Close, Next and Previous disabled, Finish is the button that ends the wizard.
      wizzard.closeEnabled = false;
      wizzard.closeText = Properties.Resources.Close;
      wizzard.finishEnabled = true;
      wizzard.nextEnabled = false;
      wizzard.previousEnabled = false;
      textBoxReport.Text = userImportManager.GenerateReport();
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
      // Returning false keeps the wizard on this sheet, so the offset is never used.
      offset = 0;
      return false;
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
