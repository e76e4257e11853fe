namespace DirectoryHelper.Wizzard
{
    partial class ExcelImportForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExcelImportForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxSelectedSheet = new System.Windows.Forms.ComboBox();
            this.buttonSelectExcelFile = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxExcelFile = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.checkBoxNTAccount = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxFirstNTAccount = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBoxNTAccountColumnList = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxFirstEMail = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.comboBoxEMailColumnList = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxFirstNumber = new System.Windows.Forms.TextBox();
            this.textBoxFirstName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxPublicNumberColumnList = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxUserNameColumnList = new System.Windows.Forms.ComboBox();
            this.openFileDialogExcelFile = new System.Windows.Forms.OpenFileDialog();
            this.buttonMoreColumns = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label10, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.comboBoxSelectedSheet);
            this.panel1.Controls.Add(this.buttonSelectExcelFile);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.textBoxExcelFile);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBoxSelectedSheet
            // 
            this.comboBoxSelectedSheet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSelectedSheet.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxSelectedSheet, "comboBoxSelectedSheet");
            this.comboBoxSelectedSheet.Name = "comboBoxSelectedSheet";
            this.comboBoxSelectedSheet.SelectedIndexChanged += new System.EventHandler(this.comboBoxSelectedSheet_SelectedIndexChanged);
            // 
            // buttonSelectExcelFile
            // 
            resources.ApplyResources(this.buttonSelectExcelFile, "buttonSelectExcelFile");
            this.buttonSelectExcelFile.Name = "buttonSelectExcelFile";
            this.buttonSelectExcelFile.UseVisualStyleBackColor = true;
            this.buttonSelectExcelFile.Click += new System.EventHandler(this.buttonSelectExcelFile_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // textBoxExcelFile
            // 
            resources.ApplyResources(this.textBoxExcelFile, "textBoxExcelFile");
            this.textBoxExcelFile.Name = "textBoxExcelFile";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.buttonMoreColumns);
            this.panel2.Controls.Add(this.checkBoxNTAccount);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.textBoxFirstNTAccount);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.comboBoxNTAccountColumnList);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.textBoxFirstEMail);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.comboBoxEMailColumnList);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.textBoxFirstNumber);
            this.panel2.Controls.Add(this.textBoxFirstName);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.comboBoxPublicNumberColumnList);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.comboBoxUserNameColumnList);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // checkBoxNTAccount
            // 
            resources.ApplyResources(this.checkBoxNTAccount, "checkBoxNTAccount");
            this.checkBoxNTAccount.Checked = true;
            this.checkBoxNTAccount.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxNTAccount.Name = "checkBoxNTAccount";
            this.checkBoxNTAccount.UseVisualStyleBackColor = true;
            this.checkBoxNTAccount.CheckedChanged += new System.EventHandler(this.checkBoxNTAccount_CheckedChanged);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // textBoxFirstNTAccount
            // 
            resources.ApplyResources(this.textBoxFirstNTAccount, "textBoxFirstNTAccount");
            this.textBoxFirstNTAccount.Name = "textBoxFirstNTAccount";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // comboBoxNTAccountColumnList
            // 
            this.comboBoxNTAccountColumnList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBoxNTAccountColumnList, "comboBoxNTAccountColumnList");
            this.comboBoxNTAccountColumnList.FormattingEnabled = true;
            this.comboBoxNTAccountColumnList.Name = "comboBoxNTAccountColumnList";
            this.comboBoxNTAccountColumnList.SelectedIndexChanged += new System.EventHandler(this.comboBoxNTAccountColumnList_SelectedIndexChanged);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // textBoxFirstEMail
            // 
            resources.ApplyResources(this.textBoxFirstEMail, "textBoxFirstEMail");
            this.textBoxFirstEMail.Name = "textBoxFirstEMail";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // comboBoxEMailColumnList
            // 
            this.comboBoxEMailColumnList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEMailColumnList.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxEMailColumnList, "comboBoxEMailColumnList");
            this.comboBoxEMailColumnList.Name = "comboBoxEMailColumnList";
            this.comboBoxEMailColumnList.SelectedIndexChanged += new System.EventHandler(this.comboBoxEMailColumnList_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // textBoxFirstNumber
            // 
            resources.ApplyResources(this.textBoxFirstNumber, "textBoxFirstNumber");
            this.textBoxFirstNumber.Name = "textBoxFirstNumber";
            // 
            // textBoxFirstName
            // 
            resources.ApplyResources(this.textBoxFirstName, "textBoxFirstName");
            this.textBoxFirstName.Name = "textBoxFirstName";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // comboBoxPublicNumberColumnList
            // 
            this.comboBoxPublicNumberColumnList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPublicNumberColumnList.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxPublicNumberColumnList, "comboBoxPublicNumberColumnList");
            this.comboBoxPublicNumberColumnList.Name = "comboBoxPublicNumberColumnList";
            this.comboBoxPublicNumberColumnList.SelectedIndexChanged += new System.EventHandler(this.comboBoxPublicNumberColumnList_SelectedIndexChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBoxUserNameColumnList
            // 
            this.comboBoxUserNameColumnList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUserNameColumnList.FormattingEnabled = true;
            resources.ApplyResources(this.comboBoxUserNameColumnList, "comboBoxUserNameColumnList");
            this.comboBoxUserNameColumnList.Name = "comboBoxUserNameColumnList";
            this.comboBoxUserNameColumnList.SelectedIndexChanged += new System.EventHandler(this.comboBoxUserNameColumnList_SelectedIndexChanged);
            // 
            // openFileDialogExcelFile
            // 
            resources.ApplyResources(this.openFileDialogExcelFile, "openFileDialogExcelFile");
            // 
            // buttonMoreColumns
            // 
            resources.ApplyResources(this.buttonMoreColumns, "buttonMoreColumns");
            this.buttonMoreColumns.Name = "buttonMoreColumns";
            this.buttonMoreColumns.UseVisualStyleBackColor = true;
            this.buttonMoreColumns.Click += new System.EventHandler(this.buttonMoreColumns_Click);
            // 
            // ExcelImportForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ExcelImportForm";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonSelectExcelFile;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxExcelFile;
        private System.Windows.Forms.OpenFileDialog openFileDialogExcelFile;
        private System.Windows.Forms.ComboBox comboBoxSelectedSheet;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxPublicNumberColumnList;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxUserNameColumnList;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxFirstNumber;
        private System.Windows.Forms.TextBox textBoxFirstName;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxFirstEMail;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox comboBoxEMailColumnList;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxFirstNTAccount;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBoxNTAccountColumnList;
        private System.Windows.Forms.CheckBox checkBoxNTAccount;
        private System.Windows.Forms.Button buttonMoreColumns;
    }
}
