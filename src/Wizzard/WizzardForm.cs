/*
 * Hosts every sheet as a child form in one panel and shows one at a time. Next asks the current
 * sheet for consent and a forward offset, pushes the current index onto a history stack, and shows
 * the sheet that many places on. Previous pops as many indexes as the sheet asks for, so going
 * back retraces the path actually taken, even past skipped sheets. Sheets set the header and the
 * button states through the IWizzard members, which map directly onto controls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// The wizard window: shows one sheet at a time in its panel and moves through the list of
  /// sheets by the offsets the sheets give.
  /// </summary>
  public partial class WizzardForm : Form, IWizzard
  {
    private List<IWizzardSheet> m_Sheets = new List<IWizzardSheet>();
    private Stack<int> m_History = new Stack<int>();
    /// <summary>
    /// -1 means no sheet is shown yet, so the first ShowSheet skips hiding.
    /// </summary>
    private int m_Current = -1;

    public WizzardForm(UserImportManager importManager)
    {
      InitializeComponent();
      // The order matters, because sheets return fixed offsets into this list.
      m_Sheets.Add(new SourceForm(this, importManager));
      m_Sheets.Add(new DirectoryImportForm(this, importManager));
      m_Sheets.Add(new ExcelImportForm(this, importManager));
      m_Sheets.Add(new TestUserForm(this, importManager));
      m_Sheets.Add(new EMailForm(this, importManager));
      m_Sheets.Add(new DefaultValuesForm(this, importManager));
      m_Sheets.Add(new UserListForm(this, importManager));
      m_Sheets.Add(new ReportForm(this, importManager));
      foreach (IWizzardSheet sheet in m_Sheets)
      {
        // A form must stop being top-level before it can be added to another control as a child.
        sheet.Form.TopLevel = false;
        sheet.Form.FormBorderStyle = FormBorderStyle.None;
        sheet.Form.Dock = DockStyle.Fill;
        panelSheet.Controls.Add(sheet.Form);
      }
      ShowSheet(0);
    }

    public IWizzardSheet CurrentSheet
    {
      get { return m_Sheets[m_Current]; }
    }

    private void ShowSheet(int index)
    {
      if (m_Current >= 0)
      {
        CurrentSheet.onHide();
        CurrentSheet.Form.Hide();
      }
      // The index is not range-checked, so an offset that runs past the list makes CurrentSheet
      // throw. onShow runs after the form is visible.
      m_Current = index;
      CurrentSheet.Form.Show();
      CurrentSheet.onShow();
    }

    #region IWizzard Members
    public void SetMaxSize(bool maxSize)
    {
      MaximizeBox = maxSize;
      FormBorderStyle = maxSize ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog;
    }

    public string SheetHeader
    {
      get { return labelHeader.Text; }
      set { labelHeader.Text = value; }
    }

    public bool closeEnabled
    {
      get { return buttonClose.Enabled; }
      set { buttonClose.Enabled = value; }
    }

    public DialogResult closeResult
    {
      get { return buttonClose.DialogResult; }
      set { buttonClose.DialogResult = value; }
    }

    public string closeText
    {
      get { return buttonClose.Text; }
      set { buttonClose.Text = value; }
    }

    public bool finishEnabled
    {
      get { return buttonFinish.Enabled; }
      set { buttonFinish.Enabled = value; }
    }

    public bool nextEnabled
    {
      get { return buttonNext.Enabled; }
      set { buttonNext.Enabled = value; }
    }

    public bool previousEnabled
    {
      get { return buttonPrevious.Enabled; }
      set { buttonPrevious.Enabled = value; }
    }
    #endregion

    /// <summary>Goes on by the sheet's offset when its onNext agrees.</summary>
    public void Next()
    {
      int offset;
      if (CurrentSheet.onNext(out offset))
      {
        // The history changes only when onNext agrees, so a refused Next leaves the stack as it
        // was.
        m_History.Push(m_Current);
        ShowSheet(m_Current + offset);
      }
    }

    /// <summary>Goes back by the sheet's offset along the sheets shown.</summary>
    public void Previous()
    {
      int offset;
      CurrentSheet.onPrevious(out offset);
      int index = m_Current;
      // Example: for Source(0), then Excel(2), then EMail(4), the stack holds 2 over 0, and
      // EMail's offset 1 pops 2. The count check stops the loop when the stack is empty.
      for (int i = 0; i < offset && m_History.Count > 0; i++)
        index = m_History.Pop();
      ShowSheet(index);
    }

    private void buttonNext_Click(object sender, EventArgs e)
    {
      Next();
    }

    private void buttonPrevious_Click(object sender, EventArgs e)
    {
      Previous();
    }

    private void buttonFinish_Click(object sender, EventArgs e)
    {
      CurrentSheet.onFinish();
      Close();
    }

    private void buttonClose_Click(object sender, EventArgs e)
    {
      CurrentSheet.onCancel();
      // Applies the result the current sheet last set through closeResult before closing.
      DialogResult = closeResult;
      Close();
    }
  }
}
