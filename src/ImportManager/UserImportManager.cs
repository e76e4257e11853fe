/*
 * Builds a list of new phone-system users, then saves them to the server one at a time and reports
 * on the result. addUser fills a fresh UserEntry with defaults, a LAN phone PIN and a random SIP
 * password, may copy settings from a chosen template user, and keeps the user's numbers in
 * userNumbersTable under the user's name. importUser later clones each listed entry, saves it
 * through its own UserEnum, attaches internal and public numbers, creates the user's share
 * directories and can send a welcome e-mail. addUser's existing-name and PIN checks see only users
 * already loaded into existingUsersEnum, so clearNewUsers or ExisitingUsers should run first.
 * GenerateReport reads the imported entries together with the same name table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using SWConfigDataClientLib;
using SWConfigDataClientLib.Proxies.Users;
using System.IO;
using SWConfigDataClientLib.Proxies.InternalNumbers;
using SWConfigDataSharedLib.Tracing;
using SWConfigDataClientLib.Data;
using SWConfigDataClientLib.Proxies;
using SWConfigDataClientLib.Proxies.Locations;
using SWConfigDataClientLib.Proxies.PublicNumbers;
using DirectoryHelper.ImportManager;
using SWConfigDataSharedLib.Exceptions;
using System.Security.Principal;
using SWConfigDataSharedLib.Helpers;
using SWConfigDataClientLib.Proxies.Groups;
using SWConfigDataClientLib.Proxies.PortBundle;
using DirectoryHelper;
using SWConfigDataSharedLib.Globalization;
using SWConfigDataClientLib.Proxies.GlobalConfig;
using SWConfigDataClientLib.Proxies.Admin;
using SWConfigDataClientLib.Proxies.IppbxServer;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.DirectoryServices;

namespace DirectoryHelper.ImportManager
{
  public class UserImportManager
  {
    protected LibManager libManager;
    protected String resultString;
    protected SBaseException resultException;
    /// <summary>
    /// Three separate enums from the same LibManager: userEnum holds the pending list that addUser
    /// builds, userImportEnum holds only the one entry importUser is saving, and existingUsersEnum
    /// holds users loaded from the server for duplicate checks and template lookups.
    /// </summary>
    protected UserEnum userEnum;
    protected UserEnum userImportEnum;
    protected UserEnum existingUsersEnum;
    protected InternalNumberEnum internalNumberEnum;
    protected PublicNumberEnum publicNumberEnum;
    protected LocationEnum locationEnum;
    protected List<PortNumberRangeEntry> numberRanges;
    /// <summary>
    /// Holds the entries read back from userImportEnum after saving, which carry server-assigned
    /// values such as UserID that the report prints; lastSuccessfullyImported instead holds the
    /// pending-list entries themselves, so clearSuccessfullyImported can find and remove them.
    /// </summary>
    protected List<UserEntry> successfullyImported;
    protected List<UserEntry> lastSuccessfullyImported;
    protected GroupEnum everyoneGroupEnum;
    protected bool importOnlyUsersWithPhoneNumber;
    protected UserDefaultValues userDefaultValues;
    protected ValueListCollection valueListCollection;
    /// <summary>
    /// Maps a user name to the UserNumbers built for it in addUser; importUser and GenerateReport
    /// look numbers up here by name.
    /// </summary>
    protected Hashtable userNumbersTable;


    static STraceInfo ClassTrace = new STraceInfo(TraceModules.General, typeof(UserImportManager));

    internal DirectoryHelper.Properties.Settings Settings;
    public bool allowLanPhone;
    public bool generatePIN;
    public bool emailNotification;
    public String DefaultLanPhonePIN;
    public String protocol;
    public int ImportRun;
    /// <summary>
    /// Both are set by SetDefaultUser: a clone of the template user whose settings addUser copies,
    /// and that user's config data, which importUser applies to each saved entry.
    /// </summary>
    private UserEntry m_DefaultUser = null;
    private byte[] m_Blob;
    public ImportSources ImportSource;

    public UserDefaultValues UserDefaultValues
    {
      get { return userDefaultValues; }
    }


    private UserGenerationTemplate m_UserGenerationTemplate;

    public UserGenerationTemplate UserGenerationTemplate
    {
      get { return m_UserGenerationTemplate; }
      set { m_UserGenerationTemplate = value; } 
    }

    private UserDirectoryImportTemplate m_UserDirectoryImportTemplate;

    public UserDirectoryImportTemplate UserDirectoryImportTemplate
    {
      get { return m_UserDirectoryImportTemplate; }
      set { m_UserDirectoryImportTemplate = value; }
    }

    private UserExcelImportTemplate m_UserExcelImportTemplate;

    public UserExcelImportTemplate UserExcelImportTemplate
    {
      get { return m_UserExcelImportTemplate; }
      set { m_UserExcelImportTemplate = value; }
    }

    public UserEntrySortableCollection ExisitingUsers

    {
      get
      {
        OrderByList OBList = new OrderByList();
        OBList.Add(new OrderBy("Name"));
        // The full list is loaded only while the local collection is empty, so after the first
        // read the same loaded users are returned until something clears it.
        if (existingUsersEnum.PrimaryCollection.Count == 0)
        {
          // A bare "%" matches every name, sorted by Name.
          existingUsersEnum.ExecuteNameFilter("%", OBList);
        }
        return existingUsersEnum.PrimaryCollection.CreateSortableFilterCollection();
      }
    }

    public UserEntrySortableCollection GetExisitingUsersWithPrefix(string prefix)
    {
      OrderByList OBList = new OrderByList();
      OBList.Add(new OrderBy("Name"));
      // Appends "%" to the prefix, the same pattern form that loads every user with a bare "%", so
      // "Sm" selects names that begin with "Sm".
      existingUsersEnum.ExecuteNameFilter(prefix + "%", OBList);
      return existingUsersEnum.PrimaryCollection.CreateSortableFilterCollection();
    }

    public void ClearExistingUserList()
    {
      ExisitingUsers.Clear();
    }

    /// <summary>
    /// RemoveAllExistingUsers
    /// Removes all Users from the Directory (Be Careful now!)
    /// </summary>
    public void RemoveAllExistingUsers()
    {
      // Update is the call that carries the removal of the loaded entries to the server, as in
      // importUser's rollback; only entries currently in the local collection are involved.
      existingUsersEnum.PrimaryCollection.RemoveAll();
      existingUsersEnum.Update();
    }


    public List<UserEntry> SuccessfullyImportedUserEntries
    {
      get { return successfullyImported; }
    }

    public ValueList Profiles
    {
      // The three value lists are fetched once in the constructor and looked up here by the enum
      // member's name.
      get { return valueListCollection[ValueLists.PROFILE.ToString()]; }
    }

    public ValueList Locations
    {
      get { return valueListCollection[ValueLists.LOCATION.ToString()]; }
    }

    public ValueList Groups
    {
      get { return valueListCollection[ValueLists.GROUP.ToString()]; }
    }

    public bool ImportOnlyUsersWithPhoneNumber
    {
      get { return importOnlyUsersWithPhoneNumber; }
      set { importOnlyUsersWithPhoneNumber = value; }
    }

    public UserPrimaryCollection NewUserList
    {
      get { return userEnum.PrimaryCollection; }
    }

    public void SetDefaultUser(int UserID)
    {
      // Zero means no template user: addUser then keeps its own defaults and importUser applies no
      // config data.
      if (UserID == 0)
      {
        m_DefaultUser = null;
        return;
      }
      existingUsersEnum.ExecuteIDFilter(UserID);
      // If the ID matches no user, the previous template user and config data are kept unchanged.
      if (existingUsersEnum.PrimaryCollection.Count == 1)
      {
        m_DefaultUser = existingUsersEnum.PrimaryCollection[0].Clone();
        m_Blob = existingUsersEnum.PrimaryCollection[0].GetUserConfigData();
      }
      // Clearing matters because ExisitingUsers reloads the full user list only when this
      // collection is empty; otherwise it would return just the template user.
      existingUsersEnum.PrimaryCollection.Clear();
    }

    public UserEntry DefaultUser
    {
      get { return m_DefaultUser; }
    }

    public UserImportManager(LibManager LibManager)
    {
      Settings = new DirectoryHelper.Properties.Settings();
      userNumbersTable = new Hashtable();
      libManager = LibManager;
      existingUsersEnum = libManager.GetUserEnum();
      userEnum = libManager.GetUserEnum();
      userImportEnum = libManager.GetUserEnum();
      internalNumberEnum = libManager.GetInternalNumberEnum();
      publicNumberEnum = libManager.GetPublicNumberEnum();
      locationEnum = libManager.GetLocationEnum();
      // All locations are loaded once here, since addUser looks them up locally by canonical
      // number and by primary key.
      locationEnum.ExecuteAllFilter(new OrderByList());
      everyoneGroupEnum = libManager.GetGroupEnum();
      // Loads the groups that isEveryoneGroup checks membership against.
      everyoneGroupEnum.ExceuteEveryoneGroupFilter(true, new OrderByList());
      successfullyImported = new List<UserEntry>();
      lastSuccessfullyImported = new List<UserEntry>();
      protocol = "";
      allowLanPhone = true;
      generatePIN = true;
      emailNotification = true;
      DefaultLanPhonePIN = "";
      random = new Random();
      canonicalDialUserEnum = libManager.GetUserEnum();
      m_AdminFacade = libManager.GetAdminFacade();
      m_IpPbxServerFacade = libManager.GetIppbxServerFacade();
      canonicalDialUser = null;

      // Only location, group and profile lists are requested; Profiles, Locations and Groups read
      // them from this collection.
      valueListCollection = userEnum.getValueLists(ValueLists.LOCATION | ValueLists.GROUP | ValueLists.PROFILE);
      userDefaultValues = new UserDefaultValues();
      string Profile = SResourceManager.Localize(SStringResources.local_subscriber_profile_name);
      // The default profile is the one whose text equals the localized subscriber profile name; if
      // none matches, ProfileID keeps the value UserDefaultValues starts with.
      foreach (ValueItem item in Profiles)
        if (item.Text.Equals(Profile))
        {
          userDefaultValues.ProfileID = (int)item.Key;
          break;
        }
      GlobalConfigItems globalConfigItems = libManager.GetGlobalConfigItems();
      // The internal number length is fixed at three digits here, and the global config items are
      // released right away.
      userDefaultValues.DigitsOfInternalNumber = 3;
      globalConfigItems.FreeForReuse();
    }




    internal UserEntry canonicalDialUser;
    internal UserEnum canonicalDialUserEnum;
    internal AdminFacade m_AdminFacade;
    internal IppbxServerFacade m_IpPbxServerFacade;
    private Random random;



    public UserNumbers getUserNumbers(String name)
    {
      return (UserNumbers)userNumbersTable[name];
    }


    public bool isEveryoneGroup(int GroupID)
    {
      // A group ID counts as the everyone group only if it is found among the groups loaded in the
      // constructor; a lookup miss raises SArgumentException, which becomes false, while any other
      // exception propagates.
      try
      {
        everyoneGroupEnum.GetObjectByPrimaryKey(GroupID);
        return true;
      }
      catch (SArgumentException)
      {
        return false;
      }
    }

    public void clearNewUsers()
    {
      // Empties the numbers table and the pending list, then reloads every existing user so the
      // next round of addUser calls checks names and PINs against the current server state.
      userNumbersTable.Clear();
      userEnum.Clear();
      existingUsersEnum.Clear();
      existingUsersEnum.ExecuteNameFilter("%", new OrderByList());
    }

    public List<PortNumberRangeEntry> GetAllNumberRanges()
    {
      // The ranges are collected on the first call only, by walking every port bundle, each port
      // in it and each range of that port; later calls return the same cached list without asking
      // the server again.
      if (numberRanges == null)
      {
        numberRanges = new List<PortNumberRangeEntry>();
        PortBundleEnum portBundleEnum = libManager.GetPortBundleEnum();
        portBundleEnum.ExecuteAllFilter(new OrderByList());
        foreach (PortBundleEntry portBundleEntry in portBundleEnum.PrimaryCollection)
        {
          foreach (PortEntry portEntry in portBundleEntry.PortEntryCollection)
          {
            foreach (PortNumberRangeEntry portNumberRangeEntry in portEntry.PortNumberRangeEntryCollection)
            {
              numberRanges.Add(portNumberRangeEntry);
            }
          }
        }
        portBundleEnum.FreeForReuse();
      }
      return numberRanges;
    }

    /// <summary>
    /// Draws four cryptographically random bytes and reduces them modulo maxValue, so the result
    /// lies from 0 to maxValue - 1; with 9999 it is at most 9998, which "d4" then formats with zero
    /// padding, as in 42 giving "0042".
    /// </summary>
    private static int NextPinValue(int maxValue)
    {
      byte[] bytes = new byte[4];
      using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
      {
        rng.GetBytes(bytes);
      }
      return (int)(BitConverter.ToUInt32(bytes, 0) % (uint)maxValue);
    }

    /// <summary>
    /// Makes a 16-character password, each character chosen by one random byte modulo the 62
    /// letters and digits.
    /// </summary>
    private static string NextSipPassword()
    {
      const string chars = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
      byte[] bytes = new byte[16];
      using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
      {
        rng.GetBytes(bytes);
      }
      StringBuilder password = new StringBuilder(bytes.Length);
      foreach (byte b in bytes)
        password.Append(chars[b % chars.Length]);
      return password.ToString();
    }

    public void addUser(String name, String number, SecurityIdentifier NTAccountSID, String EMailAddr, String Comment, Boolean generateLanPhonePin, int UserCount)
    {
      ClassTrace.Trace("addUser", "{0}", name);
      UserEntry userEntry = new UserEntry();
      String LanPhonePin = "";
      int LanPhonePinMax = 9999;
      String pinFormat = "d4";

      // The number is cleaned once here, so the PIN digits below and UserNumbers are both taken
      // from the cleaned form.
      number = NumberHelper.removeNonValidChars(number);

      // The PIN width depends on the caller's count plus all locally loaded existing users: a
      // total above 1000 gives five digits, above 10000 six.
      UserCount += existingUsersEnum.PrimaryCollection.Count;
      // A name already present among the loaded existing users or in the pending list is skipped
      // with a warning, and no entry or numbers are recorded.
      if (!existingUsersEnum.PrimaryCollection.ContainsEntryInLocalCollectionByName(name) && !userEnum.PrimaryCollection.ContainsEntryInLocalCollectionByName(name))
      {
        userEntry.H323Alias = name;
        userEntry.Name = name;
        userEntry.AutoLogin = allowLanPhone;
        // The PIN defaults to the number's last digits: "0301234567" gives "4567", a four-digit
        // "1234" fails the first test (4 - 4 is 0) and gives "234", and "123" gives "", which
        // forces a generated PIN below.
        if (number.Length - 4 > 0)
        {
          LanPhonePin = number.Substring(number.Length - 4);
        }
        else if (number.Length - 3 > 0)
        {
          LanPhonePin = number.Substring(number.Length - 3);
        }
        else
        {
          LanPhonePin = "";
        }
        // to big for 4 => use 5
        if (UserCount > 1000)
        {
          pinFormat = "d5";
          LanPhonePinMax = 99999;
          // At the five-digit width a number needs at least six digits: "0301234" gives "01234",
          // while a five-digit number gives "" and so a generated PIN.
          if (number.Length - 5 > 0)
          {
            LanPhonePin = number.Substring(number.Length - 5);
          }
          else
          {
            LanPhonePin = "";
          }
        }
        // to big for 5 => use 6
        if (UserCount > 10000)
        {
          pinFormat = "d6";
          LanPhonePinMax = 999999;
          // At the six-digit width the number needs at least seven digits, or the PIN is left
          // empty and generated below.
          if (number.Length - 6 > 0)
          {
            LanPhonePin = number.Substring(number.Length - 6);
          }
          else
          {
            LanPhonePin = "";
          }
        }
        // A PIN is generated when the caller asks for it or no digits could be taken from the
        // number; otherwise the digits taken from the number are used even if another user already
        // has them.
        if (generateLanPhonePin || LanPhonePin.Length == 0)
        {
          userEntry.LanPhonePin = NextPinValue(LanPhonePinMax).ToString(pinFormat);
          // Draws again while the PIN matches one among the loaded existing users or in the
          // pending list, up to 100 retries; after that the last drawn value is kept as it is.
          for (int i = 0; (existingUsersEnum.PrimaryCollection.ContainsEntryInLocalCollectionByLanPhonePin(userEntry.LanPhonePin)
                || userEnum.PrimaryCollection.ContainsEntryInLocalCollectionByLanPhonePin(userEntry.LanPhonePin)) && i < 100; i++)
            userEntry.LanPhonePin = NextPinValue(LanPhonePinMax).ToString(pinFormat);
        }
        else
          userEntry.LanPhonePin = LanPhonePin;

        userEntry.Locked = false;
        userEntry.H323LoginAllowed = true;
        userEntry.NewVoicemail = 0;
        userEntry.FaxType = FaxType.DISABLED;
        userEntry.CodecG711 = true;
        userEntry.CodecG729 = true;
        userEntry.CodecT38 = false;
        userEntry.ConferenceUser = false;
        userEntry.SIPLoginAllowed = true;
        userEntry.SIPAuthMode = SIPAuthMode.USERID;
        userEntry.SIPPasswordDecrypted = NextSipPassword();
        userEntry.SIPUserID = name;
        userEntry.SIPUserName = name;
        userEntry.LoginDeviceType = LoginDeviceType.HTTP_PHONECLIENT;
        userEntry.ProfileID = userDefaultValues.ProfileID;
        userEntry.LocationID = userDefaultValues.DefaultLocationID;
        // The default location stays when detection is off or when the lookup by canonical number
        // throws, for example on a number matching no location.
        if (userDefaultValues.DetectLocationByTelephoneNumber)
        {
          try
          {
            userEntry.LocationID = locationEnum.GetLocationFromLocalCollectionByCanonicalNumber(NumberHelper.removeNonValidChars(number)).LocationID;
          }
          catch { }
        }
        userEntry.EMailAddr = EMailAddr;
        userEntry.Comment = Comment;
        // The account SID is stored in its string form as the user's NT account link.
        if (NTAccountSID != null)
        {
          UserNTAccountEntry userNTAccountEntry = new UserNTAccountEntry();
          userNTAccountEntry.NTAccount = NTAccountSID.ToString();
          userEntry.UserNTAccountEntryCollection.Add(userNTAccountEntry);
        }

        // Every default group becomes a membership of the new user.
        foreach (int groupID in userDefaultValues.GroupIDs)
        {
          MembershipEntry membershipEntry = new MembershipEntry();
          membershipEntry.GroupID = groupID;
          userEntry.MembershipEntryCollection.Add(membershipEntry);
        }
        // These copies override the defaults set above, so with a template user the lock state,
        // codecs, SIP auth mode, login device type and AutoLogin all come from the template
        // instead.
        if (m_DefaultUser != null)
        {
          // der Rest der DefaultuserEinstellungen bleibt unbearbeitet
          userEntry.ACDEnabled = m_DefaultUser.ACDEnabled;
          userEntry.AutoLogin = m_DefaultUser.AutoLogin;
          userEntry.CodecG711 = m_DefaultUser.CodecG711;
          userEntry.CodecG729 = m_DefaultUser.CodecG729;
          userEntry.CodecT38 = m_DefaultUser.CodecT38;
          userEntry.DefaultFwd = m_DefaultUser.DefaultFwd;
          userEntry.DefaultFwdNum = m_DefaultUser.DefaultFwdNum;
          userEntry.DelPhoneCallListOnExit = m_DefaultUser.DelPhoneCallListOnExit;
          userEntry.DelPhoneCBListOnExit = m_DefaultUser.DelPhoneCBListOnExit;
          userEntry.DelRedialListOnExit = m_DefaultUser.DelRedialListOnExit;
          userEntry.DisableLCRForNextCall = m_DefaultUser.DisableLCRForNextCall;
          userEntry.EnablePhoneCallList = m_DefaultUser.EnablePhoneCallList;
          userEntry.FaxType = m_DefaultUser.FaxType;
          userEntry.FwdOnBusy = m_DefaultUser.FwdOnBusy;
          userEntry.FwdOnBusyNumber = m_DefaultUser.FwdOnBusyNumber;
          userEntry.FwdOnNoAnswer = m_DefaultUser.FwdOnNoAnswer;
          userEntry.FwdOnNoAnswerNumber = m_DefaultUser.FwdOnNoAnswerNumber;
          userEntry.FwdOnNoAnswerTimeout = m_DefaultUser.FwdOnNoAnswerTimeout;
          userEntry.FwdSecCall = m_DefaultUser.FwdSecCall;
          userEntry.H323LoginAllowed = m_DefaultUser.H323LoginAllowed;
          userEntry.Locked = m_DefaultUser.Locked;
          userEntry.LoginDeviceType = m_DefaultUser.LoginDeviceType;
          userEntry.MaxPhoneCallListLen = m_DefaultUser.MaxPhoneCallListLen;
          userEntry.MaxRedialListLen = m_DefaultUser.MaxRedialListLen;
          userEntry.MaxVoiceMailRecLen = m_DefaultUser.MaxVoiceMailRecLen;
          userEntry.RecordingCodec = m_DefaultUser.RecordingCodec;
          userEntry.RedialImmediately = m_DefaultUser.RedialImmediately;
          userEntry.SecondCallEnabled = m_DefaultUser.SecondCallEnabled;
          userEntry.SIPAuthMode = m_DefaultUser.SIPAuthMode;
          userEntry.SIPLoginAllowed = m_DefaultUser.SIPLoginAllowed;
          userEntry.SuppressOwnNumber = m_DefaultUser.SuppressOwnNumber;

        }

        try
        {
          // Checked again just before adding, so a name can appear only once in the pending list.
          if (!userEnum.PrimaryCollection.ContainsEntryInLocalCollectionByName(userEntry.Name))
          {
            userEnum.PrimaryCollection.Add(userEntry);
            ClassTrace.TraceInfo(String.Format("User {0} added to user import list.", userEntry.Name));
            // UserNumbers is built after the entry is added, so if it throws, the user stays in
            // the pending list while the catch below records empty numbers for it.
            UserNumbers uN = new UserNumbers(this, publicNumberEnum, locationEnum.GetObjectByPrimaryKey(userDefaultValues.DefaultLocationID), userEntry.Name, number, userDefaultValues);
            userNumbersTable.Add(userEntry.Name, uN);
          }
          else
          {
            ClassTrace.TraceWarning(String.Format("User {0} skipped, because user is duplicate in user import list.", userEntry.Name));
          }
        }
        catch (Exception e)
        {
          // The user is listed without numbers; the failed location lookup is not repeated, and
          // numbers already kept under the name stay.
          UserNumbers nwUN = new UserNumbers(this, publicNumberEnum, null, userEntry.Name, "", new UserDefaultValues());
          if (!userNumbersTable.ContainsKey(userEntry.Name))
            userNumbersTable.Add(userEntry.Name, nwUN);
          ClassTrace.TraceWarning(String.Format("User {0} caused error {1}.", name, e));
        }

      }
      else
      {
        ClassTrace.TraceWarning(String.Format("User {0} skipped, because user already exists.", name));
      }
    }

    public bool importUser(UserEntry userEntryOriginal, out String message)
    {
      try
      {
        // Working on a clone leaves the pending-list entry unchanged; userImportEnum is cleared so
        // its collection holds only this user and index 0 is always that user.
        UserEntry userEntry = userEntryOriginal.Clone();
        userImportEnum.Clear();
        // A user that never went through addUser has no entry here; the resulting null is used
        // below and ends up in the catch, returning false.
        UserNumbers uN = (UserNumbers)userNumbersTable[userEntry.Name];
        // When the user has any number, all existing internal number entries are replaced by
        // exactly one holding the internal number; a user with only a public number gets an empty
        // internal number here.
        if (uN.PublicNumber != null && uN.PublicNumber.Length > 0 || uN.InternalNumber.Length > 0)
        {
          SWConfigDataClientLib.Proxies.Users.InternalNumberEntry internalNumberEntry = new SWConfigDataClientLib.Proxies.Users.InternalNumberEntry();
          internalNumberEntry.Number = uN.InternalNumber;
          internalNumberEntry.Hide = false;
          while (userEntry.InternalNumberEntryCollection.Count > 0)
          {
            userEntry.InternalNumberEntryCollection.RemoveAt(0);
          }
          userEntry.InternalNumberEntryCollection.Add(internalNumberEntry);
        }
        userImportEnum.PrimaryCollection.Add(userEntry);
        // Saves the user to the server; the saved entry in the collection then carries the
        // internal number ID that is read below.
        userImportEnum.Update();
        if (m_DefaultUser != null)
          userEntry.SetUserConfigData(m_Blob);

        // The entry's ScriptPath names the user's folder on the server share.
        CreatePhoneClientDirectories(((UserEntryBase)userEntry).ScriptPath);

        // Stays -1 when the saved entry has no internal number, so no public number is attached.
        Int32 currentInternalNumberID = -1;
        if (userImportEnum.MoveFirst())
          if (userImportEnum.GetCurrentObject().InternalNumberEntryCollection.Count > 0)
            currentInternalNumberID = userImportEnum.GetCurrentObject().InternalNumberEntryCollection[0].InternalNumberID;

        if (uN.PublicNumber != null && uN.PublicNumber.Length > 0 && currentInternalNumberID > 0)
        {
          PreferredPublicNumberEntry preferredPublicNumberEntry = new PreferredPublicNumberEntry();
          // The public number belongs to the internal number record, so that record is loaded by
          // the ID the save produced, extended and saved in turn.
          internalNumberEnum.ExecuteIDFilter(currentInternalNumberID);

          SWConfigDataClientLib.Proxies.InternalNumbers.PublicNumberEntry publicNumberEntry = new SWConfigDataClientLib.Proxies.InternalNumbers.PublicNumberEntry();
          publicNumberEntry.Hide = false;
          publicNumberEntry.Number = uN.PublicNumber;
          internalNumberEnum.MoveFirst();
          internalNumberEnum.GetCurrentObject().PublicNumberEntryCollection.Add(publicNumberEntry);
          internalNumberEnum.Update();
        }
        message = "imported succesfully";
        // The original entry goes to the list clearSuccessfullyImported uses; the saved entry,
        // with server-assigned values, goes to the list the report reads.
        lastSuccessfullyImported.Add(userEntryOriginal);
        successfullyImported.Add(userImportEnum.PrimaryCollection[0]);
        if (emailNotification)
        {

          // The user is imported by now: a message that cannot be sent is told in message only.
          try
          {
            DirectoryHelper.Properties.Settings s = new DirectoryHelper.Properties.Settings();
            // Settings are read fresh here for the subject; the body is built from the saved user
            // and the numbers taken from the table.
            EMailConfig.SendMessage(userEntry.EMailAddr, s.Subject, getUserWelcomeMessage(userEntry, uN.InternalNumber, uN.PublicNumber));
          }
          catch (Exception e)
          {
            message = e.Message;
          }

        }

        return true;
      }
      catch (Exception e)
      {
        // Rollback: if the entry still sits in userImportEnum, it is removed and Update runs
        // again, so a failure after the first save, such as in directory creation or the public
        // number step, undoes the saved user; errors in this rollback are ignored.
        if (userImportEnum.MoveFirst())
        {
          try
          {
            userImportEnum.PrimaryCollection.Remove(userImportEnum.PrimaryCollection[0]);     //DirectoryHelper BugFix for only 1 Import Run;
            userImportEnum.Update();
          }
          catch { }
        }
        message = e.Message;
        return false;
      }
    }



    public void clearSuccessfullyImported()
    {
      // Removes only the users imported in the last run from the pending list, and only locally;
      // successfullyImported is kept so the report still lists them.
      foreach (UserEntry userEntry in lastSuccessfullyImported)
      {
        userEnum.PrimaryCollection.RemoveFromLocalCollection(userEntry);
      }
      lastSuccessfullyImported.Clear();
    }


    private string getUserWelcomeMessage(UserEntry userEntry, string internalNumber, string publicNumber)
    {
      DirectoryHelper.Properties.Settings s = new DirectoryHelper.Properties.Settings();
      // The stored template is RTF; loading it into a rich text box and reading Text turns it into
      // plain text, and the control is disposed right after.
      RichTextBoxPrintCtrl richTextBox = new RichTextBoxPrintCtrl();
      richTextBox.Rtf = s.EMailTemplate;
      string body = richTextBox.Text;
      richTextBox.Dispose();

      // Each placeholder is replaced literally; a null number makes String.Replace remove that
      // placeholder.
      body = body.Replace("<UserName>", userEntry.Name);
      body = body.Replace("<LanPhonePin>", userEntry.LanPhonePin);
      body = body.Replace("<PublicNumber>", publicNumber);
      body = body.Replace("<InternalNumber>", internalNumber);
      return body;

    }

    public bool getServerEmailConfiguration(out String server, out String from, out bool smtpAuthentication, out String user, out String password)
    {
      GlobalConfigEntry globalConfigEntry = libManager.GetGlobalConfigEntry();

      server = "";
      smtpAuthentication = false;
      from = "";
      user = "";
      password = "";
      // Without a mail server or sender address the method returns false with every out value
      // empty or false; SMTP user and password are optional and stay empty when unset.
      if (globalConfigEntry.IsMailServerNull || globalConfigEntry.IsVoiceMailSenderAddressNull)
        return false;
      server = globalConfigEntry.MailServer;
      smtpAuthentication = globalConfigEntry.UseSMTPAuthentication;
      from = globalConfigEntry.VoiceMailSenderAddress;

      if (!globalConfigEntry.IsSMTPUserNull)
      {
        user = globalConfigEntry.SMTPUser;
      }
      if (!globalConfigEntry.IsSMTPPasswordNull)
      {
        password = globalConfigEntry.SMTPPasswordDecrypted;
      }

      return true;
    }

    public String GenerateReport()
    {
      StringBuilder reportBuilder = new StringBuilder();
      reportBuilder.AppendLine("Velvodex Directory Import Assistant");
      reportBuilder.AppendLine("Import Report");
      reportBuilder.AppendFormat("Date: {0:f}\n", DateTime.Now);
      reportBuilder.AppendLine("");

      // Each column width starts at its header length and grows to the longest value among
      // imported users that have an entry in the numbers table.
      int nameSize = "Name".Length;
      int lanPinSize = "LanPhonePin".Length;
      int internalSize = "Internal".Length;
      int publicSize = "public".Length;

      foreach (UserEntry newUserEntry in SuccessfullyImportedUserEntries)
      {
        UserNumbers uN = (UserNumbers)userNumbersTable[newUserEntry.Name];
        if (uN != null)
        {
          if (nameSize < newUserEntry.Name.Length) nameSize = newUserEntry.Name.Length;
          if (lanPinSize < newUserEntry.LanPhonePin.Length) lanPinSize = newUserEntry.LanPhonePin.Length;
          if (internalSize < uN.InternalNumber.Length) internalSize = uN.InternalNumber.Length;
          if (publicSize < uN.PublicNumber.Length) publicSize = uN.PublicNumber.Length;
        }
      }
      // Text is inserted into a line of blanks: inserting "Name" at 0 leaves the blanks behind it,
      // and the tab inserted at pos = nameSize (say 10) falls after six of them, which pad the
      // column; Trim drops the leftover blanks at the end.
      StringBuilder sB = new StringBuilder("                                                                                                                                                ");
      int pos = 0;
      sB.Insert(pos, "Name"); pos += nameSize;
      sB.Insert(pos++, "\t");
      sB.Insert(pos, "LanPhonePin"); pos += lanPinSize;
      sB.Insert(pos++, "\t");
      sB.Insert(pos, "Internal"); pos += internalSize;
      sB.Insert(pos++, "\t");
      sB.Insert(pos, "Public"); pos += publicSize;
      sB.Insert(pos++, "\t");
      if (ImportSource == ImportSources.Test)
        sB.Insert(pos++, "UserID");
      reportBuilder.AppendLine(sB.ToString().Trim());
      foreach (UserEntry newUserEntry in successfullyImported)
      {
        pos = 0;
        StringBuilder uB = new StringBuilder("                                                                                                                                                           ");
        UserNumbers uN = (UserNumbers)userNumbersTable[newUserEntry.Name];
        // Row columns advance by width + 1, one more than the header's; a user without UserNumbers
        // gets no number columns at all, so the UserID moves left.
        uB.Insert(pos, newUserEntry.Name); pos += nameSize + 1;
        uB.Insert(pos++, "\t");
        uB.Insert(pos, newUserEntry.LanPhonePin); pos += lanPinSize + 1;
        uB.Insert(pos++, "\t");
        if (uN != null)
        {
          uB.Insert(pos, uN.InternalNumber); pos += internalSize + 1;
          uB.Insert(pos++, "\t");
          uB.Insert(pos, uN.PublicNumber); pos += publicSize + 1;
          uB.Insert(pos++, "\t");
        }
        // UserID is printed only for test runs, matching the extra header column.
        if (ImportSource == ImportSources.Test) uB.Insert(pos++, "" + newUserEntry.UserID);

        reportBuilder.AppendLine(uB.ToString().Trim());
      }
      return reportBuilder.ToString();
    }

    public enum ImportSources
    {
      Directory,
      Excel,
      Test
    }

    private void CreatePhoneClientDirectories(string UserName)
    {
      StringBuilder alternateDir = new StringBuilder();
      // The path is \\<WSBaseUrl>\<localized share name>\User\<folder>; with CreateLibManager's
      // settings the host is the local machine name.
      alternateDir.AppendFormat(@"\\{0}\{1}\User\{2}", libManager.WSBaseUrl, SResourceManager.Localize(SStringResources.share_directory_name), UserName);
      // DirectoryInfo.Create also makes missing parent folders, so "PhoneClient\Voicemail\Samples"
      // creates Voicemail too; the call with an empty subDir makes the user's base folder.
      CreateDirectoy(alternateDir.ToString(), "");
      CreateDirectoy(alternateDir.ToString(), @"PhoneClient");
      CreateDirectoy(alternateDir.ToString(), @"PhoneClient\Voicemail\Samples");
      CreateDirectoy(alternateDir.ToString(), @"PhoneClient\Ringing");
      CreateDirectoy(alternateDir.ToString(), @"PhoneClient\Scripts\Samples");
      CreateDirectoy(alternateDir.ToString(), @"PhoneClient\UserBitmaps");
      CreateDirectoy(alternateDir.ToString(), @"PhoneClient\Skins");
    }

    private void CreateDirectoy(String baseDir, String subDir)
    {
      // An empty or null subDir leaves the base folder itself as the target.
      if (subDir != null && subDir.Length > 0) baseDir = baseDir + "\\" + subDir;
      DirectoryInfo directoryInfo = new DirectoryInfo(baseDir);
      // Existing folders are left as they are, so running the import again for the same user does
      // not fail here.
      if (!directoryInfo.Exists)
      {
        directoryInfo.Create();
      }

    }

    public LocationPrimaryCollection GetAllLocations()
    {
      return locationEnum.PrimaryCollection;
    }


    public static LibManager CreateLibManager()
    {
      // Configures a LibManager for HTTP with Windows authentication against the machine the
      // program runs on; that machine name is also the share host used by
      // CreatePhoneClientDirectories.
      LibManager libManager = new LibManager();
      libManager.BaseProtocol = SProxyObject.BaseProtocol.HTTP;
      libManager.AuthenticationMode = SProxyObject.AuthenticationMode.WINDOWS;
      libManager.WSBaseUrl = Environment.MachineName;
      return libManager;
    }
  }
}
