namespace DirectoryHelper.Wizzard
{
  partial class ReportForm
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
      this.textBoxReport = new System.Windows.Forms.TextBox();
      this.SuspendLayout();
      this.textBoxReport.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBoxReport.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
      this.textBoxReport.Multiline = true;
      this.textBoxReport.ReadOnly = true;
      this.textBoxReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.textBoxReport.WordWrap = false;
      this.textBoxReport.Name = "textBoxReport";
      this.ClientSize = new System.Drawing.Size(600, 380);
      this.Controls.Add(this.textBoxReport);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "ReportForm";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.TextBox textBoxReport;
  }
}
