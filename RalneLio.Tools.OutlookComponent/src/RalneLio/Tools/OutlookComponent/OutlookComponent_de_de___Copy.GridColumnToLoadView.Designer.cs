namespace RalneLio.Tools.OutlookComponent
{
    public partial class OutlookComponent_de_de___Copy {
        
        public static string GRID_COLUMN_COMPONENT {
            get {
                return ResourceManager.GetString("GRID_COLUMN_COMPONENT", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_CONTACT {
            get {
                return ResourceManager.GetString("GRID_COLUMN_CONTACT", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_CONTACT_ID {
            get {
                return ResourceManager.GetString("GRID_COLUMN_CONTACT_ID", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_CREATED {
            get {
                return ResourceManager.GetString("GRID_COLUMN_CREATED", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_CSV {
            get {
                return ResourceManager.GetString("GRID_COLUMN_CSV", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_CSVVALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_CSVVALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_DUE_DATE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_DUE_DATE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_DURATION {
            get {
                return ResourceManager.GetString("GRID_COLUMN_DURATION", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_EML {
            get {
                return ResourceManager.GetString("GRID_COLUMN_EML", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_EMLVALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_EMLVALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_END {
            get {
                return ResourceManager.GetString("GRID_COLUMN_END", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_ENTRY_TYPE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_ENTRY_TYPE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_EXCHANGE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_EXCHANGE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_EXCHANGEVALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_EXCHANGEVALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_EXPORT_TYPE_DESC {
            get {
                return ResourceManager.GetString("GRID_COLUMN_EXPORT_TYPE_DESC", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_EXPORTAS {
            get {
                return ResourceManager.GetString("GRID_COLUMN_EXPORTAS", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_EXPORTTYPENAME {
            get {
                return ResourceManager.GetString("GRID_COLUMN_EXPORTTYPENAME", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_FILE_AS {
            get {
                return ResourceManager.GetString("GRID_COLUMN_FILE_AS", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_FROM {
            get {
                return ResourceManager.GetString("GRID_COLUMN_FROM", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_FULL_NAME {
            get {
                return ResourceManager.GetString("GRID_COLUMN_FULL_NAME", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_GOOGLECSV {
            get {
                return ResourceManager.GetString("GRID_COLUMN_GOOGLECSV", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_GOOGLECSV_VALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_GOOGLECSV_VALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_GROUP_BY_SUB {
            get {
                return ResourceManager.GetString("GRID_COLUMN_GROUP_BY_SUB", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_HOME_PHONE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_HOME_PHONE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_HTML {
            get {
                return ResourceManager.GetString("GRID_COLUMN_HTML", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_HTML_VALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_HTML_VALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_ICON {
            get {
                return ResourceManager.GetString("GRID_COLUMN_ICON", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_IMAGE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_IMAGE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_IN_FOLDER {
            get {
                return ResourceManager.GetString("GRID_COLUMN_IN_FOLDER", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_ISSTATUS {
            get {
                return ResourceManager.GetString("GRID_COLUMN_ISSTATUS", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_JOURNAL {
            get {
                return ResourceManager.GetString("GRID_COLUMN_JOURNAL", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_LOCATION {
            get {
                return ResourceManager.GetString("GRID_COLUMN_LOCATION", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_m_IsDeleted {
            get {
                return ResourceManager.GetString("GRID_COLUMN_m_IsDeleted", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_MAILID {
            get {
                return ResourceManager.GetString("GRID_COLUMN_MAILID", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_MBOX {
            get {
                return ResourceManager.GetString("GRID_COLUMN_MBOX", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_MBOXVALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_MBOXVALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_MOBILE_PHONE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_MOBILE_PHONE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_MSG {
            get {
                return ResourceManager.GetString("GRID_COLUMN_MSG", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_MSGVALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_MSGVALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_OFFICE365 {
            get {
                return ResourceManager.GetString("GRID_COLUMN_OFFICE365", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_OFFICE365VALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_OFFICE365VALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_PDF {
            get {
                return ResourceManager.GetString("GRID_COLUMN_PDF", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_PDFVALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_PDFVALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_PERCENTAGE_DATE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_PERCENTAGE_DATE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_PRINT {
            get {
                return ResourceManager.GetString("GRID_COLUMN_PRINT", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_PRINT_VALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_PRINT_VALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_PST {
            get {
                return ResourceManager.GetString("GRID_COLUMN_PST", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_PSTVALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_PSTVALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_REASON {
            get {
                return ResourceManager.GetString("GRID_COLUMN_REASON", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_RECEIVED {
            get {
                return ResourceManager.GetString("GRID_COLUMN_RECEIVED", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_RECURRENCE_PATTERN {
            get {
                return ResourceManager.GetString("GRID_COLUMN_RECURRENCE_PATTERN", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_SELECT_ALL {
            get {
                return ResourceManager.GetString("GRID_COLUMN_SELECT_ALL", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_SENT {
            get {
                return ResourceManager.GetString("GRID_COLUMN_SENT", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_SINGLEVCARD {
            get {
                return ResourceManager.GetString("GRID_COLUMN_SINGLEVCARD", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_SINGLEVCARD_VALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_SINGLEVCARD_VALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_SIZE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_SIZE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_START {
            get {
                return ResourceManager.GetString("GRID_COLUMN_START", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_STATUS {
            get {
                return ResourceManager.GetString("GRID_COLUMN_STATUS", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_SUBJECT {
            get {
                return ResourceManager.GetString("GRID_COLUMN_SUBJECT", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_TAG {
            get {
                return ResourceManager.GetString("GRID_COLUMN_TAG", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_TASK_SUBJECT {
            get {
                return ResourceManager.GetString("GRID_COLUMN_TASK_SUBJECT", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_TO {
            get {
                return ResourceManager.GetString("GRID_COLUMN_TO", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_TYPE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_TYPE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_VCARD {
            get {
                return ResourceManager.GetString("GRID_COLUMN_VCARD", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_VCARD_VALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_VCARD_VALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_WAB {
            get {
                return ResourceManager.GetString("GRID_COLUMN_WAB", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_WAB_VALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_WAB_VALUE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_YAHOOCSV {
            get {
                return ResourceManager.GetString("GRID_COLUMN_YAHOOCSV", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_YAHOOCSV_VALUE {
            get {
                return ResourceManager.GetString("GRID_COLUMN_YAHOOCSV_VALUE", resourceCulture);
            }
        }
        
        public static string GROUPBOX_KEYWORD {
            get {
                return ResourceManager.GetString("GROUPBOX_KEYWORD", resourceCulture);
            }
        }
        
        public static string GRPBX_SELECT_PATH {
            get {
                return ResourceManager.GetString("GRPBX_SELECT_PATH", resourceCulture);
            }
        }
        
        public static string HEADER_TEXT_INDEX_OPTION {
            get {
                return ResourceManager.GetString("HEADER_TEXT_INDEX_OPTION", resourceCulture);
            }
        }
        
        public static string HIGH_CORRUPTION {
            get {
                return ResourceManager.GetString("HIGH_CORRUPTION", resourceCulture);
            }
        }
        
        public static string IMPORTDLL_CAPTION_FORMHEADER {
            get {
                return ResourceManager.GetString("IMPORTDLL_CAPTION_FORMHEADER", resourceCulture);
            }
        }
        
        public static string IMPORTDLL_LABEL_SELECTDLL {
            get {
                return ResourceManager.GetString("IMPORTDLL_LABEL_SELECTDLL", resourceCulture);
            }
        }
        
        public static string IMPORTDLL_LABEL_SELECTXMLFILE {
            get {
                return ResourceManager.GetString("IMPORTDLL_LABEL_SELECTXMLFILE", resourceCulture);
            }
        }
        
        public static string INDEX_TITLE {
            get {
                return ResourceManager.GetString("INDEX_TITLE", resourceCulture);
            }
        }
        
        public static string INDEXING_IS_RUNNING {
            get {
                return ResourceManager.GetString("INDEXING_IS_RUNNING", resourceCulture);
            }
        }
        
        public static string INDEXING_NOT_HAPPEN {
            get {
                return ResourceManager.GetString("INDEXING_NOT_HAPPEN", resourceCulture);
            }
        }
        
        public static string INDEXING_RUNNING_EXPORT {
            get {
                return ResourceManager.GetString("INDEXING_RUNNING_EXPORT", resourceCulture);
            }
        }
        
        public static string INVAILD_FILE_PATH {
            get {
                return ResourceManager.GetString("INVAILD_FILE_PATH", resourceCulture);
            }
        }
        
        public static string INVALID_LICENSE {
            get {
                return ResourceManager.GetString("INVALID_LICENSE", resourceCulture);
            }
        }
        
        public static string INVALID_OFFICE365_USER {
            get {
                return ResourceManager.GetString("INVALID_OFFICE365_USER", resourceCulture);
            }
        }
        
        public static string INVALID_USER {
            get {
                return ResourceManager.GetString("INVALID_USER", resourceCulture);
            }
        }
        
        public static string ITEMS_NOT_SELECTED {
            get {
                return ResourceManager.GetString("ITEMS_NOT_SELECTED", resourceCulture);
            }
        }
        
        public static string KEYWORDFORM_BUTTON_KEYWORD_CANCEL {
            get {
                return ResourceManager.GetString("KEYWORDFORM_BUTTON_KEYWORD_CANCEL", resourceCulture);
            }
        }
        
        public static string KEYWORDFORM_BUTTON_KEYWORD_SEARCH {
            get {
                return ResourceManager.GetString("KEYWORDFORM_BUTTON_KEYWORD_SEARCH", resourceCulture);
            }
        }
        
        public static string LAUNCH_REMOTE_TOOL {
            get {
                return ResourceManager.GetString("LAUNCH_REMOTE_TOOL", resourceCulture);
            }
        }
        
        public static string LBL_ADVANCE_SCAN {
            get {
                return ResourceManager.GetString("LBL_ADVANCE_SCAN", resourceCulture);
            }
        }
        
        public static string LBL_APP_STORAGE_PATH {
            get {
                return ResourceManager.GetString("LBL_APP_STORAGE_PATH", resourceCulture);
            }
        }
        
        public static string LBL_TMP_PATH {
            get {
                return ResourceManager.GetString("LBL_TMP_PATH", resourceCulture);
            }
        }
        
        public static string LICENSEACTIVATIONFORM_CAPTION_HEADER {
            get {
                return ResourceManager.GetString("LICENSEACTIVATIONFORM_CAPTION_HEADER", resourceCulture);
            }
        }
        
        public static string LICENSEACTIVATIONFORM_GROUPBOX_SELECTIONOPTION {
            get {
                return ResourceManager.GetString("LICENSEACTIVATIONFORM_GROUPBOX_SELECTIONOPTION", resourceCulture);
            }
        }
        
        public static string LICENSEACTIVATIONFORM_LABEL_DEMOLICENSEFILEPATH {
            get {
                return ResourceManager.GetString("LICENSEACTIVATIONFORM_LABEL_DEMOLICENSEFILEPATH", resourceCulture);
            }
        }
        
        public static string LICENSEACTIVATIONFORM_LABEL_FULLVERSIONLISCENSE {
            get {
                return ResourceManager.GetString("LICENSEACTIVATIONFORM_LABEL_FULLVERSIONLISCENSE", resourceCulture);
            }
        }
        
        public static string LICENSEACTIVATIONFORM_LABEL_PURCHASEEMAILADDRESS {
            get {
                return ResourceManager.GetString("LICENSEACTIVATIONFORM_LABEL_PURCHASEEMAILADDRESS", resourceCulture);
            }
        }
        
        public static string LICENSEACTIVATIONFORM_LABEL_PURCHASEORDERID {
            get {
                return ResourceManager.GetString("LICENSEACTIVATIONFORM_LABEL_PURCHASEORDERID", resourceCulture);
            }
        }
        
        public static string LICENSEACTIVATIONFORM_RADIOBUTTON_GETLICENSEFILE {
            get {
                return ResourceManager.GetString("LICENSEACTIVATIONFORM_RADIOBUTTON_GETLICENSEFILE", resourceCulture);
            }
        }
        
        public static string LICENSEACTIVATIONFORM_RADIOBUTTON_REGISTERLICENSE {
            get {
                return ResourceManager.GetString("LICENSEACTIVATIONFORM_RADIOBUTTON_REGISTERLICENSE", resourceCulture);
            }
        }
        
        public static string LOAD_PREVIOUSLY_SCANNED_FILE {
            get {
                return ResourceManager.GetString("LOAD_PREVIOUSLY_SCANNED_FILE", resourceCulture);
            }
        }
        
        public static string LOAD_VIEW_LOAD_BUTTON {
            get {
                return ResourceManager.GetString("LOAD_VIEW_LOAD_BUTTON", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap loading80 {
            get {
                object obj = ResourceManager.GetObject("loading80", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
