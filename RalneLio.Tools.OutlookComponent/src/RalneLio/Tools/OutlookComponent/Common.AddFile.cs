/*
 * Localized message texts used by the add-file, add-folder and sender-address dialogs, plus shared
 * state for indexing and for the decryption credentials handed to readers. Each Message property
 * looks up its text by a fixed key through ClassObjects.ResourceStrManager in Strings.AppLanguage
 * on every read. Nothing is cached, so a text read after the language changes comes in the new
 * language.
 */
using System.Collections.Generic;
using TORTEZA.MailExaminerCommon;

namespace RalneLio.Tools.OutlookComponent
{
    internal partial class Common
    {
        /// <summary>
        /// Path of the file the indexer works on now; the indexing stop form names it in its stop request.
        /// </summary>
        internal static string CurrentlyIndexingFilePath;

        /// <summary>
        /// What the readers are handed before a scan.
        /// </summary>
        internal class Reader
        {
            /// <summary>
            /// Passwords and keys entered in the encryption form for the files to be read.
            /// </summary>
            internal static List<decryptionParams> m_objListDecryptCredentials = new List<decryptionParams>();
        }

        internal partial class Message
        {
            /// <summary>
            /// The key string is typed out separately from the property name, so renaming the
            /// property leaves the lookup unchanged; the key must match the resource entry exactly.
            /// </summary>
            internal static string ADD_FILE_FOR_FILE_SYSTEM_MSG_FILENOTSELECTED
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ADD_FILE_FOR_FILE_SYSTEM_MSG_FILENOTSELECTED", Strings.AppLanguage);
                }
            }

            internal static string ADD_FILE_FOR_FILE_SYSTEM_MSG_INVALID_EXT
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ADD_FILE_FOR_FILE_SYSTEM_MSG_INVALID_EXT", Strings.AppLanguage);
                }
            }

            /// <summary>
            /// Like every getter here, this does a fresh resource lookup on each access instead of
            /// storing the text.
            /// </summary>
            internal static string ADD_FILE_FOR_FILE_SYSTEM_MSG_NEW_SEARCH
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ADD_FILE_FOR_FILE_SYSTEM_MSG_NEW_SEARCH", Strings.AppLanguage);
                }
            }

            internal static string ADD_FILE_FOR_FILE_SYSTEM_MSG_SEARCHSTOP
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ADD_FILE_FOR_FILE_SYSTEM_MSG_SEARCHSTOP", Strings.AppLanguage);
                }
            }

            /// <summary>
            /// This and QUICKSCANMODEDESC give the two scan-mode texts the add-file dialog shows.
            /// </summary>
            internal static string ADVANCESCANMODE
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ADVANCESCANMODE", Strings.AppLanguage);
                }
            }

            internal static string ERROR_SELECTED_TEMP_PATH
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("ERROR_SELECTED_TEMP_PATH", Strings.AppLanguage);
                }
            }

            /// <summary>
            /// PLEASE_SELECT_FILE_PATH, SELECT_FILEPATH_EMPTY_NEW and SELECT_FOLDERPATH_EMPTY are
            /// distinct keys, so each can carry its own wording for a missing path.
            /// </summary>
            internal static string PLEASE_SELECT_FILE_PATH
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("PLEASE_SELECT_FILE_PATH", Strings.AppLanguage);
                }
            }

            internal static string QUICKSCANMODEDESC
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("QUICKSCANMODEDESC", Strings.AppLanguage);
                }
            }

            /// <summary>
            /// Read under a separate key from the empty-path messages, so a wrong path and a
            /// missing one can be worded differently.
            /// </summary>
            internal static string SELECTED_WRONG_FILE_PATH
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SELECTED_WRONG_FILE_PATH", Strings.AppLanguage);
                }
            }

            internal static string SELECT_FILEPATH_EMPTY_NEW
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SELECT_FILEPATH_EMPTY_NEW", Strings.AppLanguage);
                }
            }

            internal static string SELECT_FOLDERPATH_EMPTY
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SELECT_FOLDERPATH_EMPTY", Strings.AppLanguage);
                }
            }

            /// <summary>
            /// Folder-scan message, kept apart from the file messages above under its own key.
            /// </summary>
            internal static string SELECT_PROPER_FOLDER_SCAN
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SELECT_PROPER_FOLDER_SCAN", Strings.AppLanguage);
                }
            }

            /// <summary>
            /// SENDERADDRESSINPUTVIEW_MSG_EMPTY_FIELDS, SENDERADDRESSINPUTVIEW_MSG_INVALID and
            /// SENDERADDRESSINPUTVIEW_PORT_INVALID are the three texts of the sender address input
            /// view: empty fields, an invalid entry and an invalid port.
            /// </summary>
            internal static string SENDERADDRESSINPUTVIEW_MSG_EMPTY_FIELDS
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SENDERADDRESSINPUTVIEW_MSG_EMPTY_FIELDS", Strings.AppLanguage);
                }
            }

            internal static string SENDERADDRESSINPUTVIEW_MSG_INVALID
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SENDERADDRESSINPUTVIEW_MSG_INVALID", Strings.AppLanguage);
                }
            }

            /// <summary>
            /// The language is read from Strings.AppLanguage at call time, the same as every other
            /// property in this class.
            /// </summary>
            internal static string SENDERADDRESSINPUTVIEW_PORT_INVALID
            {
                get
                {
                    return ClassObjects.ResourceStrManager.GetString("SENDERADDRESSINPUTVIEW_PORT_INVALID", Strings.AppLanguage);
                }
            }
        }
    }
}
