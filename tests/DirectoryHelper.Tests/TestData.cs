using System;
using System.IO;
using DirectoryHelper.ImportManager;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DirectoryHelper.Tests
{
  /// <summary>A fresh copy of the stand-in server's seed data for each import manager.</summary>
  static class TestData
  {
    public static UserImportManager NewManager()
    {
      string path = Path.Combine(Path.GetTempPath(), "ConfigData-" + Guid.NewGuid() + ".xml");
      File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ConfigData.xml"), path);
      Environment.SetEnvironmentVariable("SWCONFIGDATA_FILE", path);
      return new UserImportManager(UserImportManager.CreateLibManager());
    }

    /// <summary>A manager with the default values the default values sheet sets, ready to read users.</summary>
    public static UserImportManager ReadyManager()
    {
      UserImportManager manager = NewManager();
      manager.UserDefaultValues.DefaultLocationID = 1;
      manager.UserDefaultValues.GroupIDs = new int[0];
      manager.UserDefaultValues.importPublic = true;
      manager.UserDefaultValues.createInternal = true;
      manager.emailNotification = false;
      manager.clearNewUsers();
      return manager;
    }
  }
}
