namespace RalneLio.Tools.OutlookComponent {
    public partial class OutlookComponent_de_de___Copy {
        
        public static string SEARCHUSERCONTROL_LABEL_LOADING {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LABEL_LOADING", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_LABEL_MAILS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LABEL_MAILS", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_LABEL_NORESULTFOUND {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LABEL_NORESULTFOUND", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_LABEL_PROCESSING {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LABEL_PROCESSING", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_LABEL_RESULT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LABEL_RESULT", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_LABEL_SEARCH {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LABEL_SEARCH", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_LBLFOUNDCOUNT_APPOINTMENTITEM {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LBLFOUNDCOUNT_APPOINTMENTITEM", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_LBLFOUNDCOUNT_ATTACHMENT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LBLFOUNDCOUNT_ATTACHMENT", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_LBLFOUNDCOUNT_CONTACTITEM {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LBLFOUNDCOUNT_CONTACTITEM", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_LBLFOUNDCOUNT_MAIL {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LBLFOUNDCOUNT_MAIL", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TABCONTROL_GENERAL_SEARCH {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TABCONTROL_GENERAL_SEARCH", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLSTRIPBUTTON_SEARCH {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLSTRIPBUTTON_SEARCH", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_AUTOPREVIEW {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_AUTOPREVIEW", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_CLOSESEARCHRESULT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_CLOSESEARCHRESULT", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_OPENSAVERESULT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_OPENSAVERESULT", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_SAVESEARCHRESULT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_SAVESEARCHRESULT", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_STARTNEWSEARCH {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_STARTNEWSEARCH", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_STOPSEARCH {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLSTRIPMENUITEM_STOPSEARCH", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_ADDDUPLICATES {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_ADDDUPLICATES", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_AUTOPREVIEW {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_AUTOPREVIEW", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_CLOSESEARCHRESULT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_CLOSESEARCHRESULT", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_CONJUNCTION {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_CONJUNCTION", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_DELETEFILTER {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_DELETEFILTER", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_ENDDATE {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_ENDDATE", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_EXPANDQUERYBUILDER {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_EXPANDQUERYBUILDER", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_GROUPBY {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_GROUPBY", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_HASHCODECOLUMNNAME {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_HASHCODECOLUMNNAME", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_LOOKFOR {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_LOOKFOR", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_MINMIZEQUERYBUILDER {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_MINMIZEQUERYBUILDER", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_NORMALVIEW {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_NORMALVIEW", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_OPENSAVESEARCHRESULT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_OPENSAVESEARCHRESULT", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_REMOVEDUPLICATES {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_REMOVEDUPLICATES", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_SAVESEARCHRESULT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_SAVESEARCHRESULT", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_SEARCHCRITERIAHEADER {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_SEARCHCRITERIAHEADER", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_SEARCHPROGRSS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_SEARCHPROGRSS", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_SEARCHWORD {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_SEARCHWORD", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_SORTYBY {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_SORTYBY", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_STARTDATE {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_STARTDATE", resourceCulture);
            }
        }
        
        public static string SEARCHUSERCONTROL_TOOLTIP_STARTSEARCH {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_TOOLTIP_STARTSEARCH", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_CREATIONTIME {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_CREATIONTIME", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_EMLHASHCODE {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_EMLHASHCODE", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_END {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_END", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_FILENAME {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_FILENAME", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_FILEPATH {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_FILEPATH", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_FILESIZE {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_FILESIZE", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_ICON {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_ICON", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_ID {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_ID", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_ITEMID {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_ITEMID", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_LOCATION {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_LOCATION", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_RECEIVEDDATETIME {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_RECEIVEDDATETIME", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_SENDEREMAILADDRESS {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_SENDEREMAILADDRESS", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_SENTON {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_SENTON", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_START {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_START", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_SUBJECT {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_SUBJECT", resourceCulture);
            }
        }
        
        public static string SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_TO {
            get {
                return ResourceManager.GetString("SEARSEARCHUSERCONTROL_TREEVIEWCOLUMN_TO", resourceCulture);
            }
        }
        
        public static string SELECT_DESTINATION_EXPORT {
            get {
                return ResourceManager.GetString("SELECT_DESTINATION_EXPORT", resourceCulture);
            }
        }
        
        public static string SELECT_FILE_TO_CLOSE {
            get {
                return ResourceManager.GetString("SELECT_FILE_TO_CLOSE", resourceCulture);
            }
        }
        
        public static string SELECT_FILEPATH_EMPTY {
            get {
                return ResourceManager.GetString("SELECT_FILEPATH_EMPTY", resourceCulture);
            }
        }
        
        public static string SELECT_FILEPATH_ISNETWORK_PATH {
            get {
                return ResourceManager.GetString("SELECT_FILEPATH_ISNETWORK_PATH", resourceCulture);
            }
        }
        
        public static string SELECT_FOLDER_SEARCH {
            get {
                return ResourceManager.GetString("SELECT_FOLDER_SEARCH", resourceCulture);
            }
        }
        
        public static string SELECT_FOLDERPATH_EMPTY {
            get {
                return ResourceManager.GetString("SELECT_FOLDERPATH_EMPTY", resourceCulture);
            }
        }
        
        public static string SELECT_FOLDERS_TO_EXPORT {
            get {
                return ResourceManager.GetString("SELECT_FOLDERS_TO_EXPORT", resourceCulture);
            }
        }
        
        public static string SELECT_INDEX_DOES {
            get {
                return ResourceManager.GetString("SELECT_INDEX_DOES", resourceCulture);
            }
        }
        
        public static string SELECT_NAME_CONV_EXPORT {
            get {
                return ResourceManager.GetString("SELECT_NAME_CONV_EXPORT", resourceCulture);
            }
        }
        
        public static string SELECT_PATH_EMPTY {
            get {
                return ResourceManager.GetString("SELECT_PATH_EMPTY", resourceCulture);
            }
        }
        
        public static string SELECT_PROPER_FILE_SCAN {
            get {
                return ResourceManager.GetString("SELECT_PROPER_FILE_SCAN", resourceCulture);
            }
        }
        
        public static string SELECT_PROPER_FOLDER_SCAN {
            get {
                return ResourceManager.GetString("SELECT_PROPER_FOLDER_SCAN", resourceCulture);
            }
        }
        
        public static string SELECTED_WRONG_FILE_PATH {
            get {
                return ResourceManager.GetString("SELECTED_WRONG_FILE_PATH", resourceCulture);
            }
        }
        
        public static string SENDERADDRESSINPUTVIEW_BTN_CANCEL {
            get {
                return ResourceManager.GetString("SENDERADDRESSINPUTVIEW_BTN_CANCEL", resourceCulture);
            }
        }
        
        public static string SENDERADDRESSINPUTVIEW_BTN_OK {
            get {
                return ResourceManager.GetString("SENDERADDRESSINPUTVIEW_BTN_OK", resourceCulture);
            }
        }
        
        public static string SENDERADDRESSINPUTVIEW_LBL_HOST {
            get {
                return ResourceManager.GetString("SENDERADDRESSINPUTVIEW_LBL_HOST", resourceCulture);
            }
        }
        
        public static string SENDERADDRESSINPUTVIEW_LBL_MAILID {
            get {
                return ResourceManager.GetString("SENDERADDRESSINPUTVIEW_LBL_MAILID", resourceCulture);
            }
        }
        
        public static string SENDERADDRESSINPUTVIEW_LBL_PORT {
            get {
                return ResourceManager.GetString("SENDERADDRESSINPUTVIEW_LBL_PORT", resourceCulture);
            }
        }
        
        public static string SENDERADDRESSINPUTVIEW_LBL_PWD {
            get {
                return ResourceManager.GetString("SENDERADDRESSINPUTVIEW_LBL_PWD", resourceCulture);
            }
        }
        
        public static string SENDERADDRESSINPUTVIEW_LBL_TITLE {
            get {
                return ResourceManager.GetString("SENDERADDRESSINPUTVIEW_LBL_TITLE", resourceCulture);
            }
        }
        
        public static string SENDERADDRESSINPUTVIEW_MSG_EMPTY_FIELDS {
            get {
                return ResourceManager.GetString("SENDERADDRESSINPUTVIEW_MSG_EMPTY_FIELDS", resourceCulture);
            }
        }
        
        public static string SENDERADDRESSINPUTVIEW_MSG_INVALID {
            get {
                return ResourceManager.GetString("SENDERADDRESSINPUTVIEW_MSG_INVALID", resourceCulture);
            }
        }
        
        public static string SENDERADDRESSINPUTVIEW_PORT_INVALID {
            get {
                return ResourceManager.GetString("SENDERADDRESSINPUTVIEW_PORT_INVALID", resourceCulture);
            }
        }
        
        public static string SENDFORREVIEWPROGRESS_CAPTION_HEADER {
            get {
                return ResourceManager.GetString("SENDFORREVIEWPROGRESS_CAPTION_HEADER", resourceCulture);
            }
        }
        
        public static string SENDFORREVIEWPROGRESS_LABEL_STATUS {
            get {
                return ResourceManager.GetString("SENDFORREVIEWPROGRESS_LABEL_STATUS", resourceCulture);
            }
        }
        
        public static string SENDMAILFORM_LABEL_SUBJECT {
            get {
                return ResourceManager.GetString("SENDMAILFORM_LABEL_SUBJECT", resourceCulture);
            }
        }
        
        public static string SENDMAILFORM_LABEL_TO {
            get {
                return ResourceManager.GetString("SENDMAILFORM_LABEL_TO", resourceCulture);
            }
        }
        
        public static string SENDREVIEWFORM_GROUPBOX_MAIL {
            get {
                return ResourceManager.GetString("SENDREVIEWFORM_GROUPBOX_MAIL", resourceCulture);
            }
        }
        
        public static string SENDREVIEWFORM_GROUPBOX_SHAREDLOC {
            get {
                return ResourceManager.GetString("SENDREVIEWFORM_GROUPBOX_SHAREDLOC", resourceCulture);
            }
        }
        
        public static string SENDREVIEWFORM_LABEL_LOCATION {
            get {
                return ResourceManager.GetString("SENDREVIEWFORM_LABEL_LOCATION", resourceCulture);
            }
        }
        
        public static string SENDREVIEWFORM_LABEL_MESSAGE {
            get {
                return ResourceManager.GetString("SENDREVIEWFORM_LABEL_MESSAGE", resourceCulture);
            }
        }
        
        public static string SENDREVIEWFORM_LABEL_SUBJECT {
            get {
                return ResourceManager.GetString("SENDREVIEWFORM_LABEL_SUBJECT", resourceCulture);
            }
        }
    }
}
