using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using DirectoryHelper.Wizzard;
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
  
    /// <summary>A form's control by its name.</summary>
    public static T Find<T>(Control parent, string name) where T : Control
    {
      return (T)parent.Controls.Find(name, true)[0];
    }

    /// <summary>Runs open while a timer answers each modal dialog it shows with OK; gives their titles.</summary>
    public static List<string> Answer(Action open)
    {
      List<string> titles = new List<string>();
      Timer timer = new Timer { Interval = 100 };
      timer.Tick += delegate
      {
        Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
        if (!dialog.Modal)
          return;
        titles.Add(dialog.Text);
        ((Button)dialog.AcceptButton).PerformClick();
      };
      timer.Start();
      open();
      timer.Stop();
      return titles;
    }

    /// <summary>The wizard after the test user sheet's Next with the given names and count.</summary>
    public static WizzardForm EnterTestUsers(UserImportManager manager, string prefix, string postfix, string count)
    {
      WizzardForm wizzard = new WizzardForm(manager);
      wizzard.Show();
      Find<RadioButton>(wizzard.CurrentSheet.Form, "radioButtonTest").Checked = true;
      wizzard.Next();
      Find<TextBox>(wizzard.CurrentSheet.Form, "textBoxNamePrefix").Text = prefix;
      Find<TextBox>(wizzard.CurrentSheet.Form, "textBoxNamePostfix").Text = postfix;
      Find<TextBox>(wizzard.CurrentSheet.Form, "textBoxNumberUsers").Text = count;
      wizzard.Next();
      return wizzard;
    }
  }
}
