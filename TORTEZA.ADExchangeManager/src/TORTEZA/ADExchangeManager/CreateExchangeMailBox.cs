/*
 * Finds the Exchange servers and mailbox stores of an Active Directory domain over LDAP, turns
 * their long paths into short display paths and back, and mailbox-enables a user by writing
 * Exchange attributes onto that user's directory entry. GetExchangeServerPathsAndMailsStorePaths
 * reads the configuration naming context from RootDSE and searches it for servers. For each server
 * it then searches storage groups and their stores, or reads msExchHostServerBL for Exchange 2010.
 * GetShortAndFullExchServPathAndMailStorePath builds two lookup dictionaries from that result,
 * which the two GetFull... methods query, and the full paths are what CreateMailBoxForUser takes.
 * Each method catches its own exceptions and returns null, an empty result or a partial result,
 * and all but the version lookup log through the one static logger.
 */
using Logger;
using System;
using System.Collections;
using System.Collections.Generic;
using System.DirectoryServices;

namespace TORTEZA.ADExchangeManager
{
    #region CreateMailBox class
    /// <summary>
    /// Create exchange mailbox class.
    /// </summary>
    public class CreateExchangeMailBox
    {
        /// <summary>
        /// Class name.
        /// </summary>
        public const string CLASS_NAME = "CreateExchangeMailBox";

        /// <summary>
        /// Exception log class object.
        /// </summary>
        public static ExceptionLogger m_objFile;

        /// <summary>
        /// Runs once before the class is first used, so the single ExceptionLogger in m_objFile is
        /// shared by every instance; every catch block below that logs depends on it being set
        /// here.
        /// </summary>
        static CreateExchangeMailBox()
        {
            m_objFile = new ExceptionLogger(CLASS_NAME);
        }

        /// <summary>
        /// To get ldap property value for specified domain from root DSE.
        /// </summary>
        /// <param name="AdminUserName">Admin username.</param>
        /// <param name="AdminPassword">Admin password.</param>
        /// <param name="DomainName">domain name.</param>
        /// <param name="propertyName">property names.</param>
        /// <returns>string of property value.</returns>
        private string GetRootDSEProperty(String AdminUserName, string AdminPassword, string DomainName, string propertyName)
        {
            const string FUNCTION_NAME = "GetRootDSEProperty";
            string ProperrtyValue = null;
            try
            {
                // Each check throws into the catch below, so bad input gives a logged error and a
                // null return instead of an exception to the caller.
                if (string.IsNullOrEmpty(DomainName))
                {
                    throw new Exception("Domain name is empty.");
                }

                // A name with no dot, such as "CORP", is rejected before any LDAP bind is tried.
                if (!(DomainName.Contains(".")))
                {
                    throw new Exception("Please provide domain extension in domain name.");
                }

                if (string.IsNullOrEmpty(propertyName))
                {
                    throw new Exception("Property name is empty.");
                }

                // The entry is bound with the given credentials only when Properties is first read
                // on the next line, so a wrong password or unreachable domain surfaces there.
                DirectoryEntry RootDSE = new DirectoryEntry
                {
                    Path = "LDAP://" + DomainName + "/RootDSE",
                    Username = AdminUserName,
                    Password = AdminPassword
                };
                // Takes the first value of the attribute. A missing attribute or a failed bind
                // throws, is logged below, and the method returns null. For
                // "configurationNamingContext" the value is the distinguished name of the
                // configuration partition, which GetExchangeServerPaths appends to its LDAP path.
                ProperrtyValue = RootDSE.Properties[propertyName][0].ToString();
            }
            catch (Exception ex)
            {
                // The domain and property name are logged with the error so a null result can be
                // traced back to the request that produced it.
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME,"DomainName:'"+ DomainName+"' PropertyName:'"+ propertyName+"'", ex);
            }
            return ProperrtyValue;
        }


