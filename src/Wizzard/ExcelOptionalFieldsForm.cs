using System;
using System.Windows.Forms;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// "More columns" of ExcelImportForm: the column of the users' comment, read only while its
  /// checkbox is on (the combo box is enabled with it).
  /// </summary>
  public partial class ExcelOptionalFieldsForm : Form
  {
    public ExcelOptionalFieldsForm()
    {
      InitializeComponent();
    }

    private void checkBoxComment_CheckedChanged(object sender, EventArgs e)
    {
      comboBoxCommentColumnList.Enabled = checkBoxComment.Checked;
    }
  }
}
