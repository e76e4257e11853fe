namespace DirectoryHelper.Wizzard
{
  partial class DefaultValuesForm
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
      this.comboBoxLocation = new System.Windows.Forms.ComboBox();
      this.checkBoxDetectLocation = new System.Windows.Forms.CheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.comboBoxProfile = new System.Windows.Forms.ComboBox();
      this.label3 = new System.Windows.Forms.Label();
      this.checkedListBoxGroups = new System.Windows.Forms.CheckedListBox();
      this.checkBoxImportPublic = new System.Windows.Forms.CheckBox();
      this.checkBoxCreateInternal = new System.Windows.Forms.CheckBox();
      this.numericUpDownDigits = new System.Windows.Forms.NumericUpDown();
      this.label4 = new System.Windows.Forms.Label();
      this.comboBoxTemplateUser = new System.Windows.Forms.ComboBox();
      this.checkBoxGeneratePIN = new System.Windows.Forms.CheckBox();
      this.checkBoxAllowLanPhone = new System.Windows.Forms.CheckBox();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDigits)).BeginInit();
      this.SuspendLayout();
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(20, 20);
      this.label1.Text = "Location:";
      this.label1.Name = "label1";
      this.comboBoxLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxLocation.Location = new System.Drawing.Point(160, 17);
      this.comboBoxLocation.Size = new System.Drawing.Size(200, 21);
      this.comboBoxLocation.Name = "comboBoxLocation";
      this.checkBoxDetectLocation.AutoSize = true;
      this.checkBoxDetectLocation.Location = new System.Drawing.Point(160, 44);
      this.checkBoxDetectLocation.Text = "Detect the location by the telephone number";
      this.checkBoxDetectLocation.Name = "checkBoxDetectLocation";
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(20, 80);
      this.label2.Text = "Profile:";
      this.label2.Name = "label2";
      this.comboBoxProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxProfile.Location = new System.Drawing.Point(160, 77);
      this.comboBoxProfile.Size = new System.Drawing.Size(200, 21);
      this.comboBoxProfile.Name = "comboBoxProfile";
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(20, 112);
      this.label3.Text = "Groups:";
      this.label3.Name = "label3";
      this.checkedListBoxGroups.CheckOnClick = true;
      this.checkedListBoxGroups.Location = new System.Drawing.Point(160, 110);
      this.checkedListBoxGroups.Size = new System.Drawing.Size(200, 64);
      this.checkedListBoxGroups.Name = "checkedListBoxGroups";
      this.checkBoxImportPublic.AutoSize = true;
      this.checkBoxImportPublic.Checked = true;
      this.checkBoxImportPublic.Location = new System.Drawing.Point(20, 190);
      this.checkBoxImportPublic.Text = "Import the public number";
      this.checkBoxImportPublic.Name = "checkBoxImportPublic";
      this.checkBoxCreateInternal.AutoSize = true;
      this.checkBoxCreateInternal.Checked = true;
      this.checkBoxCreateInternal.Location = new System.Drawing.Point(20, 218);
      this.checkBoxCreateInternal.Text = "Create an internal number of this many digits:";
      this.checkBoxCreateInternal.CheckedChanged += new System.EventHandler(this.checkBoxCreateInternal_CheckedChanged);
      this.checkBoxCreateInternal.Name = "checkBoxCreateInternal";
      this.numericUpDownDigits.Location = new System.Drawing.Point(340, 216);
      this.numericUpDownDigits.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      this.numericUpDownDigits.Maximum = new decimal(new int[] { 15, 0, 0, 0 });
      this.numericUpDownDigits.Size = new System.Drawing.Size(50, 20);
      this.numericUpDownDigits.Name = "numericUpDownDigits";
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point(20, 256);
      this.label4.Text = "Template user:";
      this.label4.Name = "label4";
      this.comboBoxTemplateUser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxTemplateUser.Location = new System.Drawing.Point(160, 253);
      this.comboBoxTemplateUser.Size = new System.Drawing.Size(200, 21);
      this.comboBoxTemplateUser.Name = "comboBoxTemplateUser";
      this.checkBoxGeneratePIN.AutoSize = true;
      this.checkBoxGeneratePIN.Location = new System.Drawing.Point(20, 292);
      this.checkBoxGeneratePIN.Text = "Generate the PIN (else the last digits of the number)";
      this.checkBoxGeneratePIN.Name = "checkBoxGeneratePIN";
      this.checkBoxAllowLanPhone.AutoSize = true;
      this.checkBoxAllowLanPhone.Location = new System.Drawing.Point(20, 320);
      this.checkBoxAllowLanPhone.Text = "Allow the LAN phone";
      this.checkBoxAllowLanPhone.Name = "checkBoxAllowLanPhone";
      this.ClientSize = new System.Drawing.Size(600, 380);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.comboBoxLocation);
      this.Controls.Add(this.checkBoxDetectLocation);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.comboBoxProfile);
      this.Controls.Add(this.label3);
      this.Controls.Add(this.checkedListBoxGroups);
      this.Controls.Add(this.checkBoxImportPublic);
      this.Controls.Add(this.checkBoxCreateInternal);
      this.Controls.Add(this.numericUpDownDigits);
      this.Controls.Add(this.label4);
      this.Controls.Add(this.comboBoxTemplateUser);
      this.Controls.Add(this.checkBoxGeneratePIN);
      this.Controls.Add(this.checkBoxAllowLanPhone);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "DefaultValuesForm";
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDigits)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox comboBoxLocation;
    private System.Windows.Forms.CheckBox checkBoxDetectLocation;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox comboBoxProfile;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.CheckedListBox checkedListBoxGroups;
    private System.Windows.Forms.CheckBox checkBoxImportPublic;
    private System.Windows.Forms.CheckBox checkBoxCreateInternal;
    private System.Windows.Forms.NumericUpDown numericUpDownDigits;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.ComboBox comboBoxTemplateUser;
    private System.Windows.Forms.CheckBox checkBoxGeneratePIN;
    private System.Windows.Forms.CheckBox checkBoxAllowLanPhone;
  }
}
