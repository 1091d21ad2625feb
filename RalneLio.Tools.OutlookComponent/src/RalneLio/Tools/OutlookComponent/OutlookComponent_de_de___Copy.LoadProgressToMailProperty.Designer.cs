namespace RalneLio.Tools.OutlookComponent {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class OutlookComponent_de_de___Copy {
        
        public static string LOADPROGRESS_LABEL_HEADER {
            get {
                return ResourceManager.GetString("LOADPROGRESS_LABEL_HEADER", resourceCulture);
            }
        }
        
        public static string MAIL_FOLDER_NOT_SELECTED_EXPORT {
            get {
                return ResourceManager.GetString("MAIL_FOLDER_NOT_SELECTED_EXPORT", resourceCulture);
            }
        }
        
        public static string MAIL_SENT_FAIL {
            get {
                return ResourceManager.GetString("MAIL_SENT_FAIL", resourceCulture);
            }
        }
        
        public static string MAIL_SENT_SUCCESS {
            get {
                return ResourceManager.GetString("MAIL_SENT_SUCCESS", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_BUTTON_CANCEL {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_BUTTON_CANCEL", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_BUTTON_EXTRACT {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_BUTTON_EXTRACT", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_BUTTON_SAVE {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_BUTTON_SAVE", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_BUTTON_SCAN {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_BUTTON_SCAN", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_EXTRACT_TOOLTIP {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_EXTRACT_TOOLTIP", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_LABEL_DELETED {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_LABEL_DELETED", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_LABEL_EXTRACTING {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_LABEL_EXTRACTING", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_LABEL_TITLE {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_LABEL_TITLE", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_MSG_CONFIRM_CANCEL {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_MSG_CONFIRM_CANCEL", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_MSG_DEMO_LIMIT {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_MSG_DEMO_LIMIT", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_MSG_EXTRACT_COMPLETE {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_MSG_EXTRACT_COMPLETE", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_MSG_EXTRACT_LST_EMPTY {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_MSG_EXTRACT_LST_EMPTY", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_MSG_LIST_EMPTY {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_MSG_LIST_EMPTY", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_SCAN_EMPTY {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_SCAN_EMPTY", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_TITLE {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_TITLE", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_TOOLTIP_SAVE {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_TOOLTIP_SAVE", resourceCulture);
            }
        }
        
        public static string MAILFILELISTVIEW_TOOLTIP_SCAN {
            get {
                return ResourceManager.GetString("MAILFILELISTVIEW_TOOLTIP_SCAN", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_ADDRESSTYPE {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_ADDRESSTYPE", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_BODY {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_BODY", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_DELETED {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_DELETED", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_EMAIL {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_EMAIL", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_ENCRYPTED {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_ENCRYPTED", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_FROM {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_FROM", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_HASATTACHMENT {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_HASATTACHMENT", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_HTML {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_HTML", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_IMPOERTANCE {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_IMPOERTANCE", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_MSGCLASS {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_MSGCLASS", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_MSGHEADERID {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_MSGHEADERID", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_MSGSIZE {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_MSGSIZE", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_NAME {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_NAME", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_READ {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_READ", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_RECEIVED {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_RECEIVED", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_RTF {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_RTF", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_SENT {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_SENT", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_SUBJECT {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_SUBJECT", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTY_TO {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTY_TO", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYCATEGORY_ADDITIONAL_INFO {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYCATEGORY_ADDITIONAL_INFO", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYCATEGORY_BODYDETAIL {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYCATEGORY_BODYDETAIL", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYCATEGORY_DATES {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYCATEGORY_DATES", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYCATEGORY_MSGFLAG {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYCATEGORY_MSGFLAG", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYCATEGORY_RECEPIENTS {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYCATEGORY_RECEPIENTS", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYCATEGORY_REPRESENTSENDER {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYCATEGORY_REPRESENTSENDER", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYCATEGORY_SENDERDETAIL {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYCATEGORY_SENDERDETAIL", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYCATEGORY_SUBJECT {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYCATEGORY_SUBJECT", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_ADDRESSTYPE {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_ADDRESSTYPE", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_BODY {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_BODY", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_DELETED {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_DELETED", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_EMAIL {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_EMAIL", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_ENCRYPTED {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_ENCRYPTED", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_FROM {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_FROM", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_HASATTACHMENT {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_HASATTACHMENT", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_HTML {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_HTML", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_IMPORTANCE {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_IMPORTANCE", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_MSGCLASS {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_MSGCLASS", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_MSGHEADERID {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_MSGHEADERID", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_MSGSIZE {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_MSGSIZE", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_NAME {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_NAME", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_READ {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_READ", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_RECEIVED {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_RECEIVED", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_RTF {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_RTF", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_SENT {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_SENT", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_SUBJECT {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_SUBJECT", resourceCulture);
            }
        }
        
        public static string MAILLIST_PROPERTYDESCRIPTION_TO {
            get {
                return ResourceManager.GetString("MAILLIST_PROPERTYDESCRIPTION_TO", resourceCulture);
            }
        }
        
        public static string MAILLIST_TOOLSTRIP_SWITCHVIEW {
            get {
                return ResourceManager.GetString("MAILLIST_TOOLSTRIP_SWITCHVIEW", resourceCulture);
            }
        }
        
        public static string MAILLIST_TOOLSTRIPMENU_CONVERSATION {
            get {
                return ResourceManager.GetString("MAILLIST_TOOLSTRIPMENU_CONVERSATION", resourceCulture);
            }
        }
        
        public static string MAILLIST_TOOLSTRIPMENU_NORMAL {
            get {
                return ResourceManager.GetString("MAILLIST_TOOLSTRIPMENU_NORMAL", resourceCulture);
            }
        }
        
        public static string MAILMAPPINGVIEW_DATAGRID_COLUMN_0 {
            get {
                return ResourceManager.GetString("MAILMAPPINGVIEW_DATAGRID_COLUMN_0", resourceCulture);
            }
        }
        
        public static string MAILMAPPINGVIEW_DATAGRID_COLUMN_1 {
            get {
                return ResourceManager.GetString("MAILMAPPINGVIEW_DATAGRID_COLUMN_1", resourceCulture);
            }
        }
        
        public static string MAILMAPPINGVIEW_DATAGRID_COLUMN_2 {
            get {
                return ResourceManager.GetString("MAILMAPPINGVIEW_DATAGRID_COLUMN_2", resourceCulture);
            }
        }
        
        public static string MAILMAPPINGVIEW_DATAGRID_COLUMN_2_VALUE {
            get {
                return ResourceManager.GetString("MAILMAPPINGVIEW_DATAGRID_COLUMN_2_VALUE", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_BODYCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_BODYCATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_CREATIONDATECATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_CREATIONDATECATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_DATECATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_DATECATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_DELETEDCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_DELETEDCATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_EMAILCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_EMAILCATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_ENCRYPTEDCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_ENCRYPTEDCATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_FROMCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_FROMCATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_HASATTACHMENTSCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_HASATTACHMENTSCATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_HTMLBODYCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_HTMLBODYCATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_IMPORTANCECATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_IMPORTANCECATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_INTERNETMESSAGEHEADERIDCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_INTERNETMESSAGEHEADERIDCATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_LASTMODIFIEDDATECATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_LASTMODIFIEDDATECATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_MESSAGECLASSCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_MESSAGECLASSCATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_MESSAGESIZEINBYTESCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_MESSAGESIZEINBYTESCATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_NAMECATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_NAMECATEGORY", resourceCulture);
            }
        }
        
        public static string MAILPROPERTYDETAILS_CATEGORY_READCATEGORY {
            get {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_READCATEGORY", resourceCulture);
            }
        }
    }
}
