// Stand-in for the configuration server's client library: the users, with their internal
// numbers, group memberships, Windows accounts and configuration blob.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using SWConfigDataClientLib.Data;
using SWConfigDataSharedLib.Exceptions;

namespace SWConfigDataClientLib.Proxies.Users
{
  public enum FaxType { DISABLED }
  public enum SIPAuthMode { USERID }
  public enum LoginDeviceType { HTTP_PHONECLIENT }

  public class InternalNumberEntry
  {
    public int InternalNumberID;
    public string Number;
    public bool Hide;
  }

  public class MembershipEntry
  {
    public int GroupID;
  }

  public class UserNTAccountEntry
  {
    public string NTAccount;
  }

  public class PreferredPublicNumberEntry { }

  public abstract class UserEntryBase : SEntry
  {
    /// <summary>The user's folder below the server's share.</summary>
    public string ScriptPath
    {
      get { return ((UserEntry)this).Name; }
    }
  }

  public class UserEntry : UserEntryBase
  {
    public int UserID { get; set; }
    public string Name { get; set; }
    public string H323Alias { get; set; }
    public string LanPhonePin { get; set; }
    public string EMailAddr { get; set; }
    public string Comment { get; set; }
    public int LocationID { get; set; }
    public int ProfileID { get; set; }
    public bool AutoLogin { get; set; }
    public bool Locked { get; set; }
    public bool H323LoginAllowed { get; set; }
    public int NewVoicemail { get; set; }
    public FaxType FaxType { get; set; }
    public bool CodecG711 { get; set; }
    public bool CodecG729 { get; set; }
    public bool CodecT38 { get; set; }
    public bool ConferenceUser { get; set; }
    public bool SIPLoginAllowed { get; set; }
    public SIPAuthMode SIPAuthMode { get; set; }
    public string SIPPasswordDecrypted { get; set; }
    public string SIPUserID { get; set; }
    public string SIPUserName { get; set; }
    public LoginDeviceType LoginDeviceType { get; set; }
    public bool ACDEnabled { get; set; }
    public bool DefaultFwd { get; set; }
    public string DefaultFwdNum { get; set; }
    public bool DelPhoneCallListOnExit { get; set; }
    public bool DelPhoneCBListOnExit { get; set; }
    public bool DelRedialListOnExit { get; set; }
    public bool DisableLCRForNextCall { get; set; }
    public bool EnablePhoneCallList { get; set; }
    public bool FwdOnBusy { get; set; }
    public string FwdOnBusyNumber { get; set; }
    public bool FwdOnNoAnswer { get; set; }
    public string FwdOnNoAnswerNumber { get; set; }
    public int FwdOnNoAnswerTimeout { get; set; }
    public bool FwdSecCall { get; set; }
    public int MaxPhoneCallListLen { get; set; }
    public int MaxRedialListLen { get; set; }
    public int MaxVoiceMailRecLen { get; set; }
    public int RecordingCodec { get; set; }
    public bool RedialImmediately { get; set; }
    public bool SecondCallEnabled { get; set; }
    public bool SuppressOwnNumber { get; set; }
    public byte[] ConfigData;
    public List<InternalNumberEntry> InternalNumberEntryCollection = new List<InternalNumberEntry>();
    public List<MembershipEntry> MembershipEntryCollection = new List<MembershipEntry>();
    public List<UserNTAccountEntry> UserNTAccountEntryCollection = new List<UserNTAccountEntry>();

    internal override int Key
    {
      get { return UserID; }
      set { UserID = value; }
    }

    public UserEntry Clone()
    {
      return (UserEntry)CloneEntry();
    }

    public byte[] GetUserConfigData()
    {
      return ConfigData;
    }

    /// <summary>Stores the blob on the server at once, for a user that is stored already.</summary>
    public void SetUserConfigData(byte[] data)
    {
      ConfigData = data;
      Lib.Store.Users.First(u => u.UserID == UserID).ConfigData = data;
      Lib.Store.Save();
    }
  }

