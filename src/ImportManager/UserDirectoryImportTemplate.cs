using System;
using System.DirectoryServices;
using System.ComponentModel;
using DirectoryHelper.Properties;
using System.Security.Principal;
using System.Collections;
using System.Xml.Serialization;
using SWConfigDataSharedLib;

namespace DirectoryHelper.ImportManager
{
    /// <summary>
    /// Reads user accounts below RootEntry and passes each one to a UserImportManager. It also
    /// keeps the remembered directory profiles from the application settings, keyed by RootDN.
    /// </summary>
    public class UserDirectoryImportTemplate
    {
        private static SWConfigDataSharedLib.Tracing.STraceInfo ClassTrace =
          new SWConfigDataSharedLib.Tracing.STraceInfo(SWConfigDataSharedLib.Tracing.TraceModules.SYSTEM, typeof(UserDirectoryImportTemplate));

        private DirectoryEntry m_RootEntry;

        protected Hashtable m_LdapProfiles;

        public Hashtable LDAPProfiles
        {
            get { return m_LdapProfiles; }
        }

        public DirectoryEntry RootEntry
        {
            get { return m_RootEntry; }
            set { m_RootEntry = value; }
        }

        private UserNameTemplate m_UserNameTemplate;
        
        public UserNameTemplate UserNameTemplate
        {
          get { return m_UserNameTemplate; }
          set { m_UserNameTemplate = value; }
        }
        
        public UserDirectoryImportTemplate()
          : base()
        {
            initLdapProfiles();
        }

	private void initLdapProfiles ()
	{
	    m_LdapProfiles = new Hashtable ();
	    DirectoryHelper.Properties.Settings s = new DirectoryHelper.Properties.Settings ();
	    // Reload rereads the stored values, so a profile list saved by another instance since
	    // start-up is picked up.
	    s.Reload ();
	    
	    LDAPProfile[] profiles = LDAPProfile.fromXML (s.LdapProviders);
	    foreach (LDAPProfile profile in profiles)
	    {
		// Hashtable.Add throws on a duplicate key, so two stored profiles with the same RootDN
		// make the constructor fail.
		m_LdapProfiles.Add (profile.RootDN, profile);
	    }
	}

	public void saveLdapProfiles ()
	{
	    // The saved order follows Hashtable enumeration, not the order in which profiles were
	    // added.
	    LDAPProfile[] arr = new LDAPProfile[m_LdapProfiles.Count];
	    int i = 0;
	    foreach (LDAPProfile profile in m_LdapProfiles.Values)
	    {
		arr[i++] = profile;
	    }
	    
	    DirectoryHelper.Properties.Settings s = new DirectoryHelper.Properties.Settings ();
	    s.Reload ();
	    s.LdapProviders = LDAPProfile.asXML (arr);
	    s.Save ();
	}

