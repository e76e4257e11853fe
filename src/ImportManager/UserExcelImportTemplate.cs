using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Principal;
using SWConfigDataSharedLib.Tracing;

namespace DirectoryHelper.ImportManager
{
  /// <summary>
  /// The rows that ExcelImportForm read from the workbook, passed to the import manager by
  /// ProgressForm.
  /// </summary>
  public class UserExcelImportTemplate
  {
    static STraceInfo ClassTrace = new STraceInfo(TraceModules.General, typeof(UserExcelImportTemplate));

    private List<string[]> m_Users = new List<string[]>();

    public void AddUser(string name, string number, string email, string ntAccount, string comment)
    {
      m_Users.Add(new string[] { name, number, email, ntAccount, comment });
    }

    /// <summary>Reports the number of rows, then steps the progress bar once per user.</summary>
    public void AddExcelUsers(UserImportManager importManager, BackgroundWorker worker)
    {
      worker.ReportProgress(0, m_Users.Count);
      foreach (string[] user in m_Users)
      {
        SecurityIdentifier sid = null;
        if (user[3].Length > 0)
          sid = TranslateNTAccount(user[3]);
        importManager.addUser(user[0], user[1], sid, user[2], user[4], importManager.generatePIN, m_Users.Count);
        worker.ReportProgress(-1, 1);
      }
    }

    /// <summary>
    /// The SID of a Windows account (DOMAIN\name); an account that can't be resolved is traced
    /// and gives null.
    /// </summary>
    public static SecurityIdentifier TranslateNTAccount(string ntAccount)
    {
      try
      {
        return (SecurityIdentifier)new NTAccount(ntAccount).Translate(typeof(SecurityIdentifier));
      }
      catch (Exception e)
      {
        ClassTrace.TraceWarning("TranslateNTAccount", "Windows account {0} not resolved: {1}", ntAccount, e.Message);
        return null;
      }
    }
  }
}
