namespace DirectoryHelper.Wizzard
{
  partial class ExcelOptionalFieldsForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    private void InitializeComponent()
    {
      this.checkBoxComment = new System.Windows.Forms.CheckBox();
      this.comboBoxCommentColumnList = new System.Windows.Forms.ComboBox();
      this.buttonOK = new System.Windows.Forms.Button();
      this.SuspendLayout();
      this.checkBoxComment.AutoSize = true;
      this.checkBoxComment.Location = new System.Drawing.Point(20, 22);
      this.checkBoxComment.Text = "Comment:";
      this.checkBoxComment.CheckedChanged += new System.EventHandler(this.checkBoxComment_CheckedChanged);
      this.checkBoxComment.Name = "checkBoxComment";
      this.comboBoxCommentColumnList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxCommentColumnList.Enabled = false;
      this.comboBoxCommentColumnList.Location = new System.Drawing.Point(120, 20);
      this.comboBoxCommentColumnList.Size = new System.Drawing.Size(200, 21);
      this.comboBoxCommentColumnList.Name = "comboBoxCommentColumnList";
      this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.buttonOK.Location = new System.Drawing.Point(245, 60);
      this.buttonOK.Size = new System.Drawing.Size(75, 25);
      this.buttonOK.Text = "OK";
      this.buttonOK.Name = "buttonOK";
      this.ClientSize = new System.Drawing.Size(340, 100);
      this.Controls.Add(this.checkBoxComment);
      this.Controls.Add(this.comboBoxCommentColumnList);
      this.Controls.Add(this.buttonOK);
      this.AcceptButton = this.buttonOK;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "More columns";
      this.Name = "ExcelOptionalFieldsForm";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.CheckBox checkBoxComment;
    public System.Windows.Forms.ComboBox comboBoxCommentColumnList;
    private System.Windows.Forms.Button buttonOK;
  }
}