        /// <summary>
        /// To get exchage servers root paths present in specified domain.
        /// </summary>
        /// <param name="AdminUserName">Admin username.</param>
        /// <param name="AdminPassword">Admin password.</param>
        /// <param name="DomainName">Domain name.</param>
        /// <returns>SearchResultCollection of exchagne server paths.</returns>
        private SearchResultCollection GetExchangeServerPaths(String AdminUserName, string AdminPassword, string DomainName)
        {
            const string FUNCTION_NAME = "GetExchangeServerPaths";
            string ExchangeLDAPPath = null;
            string[] conditions = null;
            DirectoryEntry ExchangeDirectoryEntry = null;

            try
            {
                if (string.IsNullOrEmpty(DomainName))
                {
                    throw new Exception("Domain name is empty.");
                }

                if (!(DomainName.Contains(".")))
                {
                    throw new Exception("Please provide domain extension in domain name.");
                }

                ExchangeLDAPPath = "LDAP://" + DomainName + "/" + GetRootDSEProperty(AdminUserName, AdminPassword, DomainName, "configurationNamingContext");
                ExchangeDirectoryEntry = new DirectoryEntry(ExchangeLDAPPath);
                ExchangeDirectoryEntry.Username = AdminUserName;
                ExchangeDirectoryEntry.Password = AdminPassword;

                // The single condition becomes the filter
                // "(&(objectCategory=msExchExchangeServer))" after CreateFilterAND wraps it.
                conditions = new string[1];
                conditions[0] = "objectCategory=msExchExchangeServer";
            }
            catch (Exception ex)
            {
                // When a check above throws, conditions and the entry stay null; the search call
                // after this catch still runs, and on finding no directory entry it logs again and
                // returns null.
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, ex);

            }
            // The search is outside the try, but FindDirectoryEntries catches and logs its own
            // failures, so this method never throws for a failed search.
            return FindDirectoryEntries(conditions, SearchScope.Subtree, ExchangeDirectoryEntry);
        }

        /// <summary>
        /// To get storage groups for exchange server.
        /// </summary>
        /// <param name="ExchangeServerDirectoryEntry">DirectoryEntry ExchangeServerDirectoryEntry</param>
        /// <returns>SearchResultCollection of storage groups.</returns>
        private SearchResultCollection RetrieveStorageGroupsForExchangeServer(DirectoryEntry ExchangeServerDirectoryEntry)
        {
            const string FUNCTION_NAME = "RetrieveStorageGroupsForExchangeServer";
            string[] conditions = null;
            try
            {
                // The filter is applied to the whole subtree under the given server entry, so
                // storage groups nested at any depth below it are returned.
                conditions = new string[1];
                conditions[0] = "objectCategory=msExchStorageGroup";
            }
            catch (Exception ex)
            {
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, ex);
            }
            return FindDirectoryEntries(conditions, SearchScope.Subtree, ExchangeServerDirectoryEntry);
        }

        /// <summary>
        /// To get stores from storage groups.
        /// </summary>
        /// <param name="ExchangeStorageGroupDirEntry">DirectoryEntry ExchangeStorageGroupDirEntry</param>
        /// <returns>SearchResultCollection of all stores for provided storage group.</returns>
        private SearchResultCollection RetrieveStoresOfExchangeServer(DirectoryEntry ExchangeStorageGroupDirEntry)
        {
            const string FUNCTION_NAME = "RetrieveStoresOfExchangeServer";
            string[] conditions = null;
            try
            {
                // Only objects whose category is msExchPrivateMDB, searched in the subtree under
                // the storage group entry, are returned.
                conditions = new string[1];
                conditions[0] = "objectCategory=msExchPrivateMDB";
            }
            catch (Exception ex)
            {
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, ex);
            }
            return FindDirectoryEntries(conditions, SearchScope.Subtree, ExchangeStorageGroupDirEntry);
        }

        /// <summary>
        /// To get search results for perticular set of conditions.
        /// </summary>
        /// <param name="Conditions">string[] of Conditions e.g: Objectcalls etc.</param>
        /// <param name="Scope">SearchScope of search results.</param>
        /// <param name="FromDirectoryEntry">DirectoryEntry of search starting point.</param>
        /// <returns>Sarch result collection.</returns>
        private SearchResultCollection FindDirectoryEntries(string[] Conditions, SearchScope Scope, DirectoryEntry FromDirectoryEntry)
        {
            const string FUNCTION_NAME = "FindDirectoryEntries";
            string filter = null;
            try
            {
                // Example: {"objectCategory=msExchStorageGroup"} with an empty prefix gives
                // "(&(objectCategory=msExchStorageGroup))".
                filter = CreateFilterAND(Conditions, "");
            }
            catch (Exception ex)
            {
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, ex);
            }
            // The string overload does the actual search, validates the filter and root again, and
            // returns null on any failure.
            return FindDirectoryEntries(filter, Scope, FromDirectoryEntry);
        }

        /// <summary>
        /// To get search results for perticular filter.
        /// </summary>
        /// <param name="filter">string filter e.g: Filter etc.</param>
        /// <param name="Scope">SearchScope of search results.</param>
        /// <param name="FromDirectoryEntry">DirectoryEntry of search starting point.</param>
        /// <returns>Sarch result collection.</returns>
        private SearchResultCollection FindDirectoryEntries(string Filter, SearchScope Scope, DirectoryEntry FromDirectoryEntry)
        {
            const string FUNCTION_NAME = "FindDirectoryEntries";
            DirectorySearcher search = new DirectorySearcher();
            SearchResultCollection SRC = null;
            int Limit = 0;
            try
            {
                // An empty filter or a null root throws into the catch, so the caller gets null
                // rather than an exception.
                if (string.IsNullOrEmpty(Filter))
                {
                    throw new Exception("Filter is empty.");
                }

                if (null == FromDirectoryEntry)
                {
                    throw new Exception("From directory entry is null.");
                }

                // The searcher binds with the credentials already set on the root entry, which is
                // why every caller sets Username and Password before passing an entry in.
                search.SearchRoot = FromDirectoryEntry;
                search.Filter = Filter;
                search.SearchScope = Scope;

                if (Limit > 0)
                {
                    search.PageSize = Limit;
                }
                // FindAll returns all matches under SearchRoot within Scope; any LDAP error is
                // logged below and SRC stays null.
                SRC = search.FindAll();
            }
            catch (Exception ex)
            {
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, ex);
            }
            return SRC;
        }

        /// <summary>
        /// To create AND string for conditions.
        /// </summary>
        /// <param name="Conditions">string[] Conditions</param>
        /// <param name="StringPreFilter">string StringPreFilter</param>
        /// <returns>string of conditions.</returns>
        private string CreateFilterAND(string[] Conditions, string StringPreFilter)
        {
            // Wraps the condition list in an LDAP AND. For a null or empty array CreateFilter logs
            // and returns null, and appending null to a string adds nothing, so the result is
            // "(&)".
            string Filter = "(&";

            try
            {
                Filter += CreateFilter(Conditions, StringPreFilter);
                Filter += ")";
            }
            catch (Exception ex)
            {
                m_objFile.LogError(CLASS_NAME, "CreateFilterAND", ex);
            }
            return Filter;
        }

        /// <summary>
        /// To create filter for conditions.
        /// </summary>
        /// <param name="Conditions">string[] Conditions</param>
        /// <param name="StringPreFilter">string StringPreFilter</param>
        /// <returns>string.</returns>
        private string CreateFilter(string[] Conditions, string StringPreFilter)
        {
            const string FUNCTION_NAME = "CreateFilter";
            string Filter = null;
            try
            {
                // Each condition is bracketed and concatenated in array order, then
                // StringPreFilter is appended after them. Example: {"a=1","b=2"} with "" gives
                // "(a=1)(b=2)". A null or empty array throws into the catch and null is returned.
                if ((Conditions != null) && (Conditions.Length != 0))
                {
                    foreach (string Condition in Conditions)
                    {
                        Filter = Filter + "(" + Condition + ")";
                    }
                    Filter += StringPreFilter;
                }
                else
                {
                    throw new Exception("condition is empty.");
                }
            }
            catch (Exception ex)
            {
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, ex);
            }
            return Filter;
        }

        /// <summary>
        /// To create mailbox for users using mailnickname, mail id and AD entry path of user and exchagne server paths.
        /// </summary>
        /// <param name="AdminUserName">Admin username.</param>
        /// <param name="AdminPassword">Admin password.</param>
        /// <param name="UserLDAPPath">User Ad path.</param>
        /// <param name="MailNickName">User mail nickname.</param>
        /// <param name="MailID">User mail id.</param>
        /// <param name="pathOfMailStore">mail store path.</param>
        /// <param name="MSExchangeServerPath">MSExchagner server path.</param>
        /// <param name="Status">boolean Status</param>
        /// <returns>string of error id any.</returns>
        public string CreateMailBoxForUser(String AdminUserName, string AdminPassword, string UserLDAPPath, string MailNickName, string MailID, string pathOfMailStore, string MSExchangeServerPath, out bool Status)
        {
            const string FUNCTION_NAME = "CreateMailBoxForUser";
            string ErroMsg = null;
            // Status starts true and is cleared only in the catch, so it is true exactly when the
            // method returns null; on failure the returned string carries the exception message.
            Status = true;
            DirectoryEntry RootEntryUserPath = null;
            DirectoryEntry entryMailBoxStore = null;
            try
            {
                if (string.IsNullOrEmpty(MailID))
                {
                    throw new Exception("MailID is empty.");
                }

                if (!(MailID.Contains(".")) || !(MailID.Contains("@")))
                {
                    throw new Exception("MailID is not proper");
                }

                if (string.IsNullOrEmpty(UserLDAPPath))
                {
                    throw new Exception("User LDAPPath is empty.");
                }

                if (string.IsNullOrEmpty(pathOfMailStore))
                {
                    throw new Exception("Path of mail store is empty.");
                }

                if (string.IsNullOrEmpty(MSExchangeServerPath))
                {
                    throw new Exception("MSExchange server path is null.");
                }

                // Binding is deferred until a property is read, so the nickname check below still
                // runs before any directory call is made.
                RootEntryUserPath = new DirectoryEntry(UserLDAPPath);
                RootEntryUserPath.Username = AdminUserName;
                RootEntryUserPath.Password = AdminPassword;

                if (string.IsNullOrEmpty(MailNickName))
                {
                    throw new Exception("Mail nickname is empty.");
                }

                // The account name serves both as the displayName fallback and as the last part of
                // legacyExchangeDN; a user entry without sAMAccountName throws here and the call
                // ends with Status false.
                string UserName = (string)(RootEntryUserPath.Properties["sAMAccountName"][0]);
                // A user that already has msExchMailboxGuid is treated as mailbox-enabled and goes
                // to the else branch, which raises an error without changing the entry.
                if (!(RootEntryUserPath.Properties.Contains("msExchMailboxGuid")))
                {
                    // displayName is filled with the account name only when the attribute is
                    // absent or its value is null; an existing display name is kept.
                    if (!(RootEntryUserPath.Properties.Contains("displayName")))
                    {
                        RootEntryUserPath.Properties["displayName"].Add(UserName);
                    }
                    else
                    {
                        if (RootEntryUserPath.Properties["displayName"].Value == null)
                        {
                            RootEntryUserPath.Properties["displayName"].Value = UserName;
                        }
                    }

                    // The store entry is bound only to read its distinguishedName, which becomes
                    // the user's homeMDB.
                    entryMailBoxStore = new DirectoryEntry(pathOfMailStore);
                    entryMailBoxStore.Username = AdminUserName;
                    entryMailBoxStore.Password = AdminPassword;

                    string MailBoxStoreDistinguishedName = (string)(entryMailBoxStore.Properties["distinguishedName"][0]);
                    string homeMDB = MSExchangeServerPath;
                    // Keeps everything before the first lowercase "cn=" of the server path.
                    // Example: "/o=Org/ou=AG/cn=Configuration/cn=Servers/cn=SRV1" with user
                    // "user1" gives "/o=Org/ou=AG/cn=Recipients/cn=user1". A path without "cn="
                    // makes Substring throw, and the call fails with Status false.
                    string legacyExchangeDN = homeMDB.Substring(0, homeMDB.IndexOf("cn=")) + "cn=Recipients/cn=" + UserName;

                    // Assigning Value replaces all existing values of an attribute, so
                    // proxyAddresses ends up holding only the one "SMTP:" address. Nothing is
                    // written to the directory until CommitChanges.
                    RootEntryUserPath.Properties["homeMDB"].Value = MailBoxStoreDistinguishedName;
                    RootEntryUserPath.Properties["proxyAddresses"].Value = "SMTP:" + MailID;
                    RootEntryUserPath.Properties["msExchHomeServerName"].Value = homeMDB;
                    RootEntryUserPath.Properties["mailNickName"].Value = MailNickName;
                    RootEntryUserPath.Properties["legacyExchangeDN"].Value = legacyExchangeDN;
                    RootEntryUserPath.Properties["mail"].Value = MailID;
                    RootEntryUserPath.Properties["mDBUseDefaults"].Value = true;
                    // A new random GUID stored as its 16-byte array; Add appends to an attribute
                    // that the check above showed is empty.
                    Guid mbGuid = Guid.NewGuid();
                    RootEntryUserPath.Properties["msExchMailboxGuid"].Add(mbGuid.ToByteArray());
                    // All staged attribute changes are written in this one call, so any exception
                    // earlier in the try leaves the user entry unchanged.
                    RootEntryUserPath.CommitChanges();
                }
                else
                {
                    throw new Exception("Mailbox already exists.");
                }
            }
            catch (Exception ex)
            {
                // The same details go both to the log and to the returned message, with the
                // exception text appended to the message.
                Status = false;
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME,"MailID:'"+MailID+"' UserLDAPPath:'"+UserLDAPPath+"' MSExchangeServerPath:'"+ MSExchangeServerPath+"' PathOfMailStore:'"+pathOfMailStore+"'",ex);
                ErroMsg = "Error in CreateMailBoxForUser:: MailID:'" + MailID + "' UserLDAPPath:'" + UserLDAPPath + "' MSExchangeServerPath:'" + MSExchangeServerPath + "' PathOfMailStore:'" + pathOfMailStore + "' Due To:'"+ex.Message+"'";
            }
            finally
            {
                // Both entries are closed on success and on failure; either may still be null if
                // the exception came before it was created.
                if (entryMailBoxStore != null)
                {
                    entryMailBoxStore.Close();
                    entryMailBoxStore = null;
                }

                if (RootEntryUserPath != null)
                {
                    RootEntryUserPath.Close();
                    RootEntryUserPath = null;
                }
            }
            return ErroMsg;
        }

        /// <summary>
        /// To get exchagne server paths and mail store paths in specified domain.
        /// </summary>
        /// <param name="AdminUserName">Admin username.</param>
        /// <param name="AdminPassword">Admin password.</param>
        /// <param name="DomainName">Domain name.</param>
        /// <returns>Dictionary of exchage paths and mail store paths.</returns>
        public Dictionary<string, System.Collections.ArrayList> GetExchangeServerPathsAndMailsStorePaths(String AdminUserName, string AdminPassword, string DomainName)
        {
            const string FUNCTION_NAME = "GetExchangeServerPathsAndMailsStorePaths";
            // Created before the try so the caller always gets a dictionary: empty when an early
            // check fails, or holding the servers processed before an exception stopped the loop.
            Dictionary<string, System.Collections.ArrayList> ExchangeStorePaths = new Dictionary<string, System.Collections.ArrayList>();
            try
            {
                if (string.IsNullOrEmpty(DomainName))
                {
                    throw new Exception("Domain name is empty.");
                }
                if (!(DomainName.Contains(".")))
                {
                    throw new Exception("Please provide domain extension in domain name.");
                }
                // Returns null or an empty collection when the domain cannot be searched, which
                // leads to the exception in the else branch below.
                SearchResultCollection ExchangeServers = GetExchangeServerPaths(AdminUserName, AdminPassword, DomainName);

                if (ExchangeServers != null && ExchangeServers.Count > 0)
                {
                    IEnumerator interatorExchangeServer = ExchangeServers.GetEnumerator();
                    string LegacyDN = null;
                    while (interatorExchangeServer.MoveNext())
                    {
                        object ExchangeServerObject = interatorExchangeServer.Current;
                        if (ExchangeServerObject == null)
                        {
                            m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "Current exchange path object is null.");
                            continue;
                        }

                        SearchResult ExchangeServerSearchResult = (SearchResult)ExchangeServerObject;

                        // The entry for each search result gets the admin credentials before any
                        // of its properties are read or it is used as a search root.
                        DirectoryEntry ExchangeServerDE = ExchangeServerSearchResult.GetDirectoryEntry();
                        if (ExchangeServerDE == null)
                        {
                            m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "Exchange server directory entry is null.");
                            continue;
                        }
                        ExchangeServerDE.Username = AdminUserName;
                        ExchangeServerDE.Password = AdminPassword;

                        // The server's legacyExchangeDN is the key under which its store paths are
                        // stored; GetShortAndFullExchServPathAndMailStorePath later parses this
                        // key into a short path.
                        LegacyDN = (ExchangeServerDE.Properties["legacyExchangeDN"].Value).ToString();
                        if (string.IsNullOrEmpty(LegacyDN))
                        {
                            m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "legacyExchangeDN is null for ExchangeServer:'"+ ExchangeServerDE.Path+"'");
                            continue;
                        }

                        // Any result other than "Exchange 2010", including null for an
                        // unrecognised serial, takes the storage-group search route.
                        string ExchangeServerVersion = GetExchangeServerVersionFromDirectoryEntry(ExchangeServerDE);
                        if (ExchangeServerVersion != "Exchange 2010")
                        {
                            SearchResultCollection StorageGroupsEntries = RetrieveStorageGroupsForExchangeServer(ExchangeServerDE);
                            if (StorageGroupsEntries != null && StorageGroupsEntries.Count > 0)
                            {
                                IEnumerator StorageGroupsiterator = StorageGroupsEntries.GetEnumerator();
                                // One list per server collects the stores of all its storage
                                // groups, in the order the searches return them.
                                ArrayList StorePaths = new ArrayList();
                                int IndexOfStore = 0;
                                while (StorageGroupsiterator.MoveNext())
                                {
                                    object StorageGroupsObject = StorageGroupsiterator.Current;
                                    if (StorageGroupsObject == null)
                                    {
                                        m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "Current storage group object is null.");
                                        continue;
                                    }

                                    SearchResult StorageGroupsSR = (SearchResult)StorageGroupsObject;
                                    DirectoryEntry StorageGroupDE = StorageGroupsSR.GetDirectoryEntry();
                                    if (StorageGroupDE == null)
                                    {
                                        m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "Current storage group directory entry is null.");
                                        continue;
                                    }
                                    StorageGroupDE.Username = AdminUserName;
                                    StorageGroupDE.Password = AdminPassword;

                                    // Each storage group entry is used as the search root for its
                                    // stores, so a store is listed under the storage group that
                                    // contains it.
                                    SearchResultCollection StoresSRC = RetrieveStoresOfExchangeServer(StorageGroupDE);
                                    if (StoresSRC != null && StoresSRC.Count > 0)
                                    {
                                        IEnumerator iteratorStores = StoresSRC.GetEnumerator();
                                        while (iteratorStores.MoveNext())
                                        {
                                            object CurrentStoreObject = iteratorStores.Current;
                                            if (CurrentStoreObject == null)
                                            {
                                                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "Current store object is null.");
                                                continue;
                                            }

                                            SearchResult StoreSR = (SearchResult)CurrentStoreObject;
                                            DirectoryEntry StoreDE = StoreSR.GetDirectoryEntry();

                                            if (StoreDE == null)
                                            {
                                                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "Current store directory entry is null.");
                                                continue;
                                            }
                                            StoreDE.Username = AdminUserName;
                                            StoreDE.Password = AdminPassword;

                                            StorePaths.Add(StoreDE.Path);
                                            IndexOfStore++;
                                        }
                                    }
                                    else
                                    {
                                        m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "unable to retrieve mailstore path for ExchangeServer:'" + StorageGroupDE.Path+"'");
                                    }
                                }
                                // The server is added once its storage groups are walked, even if
                                // no group yielded a store and the list is empty.
                                ExchangeStorePaths.Add(LegacyDN, StorePaths);
                            }
                            else
                            {
                                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "unable to get mailstore path for ExchangeServer:'" + ExchangeServerDE.Properties["legacyExchangeDN"].Value.ToString());
                            }
                        }
                        else
                        {
                            // For Exchange 2010 no search is made; the store paths come from the
                            // msExchHostServerBL values on the server entry itself.
                            Object servers = ExchangeServerDE.Properties["msExchHostServerBL"].Value;
                            if (servers != null)
                            {
                                int Count = ExchangeServerDE.Properties["msExchHostServerBL"].Count;
                                if (Count > 0)
                                {
                                    ArrayList StorePaths = new ArrayList();
                                    for (int j = 0; j < Count; j++)
                                    {
                                        Object server = ExchangeServerDE.Properties["msExchHostServerBL"][j];
                                        if (server != null)
                                        {
                                            string StorePath = server.ToString();
                                            StorePath = StorePath.Substring(StorePath.IndexOf(',') + 1);
                                            StorePath = "LDAP://" + DomainName + "/" + StorePath;
                                            StorePaths.Add(StorePath);
                                        }
                                    }
                                    // In this branch a server is added only when the attribute has
                                    // at least one value.
                                    ExchangeStorePaths.Add(LegacyDN, StorePaths);
                                }
                            }
                            else
                            {
                                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME,"unable to retrieve mailstore paths for Exchange 2010:: DomainName:'"+DomainName+"' ExchangeServer:'"+ExchangeServerDE.Path+"'");
                            }
                        }
                    }
                }
                else
                {
                    throw new Exception("unable to get exchange server paths");
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any server stop the whole scan here; the servers already added
                // remain in the returned dictionary.
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME,"DomainName:'"+DomainName+"'", ex);
            }
            return ExchangeStorePaths;
        }

        /// <summary>
        /// To get exchange server version from directory entry.
        /// </summary>
        /// <param name="ExchangeServerDirEntry">Exchange server directory entry.</param>
        /// <returns>string of exchage server version.</returns>
        public string GetExchangeServerVersionFromDirectoryEntry(DirectoryEntry ExchangeServerDirEntry)
        {
            string ExchangeVersion = null;
            try
            {
                if (ExchangeServerDirEntry != null)
                {
                    // The version is taken from the SerialNumber attribute of the server entry; a
                    // missing attribute leaves the result null.
                    Object SerialNumber = ExchangeServerDirEntry.Properties["SerialNumber"].Value;
                    if (SerialNumber != null)
                    {
                        string Version = SerialNumber.ToString();
                        // Keeps the text before the first dot. A value with no dot makes IndexOf
                        // return -1, Substring throws, the empty catch swallows it, and null is
                        // returned.
                        Version = Version.Substring(0, (Version.IndexOf('.')));
                        if (!string.IsNullOrEmpty(Version))
                        {
                            // The tests run in the order "14", "8", "6" and the first match wins.
                            // Example: "Version 14" gives "Exchange 2010", "Version 8" gives
                            // "Exchange 2007"; a prefix matching none of them gives null.
                            if (Version.Contains("14"))
                            {
                                Version = "Exchange 2010";
                                ExchangeVersion = Version;
                            }
                            else if (Version.Contains("8"))
                            {
                                Version = "Exchange 2007";
                                ExchangeVersion = Version;
                            }
                            else if (Version.Contains("6"))
                            {
                                Version = "Exchange 2003";
                                ExchangeVersion = Version;
                            }
                            else
                            {
                                ExchangeVersion = null;
                            }
                        }
                    }
                }
                else
                {
                    // This exception is swallowed by the empty catch below, so a null entry yields
                    // null and nothing is logged.
                    throw new Exception("Exchange server directory entry is null.");
                }
            }
            catch (Exception)
            { }
            return ExchangeVersion;
        }

        /// <summary>
        /// To convert exchage server and main store paths to short exchange server path format.
        /// </summary>
        /// <param name="ExchangeServerPathsAndMailsStorePaths">ExchangeServerPathsAndMailsStorePaths</param>
        /// <param name="DomainName">Domain name.</param>
        /// <param name="ShortAndFullExchServerPath">ShortAndFullExchServerPath</param>
        /// <param name="ExchServFullPathAndMailStoreShortAndFullPath">ExchServFullPathAndMailStoreShortAndFullPath</param>
        public void GetShortAndFullExchServPathAndMailStorePath(Dictionary<string, ArrayList> ExchangeServerPathsAndMailsStorePaths, string DomainName, out Dictionary<string, string> ShortAndFullExchServerPath, out Dictionary<string, Dictionary<string, string>> ExchServFullPathAndMailStoreShortAndFullPath)
        {
            const string FUNCTION_NAME = "GetShortAndFullExchServPathAndMailStorePath";
            // Both outputs are assigned before any work so the caller always receives non-null
            // dictionaries, empty if the input yields nothing.
            ShortAndFullExchServerPath = new Dictionary<string, string>();
            ExchServFullPathAndMailStoreShortAndFullPath = new Dictionary<string, Dictionary<string, string>>();
            Dictionary<string, string> MailStoreShortPathAndFullPath = null;

            try
            {
                foreach (KeyValuePair<string, System.Collections.ArrayList> kvp in ExchangeServerPathsAndMailsStorePaths)
                {
                    // Each server has its own try, so a key that fails to parse is logged and the
                    // loop moves on to the next server.
                    try
                    {
                        string returnExchServPath = kvp.Key;

                        // Example: "/o=Org/ou=AG/cn=Configuration/cn=Servers/cn=SRV1" becomes
                        // "Org/ou=AG/cn=Configuration/cn=Servers/cn=SRV1" and then
                        // "Org/AG/cn=Configuration/cn=Servers/cn=SRV1".
                        returnExchServPath = returnExchServPath.Substring(returnExchServPath.IndexOf("/o=") + 3);
                        returnExchServPath = returnExchServPath.Replace("/ou=", "/");

                        string first = returnExchServPath.Substring(0, returnExchServPath.IndexOf('/'));

                        string second = returnExchServPath.Substring(returnExchServPath.IndexOf('/') + 1);
                        second = second.Substring(0, second.IndexOf('/'));

                        // Continuing the example, first is "Org", second is "AG", third is
                        // "/cn=SRV1", and the short path is "Org/AG/cn=SRV1".
                        string third = returnExchServPath.Substring(returnExchServPath.LastIndexOf('/'));
                        returnExchServPath = first + "/" + second + third;
                        // A duplicate short path makes Add throw; the per-server catch logs it and
                        // that server's stores are not mapped.
                        ShortAndFullExchServerPath.Add(returnExchServPath, kvp.Key);

                        // Keys of the first output are short server paths and values the original
                        // legacyExchangeDN; the second output is keyed by that full value.
                        System.Collections.ArrayList StoresPaths = kvp.Value;

                        if (StoresPaths.Count > 0)
                        {
                            MailStoreShortPathAndFullPath = new Dictionary<string, string>();
                            for (int j = 0; j < StoresPaths.Count; j++)
                            {
                                // Each store has its own try, so one store path that fails to
                                // parse does not drop the other stores of the same server.
                                try
                                {
                                    if(StoresPaths[j] !=null)
                                    {
                                        string StorePath = Convert.ToString(StoresPaths[j]);
                                        StorePath = StorePath.Replace("LDAP://" + DomainName + "/", "");
                                        StorePath = StorePath.Replace("CN=", "");
                                        string StorageGroupName = StorePath.Substring(StorePath.IndexOf(',') + 1);
                                        StorageGroupName = StorageGroupName.Substring(0, StorageGroupName.IndexOf(','));
                                        string StoreName = StorePath.Substring(0, StorePath.IndexOf(','));

                                        string ShortStorePath = StorageGroupName + "/" + StoreName;
                                        // A duplicate short store path for the same server throws,
                                        // is logged by the catch below, and that store is skipped.
                                        MailStoreShortPathAndFullPath.Add(ShortStorePath, Convert.ToString(StoresPaths[j]));
                                        // A server gets an entry in the second output only once
                                        // one of its stores is parsed; reassigning the same inner
                                        // dictionary each time is harmless.
                                        ExchServFullPathAndMailStoreShortAndFullPath[kvp.Key] = MailStoreShortPathAndFullPath;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "for->ExchangeServerPathsAndMailsStorePaths", ex);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, "foreach->ServerNameAndMailStorePaths", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, ex);
            }
        }

        /// <summary> 
        /// To get full exchange server path from short exchange server path.
        /// </summary>
        /// <param name="ShortAndFullExchServPath">Dictionary ShortAndFullExchServPath</param>
        /// <param name="ShortExchServerPath">string ShortExchServerPath</param>
        /// <returns></returns>
        public string GetFullExchServerPathFromShortExchServerPath(Dictionary<string, string> ShortAndFullExchServPath, string ShortExchServerPath)
        {
            const string FUNCTION_NAME = "GetFullExchServerPathFromShortExchServerPath";
            string FullExchServerPath = null;
            try
            {
                if (string.IsNullOrEmpty(ShortExchServerPath))
                {
                    throw new Exception("ShortExchServerPath is empty.");
                }
                if (ShortAndFullExchServPath != null && ShortAndFullExchServPath.Count > 0)
                {
                    // The indexer throws KeyNotFoundException for an unknown short path; it is
                    // logged below and null is returned.
                    FullExchServerPath = ShortAndFullExchServPath[ShortExchServerPath];
                }
                else
                {
                    throw new Exception("ShortAndFullExchServPath is null or empty.");
                }
            }
            catch (Exception ex)
            {
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME, ex);
            }
            return FullExchServerPath;
        }

        /// <summary>
        /// To get full mail store path from short mail store path,
        /// </summary>
        /// <param name="ExchServFullPathAndMailStoreShortAndFullPath">ExchServFullPathAndMailStoreShortAndFullPath</param>
        /// <param name="ShortMailStorePath">string ShortMailStorePath</param>
        /// <param name="FullExchServerPath">string FullExchServerPath</param>
        /// <returns></returns>
        public string GetFullMailStorePathFromShortMailStorePath(Dictionary<string, Dictionary<string, string>> ExchServFullPathAndMailStoreShortAndFullPath, string ShortMailStorePath, string FullExchServerPath)
        {
            const string FUNCTION_NAME = "GetFullMailStorePathFromShortMailStorePath";
            string FullMailStorePath = null;
            try
            {
                if (string.IsNullOrEmpty(FullExchServerPath))
                {
                    throw new Exception("FullExchServerPath is empty.");
                }
                if (string.IsNullOrEmpty(ShortMailStorePath))
                {
                    throw new Exception("ShortMailStorePath is empty.");
                }
                if (ExchServFullPathAndMailStoreShortAndFullPath != null && ExchServFullPathAndMailStoreShortAndFullPath.Count > 0)
                {
                    // An unknown full server path raises no exception, so the method returns null
                    // without logging anything.
                    if (ExchServFullPathAndMailStoreShortAndFullPath.ContainsKey(FullExchServerPath))
                    {
                        Dictionary<string, string> MailStoreShortPathAndFullPath = ExchServFullPathAndMailStoreShortAndFullPath[FullExchServerPath];
                        
                        if (MailStoreShortPathAndFullPath != null && MailStoreShortPathAndFullPath.Count > 0)
                        {
                            if (MailStoreShortPathAndFullPath.ContainsKey(ShortMailStorePath))
                            {
                                // The full store path returned here is the LDAP path collected
                                // during the server scan, ready to pass to CreateMailBoxForUser as
                                // pathOfMailStore.
                                FullMailStorePath = MailStoreShortPathAndFullPath[ShortMailStorePath];
                            }
                            else
                            {
                                throw new Exception("ShortMailStorePath not found in MailStoreShortPathAndFullPath.");
                            }
                        }
                        else
                        {
                            throw new Exception("MailStoreShortPathAndFullPath is null or empty.");
                        }
                    }
                }
                else
                {
                    throw new Exception("ExchServFullPathAndMailStoreShortAndFullPath is null or empty.");
                }
            }
            catch (Exception ex)
            {
                // Both inputs are logged with the error; the return value is null whenever any
                // check above fails.
                m_objFile.LogError(CLASS_NAME, FUNCTION_NAME,"FullExchServerPath:'"+ FullExchServerPath+"'ShortMailStorePath:'"+ShortMailStorePath+"'", ex);
            }
            return FullMailStorePath;
        }
    }
    #endregion CreateMailBox class
}
