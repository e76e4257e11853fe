using System;
using System.ComponentModel;
using System.Security.Principal;

namespace DirectoryHelper.ImportManager
{
  /// <summary>
  /// The settings of TestUserForm: NumberNewUsers users named NamePrefix + (FirstPostfix + i),
  /// numbered NumberPrefix + (FirstNumberPostFix + i) when GenerateNumber is set, with the
  /// Windows account NTDomain\NTNamePrefix(NTNameFirstPostfix + i) when AssignWindowsUser is set.
  /// </summary>
  public class UserGenerationTemplate
  {
    public int NumberNewUsers;
    public string NamePrefix;
    public int FirstPostfix;
    public bool GenerateNumber;
    public string NumberPrefix;
    public long FirstNumberPostFix;
    public bool AssignWindowsUser;
    public string NTDomain;
    public string NTNamePrefix;
    public int NTNameFirstPostfix;

    /// <summary>
    /// Adds the users to the import manager; each user steps the progress bar, whose maximum
    /// ProgressForm has set to NumberNewUsers.
    /// </summary>
    public void AddUsers(UserImportManager importManager, BackgroundWorker worker)
    {
      for (int i = 0; i < NumberNewUsers; i++)
      {
        string number = "";
        if (GenerateNumber)
          number = NumberPrefix + (FirstNumberPostFix + i);
        SecurityIdentifier sid = null;
        if (AssignWindowsUser)
          sid = UserExcelImportTemplate.TranslateNTAccount(NTDomain + "\\" + NTNamePrefix + (NTNameFirstPostfix + i));
        importManager.addUser(NamePrefix + (FirstPostfix + i), number, sid, "", "", importManager.generatePIN, NumberNewUsers);
        worker.ReportProgress(-1, 1);
      }
    }
  }
}
