/*
 * Finds mail-store folders for the current user by reading HKCU registry keys and, for Windows
 * Live, well-known folders on disk. PathReaderFactory picks one of three readers by enum or by
 * file extension. Each reader's GetPathFromRegistry returns either an ArrayList of paths or a
 * single string, so callers must know which type to cast. Each reader takes the shared logger from
 * the OutlookCompCommonStructures instance in its constructor, so a reader must be constructed
 * before any of its methods log. Registry and file-system errors are caught at several nesting
 * levels, logged, and turned into partial or empty results rather than thrown.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Logger;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    /// <summary>
    /// Holds one identity found under HKCU\Identities: its key name, its UserName value and its
    /// Store Root folder; the name and root stay null when they are not found.
    /// </summary>
    public class Identities
    {
        public string m_strUserName;
        public string m_strStoredRootPath;
        public string m_strIDKey;
    }

    public class PathReaderFactory
    {
        /// <summary>
        /// Maps a reader kind to a new reader; a value outside the three listed cases leaves the
        /// result null.
        /// </summary>
        public IPathReader CreateInstance(availablePathReader p_reader)
        {
            IPathReader objPathReader = null;
            switch (p_reader)
            {
                case availablePathReader.DBXReader:
                    objPathReader = new DBXPathReader();
                    break;

                case availablePathReader.WindowsLiveMailReader:
                    objPathReader = new WinLivePathReader();
                    break;

                case availablePathReader.OutlookPSTPathReader:
                    objPathReader = new OutlookPSTPathReader();
                    break;
            }
            return objPathReader;
        }

        /// <summary>
        /// Maps a file extension to a reader. The match is exact and case-sensitive, so ".pst"
        /// works but ".PST" or "pst" returns null, and no extension leads to WinLivePathReader.
        /// </summary>
        public IPathReader CreateInstance(string p_scanFileExtension)
        {
            IPathReader objPathReader = null;
            switch (p_scanFileExtension)
            {
                case ".dbx":
                    objPathReader = new DBXPathReader();
                    break;             

                case ".pst":
                    objPathReader = new OutlookPSTPathReader();
                    break;
            }
            return objPathReader;
        }
    }

    /// <summary>
    /// Base for all readers; the return type is object because the DBX and PST readers return an
    /// ArrayList while the Windows Live reader returns a string or null.
    /// </summary>
    public abstract class IPathReader
    {
        public abstract object GetPathFromRegistry();
    }

    internal class PathReaderConstants
    {
    }

    public class DBXPathReader : IPathReader
    {
        /// <summary>
        /// Static, so every construction overwrites it and all instances of this class share the
        /// last logger assigned.
        /// </summary>
        private static ExceptionLogger LogObj;
        private OutlookCompCommonStructures m_objCommonStruct;

        public DBXPathReader()
        {
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }        

        /// <summary>
        /// Flattens the identities into their Store Root values in identity order. An identity with
        /// no Store Root adds a null entry, and only identities that have an Outlook Express key
        /// appear at all.
        /// </summary>
        public override System.Object GetPathFromRegistry()
        {
            System.Collections.ArrayList objList = new System.Collections.ArrayList();
            try
            {
                System.Collections.ArrayList identities = new System.Collections.ArrayList();
                identities = GetIdentites();
                if (identities != null)
                {
                    foreach (Identities objId in identities)
                    {
                        objList.Add(objId.m_strStoredRootPath);
                    }
                }
            }
            catch (Exception ex)
            {
                LogObj.LogError("dbxPathReader", "GetEmlPathFromRegistry", ex);
            }
            return objList;
        }

        /// <summary>
        /// Returns the Identites from the Registry
        /// </summary>
        System.Collections.ArrayList GetIdentites()
        {
            // Walks every subkey of HKCU\Identities and builds one Identities per subkey; any
            // failure opening the root key is logged by the outer catch, and the list gathered so
            // far is returned, which may be empty.
            LogObj.LogInformation("dbxPathReader, GetEmlPathFromRegistry, Start");
            System.Collections.ArrayList alstID = new System.Collections.ArrayList();

            try
            {
                RegistryKey objIdentitiesKey = default(RegistryKey);
                string[] strIDKeys;
                objIdentitiesKey = Registry.CurrentUser.OpenSubKey("Identities");
                strIDKeys = objIdentitiesKey.GetSubKeyNames();

                try
                {
                    if (strIDKeys != null)
                    {
                        foreach (string strID in strIDKeys)
                        {
                            LogObj.LogInformation("dbxPathReader, GetEmlPathFromRegistry, Identity Found : " + strID);
                            Identities objID = null;
                            RegistryKey objRegKeyID = null;
                            string[] strIDValues, strIDSubKeys;
                            try
                            {
                                objID = new Identities();
                                objID.m_strIDKey = strID;
                                // The identity's own key is read first, for its UserName value.
                                objRegKeyID = Registry.CurrentUser.OpenSubKey("Identities" + @"\" + strID);

                                strIDValues = objRegKeyID.GetValueNames();
                                try
                                {
                                    foreach (string strVal in strIDValues)
                                    {
                                        string strUserName = null;
                                        // Value names are compared lower-cased, so UserName,
                                        // username and USERNAME all match; the loop stops at the
                                        // first match.
                                        if (strVal.ToLower().Equals("username"))
                                        {
                                            strUserName = (string)objRegKeyID.GetValue(strVal);
                                            LogObj.LogInformation("dbxPathReader, GetEmlPathFromRegistry, User Name : " + strUserName);
                                            // An empty or null name still ends the search but
                                            // leaves m_strUserName null.
                                            if (String.IsNullOrEmpty(strUserName))
                                            {
                                                break;
                                            }
                                            objID.m_strUserName = strUserName;
                                            break;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogObj.LogError("dbxPathReader", "GetEmlPathFromRegistry", ex);
                                }
                                objRegKeyID.Close();
                               
                                // Store Root lives below the identity's Outlook Express key; when
                                // that key is missing the identity is skipped entirely and never
                                // added to the list.
                                objRegKeyID = Registry.CurrentUser.OpenSubKey(@"Identities\" + strID + @"\Software\Microsoft\Outlook Express");
                                if (objRegKeyID == null)
                                {
                                    continue;
                                }
                                strIDSubKeys = objRegKeyID.GetSubKeyNames();
                                try
                                {
                                    // Each subkey is scanned for a Store Root value; a later
                                    // subkey holding one overwrites an earlier match, so the last
                                    // one found wins.
                                    foreach (string strSubKey in strIDSubKeys)
                                    {
                                        string[] strSubKeyValues;
                                        // Closes the previously opened key (the Outlook Express
                                        // key on the first pass) before the variable is reused for
                                        // the next subkey.
                                        objRegKeyID.Close();
                                        objRegKeyID = Registry.CurrentUser.OpenSubKey(@"Identities\" + strID + @"\Software\Microsoft\Outlook Express\" + strSubKey);
                                        strSubKeyValues = objRegKeyID.GetValueNames();
                                        try
                                        {
                                            foreach (string strVal in strSubKeyValues)
                                            {
                                                if (strVal.ToLower().Equals("store root"))
                                                {
                                                    objID.m_strStoredRootPath = (string)objRegKeyID.GetValue(strVal);
                                                    break;
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            LogObj.LogError("dbxPathReader", "GetEmlPathFromRegistry", ex);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    LogObj.LogError("dbxPathReader", "GetEmlPathFromRegistry", ex);
                                }
                            }
                            catch (Exception ex)
                            {
                                LogObj.LogError("dbxPathReader", "GetEmlPathFromRegistry", ex);
                            }
                            // Also reached after the inner catch, so an identity whose reading
                            // failed part way is still added with whatever fields were set.
                            alstID.Add(objID);
                        }
                    }
                }
                catch (Exception ex)
                {
                    LogObj.LogError("dbxPathReader", "GetEmlPathFromRegistry", ex);
                }
            }
            catch (Exception ex)
            {
                LogObj.LogError("dbxPathReader", "GetEmlPathFromRegistry", ex);
            }
            finally
            {
                LogObj.LogInformation("dbxPathReader, GetEmlPathFromRegistry, End");
            }
            return alstID;
        }
    }

    public class WinLivePathReader : IPathReader
    {
        private static ExceptionLogger LogObj;
        private OutlookCompCommonStructures m_objCommonStruct;

        public WinLivePathReader()
        {
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }

        public override object GetPathFromRegistry()
        {
            string strWinLivePath = null;
            RegistryKey objRegKey = null;
            try
            {
                // Opened read-only; a missing key leaves the result null.
                objRegKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows Live Mail", false);
                if (objRegKey != null)
                {
                    string[] strRegKeyValues = objRegKey.GetValueNames();
                    string pstrLivePath = strRegKeyValues.Length > 0 ? objRegKey.GetValue(strRegKeyValues[0]) as string : null;

                    for (int i = 0; i < strRegKeyValues.Length; i++)
                    {
                        // Value names are matched case-insensitively, so "STORE ROOT" matches; the
                        // first match is returned, and a non-string value throws, is logged and
                        // gives null.
                        if (strRegKeyValues[i].ToLower().Equals("Store Root".ToLower()))
                        {
                            strWinLivePath = (string)objRegKey.GetValue(strRegKeyValues[i]);
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogObj.LogError("WinLivePathReader", "GetEmlPathFromRegistry", ex);
            }
            return strWinLivePath;
        }

        /// <summary>
        /// Returns the Calendars subfolder of the given store path only when that folder exists;
        /// null or empty input and a missing folder both give null.
        /// </summary>
        internal string getCalenderPath(string p_StrPath)
        {
            string strCalenderPath = null;
            try
            {
                if (!String.IsNullOrEmpty(p_StrPath) && System.IO.Directory.Exists(p_StrPath + @"\Calendars"))
                {
                    strCalenderPath = p_StrPath + @"\Calendars";
                }
            }
            catch (Exception ex)
            {
                LogObj.LogError("WinLivePathReader", "getCalenderPath", ex);
            }
            return strCalenderPath;
        }

        /// <summary>
        /// Checks two contact-folder locations under the local application data Microsoft folder
        /// and returns those that exist, in that order. The list is created lazily, so the result
        /// is null, not empty, when neither folder exists.
        /// </summary>
        internal System.Collections.ArrayList GetContactPath()
        {
            string strBasePath = null;
            System.Collections.ArrayList objMessagePathList = null;
            try
            {
                strBasePath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\Microsoft";
                if (System.IO.Directory.Exists(strBasePath + @"\Windows Live Contacts"))
                {
                    if (objMessagePathList == null) objMessagePathList = new System.Collections.ArrayList();
                    objMessagePathList.Add(strBasePath + @"\Windows Live Contacts");
                }
                if (System.IO.Directory.Exists(strBasePath + @"\Windows Live\Contacts"))
                {
                    if (objMessagePathList == null) objMessagePathList = new System.Collections.ArrayList();
                    objMessagePathList.Add(strBasePath + @"\Windows Live\Contacts");
                }

            }
            catch (Exception ex)
            {
                LogObj.LogError("WinLivePathReader", "GetContactPath", ex);
            }
            return objMessagePathList;
        }
    }

    public class OutlookPSTPathReader : IPathReader
    {
        private static ExceptionLogger LogObj;
        private OutlookCompCommonStructures m_objCommonStruct;

        public OutlookPSTPathReader()
        {
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }

        /// <summary>
        /// Collects the distinct folders that hold existing PST files referenced by the current
        /// user's mail profiles.
        /// </summary>
        public override object GetPathFromRegistry()
        {
            System.Collections.ArrayList objPstFileList = new System.Collections.ArrayList();
            try
            {
                string strRegKeyPath = "";
                // When the Office 15.0 Outlook profiles key exists the profiles are read from it.
                // Otherwise the Windows Messaging Subsystem key is read.
                RegistryKey objOffice15Key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\15.0\Outlook\Profiles");
                if (objOffice15Key != null)
                {
                    // Only the key's existence is tested, so it is closed at once and reopened
                    // below by path.
                    objOffice15Key.Close();
                    strRegKeyPath = @"Software\Microsoft\Office\15.0\Outlook\Profiles";
                }
                else
                {
                    strRegKeyPath = @"Software\Microsoft\Windows NT\CurrentVersion\Windows Messaging Subsystem\Profiles";
                }

                // Name of the binary value looked up in each profile subkey; its data is read as a
                // file path.
                string pstrPstSubKey = "001f6700";

                RegistryKey objRegKey;
                string[] strRegSubKeyValues;
                objRegKey = Registry.CurrentUser.OpenSubKey(strRegKeyPath);
                // Each subkey name here is one profile; any failure opening the root is logged by
                // the outermost catch, and an empty list is returned.
                strRegSubKeyValues = objRegKey.GetSubKeyNames();

                foreach (string strRegSubValue in strRegSubKeyValues)
                {
                    // Each profile has its own try, so one unreadable profile is logged and the
                    // others are still scanned.
                    try
                    {
                        RegistryKey objKey;
                        string[] strSubKeys;
                        objKey = Registry.CurrentUser.OpenSubKey(strRegKeyPath + @"\" + strRegSubValue);
                        strSubKeys = objKey.GetSubKeyNames();

                        foreach (string strSubKey in strSubKeys)
                        {
                            // Each subkey has its own try, so a bad subkey or a value that is not
                            // binary is logged and the next subkey is tried.
                            try
                            {                                
                                Microsoft.Win32.RegistryKey subKey = objKey.OpenSubKey(strSubKey);

                                if (subKey != null)
                                {
                                    string[] keyValue;

                                    keyValue = subKey.GetValueNames();

                                    if (keyValue != null && keyValue.Contains(pstrPstSubKey))
                                    {
                                        byte[] data = (byte[])subKey.GetValue(pstrPstSubKey);
                                        if (data != null)
                                        {
                                            string strPath = "";
                                            try
                                            {
                                                // The data is decoded as UTF-16, and embedded null
                                                // characters, including the terminator, are removed
                                                // before the path is used.
                                                strPath = new System.Text.UnicodeEncoding().GetString(data);
                                                strPath = strPath.Replace("\0", "");
                                            }
                                            catch (Exception ex)
                                            {
                                                LogObj.LogError("OutlookPSTPathReader", "GetPathFromRegistry", ex);
                                            }
                                            // Paths that failed to decode stay empty and are
                                            // skipped, as are files that no longer exist.
                                            if (strPath != "" && System.IO.File.Exists(strPath))
                                            {
                                                // This strips the file name to get its folder. For
                                                // "C:\Mail\a.pst" the file name part is "\a.pst" and
                                                // strPath becomes "C:\Mail".
                                                string strFolderName = strPath.Substring(strPath.LastIndexOf(@"\"));
                                                strPath = strPath.Replace(strFolderName, "");
                                                // ArrayList.Contains uses string Equals, which is
                                                // ordinal, so folders that differ only in letter
                                                // case are both kept.
                                                if (!objPstFileList.Contains(strPath))
                                                {
                                                    objPstFileList.Add(strPath);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                LogObj.LogError("OutlookPSTPathReader", "GetPathFromRegistry", ex);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        LogObj.LogError("OutlookPSTPathReader", "GetPathFromRegistry", ex);
                    }
                }
            }
            catch (Exception ex)
            {
                LogObj.LogError("OutlookPSTPathReader", "GetPathFromRegistry", ex);
            }
            return objPstFileList;
        }
    }
}
