namespace DirectoryHelper.Wizzard
{
  partial class DirectoryImportForm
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
      this.label1 = new System.Windows.Forms.Label();
      this.comboBoxLdapPath = new System.Windows.Forms.ComboBox();
      this.checkBoxExplicitUserDN = new System.Windows.Forms.CheckBox();
      this.textBoxUserDN = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.textBoxPassword = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.comboBoxNameTemplate = new System.Windows.Forms.ComboBox();
      this.checkBoxOnlyWithPhoneNumber = new System.Windows.Forms.CheckBox();
      this.SuspendLayout();
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(20, 24);
      this.label1.Name = "label1";
      this.label1.Text = "LDAP path (LDAP://host:port/dc=...):";
      this.comboBoxLdapPath.Location = new System.Drawing.Point(20, 44);
      this.comboBoxLdapPath.Name = "comboBoxLdapPath";
      this.comboBoxLdapPath.Size = new System.Drawing.Size(540, 21);
      this.comboBoxLdapPath.SelectedIndexChanged += new System.EventHandler(this.comboBoxLdapPath_SelectedIndexChanged);
      this.checkBoxExplicitUserDN.AutoSize = true;
      this.checkBoxExplicitUserDN.Location = new System.Drawing.Point(20, 84);
      this.checkBoxExplicitUserDN.Name = "checkBoxExplicitUserDN";
      this.checkBoxExplicitUserDN.Text = "Bind as this user DN:";
      this.checkBoxExplicitUserDN.CheckedChanged += new System.EventHandler(this.checkBoxExplicitUserDN_CheckedChanged);
      this.textBoxUserDN.Enabled = false;
      this.textBoxUserDN.Location = new System.Drawing.Point(180, 82);
      this.textBoxUserDN.Name = "textBoxUserDN";
      this.textBoxUserDN.Size = new System.Drawing.Size(380, 20);
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(36, 114);
      this.label2.Name = "label2";
      this.label2.Text = "Password:";
      this.textBoxPassword.Enabled = false;
      this.textBoxPassword.Location = new System.Drawing.Point(180, 112);
      this.textBoxPassword.Name = "textBoxPassword";
      this.textBoxPassword.PasswordChar = '*';
      this.textBoxPassword.Size = new System.Drawing.Size(200, 20);
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(20, 164);
      this.label3.Name = "label3";
      this.label3.Text = "User name from:";
      this.comboBoxNameTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxNameTemplate.Items.AddRange(new object[] { "cn", "sAMAccountName", "sn", "sn, givenname" });
      this.comboBoxNameTemplate.Location = new System.Drawing.Point(180, 161);
      this.comboBoxNameTemplate.Name = "comboBoxNameTemplate";
      this.comboBoxNameTemplate.Size = new System.Drawing.Size(200, 21);
      this.checkBoxOnlyWithPhoneNumber.AutoSize = true;
      this.checkBoxOnlyWithPhoneNumber.Location = new System.Drawing.Point(20, 204);
      this.checkBoxOnlyWithPhoneNumber.Name = "checkBoxOnlyWithPhoneNumber";
      this.checkBoxOnlyWithPhoneNumber.Text = "Only users with a telephone number";
      this.ClientSize = new System.Drawing.Size(600, 380);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.comboBoxLdapPath);
      this.Controls.Add(this.checkBoxExplicitUserDN);
      this.Controls.Add(this.textBoxUserDN);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.textBoxPassword);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.comboBoxNameTemplate);
      this.Controls.Add(this.checkBoxOnlyWithPhoneNumber);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "DirectoryImportForm";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBoxLdapPath;
    private System.Windows.Forms.CheckBox checkBoxExplicitUserDN;
    private System.Windows.Forms.TextBox textBoxUserDN;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox textBoxPassword;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.ComboBox comboBoxNameTemplate;
    private System.Windows.Forms.CheckBox checkBoxOnlyWithPhoneNumber;
  }
}
