/*
 * Checks the number rules. The theory builds UserNumbers for a location, a found number and chosen
 * default values. The other tests go through addUser to check the LAN phone PIN and the choice of
 * location by number. Each case starts from a fresh copy of the seed data.
 */
using System.Linq;
using DirectoryHelper.ImportManager;
using Xunit;

namespace DirectoryHelper.Tests
{
  public class NumberRuleTests
  {
    [Theory]
    // Zurich has users, so the number is routed from one of them: canonical and national alike.
    [InlineData(1, true, true, 3, "+41 44 555 12 34", "+41445551234", "234")]
    [InlineData(1, true, true, 3, "044 555 12 34", "+41445551234", "234")]
    // Berlin has no user to route through: the number is only stripped.
    [InlineData(2, true, true, 3, "030 123 45 67", "0301234567", "567")]
    [InlineData(2, true, false, 3, "+49 30 123 45 67", "+49301234567", "")]
    // The internal number alone: the public one is worked out but not kept.
    [InlineData(1, false, true, 4, "+41 44 555 12 34", "", "1234")]
    [InlineData(1, true, true, 3, "12", "+414412", "12")]
    [InlineData(1, false, false, 3, "+41 44 555 12 34", "", "")]
    public void UserNumbersFollowTheLocationAndTheChosenNumbers(int locationID, bool importPublic, bool createInternal, int digits,
      string found, string publicNumber, string internalNumber)
    {
      UserImportManager manager = TestData.NewManager();
      UserDefaultValues values = new UserDefaultValues { importPublic = importPublic, createInternal = createInternal, DigitsOfInternalNumber = digits };

      // The name "x" and the null second argument do not enter the expected numbers here.
      UserNumbers numbers = new UserNumbers(manager, null, manager.GetAllLocations().Single(l => l.LocationID == locationID), "x", found, values);

      Assert.Equal(publicNumber, numbers.PublicNumber);
      // A number too short to strip, such as "12", is prefixed with the location's code,
      // "+414412", and kept whole as internal number "12".
      Assert.Equal(internalNumber, numbers.InternalNumber);
    }

    [Theory]
    [InlineData("+41 44 555 12 34", false, 1, "1234")]
    [InlineData("+41 44 555 12 34", false, 1000, "51234")]
    [InlineData("12", false, 1, null)]
    [InlineData("+41 44 555 12 34", true, 1, null)]
    [InlineData("+41 44 555 12 34", true, 1000, null)]
    public void ThePinIsTheNumbersLastDigitsOrGenerated(string number, bool generate, int userCount, string pin)
    {
      UserImportManager manager = TestData.ReadyManager();

      manager.addUser("P", number, null, "", "", generate, userCount);

      string lanPhonePin = manager.NewUserList.Single().LanPhonePin;
      // Up to 998 users the PIN has four digits, above that five.
      Assert.Matches(userCount > 998 ? "^[0-9]{5}$" : "^[0-9]{4}$", lanPhonePin);
      // With one user the PIN is the number's last four digits, "1234"; with 1000 users it is the
      // last five, "51234". Null marks cases where only the format is checked: "12" is too short
      // and a PIN is made instead, and with generate set the PIN is always made.
      if (pin != null)
        Assert.Equal(pin, lanPhonePin);
    }

    [Fact]
    public void TheLocationIsDetectedByTheNumber()
    {
      UserImportManager manager = TestData.ReadyManager();
      manager.UserDefaultValues.DetectLocationByTelephoneNumber = true;

      manager.addUser("Berlin", "+49 30 123 45 67", null, "", "", true, 2);
      manager.addUser("Paris", "+33 1 23 45 67 89", null, "", "", true, 2);

      // The Berlin number gives location 2. The Paris number matches no location and gets the
      // default location 1 that ReadyManager sets.
      Assert.Equal(new[] { 2, 1 }, manager.NewUserList.Select(u => u.LocationID));
    }
  }
}
