namespace DirectoryHelper.Wizzard
{
  partial class SourceForm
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
      this.radioButtonDirectory = new System.Windows.Forms.RadioButton();
      this.radioButtonExcel = new System.Windows.Forms.RadioButton();
      this.radioButtonTest = new System.Windows.Forms.RadioButton();
      this.SuspendLayout();
      this.radioButtonDirectory.AutoSize = true;
      this.radioButtonDirectory.Checked = true;
      this.radioButtonDirectory.Location = new System.Drawing.Point(40, 40);
      this.radioButtonDirectory.Name = "radioButtonDirectory";
      this.radioButtonDirectory.Text = "Users from an LDAP directory";
      this.radioButtonExcel.AutoSize = true;
      this.radioButtonExcel.Location = new System.Drawing.Point(40, 80);
      this.radioButtonExcel.Name = "radioButtonExcel";
      this.radioButtonExcel.Text = "Users from an Excel workbook";
      this.radioButtonTest.AutoSize = true;
      this.radioButtonTest.Location = new System.Drawing.Point(40, 120);
      this.radioButtonTest.Name = "radioButtonTest";
      this.radioButtonTest.Text = "Numbered test users";
      this.ClientSize = new System.Drawing.Size(600, 380);
      this.Controls.Add(this.radioButtonDirectory);
      this.Controls.Add(this.radioButtonExcel);
      this.Controls.Add(this.radioButtonTest);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "SourceForm";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.RadioButton radioButtonDirectory;
    private System.Windows.Forms.RadioButton radioButtonExcel;
    private System.Windows.Forms.RadioButton radioButtonTest;
  }
}
