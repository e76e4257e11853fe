namespace DirectoryHelper.Wizzard
{
  partial class UserListForm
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
      this.dataGridViewUsers = new System.Windows.Forms.DataGridView();
      this.ColumnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnPIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnEMail = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnLocation = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.ColumnProfile = new System.Windows.Forms.DataGridViewComboBoxColumn();
      this.ColumnPublic = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnInternal = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.ColumnResult = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).BeginInit();
      this.SuspendLayout();
      this.dataGridViewUsers.AllowUserToAddRows = false;
      this.dataGridViewUsers.AutoGenerateColumns = false;
      this.dataGridViewUsers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
        this.ColumnName, this.ColumnPIN, this.ColumnEMail, this.ColumnLocation, this.ColumnProfile,
        this.ColumnPublic, this.ColumnInternal, this.ColumnResult });
      this.dataGridViewUsers.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridViewUsers.Name = "dataGridViewUsers";
      this.dataGridViewUsers.RowHeadersVisible = false;
      this.ColumnName.DataPropertyName = "Name";
      this.ColumnName.HeaderText = "Name";
      this.ColumnName.Name = "ColumnName";
      this.ColumnName.ReadOnly = true;
      this.ColumnPIN.DataPropertyName = "LanPhonePin";
      this.ColumnPIN.HeaderText = "PIN";
      this.ColumnPIN.Name = "ColumnPIN";
      this.ColumnPIN.Width = 50;
      this.ColumnEMail.DataPropertyName = "EMailAddr";
      this.ColumnEMail.HeaderText = "E-mail";
      this.ColumnEMail.Name = "ColumnEMail";
      this.ColumnLocation.DataPropertyName = "LocationID";
      this.ColumnLocation.DisplayMember = "Text";
      this.ColumnLocation.HeaderText = "Location";
      this.ColumnLocation.Name = "ColumnLocation";
      this.ColumnLocation.ValueMember = "Key";
      this.ColumnProfile.DataPropertyName = "ProfileID";
      this.ColumnProfile.DisplayMember = "Text";
      this.ColumnProfile.HeaderText = "Profile";
      this.ColumnProfile.Name = "ColumnProfile";
      this.ColumnProfile.ValueMember = "Key";
      this.ColumnPublic.HeaderText = "Public number";
      this.ColumnPublic.Name = "ColumnPublic";
      this.ColumnPublic.ReadOnly = true;
      this.ColumnInternal.HeaderText = "Internal";
      this.ColumnInternal.Name = "ColumnInternal";
      this.ColumnInternal.ReadOnly = true;
      this.ColumnInternal.Width = 60;
      this.ColumnResult.HeaderText = "Result";
      this.ColumnResult.Name = "ColumnResult";
      this.ColumnResult.ReadOnly = true;
      this.ColumnResult.Width = 200;
      this.ClientSize = new System.Drawing.Size(600, 380);
      this.Controls.Add(this.dataGridViewUsers);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "UserListForm";
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewUsers)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.DataGridView dataGridViewUsers;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnName;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPIN;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEMail;
    private System.Windows.Forms.DataGridViewComboBoxColumn ColumnLocation;
    private System.Windows.Forms.DataGridViewComboBoxColumn ColumnProfile;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPublic;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnInternal;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnResult;
  }
}
