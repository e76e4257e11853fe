// Stand-in for the configuration server's client library: locations, groups, profiles, port
// bundles with their number ranges, internal and public numbers, the global configuration and
// the number routing of the server.
using System;
using System.Collections.Generic;
using System.Linq;
using SWConfigDataClientLib.Data;
using SWConfigDataClientLib.Proxies.Locations;
using SWConfigDataSharedLib.Exceptions;
using SWConfigDataSharedLib.Helpers;

namespace SWConfigDataClientLib.Proxies
{
  public class ProfileEntry
  {
    public int ProfileID;
    public string Name;
  }
}

namespace SWConfigDataClientLib.Proxies.Locations
{
  public class LocationEntry : SEntry
  {
    public int LocationID { get; set; }
    public string Name { get; set; }
    public string CountryCode { get; set; }
    public string AreaCode { get; set; }
    public string DefaultPublicAccessPrefix { get; set; }
    public string LongDistanceCallPrefix { get; set; }
    public string InternationalCallPrefix { get; set; }

    internal override int Key
    {
      get { return LocationID; }
      set { LocationID = value; }
    }
  }

  public class LocationPrimaryCollection : SPrimaryCollection<LocationEntry> { }

  public class LocationEnum : SEnum<LocationEntry, LocationPrimaryCollection>
  {
    internal LocationEnum(LibManager lib) : base(lib) { }

    protected override List<LocationEntry> Table
    {
      get { return m_Lib.Store.Locations; }
    }

    /// <summary>The location whose "+country area" is the longest start of the number.</summary>
    public LocationEntry GetLocationFromLocalCollectionByCanonicalNumber(string number)
    {
      LocationEntry location = PrimaryCollection
        .Where(l => number.StartsWith("+" + l.CountryCode + l.AreaCode))
        .OrderByDescending(l => l.CountryCode.Length + l.AreaCode.Length).FirstOrDefault();
      if (location == null)
        throw new SArgumentException(String.Format("No location for the number {0}.", number));
      return location;
    }
  }
}

namespace SWConfigDataClientLib.Proxies.Groups
{
  public class GroupEntry : SEntry
  {
    public int GroupID { get; set; }
    public string Name { get; set; }
    public bool IsEveryone { get; set; }

    internal override int Key
    {
      get { return GroupID; }
      set { GroupID = value; }
    }
  }

  public class GroupPrimaryCollection : SPrimaryCollection<GroupEntry> { }

  public class GroupEnum : SEnum<GroupEntry, GroupPrimaryCollection>
  {
    internal GroupEnum(LibManager lib) : base(lib) { }

    protected override List<GroupEntry> Table
    {
      get { return m_Lib.Store.Groups; }
    }

    public void ExceuteEveryoneGroupFilter(bool everyone, OrderByList order)
    {
      Execute(g => g.IsEveryone == everyone, order);
    }
  }
}

namespace SWConfigDataClientLib.Proxies.PortBundle
{
  public enum PortNumberRangeType { PublicNumberRange }

  public class PortNumberRangeEntry
  {
    public PortNumberRangeType NumberType;
    public string CountryCode;
    public string AreaCode;
    public string HeadNumber;
    public string TailNumberStart;
    public string TailNumberEnd;
  }

  public class PortEntry
  {
    public List<PortNumberRangeEntry> PortNumberRangeEntryCollection = new List<PortNumberRangeEntry>();
  }

  public class PortBundleEntry : SEntry
  {
    public int PortBundleID;
    public string Name;
    public List<PortEntry> PortEntryCollection = new List<PortEntry>();

    internal override int Key
    {
      get { return PortBundleID; }
      set { PortBundleID = value; }
    }
  }

  public class PortBundlePrimaryCollection : SPrimaryCollection<PortBundleEntry> { }

  public class PortBundleEnum : SEnum<PortBundleEntry, PortBundlePrimaryCollection>
  {
    internal PortBundleEnum(LibManager lib) : base(lib) { }

    protected override List<PortBundleEntry> Table
    {
      get { return m_Lib.Store.PortBundles; }
    }
  }
}

namespace SWConfigDataClientLib.Proxies.InternalNumbers
{
  public class PublicNumberEntry
  {
    public int InternalNumberID;
    public string Number;
    public bool Hide;
  }

  public class InternalNumberEntry
  {
    public int InternalNumberID;
    public string Number;
    public List<PublicNumberEntry> PublicNumberEntryCollection = new List<PublicNumberEntry>();
  }

  /// <summary>The users' internal numbers, with the public numbers stored for each.</summary>
  public class InternalNumberEnum
  {
    private LibManager m_Lib;
    private List<InternalNumberEntry> m_Collection = new List<InternalNumberEntry>();

