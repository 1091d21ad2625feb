namespace RalneLio.Tools.OutlookComponent
{
    public partial class OutlookComponent_de_de___Copy
    {

        public static string MAILPROPERTYDETAILS_CATEGORY_RECEIVEDDATECATEGORY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_RECEIVEDDATECATEGORY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_CATEGORY_RTFBODYCATEGORY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_RTFBODYCATEGORY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_CATEGORY_SENDERADDRESSTYPECATEGORY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_SENDERADDRESSTYPECATEGORY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_CATEGORY_SENDEREMAILCATEGORY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_SENDEREMAILCATEGORY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_CATEGORY_SENDERNAMECATEGORY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_SENDERNAMECATEGORY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_CATEGORY_SENTDATECATEGORY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_SENTDATECATEGORY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_CATEGORY_SUBJECTCATEGORY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_SUBJECTCATEGORY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_CATEGORY_TOCATEGORY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_CATEGORY_TOCATEGORY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_BODY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_BODY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_CREATIONDATE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_CREATIONDATE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_DATE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_DATE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_DELETED
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_DELETED", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_EMAIL
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_EMAIL", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_ENCRYPTED
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_ENCRYPTED", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_FROM
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_FROM", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_HASATTACHMENTS
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_HASATTACHMENTS", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_HTMLBODY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_HTMLBODY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_IMPORTANCE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_IMPORTANCE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_INTERNETMESSAGEHEADERID
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_INTERNETMESSAGEHEADERID", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_LASTMODIFIEDDATE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_LASTMODIFIEDDATE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_MESSAGECLASS
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_MESSAGECLASS", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_MESSAGESIZEINBYTES
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_MESSAGESIZEINBYTES", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_NAME
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_NAME", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_READ
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_READ", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_RECEIVEDDATE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_RECEIVEDDATE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_RTFBODY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_RTFBODY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_SENDERADDRESSTYPE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_SENDERADDRESSTYPE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_SENDEREMAIL
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_SENDEREMAIL", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_SENDERNAME
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_SENDERNAME", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_SENTDATE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_SENTDATE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_SUBJECT
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_SUBJECT", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DESCRIPTION_TO
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DESCRIPTION_TO", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_BODY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_BODY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_CREATIONDATE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_CREATIONDATE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_DATE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_DATE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_DELETED
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_DELETED", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_EMAIL
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_EMAIL", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_ENCRYPTED
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_ENCRYPTED", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_FROM
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_FROM", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_HASATTACHMENTS
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_HASATTACHMENTS", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_HTMLBODY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_HTMLBODY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_IMPORTANCE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_IMPORTANCE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_INTERNETMESSAGEHEADERID
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_INTERNETMESSAGEHEADERID", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_LASTMODIFIEDDATE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_LASTMODIFIEDDATE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_MESSAGECLASS
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_MESSAGECLASS", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_MESSAGESIZEINBYTES
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_MESSAGESIZEINBYTES", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_NAME
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_NAME", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_READ
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_READ", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_RECEIVEDDATE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_RECEIVEDDATE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_RTFBODY
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_RTFBODY", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_SENDERADDRESSTYPE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_SENDERADDRESSTYPE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_SENDEREMAIL
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_SENDEREMAIL", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_SENDERNAME
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_SENDERNAME", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_SENTDATE
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_SENTDATE", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_SUBJECT
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_SUBJECT", resourceCulture);
            }
        }

        public static string MAILPROPERTYDETAILS_DISPNAME_TO
        {
            get
            {
                return ResourceManager.GetString("MAILPROPERTYDETAILS_DISPNAME_TO", resourceCulture);
            }
        }

        public static string MAILSETTING_CAPTION_FORMHEADER
        {
            get
            {
                return ResourceManager.GetString("MAILSETTING_CAPTION_FORMHEADER", resourceCulture);
            }
        }

        public static string MAILSETTING_LABEL_PASSWORD
        {
            get
            {
                return ResourceManager.GetString("MAILSETTING_LABEL_PASSWORD", resourceCulture);
            }
        }

        public static string MAILSETTING_LABEL_PORT
        {
            get
            {
                return ResourceManager.GetString("MAILSETTING_LABEL_PORT", resourceCulture);
            }
        }

        public static string MAILSETTING_LABEL_SENDEREMAIL
        {
            get
            {
                return ResourceManager.GetString("MAILSETTING_LABEL_SENDEREMAIL", resourceCulture);
            }
        }

        public static string MAILSETTING_LABEL_SERVER
        {
            get
            {
                return ResourceManager.GetString("MAILSETTING_LABEL_SERVER", resourceCulture);
            }
        }

        public static string MERGE_PST_OPTION
        {
            get
            {
                return ResourceManager.GetString("MERGE_PST_OPTION", resourceCulture);
            }
        }

        public static string MSGEXPORTSTEPONE
        {
            get
            {
                return ResourceManager.GetString("MSGEXPORTSTEPONE", resourceCulture);
            }
        }

        public static string MSGEXPORTSTEPTHREE
        {
            get
            {
                return ResourceManager.GetString("MSGEXPORTSTEPTHREE", resourceCulture);
            }
        }

        public static string MSGEXPORTSTEPTWO
        {
            get
            {
                return ResourceManager.GetString("MSGEXPORTSTEPTWO", resourceCulture);
            }
        }

        public static string MXADVIEW_BTN_CANCEL
        {
            get
            {
                return ResourceManager.GetString("MXADVIEW_BTN_CANCEL", resourceCulture);
            }
        }

        public static string MXADVIEW_BTN_OK
        {
            get
            {
                return ResourceManager.GetString("MXADVIEW_BTN_OK", resourceCulture);
            }
        }

        public static string MXADVIEW_LBL_ARCHIVEINFO
        {
            get
            {
                return ResourceManager.GetString("MXADVIEW_LBL_ARCHIVEINFO", resourceCulture);
            }
        }

        public static string MXADVIEW_LBL_FORENSICSINFO
        {
            get
            {
                return ResourceManager.GetString("MXADVIEW_LBL_FORENSICSINFO", resourceCulture);
            }
        }

        public static string MXADVIEW_LBL_TITLE
        {
            get
            {
                return ResourceManager.GetString("MXADVIEW_LBL_TITLE", resourceCulture);
            }
        }

        public static string MXADVIEW_LBL_TITLEBAR
        {
            get
            {
                return ResourceManager.GetString("MXADVIEW_LBL_TITLEBAR", resourceCulture);
            }
        }

        public static string MXADVIEW_RBTN_ARCHIVE
        {
            get
            {
                return ResourceManager.GetString("MXADVIEW_RBTN_ARCHIVE", resourceCulture);
            }
        }

        public static string MXADVIEW_RBTN_FORENSICS
        {
            get
            {
                return ResourceManager.GetString("MXADVIEW_RBTN_FORENSICS", resourceCulture);
            }
        }

        public static string MXADVIEW_RBTN_OTHERS
        {
            get
            {
                return ResourceManager.GetString("MXADVIEW_RBTN_OTHERS", resourceCulture);
            }
        }

        public static string NETWORK_PATH_NOT_FOUND
        {
            get
            {
                return ResourceManager.GetString("NETWORK_PATH_NOT_FOUND", resourceCulture);
            }
        }

        public static string NEWCASEFORM_CAPTION_FORMHEADER
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_CAPTION_FORMHEADER", resourceCulture);
            }
        }

        public static string NEWCASEFORM_LABEL_AGENCY
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_LABEL_AGENCY", resourceCulture);
            }
        }

        public static string NEWCASEFORM_LABEL_CSV_FILE
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_LABEL_CSV_FILE", resourceCulture);
            }
        }

        public static string NEWCASEFORM_LABEL_DESCRIPTION
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_LABEL_DESCRIPTION", resourceCulture);
            }
        }

        public static string NEWCASEFORM_LABEL_EMAIL
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_LABEL_EMAIL", resourceCulture);
            }
        }

        public static string NEWCASEFORM_LABEL_FAX
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_LABEL_FAX", resourceCulture);
            }
        }

        public static string NEWCASEFORM_LABEL_INVESTIGATOR
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_LABEL_INVESTIGATOR", resourceCulture);
            }
        }

        public static string NEWCASEFORM_LABEL_KEYWORD
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_LABEL_KEYWORD", resourceCulture);
            }
        }

        public static string NEWCASEFORM_LABEL_KEYWORD_NOTE
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_LABEL_KEYWORD_NOTE", resourceCulture);
            }
        }

        public static string NEWCASEFORM_LABEL_PHONE
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_LABEL_PHONE", resourceCulture);
            }
        }

        public static string NEWCASEFORM_LABEL_TITLE
        {
            get
            {
                return ResourceManager.GetString("NEWCASEFORM_LABEL_TITLE", resourceCulture);
            }
        }

        public static string NO_ITEM_CHECKED_FORSEARCH
        {
            get
            {
                return ResourceManager.GetString("NO_ITEM_CHECKED_FORSEARCH", resourceCulture);
            }
        }
        public static string O365MAILMAPPINGVIEW_DATAGRID_COLUMN_2
        {
            get
            {
                return ResourceManager.GetString("O365MAILMAPPINGVIEW_DATAGRID_COLUMN_2", resourceCulture);
            }
        }

        public static string O365MAILMAPPINGVIEW_DATAGRID_COLUMN_2_VALUE
        {
            get
            {
                return ResourceManager.GetString("O365MAILMAPPINGVIEW_DATAGRID_COLUMN_2_VALUE", resourceCulture);
            }
        }
        public static string OLK_FOLDER_MSG
        {
            get
            {
                return ResourceManager.GetString("OLK_FOLDER_MSG", resourceCulture);
            }
        }
    }
}
