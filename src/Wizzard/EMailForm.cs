/*
 * Lets the user choose whether new users get a welcome e-mail, and edit its subject and RTF body.
 * The subject and body are loaded from the application settings when the sheet is built, and
 * written back each time Next leaves the sheet. onShow asks the import manager for the server's
 * mail configuration and, when none is reported, turns the option off and locks it. onNext hands
 * the checkbox state to the import manager as its notification flag.
 */
using System;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;

namespace DirectoryHelper.Wizzard
{
  /// <summary>
  /// Sheet for the welcome e-mail: whether to send it, its subject and its RTF template with the
  /// placeholders &lt;UserName&gt;, &lt;LanPhonePin&gt;, &lt;InternalNumber&gt; and
  /// &lt;PublicNumber&gt;. Without a mail server on the configuration server it stays off.
  /// </summary>
  public partial class EMailForm : Form, IWizzardSheet
  {
    protected IWizzard wizzard;
    protected UserImportManager userImportManager;

    public EMailForm(IWizzard wizzard, UserImportManager userImportManager)
    {
      InitializeComponent();
      this.wizzard = wizzard;
      this.userImportManager = userImportManager;
      Properties.Settings settings = new Properties.Settings();
      textBoxSubject.Text = settings.Subject;
      // The template is read here as Rtf and onNext saves it as Rtf, so the stored setting keeps
      // its formatting.
      richTextBoxTemplate.Rtf = settings.EMailTemplate;
    }

    #region IWizzardSheet Members
    public void onShow()
    {
      wizzard.SetMaxSize(true);
      wizzard.SheetHeader = Properties.Resources.SheetHeader_EMail;
      wizzard.closeEnabled = true;
      wizzard.closeResult = DialogResult.Cancel;
      wizzard.closeText = Properties.Resources.Cancel;
      wizzard.finishEnabled = false;
      wizzard.nextEnabled = true;
      wizzard.previousEnabled = true;

      String server, from, user, password;
      bool smtpAuthentication;
      // Only the returned bool is used; the out values are ignored. Unchecking also fires
      // CheckedChanged, which disables the subject and template too, and no code here enables the
      // checkbox again.
      if (!userImportManager.getServerEmailConfiguration(out server, out from, out smtpAuthentication, out user, out password))
      {
        checkBoxSendEMail.Checked = false;
        checkBoxSendEMail.Enabled = false;
      }
    }

    public void onHide()
    { }

    public void onFinish()
    { }

    public void onPrevious(out int offset)
    {
      offset = 1;
    }

    public bool onNext(out int offset)
    {
      offset = 1;
      // The subject and template are saved whether or not the checkbox is on.
      userImportManager.emailNotification = checkBoxSendEMail.Checked;
      Properties.Settings settings = new Properties.Settings();
      settings.Subject = textBoxSubject.Text;
      settings.EMailTemplate = richTextBoxTemplate.Rtf;
      settings.Save();
      return true;
    }

    public void onCancel()
    { }

    public Form Form
    {
      get { return this; }
    }
    #endregion

    private void checkBoxSendEMail_CheckedChanged(object sender, EventArgs e)
    {
      textBoxSubject.Enabled = checkBoxSendEMail.Checked;
      richTextBoxTemplate.Enabled = checkBoxSendEMail.Checked;
    }
  }
}
