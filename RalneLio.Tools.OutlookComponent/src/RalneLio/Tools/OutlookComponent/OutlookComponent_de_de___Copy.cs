/*
 * Exposes a fixed set of localized text entries as static read-only string properties. Each
 * property forwards a lookup key to the shared ResourceManager, together with the shared
 * resourceCulture value. None of the properties holds state of its own: every getter makes a fresh
 * GetString call on each read and passes whatever resourceCulture holds at that moment. Each key's
 * text equals its property name, produced either by nameof or by an identical string literal. The
 * using directive supplies MethodImplAttribute, which every getter here carries with NoInlining.
 */
using System.Runtime.CompilerServices;

namespace RalneLio.Tools.OutlookComponent
{
    public partial class OutlookComponent_de_de___Copy
    {
        /// <summary>
        /// This getter passes its key as a string literal rather than through nameof, so renaming
        /// the property leaves the key unchanged. Keep the literal and the resource entry name in
        /// step by hand if either one moves.
        /// </summary>
        public static string SENDREVIEWFORM_LABEL_TO {
            // NoInlining makes the runtime keep this getter as a separate method call instead of
            // folding its body into callers. Every getter in the class carries the same attribute,
            // so a new entry copied from any of them keeps the pattern uniform.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SENDREVIEWFORM_LABEL_TO", resourceCulture);
            }
        }

