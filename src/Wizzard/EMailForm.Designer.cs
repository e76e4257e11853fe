namespace DirectoryHelper.Wizzard
{
  partial class EMailForm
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
      this.checkBoxSendEMail = new System.Windows.Forms.CheckBox();
      this.label1 = new System.Windows.Forms.Label();
      this.textBoxSubject = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.richTextBoxTemplate = new DirectoryHelper.RichTextBoxPrintCtrl();
      this.SuspendLayout();
      this.checkBoxSendEMail.AutoSize = true;
      this.checkBoxSendEMail.Checked = true;
      this.checkBoxSendEMail.Location = new System.Drawing.Point(20, 16);
      this.checkBoxSendEMail.Name = "checkBoxSendEMail";
      this.checkBoxSendEMail.Text = "Send a welcome e-mail to each new user with an e-mail address";
      this.checkBoxSendEMail.CheckedChanged += new System.EventHandler(this.checkBoxSendEMail_CheckedChanged);
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(20, 52);
      this.label1.Name = "label1";
      this.label1.Text = "Subject:";
      this.textBoxSubject.Location = new System.Drawing.Point(100, 49);
      this.textBoxSubject.Name = "textBoxSubject";
      this.textBoxSubject.Size = new System.Drawing.Size(470, 20);
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point(20, 84);
      this.label2.Name = "label2";
      this.label2.Text = "Message (<UserName>, <LanPhonePin>, <InternalNumber> and <PublicNumber> are filled in):";
      this.richTextBoxTemplate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
      this.richTextBoxTemplate.Location = new System.Drawing.Point(20, 104);
      this.richTextBoxTemplate.Name = "richTextBoxTemplate";
      this.richTextBoxTemplate.Size = new System.Drawing.Size(550, 260);
      this.ClientSize = new System.Drawing.Size(600, 380);
      this.Controls.Add(this.checkBoxSendEMail);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.textBoxSubject);
      this.Controls.Add(this.label2);
      this.Controls.Add(this.richTextBoxTemplate);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "EMailForm";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private System.Windows.Forms.CheckBox checkBoxSendEMail;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBoxSubject;
    private System.Windows.Forms.Label label2;
    private DirectoryHelper.RichTextBoxPrintCtrl richTextBoxTemplate;
  }
}