  public class UserEntrySortableCollection : List<UserEntry>
  {
    public UserEntrySortableCollection(IEnumerable<UserEntry> entries) : base(entries) { }
  }

  public class UserPrimaryCollection : SPrimaryCollection<UserEntry>
  {
    public bool ContainsEntryInLocalCollectionByName(string name)
    {
      return this.Any(u => String.Equals(u.Name, name, StringComparison.OrdinalIgnoreCase));
    }

    public bool ContainsEntryInLocalCollectionByLanPhonePin(string pin)
    {
      return this.Any(u => u.LanPhonePin == pin);
    }

    public UserEntrySortableCollection CreateSortableFilterCollection()
    {
      return new UserEntrySortableCollection(this);
    }
  }

  public class UserEnum : SEnum<UserEntry, UserPrimaryCollection>
  {
    internal UserEnum(LibManager lib) : base(lib) { }

    protected override List<UserEntry> Table
    {
      get { return m_Lib.Store.Users; }
    }

    /// <summary>Users whose name matches the pattern; '%' stands for any text.</summary>
    public void ExecuteNameFilter(string pattern, OrderByList order)
    {
      Regex regex = new Regex("^" + Regex.Escape(pattern).Replace("%", ".*") + "$", RegexOptions.IgnoreCase);
      Execute(u => regex.IsMatch(u.Name), order);
    }

    public void ExecuteLocationFilter(int locationID, OrderByList order)
    {
      Execute(u => u.LocationID == locationID, order);
    }

    public ValueListCollection getValueLists(ValueLists lists)
    {
      ValueListCollection collection = new ValueListCollection();
      if ((lists & ValueLists.LOCATION) != 0)
        collection.Add(ValueLists.LOCATION.ToString(), ToValueList(m_Lib.Store.Locations.Select(l => new ValueItem { Key = l.LocationID, Text = l.Name })));
      if ((lists & ValueLists.GROUP) != 0)
        collection.Add(ValueLists.GROUP.ToString(), ToValueList(m_Lib.Store.Groups.Select(g => new ValueItem { Key = g.GroupID, Text = g.Name })));
      if ((lists & ValueLists.PROFILE) != 0)
        collection.Add(ValueLists.PROFILE.ToString(), ToValueList(m_Lib.Store.Profiles.Select(p => new ValueItem { Key = p.ProfileID, Text = p.Name })));
      return collection;
    }

    private static ValueList ToValueList(IEnumerable<ValueItem> items)
    {
      ValueList list = new ValueList();
      list.AddRange(items);
      return list;
    }

    /// <summary>The server refuses a second user of the same name and an internal number in use.</summary>
    protected override void Validate(UserEntry entry)
    {
      foreach (UserEntry other in Table.Where(u => u.UserID != entry.UserID))
      {
        if (String.Equals(other.Name, entry.Name, StringComparison.OrdinalIgnoreCase))
          throw new SArgumentException(String.Format("A user named {0} exists already.", entry.Name));
        foreach (InternalNumberEntry number in entry.InternalNumberEntryCollection)
          if (other.InternalNumberEntryCollection.Any(n => n.Number == number.Number))
            throw new SArgumentException(String.Format("The internal number {0} is in use.", number.Number));
      }
    }

    protected override void OnInsert(UserEntry entry)
    {
      base.OnInsert(entry);
      foreach (InternalNumberEntry number in entry.InternalNumberEntryCollection)
        if (number.InternalNumberID == 0)
          number.InternalNumberID = m_Lib.Store.NewID();
    }

    protected override void OnDelete(UserEntry entry)
    {
      foreach (InternalNumberEntry number in entry.InternalNumberEntryCollection)
        m_Lib.Store.PublicNumbers.RemoveAll(p => p.InternalNumberID == number.InternalNumberID);
    }
  }
}