        /// <summary>
        /// The Active Directory filter on objectCategory runs first. The person-class filter runs
        /// only when that search returns no entry at all or throws before the first one; an error
        /// after the first entry leaves this method, as does one of the fallback. A report
        /// of 0 with the total sets the bar maximum, and each -1 with 1 steps it by one user.
        /// </summary>
        public void AddDirectoryUsers(UserImportManager importManager, BackgroundWorker worker)
        {
            bool bSuccess = false;

            DirectorySearcher dirSearch = null;

	          try
	          {
	              // first, we are trying with active directory; if the LDAP query has been successful, we don't need to try ADAM
	              if (importManager.ImportOnlyUsersWithPhoneNumber)
	                  dirSearch = new DirectorySearcher(RootEntry, "(&(objectCategory=user)(telephoneNumber=*))");
	              else
	                  dirSearch = new DirectorySearcher(RootEntry, "(objectCategory=user)");

	              dirSearch.SearchScope = SearchScope.Subtree;
	              // Only this first search caps results at 5000; the fallback search below leaves
	              // both limits at their defaults.
	              dirSearch.SizeLimit = 5000;
	              dirSearch.PageSize = 5000;

	              // Get list of users
	              using (SearchResultCollection src = dirSearch.FindAll())
	              {
	              worker.ReportProgress(0, src.Count);


	              // load each user
	              foreach (SearchResult result in src)
	              {
		              // Once the first entry has arrived, a later error is passed on and the
		              // fallback search is skipped.
		              bSuccess = true;

		              DirectoryEntry dirUserEntry = result.GetDirectoryEntry();
		              addDirectoryUser(importManager, dirUserEntry, src.Count);
		              worker.ReportProgress(-1, 1);
	              }
	              }
              }
              catch (Exception exp)
              {
	            if (dirSearch != null)
	              ClassTrace.TraceWarning("AddDirectoryUsers",
	                          "LDAP search failed: '{0}' with error: '{1}'",
	                          dirSearch.Filter, exp.Message);
	            if (bSuccess)
	              throw;
              }
              finally
              {
	            if (dirSearch != null)
	              dirSearch.Dispose();
              }

              // Also reached when the first search succeeded but matched nobody. This branch has
              // no try block, so an error here leaves DoWork and arrives in RunWorkerCompleted as
              // its Error.
              if (!bSuccess)
              {
                  // this could be the case for ADAM; let's try "person" attribute
                  if (importManager.ImportOnlyUsersWithPhoneNumber)
		    dirSearch = new DirectorySearcher(RootEntry, "(&(objectClass=person)(telephonenumber=*))");
                  else
		    dirSearch = new DirectorySearcher(RootEntry, "(objectClass=person)");

						  dirSearch.SearchScope = SearchScope.Subtree;

						  // Get list of users
						  using (dirSearch)
						  using (SearchResultCollection src = dirSearch.FindAll())
						  {
						  worker.ReportProgress(0, src.Count);


						  // load each user
						  foreach (SearchResult result in src)
						  {
							  DirectoryEntry dirUserEntry = result.GetDirectoryEntry();
							  addDirectoryUser(importManager, dirUserEntry, src.Count);
							  worker.ReportProgress(-1, 1);
						  }
						  }
					  }

        }

        /// <summary>
        /// cn must be present, because it is the default name. A template replaces it only when all
        /// the attributes it needs exist; for example, SNGN with sn "Doe" and givenname "Jane"
        /// gives "Doe, Jane".
        /// </summary>
        private void addDirectoryUser(UserImportManager importManager, DirectoryEntry dirUserEntry, int UserCount)
				{
            string username = dirUserEntry.Properties["cn"].Value.ToString();
            switch (m_UserNameTemplate)
            {
                case UserNameTemplate.sAMAccountName:
                    if (dirUserEntry.Properties["sAMAccountName"].Value != null)
                        username = dirUserEntry.Properties["sAMAccountName"].Value.ToString();
                    break;
                case UserNameTemplate.SN:
                    if (dirUserEntry.Properties["sn"].Value != null)
                        username = dirUserEntry.Properties["sn"].Value.ToString();
                    break;
                case UserNameTemplate.SNGN:
                    if (dirUserEntry.Properties["sn"].Value != null && 
                    	dirUserEntry.Properties["givenname"].Value != null)
                        username = dirUserEntry.Properties["sn"].Value.ToString() + ", " +
                                   dirUserEntry.Properties["givenname"].Value.ToString();
                    break;
            }

            // Missing phone, mail and description become empty strings, never null.
            string phoneNumber = "";
            if (dirUserEntry.Properties["telephoneNumber"].Value != null)
                phoneNumber = dirUserEntry.Properties["telephoneNumber"].Value.ToString();

            string mailAddress = "";
            if (dirUserEntry.Properties["mail"].Value != null)
                mailAddress = dirUserEntry.Properties["mail"].Value.ToString();

            string description = "";
            if (dirUserEntry.Properties["description"].Value != null)
                description = dirUserEntry.Properties["description"].Value.ToString();

            SecurityIdentifier sid = null;
            // A SID is built only for entries that have a sAMAccountName; every other entry is
            // passed with sid null.
            if (dirUserEntry.Properties["samAccountName"].Value != null)
            {
                // call ReadSID(byte[] buffer) of SecurityIdentifier class to convert buffer of byte 
                // returned by AD attribute objectSid into a legible SID.
                byte[] sidBytes = (byte[])dirUserEntry.Properties["objectSID"].Value;
                sid = new SecurityIdentifier(sidBytes, 0);
            }

						importManager.addUser (username, phoneNumber, sid, mailAddress, description, true, UserCount);

        }
    }
}
