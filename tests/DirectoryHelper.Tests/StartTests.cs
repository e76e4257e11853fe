/*
 * Checks that a new manager loads the seed config data: profile ID 2 and one number range. It also
 * checks that the wizard starts on the source sheet, goes to the test user sheet when that source
 * is chosen, and comes back with Previous.
 */
using System.Windows.Forms;
using DirectoryHelper.ImportManager;
using DirectoryHelper.Wizzard;
using SWConfigDataClientLib.Proxies.PortBundle;
using Xunit;

namespace DirectoryHelper.Tests
{
  public class StartTests
  {
    [Fact]
    public void TheImportManagerLoadsTheServersData()
    {
      UserImportManager manager = TestData.NewManager();

      Assert.Equal(2, manager.UserDefaultValues.ProfileID);
      // Assert.Single fails unless there is exactly one range, and returns it.
      PortNumberRangeEntry range = Assert.Single(manager.GetAllNumberRanges());
      Assert.Equal("555", range.HeadNumber);
      Assert.Equal("1000", range.TailNumberStart);
    }

    [Fact]
    public void TheWizardGoesToTheChosenSourceAndBack()
    {
      WizzardForm wizzard = new WizzardForm(TestData.NewManager());
      Assert.IsType<SourceForm>(wizzard.CurrentSheet);

      TestData.Find<RadioButton>(wizzard.CurrentSheet.Form, "radioButtonTest").Checked = true;
      wizzard.Next();
      Assert.IsType<TestUserForm>(wizzard.CurrentSheet);
      // The test user sheet's first number starts from the range's TailNumberStart, "1000".
      Assert.Equal("1000", TestData.Find<TextBox>(wizzard.CurrentSheet.Form, "textBoxFirstNumber").Text);

      wizzard.Previous();
      Assert.IsType<SourceForm>(wizzard.CurrentSheet);
    }
  }
}
