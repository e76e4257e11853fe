namespace DirectoryHelper.Wizzard
{
  partial class CheckExistingUsers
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
      this.listBoxUsers = new System.Windows.Forms.ListBox();
      this.buttonRemoveAll = new System.Windows.Forms.Button();
      this.buttonClose = new System.Windows.Forms.Button();
      this.SuspendLayout();
      this.listBoxUsers.Location = new System.Drawing.Point(12, 12);
      this.listBoxUsers.Size = new System.Drawing.Size(316, 240);
      this.listBoxUsers.Name = "listBoxUsers";
      this.buttonRemoveAll.Location = new System.Drawing.Point(12, 262);
      this.buttonRemoveAll.Size = new System.Drawing.Size(100, 25);
      this.buttonRemoveAll.Text = "Remove all";
      this.buttonRemoveAll.Click += new System.EventHandler(this.buttonRemoveAll_Click);
      this.buttonRemoveAll.Name = "buttonRemoveAll";
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonClose.Location = new System.Drawing.Point(253, 262);
      this.buttonClose.Size = new System.Drawing.Size(75, 25);
      this.buttonClose.Text = "Close";
      this.buttonClose.Name = "buttonClose";
      this.ClientSize = new System.Drawing.Size(340, 300);
      this.Controls.Add(this.listBoxUsers);
      this.Controls.Add(this.buttonRemoveAll);
      this.Controls.Add(this.buttonClose);
      this.CancelButton = this.buttonClose;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Existing users";
      this.Name = "CheckExistingUsers";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.ListBox listBoxUsers;
    private System.Windows.Forms.Button buttonRemoveAll;
    private System.Windows.Forms.Button buttonClose;
  }
}
