/*
 * Holds per-import default settings and derives, for one imported user, a public and an internal
 * number from a number found in directory data. The UserNumbers constructor looks up a
 * canonical-dial user for the user's location, caches it on the shared UserImportManager, and
 * passes the found number to the IpPbx server facade to be formatted through that user's routing.
 * Without such a user it only strips invalid characters. The internal number is taken from the
 * found number's trailing digits, and the public number is kept only when public import is on.
 */
using System.Windows.Forms;

using SWConfigDataClientLib;
using SWConfigDataClientLib.Data;
using SWConfigDataClientLib.Proxies.IppbxServer;
using SWConfigDataClientLib.Proxies.Locations;
using SWConfigDataClientLib.Proxies.PublicNumbers;
using SWConfigDataSharedLib.Exceptions;
using SWConfigDataSharedLib.Helpers;

namespace DirectoryHelper.ImportManager
{
    /// <summary>
    /// Settings read by UserNumbers; of these, only importPublic, createInternal and
    /// DigitsOfInternalNumber affect its result.
    /// </summary>
    public class UserDefaultValues
    {
        public int DefaultLocationID;
        public bool DetectLocationByTelephoneNumber;
        public int ProfileID;
        public int[] GroupIDs;
        public bool importPublic;
        public bool createInternal;
        public int DigitsOfInternalNumber;
        public int AdminProfileID;
    }

    public class UserNumbers
    {
        public string UserName;
        public string PublicNumber;
        public string InternalNumber;

        public UserNumbers(UserImportManager userImportManager, PublicNumberEnum publicNumberEnum, LocationEntry location, string UserName, string FoundNumber,
            UserDefaultValues userDefaultValues)
        {
            this.UserName = UserName;

            // Get publicnumber
            if (userDefaultValues.importPublic || userDefaultValues.createInternal)
            {
                // The cached user is looked up again only when it is missing or belongs to another
                // location, so users imported in a row at one location share one query; this
                // changes state on the manager that later calls see.
                if (userImportManager.canonicalDialUser == null ||
                    userImportManager.canonicalDialUser.LocationID != location.LocationID)
                {
                    userImportManager.canonicalDialUserEnum.ExecuteLocationFilter(location.LocationID, new OrderByList());
                    if (userImportManager.canonicalDialUserEnum.PrimaryCollection.Count > 0)
                    {
                        // The first entry of the location's result set serves as the dialing
                        // context.
                        userImportManager.canonicalDialUser = userImportManager.canonicalDialUserEnum.PrimaryCollection[0];
                    }
                    else
                    {
                        userImportManager.canonicalDialUser = null;
                    }
                }

                // In this branch the formatting call has no try/catch, so a failure from the
                // facade leaves the constructor with an exception.
                if (NumberHelper.IsNumberCanonical(FoundNumber))
                {
                    if (userImportManager.canonicalDialUser == null)
                    {
                        this.PublicNumber = NumberHelper.removeNonValidChars(FoundNumber);
                    }
                    else
                    {
                        int matchingRoutedNumberCount, removedCallPrefixNumberCount;
                        string newNumber = null;
                        // Get formated numberfoundnumber
                        userImportManager.m_IpPbxServerFacade.GetMatchingRoutedNumberEntries(NumberHelper.removeNonValidChars(FoundNumber), "", userImportManager.canonicalDialUser.UserID, CallingPartyType.Caller, SDateTime.Now, false, out matchingRoutedNumberCount, out removedCallPrefixNumberCount, out newNumber);
                        this.PublicNumber = newNumber;
                    }
                }
                else
                {
                    if (userImportManager.canonicalDialUser == null)
                    {
                        this.PublicNumber = NumberHelper.removeNonValidChars(FoundNumber);
                    }
                    else
                    {
                        try
                        {
                            // Get formated number of the foundnumber
                            string tmpNumber;
                            if (NumberHelper.IsNumberCanonical(FoundNumber))
                                tmpNumber = FoundNumber;
                            else
                                tmpNumber = location.DefaultPublicAccessPrefix + FoundNumber;
                            int matchingRoutedNumberCount, removedCallPrefixNumberCount;
                            string newNumber = null;
                            userImportManager.m_IpPbxServerFacade.GetMatchingRoutedNumberEntries(tmpNumber, "", userImportManager.canonicalDialUser.UserID, CallingPartyType.Caller, SDateTime.Now, false, out matchingRoutedNumberCount, out removedCallPrefixNumberCount, out newNumber);
                            this.PublicNumber = newNumber;
                        }
                        catch
                        {
                            // On any failure, the stripped found number is used instead of the
                            // formatted one.
                            this.PublicNumber = NumberHelper.removeNonValidChars(FoundNumber);
                        }
                    }
                }
            }
            else
                this.PublicNumber = "";

            this.InternalNumber = "";
            // Get internal number
            if (userDefaultValues.createInternal && PublicNumber.Length > 0)
            {
                // The internal number comes from the found number, not from the formatted public
                // number.
                InternalNumber = NumberHelper.removeNonValidChars(FoundNumber);
                if (InternalNumber.Length > userDefaultValues.DigitsOfInternalNumber)
                {
                    // Keeps the last DigitsOfInternalNumber digits, e.g. "441234567" with 3 digits
                    // gives "567"; shorter numbers stay whole.
                    InternalNumber = InternalNumber.Substring(InternalNumber.Length - userDefaultValues.DigitsOfInternalNumber);
                }
            }

            // The public number is cleared only after the internal number has been derived from it
            // being non-empty.
            if (!userDefaultValues.importPublic)
                PublicNumber = "";
        }
    }

}