        public static string SHAREDLOCFORM_GROUPBOX_SHAREDLOC {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // nameof(SHAREDLOCFORM_GROUPBOX_SHAREDLOC) is evaluated at compile time to the
                // text SHAREDLOCFORM_GROUPBOX_SHAREDLOC. The key therefore tracks the property
                // name: renaming the property changes the key, and the resource entry must be
                // renamed with it or the lookup no longer matches it.
                return ResourceManager.GetString(nameof(SHAREDLOCFORM_GROUPBOX_SHAREDLOC), resourceCulture);
            }
        }

        /// <summary>
        /// The SHAREDLOCFORM_ prefix shared by this entry and its neighbours is only part of each
        /// key's text. At run time these are separate, unrelated lookups, and nothing ties them
        /// together as a group.
        /// </summary>
        public static string SHAREDLOCFORM_LABEL_LOCATION {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(SHAREDLOCFORM_LABEL_LOCATION), resourceCulture);
            }
        }

        public static string SHAREDLOCFORM_LABEL_PASSWORD {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(SHAREDLOCFORM_LABEL_PASSWORD), resourceCulture);
            }
        }

        /// <summary>
        /// Like every getter here, this one reads resourceCulture at the moment of the call and
        /// does not capture it. Two reads taken before and after that value changes can therefore
        /// return text for different cultures.
        /// </summary>
        public static string SHAREDLOCFORM_LABEL_USERNAME {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(SHAREDLOCFORM_LABEL_USERNAME), resourceCulture);
            }
        }

        public static string SOME_FILES_INDEXING_NOT_HAPPEN {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(SOME_FILES_INDEXING_NOT_HAPPEN), resourceCulture);
            }
        }

        public static string SPLIT_PST_COUNT_CHECK {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // No value is cached in this class, so a caller that reads this property inside a
                // loop makes one GetString call per iteration. Store the result in a local if
                // repeated lookups matter.
                return ResourceManager.GetString(nameof(SPLIT_PST_COUNT_CHECK), resourceCulture);
            }
        }

        public static string STEPSTOEXPORT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(STEPSTOEXPORT), resourceCulture);
            }
        }

        /// <summary>
        /// STOPPING_EXPORT and the STOPPING_LOAD entry below are independent keys with their own
        /// resource entries, even though their names differ only in the last word.
        /// </summary>
        public static string STOPPING_EXPORT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(STOPPING_EXPORT), resourceCulture);
            }
        }

        public static string STOPPING_LOAD {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(STOPPING_LOAD), resourceCulture);
            }
        }

        public static string STORAGE_PATH_NOT_FOUND {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(STORAGE_PATH_NOT_FOUND), resourceCulture);
            }
        }

        public static string TOOLTIP_MSG_KEYWORD_SEARCH {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(TOOLTIP_MSG_KEYWORD_SEARCH), resourceCulture);
            }
        }

        public static string UPDATE_LIC_ISSUE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UPDATE_LIC_ISSUE), resourceCulture);
            }
        }

        public static string UTIL_COMPANY_NAME {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // UTIL_COMPANY_NAME is resolved through the same culture-dependent lookup as the
                // message texts, so its value comes from the resource entry, not from any constant
                // in this class.
                return ResourceManager.GetString(nameof(UTIL_COMPANY_NAME), resourceCulture);
            }
        }

        public static string UTIL_FILE_NOT_SUPPORTED {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_FILE_NOT_SUPPORTED), resourceCulture);
            }
        }

        public static string UTIL_MSG_ABORTED_BY_USER {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_ABORTED_BY_USER), resourceCulture);
            }
        }

        /// <summary>
        /// The UTIL_MSG_ entries from here on each pass their own full property name as the key.
        /// Adding a new one means adding both a property and a resource entry whose name matches it
        /// character for character.
        /// </summary>
        public static string UTIL_MSG_ALREADY_RUNNING_INSTANCE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_ALREADY_RUNNING_INSTANCE), resourceCulture);
            }
        }

        public static string UTIL_MSG_ASK_TO_STOP_EXPORT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_ASK_TO_STOP_EXPORT), resourceCulture);
            }
        }

        public static string UTIL_MSG_CANCEL_CURRENT_ACTIVITY {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_CANCEL_CURRENT_ACTIVITY), resourceCulture);
            }
        }

        public static string UTIL_MSG_CASE_ALREADY_EXISTS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_CASE_ALREADY_EXISTS), resourceCulture);
            }
        }

        public static string UTIL_MSG_CLOSE_APP {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_CLOSE_APP), resourceCulture);
            }
        }

        public static string UTIL_MSG_CLOSE_APP_INDEXING_IN_PROGRESS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_CLOSE_APP_INDEXING_IN_PROGRESS), resourceCulture);
            }
        }

        public static string UTIL_MSG_CSV_EXPORTED_SUCCESSFULLY {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_CSV_EXPORTED_SUCCESSFULLY), resourceCulture);
            }
        }

        public static string UTIL_MSG_ENTER_ALL_DETAILS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_ENTER_ALL_DETAILS), resourceCulture);
            }
        }

        public static string UTIL_MSG_INPROPER_MAIL_ID {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_INPROPER_MAIL_ID), resourceCulture);
            }
        }

        public static string UTIL_MSG_LICENSE_REGISTERED_SUCCESSFULLY {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_LICENSE_REGISTERED_SUCCESSFULLY), resourceCulture);
            }
        }

        public static string UTIL_MSG_NO_RESULT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_NO_RESULT), resourceCulture);
            }
        }

        public static string UTIL_MSG_NO_SAVE_RESULT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_NO_SAVE_RESULT), resourceCulture);
            }
        }

        public static string UTIL_MSG_SAVE_FAIL {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_SAVE_FAIL), resourceCulture);
            }
        }

        /// <summary>
        /// The key text is taken exactly as the property is spelled, UTIL_MSG_SAVE_SUCCESSFULL. A
        /// resource entry spelled any other way is a different key and is not found by this getter.
        /// </summary>
        public static string UTIL_MSG_SAVE_SUCCESSFULL {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_SAVE_SUCCESSFULL), resourceCulture);
            }
        }

        public static string UTIL_MSG_SEARCH_DEMO_MESSAGE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_SEARCH_DEMO_MESSAGE), resourceCulture);
            }
        }

        public static string UTIL_MSG_SELECT_EXPORT_ITEMS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_SELECT_EXPORT_ITEMS), resourceCulture);
            }
        }

        public static string UTIL_MSG_SELECT_LICENSE_FILE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_SELECT_LICENSE_FILE), resourceCulture);
            }
        }

        public static string UTIL_MSG_SELECT_PROPER_LICENSE_FILE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_SELECT_PROPER_LICENSE_FILE), resourceCulture);
            }
        }

        public static string UTIL_MSG_UNABLE_TO_SEND_DEMO_LICENSE_FILE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_UNABLE_TO_SEND_DEMO_LICENSE_FILE), resourceCulture);
            }
        }

        public static string UTIL_MSG_WILL_GET_LICENSE_AFTER_VERIFICATION {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_MSG_WILL_GET_LICENSE_AFTER_VERIFICATION), resourceCulture);
            }
        }

        public static string UTIL_PRODUCT_NAME {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_PRODUCT_NAME), resourceCulture);
            }
        }

        /// <summary>
        /// UTIL_PRODUCT_VERSION is read from the resource entry for the current culture like any
        /// other text here. Whatever version string that entry holds is what callers see,
        /// independent of assembly metadata.
        /// </summary>
        public static string UTIL_PRODUCT_VERSION {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_PRODUCT_VERSION), resourceCulture);
            }
        }

        public static string UTIL_SYSTOOL_BRAND {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTIL_SYSTOOL_BRAND), resourceCulture);
            }
        }

        /// <summary>
        /// The UTL_ prefix used by this entry and the three after it is a different key text from
        /// UTIL_. For example, UTL_MSG_SAVED_SUCCESSFULLY and UTIL_MSG_SAVE_SUCCESSFULL are two
        /// separate lookups with separate resource entries.
        /// </summary>
        public static string UTL_EXPORT_FAILED_DUE_DRIVE_FULL {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTL_EXPORT_FAILED_DUE_DRIVE_FULL), resourceCulture);
            }
        }

        public static string UTL_MSG_SAVED_SUCCESSFULLY {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTL_MSG_SAVED_SUCCESSFULLY), resourceCulture);
            }
        }

        public static string UTL_MSG_WAB_SUPORT_ON_OS {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // The key passed here is UTL_MSG_WAB_SUPORT_ON_OS, exactly as the property name is
                // spelled, and it matches only a resource entry of that exact name.
                return ResourceManager.GetString(nameof(UTL_MSG_WAB_SUPORT_ON_OS), resourceCulture);
            }
        }

        public static string UTL_WAB_EXPORT_LIMIT {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString(nameof(UTL_WAB_EXPORT_LIMIT), resourceCulture);
            }
        }

        /// <summary>
        /// The WAIT_ entries close the list. The key in this getter is again a string literal, so
        /// it stays fixed even if the property name is changed.
        /// </summary>
        public static string WAIT_TILL_VALIDATE {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("WAIT_TILL_VALIDATE", resourceCulture);
            }
        }

        public static string WAIT_TO_PROCESS_THE_FOLDER {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                // Returns the looked-up text for WAIT_TO_PROCESS_THE_FOLDER through the same
                // GetString call and resourceCulture argument as every other getter. The key
                // follows the property name via nameof.
                return ResourceManager.GetString(nameof(WAIT_TO_PROCESS_THE_FOLDER), resourceCulture);
            }
        }
    }
}