    internal InternalNumberEnum(LibManager lib)
    {
      m_Lib = lib;
    }

    public void ExecuteIDFilter(int id)
    {
      m_Collection.Clear();
      foreach (var number in m_Lib.Store.Users.SelectMany(u => u.InternalNumberEntryCollection).Where(n => n.InternalNumberID == id))
      {
        InternalNumberEntry entry = new InternalNumberEntry { InternalNumberID = id, Number = number.Number };
        entry.PublicNumberEntryCollection.AddRange(m_Lib.Store.PublicNumbers.Where(p => p.InternalNumberID == id)
          .Select(p => new PublicNumberEntry { InternalNumberID = id, Number = p.Number, Hide = p.Hide }));
        m_Collection.Add(entry);
      }
    }

    public bool MoveFirst()
    {
      return m_Collection.Count > 0;
    }

    public InternalNumberEntry GetCurrentObject()
    {
      return m_Collection[0];
    }

    public void Update()
    {
      foreach (InternalNumberEntry entry in m_Collection)
      {
        m_Lib.Store.PublicNumbers.RemoveAll(p => p.InternalNumberID == entry.InternalNumberID);
        foreach (PublicNumberEntry publicNumber in entry.PublicNumberEntryCollection)
        {
          publicNumber.InternalNumberID = entry.InternalNumberID;
          m_Lib.Store.PublicNumbers.Add(publicNumber);
        }
      }
      m_Lib.Store.Save();
    }
  }
}

namespace SWConfigDataClientLib.Proxies.PublicNumbers
{
  public class PublicNumberEnum { }
}

namespace SWConfigDataClientLib.Proxies.Admin
{
  public class AdminFacade { }
}

namespace SWConfigDataClientLib.Proxies.GlobalConfig
{
  public class GlobalConfigItems
  {
    public void FreeForReuse() { }
  }

  public class GlobalConfigEntry : SEntry
  {
    public string MailServer;
    public string VoiceMailSenderAddress;
    public bool UseSMTPAuthentication;
    public string SMTPUser;
    public string SMTPPasswordDecrypted;

    internal override int Key { get; set; }

    public bool IsMailServerNull { get { return String.IsNullOrEmpty(MailServer); } }
    public bool IsVoiceMailSenderAddressNull { get { return String.IsNullOrEmpty(VoiceMailSenderAddress); } }
    public bool IsSMTPUserNull { get { return SMTPUser == null; } }
    public bool IsSMTPPasswordNull { get { return SMTPPasswordDecrypted == null; } }
  }
}

namespace SWConfigDataClientLib.Proxies.IppbxServer
{
  public enum CallingPartyType { Caller }

  public class IppbxServerFacade
  {
    private LibManager m_Lib;

    internal IppbxServerFacade(LibManager lib)
    {
      m_Lib = lib;
    }

    /// <summary>
    /// Routes a number as the given user would dial it and gives it in canonical form: the
    /// location's public access prefix is taken off, then an international prefix becomes '+',
    /// a long-distance prefix '+' and the country code, and a local number gets '+', the country
    /// and the area code. A number of only prefixes matches no route and gives "".
    /// </summary>
    public void GetMatchingRoutedNumberEntries(string number, string extension, int userID, CallingPartyType callingParty, SDateTime time, bool ignoreRouting,
      out int matchingRoutedNumberCount, out int removedCallPrefixNumberCount, out string newNumber)
    {
      int locationID = m_Lib.Store.Users.First(u => u.UserID == userID).LocationID;
      LocationEntry location = m_Lib.Store.Locations.First(l => l.LocationID == locationID);
      string digits = NumberHelper.removeNonValidChars(number);
      removedCallPrefixNumberCount = 0;
      if (!NumberHelper.IsNumberCanonical(digits))
      {
        if (location.DefaultPublicAccessPrefix.Length > 0 && digits.StartsWith(location.DefaultPublicAccessPrefix))
        {
          removedCallPrefixNumberCount = location.DefaultPublicAccessPrefix.Length;
          digits = digits.Substring(removedCallPrefixNumberCount);
        }
        if (digits.StartsWith(location.InternationalCallPrefix))
          digits = "+" + digits.Substring(location.InternationalCallPrefix.Length);
        else if (digits.StartsWith(location.LongDistanceCallPrefix))
          digits = "+" + location.CountryCode + digits.Substring(location.LongDistanceCallPrefix.Length);
        else if (digits.Length > 0)
          digits = "+" + location.CountryCode + location.AreaCode + digits;
      }
      newNumber = digits.Length > 1 ? digits : "";
      matchingRoutedNumberCount = newNumber.Length > 0 ? 1 : 0;
    }
  }
}
