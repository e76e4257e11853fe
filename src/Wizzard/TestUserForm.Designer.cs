namespace DirectoryHelper.Wizzard
{
  partial class TestUserForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestUserForm));
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.panel1 = new System.Windows.Forms.Panel();
      this.buttonExistingUsers = new System.Windows.Forms.Button();
      this.textBoxNumberUsers = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.textBoxNamePostfix = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.textBoxNamePrefix = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.panel2 = new System.Windows.Forms.Panel();
      this.checkBoxGeneratePublicNumbers = new System.Windows.Forms.CheckBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label4 = new System.Windows.Forms.Label();
      this.textBoxFirstNumber = new System.Windows.Forms.TextBox();
      this.comboBoxPublicNumber = new System.Windows.Forms.ComboBox();
      this.panel3 = new System.Windows.Forms.Panel();
      this.checkBoxAssignWindowsUser = new System.Windows.Forms.CheckBox();
      this.textBoxNTFirstPostfix = new System.Windows.Forms.TextBox();
      this.label7 = new System.Windows.Forms.Label();
      this.label9 = new System.Windows.Forms.Label();
      this.textBoxNTPrefix = new System.Windows.Forms.TextBox();
      this.textBoxNTDomain = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
      this.label10 = new System.Windows.Forms.Label();
      this.label11 = new System.Windows.Forms.Label();
      this.tableLayoutPanel1.SuspendLayout();
      this.panel1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.panel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // tableLayoutPanel1
      // 
      resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
      this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
      this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.panel3, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.label10, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.label11, 0, 3);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.buttonExistingUsers);
      this.panel1.Controls.Add(this.textBoxNumberUsers);
      this.panel1.Controls.Add(this.label3);
      this.panel1.Controls.Add(this.textBoxNamePostfix);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.textBoxNamePrefix);
      this.panel1.Controls.Add(this.label1);
      resources.ApplyResources(this.panel1, "panel1");
      this.panel1.Name = "panel1";
      // 
      // buttonExistingUsers
      // 
      resources.ApplyResources(this.buttonExistingUsers, "buttonExistingUsers");
      this.buttonExistingUsers.Name = "buttonExistingUsers";
      this.buttonExistingUsers.UseVisualStyleBackColor = true;
      this.buttonExistingUsers.Click += new System.EventHandler(this.buttonExistingUsers_Click);
      // 
      // textBoxNumberUsers
      // 
      resources.ApplyResources(this.textBoxNumberUsers, "textBoxNumberUsers");
      this.textBoxNumberUsers.Name = "textBoxNumberUsers";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // textBoxNamePostfix
      // 
      resources.ApplyResources(this.textBoxNamePostfix, "textBoxNamePostfix");
      this.textBoxNamePostfix.Name = "textBoxNamePostfix";
      // 
      // label2
      // 
      resources.ApplyResources(this.label2, "label2");
      this.label2.Name = "label2";
      // 
      // textBoxNamePrefix
      // 
      resources.ApplyResources(this.textBoxNamePrefix, "textBoxNamePrefix");
      this.textBoxNamePrefix.Name = "textBoxNamePrefix";
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.checkBoxGeneratePublicNumbers);
      this.panel2.Controls.Add(this.label6);
      this.panel2.Controls.Add(this.label4);
      this.panel2.Controls.Add(this.textBoxFirstNumber);
      this.panel2.Controls.Add(this.comboBoxPublicNumber);
      resources.ApplyResources(this.panel2, "panel2");
      this.panel2.Name = "panel2";
      // 
      // checkBoxGeneratePublicNumbers
      // 
      resources.ApplyResources(this.checkBoxGeneratePublicNumbers, "checkBoxGeneratePublicNumbers");
      this.checkBoxGeneratePublicNumbers.Checked = true;
      this.checkBoxGeneratePublicNumbers.CheckState = System.Windows.Forms.CheckState.Checked;
      this.checkBoxGeneratePublicNumbers.Name = "checkBoxGeneratePublicNumbers";
      this.checkBoxGeneratePublicNumbers.UseVisualStyleBackColor = true;
      this.checkBoxGeneratePublicNumbers.CheckedChanged += new System.EventHandler(this.checkBoxGeneratePublicNumbers_CheckedChanged);
      // 
      // label6
      // 
      resources.ApplyResources(this.label6, "label6");
      this.label6.Name = "label6";
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // textBoxFirstNumber
      // 
      resources.ApplyResources(this.textBoxFirstNumber, "textBoxFirstNumber");
      this.textBoxFirstNumber.Name = "textBoxFirstNumber";
      // 
      // comboBoxPublicNumber
      // 
      this.comboBoxPublicNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxPublicNumber.FormattingEnabled = true;
      resources.ApplyResources(this.comboBoxPublicNumber, "comboBoxPublicNumber");
      this.comboBoxPublicNumber.Name = "comboBoxPublicNumber";
      this.comboBoxPublicNumber.SelectedIndexChanged += new System.EventHandler(this.comboBoxPublicNumber_SelectedIndexChanged);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.checkBoxAssignWindowsUser);
      this.panel3.Controls.Add(this.textBoxNTFirstPostfix);
      this.panel3.Controls.Add(this.label7);
      this.panel3.Controls.Add(this.label9);
      this.panel3.Controls.Add(this.textBoxNTPrefix);
      this.panel3.Controls.Add(this.textBoxNTDomain);
      this.panel3.Controls.Add(this.label8);
      resources.ApplyResources(this.panel3, "panel3");
      this.panel3.Name = "panel3";
      // 
      // checkBoxAssignWindowsUser
      // 
      resources.ApplyResources(this.checkBoxAssignWindowsUser, "checkBoxAssignWindowsUser");
      this.checkBoxAssignWindowsUser.Name = "checkBoxAssignWindowsUser";
      this.checkBoxAssignWindowsUser.UseVisualStyleBackColor = true;
      this.checkBoxAssignWindowsUser.CheckedChanged += new System.EventHandler(this.checkBoxAssignWindowsUser_CheckedChanged);
      // 
      // textBoxNTFirstPostfix
      // 
      resources.ApplyResources(this.textBoxNTFirstPostfix, "textBoxNTFirstPostfix");
      this.textBoxNTFirstPostfix.Name = "textBoxNTFirstPostfix";
      // 
      // label7
      // 
      resources.ApplyResources(this.label7, "label7");
      this.label7.Name = "label7";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // textBoxNTPrefix
      // 
      resources.ApplyResources(this.textBoxNTPrefix, "textBoxNTPrefix");
      this.textBoxNTPrefix.Name = "textBoxNTPrefix";
      this.textBoxNTPrefix.TextChanged += new System.EventHandler(this.textBoxNTPrefix_TextChanged);
      // 
      // textBoxNTDomain
      // 
      resources.ApplyResources(this.textBoxNTDomain, "textBoxNTDomain");
      this.textBoxNTDomain.Name = "textBoxNTDomain";
      // 
      // label8
      // 
      resources.ApplyResources(this.label8, "label8");
      this.label8.Name = "label8";
      // 
      // label5
      // 
      resources.ApplyResources(this.label5, "label5");
      this.label5.Name = "label5";
      // 
      // label10
      // 
      resources.ApplyResources(this.label10, "label10");
      this.label10.Name = "label10";
      // 
      // label11
      // 
      resources.ApplyResources(this.label11, "label11");
      this.label11.Name = "label11";
      // 
      // TestUserForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "TestUserForm";
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.panel2.PerformLayout();
      this.panel3.ResumeLayout(false);
      this.panel3.PerformLayout();
      this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.TextBox textBoxNamePostfix;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox textBoxNamePrefix;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxNTFirstPostfix;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.TextBox textBoxNTPrefix;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.TextBox textBoxNTDomain;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.ComboBox comboBoxPublicNumber;
    private System.Windows.Forms.TextBox textBoxFirstNumber;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.TextBox textBoxNumberUsers;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.CheckBox checkBoxGeneratePublicNumbers;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.CheckBox checkBoxAssignWindowsUser;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Button buttonExistingUsers;
  }
}
