/*
 * Starts the program: builds the import manager on a library connection, sets up the mail sender
 * from the e-mail settings the server returns, then runs the wizard with that one manager until
 * the window closes.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using DirectoryHelper.Wizzard;
using SWConfigDataClientLib;

namespace DirectoryHelper
{
  static class Program
  {
    public static ResourceManager sResourceManager = Properties.Resources.ResourceManager;

    /// <summary>
    /// Connects to the configuration server, sets up the mail server it names and runs the
    /// wizard.
    /// </summary>
    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      LibManager libManager = UserImportManager.CreateLibManager();
      UserImportManager importManager = new UserImportManager(libManager);
      String server, from, user, password;
      bool smtpAuthentication;
      // When this call returns false, Setup is skipped and EMailConfig keeps its server, sender
      // and credential unset.
      if (importManager.getServerEmailConfiguration(out server, out from, out smtpAuthentication, out user, out password))
        EMailConfig.Setup(server, from, smtpAuthentication, user, password);
      Application.Run(new WizzardForm(importManager));
    }
  }
}
