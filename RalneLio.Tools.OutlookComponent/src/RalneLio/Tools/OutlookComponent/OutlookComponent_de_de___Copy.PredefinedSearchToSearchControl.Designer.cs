namespace RalneLio.Tools.OutlookComponent {
    using System;
    
    
    public partial class OutlookComponent_de_de___Copy {
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string PREDEFINED_SEARCH_USERCONTROL_LABEL_STOP {
            get {
                return ResourceManager.GetString("PREDEFINED_SEARCH_USERCONTROL_LABEL_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subcategory.
        /// </summary>
        public static string PREDEFINED_SEARCH_USERCONTROL_LABEL_SUBCATEGORY {
            get {
                return ResourceManager.GetString("PREDEFINED_SEARCH_USERCONTROL_LABEL_SUBCATEGORY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression === String.indexOf(&apos;Contains&apos;).
        /// </summary>
        public static string PREDEFINED_SEARCH_USERCONTROL_REGEX_TEMPLATE_CONTAINS {
            get {
                return ResourceManager.GetString("PREDEFINED_SEARCH_USERCONTROL_REGEX_TEMPLATE_CONTAINS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression === String.indexOf(&apos;EndsWith&apos;).
        /// </summary>
        public static string PREDEFINED_SEARCH_USERCONTROL_REGEX_TEMPLATE_ENDSWITH {
            get {
                return ResourceManager.GetString("PREDEFINED_SEARCH_USERCONTROL_REGEX_TEMPLATE_ENDSWITH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Expression === String.indexOf(&apos;StartsWith&apos;).
        /// </summary>
        public static string PREDEFINED_SEARCH_USERCONTROL_REGEX_TEMPLATE_STARTSWITH {
            get {
                return ResourceManager.GetString("PREDEFINED_SEARCH_USERCONTROL_REGEX_TEMPLATE_STARTSWITH", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This application requires Microsoft Outlook to be installed and configured correctly. If Microsoft Oulook is going through an update or safe mode, application will be unable to detect the same..
        /// </summary>
        public static string PREREQUESITE_LABEL_DETAILS {
            get {
                return ResourceManager.GetString("PREREQUESITE_LABEL_DETAILS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You do not have MS Outlook (x86 or x64) installed on this machine..
        /// </summary>
        public static string PREREQUESITE_LABEL_HEADER {
            get {
                return ResourceManager.GetString("PREREQUESITE_LABEL_HEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Skip.
        /// </summary>
        public static string PROMOVIEW_BTN_SKIP {
            get {
                return ResourceManager.GetString("PROMOVIEW_BTN_SKIP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please provide PST file path.
        /// </summary>
        public static string PROVIDE_PROPER_DEST_PST_FILE {
            get {
                return ResourceManager.GetString("PROVIDE_PROPER_DEST_PST_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select source file path.
        /// </summary>
        public static string PSTEXPORTSTEPONE {
            get {
                return ResourceManager.GetString("PSTEXPORTSTEPONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select the folder you wish to export. .
        /// </summary>
        public static string PSTEXPORTSTEPTHREE {
            get {
                return ResourceManager.GetString("PSTEXPORTSTEPTHREE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save location folder for csv file.
        /// </summary>
        public static string PSTEXPORTSTEPTWO {
            get {
                return ResourceManager.GetString("PSTEXPORTSTEPTWO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MX Version is very limited, Please purchase Pro Version to access more options.
        /// </summary>
        public static string PURCHASE_MX_VERSION {
            get {
                return ResourceManager.GetString("PURCHASE_MX_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Pro version is very limited, Please purchase Pro+ Version to access more options.
        /// </summary>
        public static string PURCHASE_PRO_VERSION {
            get {
                return ResourceManager.GetString("PURCHASE_PRO_VERSION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quick Scan instantly reports the size of the mailbox file from opening the source file. Source PST file is neither scanned nor rebuilt.  It is recommended that one should work with an already rebuilt file..
        /// </summary>
        public static string QUICKSCANMODEDESC {
            get {
                return ResourceManager.GetString("QUICKSCANMODEDESC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Recent Search Results Report.
        /// </summary>
        public static string RECENTCASES_CAPTION_FORMHEADER {
            get {
                return ResourceManager.GetString("RECENTCASES_CAPTION_FORMHEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report saved successfully.
        /// </summary>
        public static string REPORT_SAVED_SUCCESS {
            get {
                return ResourceManager.GetString("REPORT_SAVED_SUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unable to save report.
        /// </summary>
        public static string SAVE_FAIL {
            get {
                return ResourceManager.GetString("SAVE_FAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save PST Split operation completed successfully.
        /// </summary>
        public static string SAVE_SUCCESSFULL {
            get {
                return ResourceManager.GetString("SAVE_SUCCESSFULL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Saved Search Results Report.
        /// </summary>
        public static string SAVEDSEARCHRESULTFORM_CAPTION_FORMHEADER {
            get {
                return ResourceManager.GetString("SAVEDSEARCHRESULTFORM_CAPTION_FORMHEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan of source file is complete..
        /// </summary>
        public static string SCAN_COMPLETE {
            get {
                return ResourceManager.GetString("SCAN_COMPLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan report saved and session details are stored. Further operations will have this source file in read only mode..
        /// </summary>
        public static string SCAN_COMPLETE_SERIALISED {
            get {
                return ResourceManager.GetString("SCAN_COMPLETE_SERIALISED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan progress could not proceed due to error.
        /// </summary>
        public static string SCAN_FAILED {
            get {
                return ResourceManager.GetString("SCAN_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan progress could not proceed.
        /// </summary>
        public static string SCAN_FAILED_MSG {
            get {
                return ResourceManager.GetString("SCAN_FAILED_MSG", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan and index of source file is complete.
        /// </summary>
        public static string SCAN_INDEX_COMPLETE {
            get {
                return ResourceManager.GetString("SCAN_INDEX_COMPLETE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan report saved and session details are stored..
        /// </summary>
        public static string SCAN_REPORT_SAVED {
            get {
                return ResourceManager.GetString("SCAN_REPORT_SAVED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stop.
        /// </summary>
        public static string SCANPROGRESS_BUTTON_STOP {
            get {
                return ResourceManager.GetString("SCANPROGRESS_BUTTON_STOP", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Already added files.
        /// </summary>
        public static string SCANPROGRESS_LABEL_ALREADYADDED {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_ALREADYADDED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Completed.
        /// </summary>
        public static string SCANPROGRESS_LABEL_COMPLETEDPERCENTAGE {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_COMPLETEDPERCENTAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Corrupted.
        /// </summary>
        public static string SCANPROGRESS_LABEL_CORRUPT {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_CORRUPT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Validation failed.
        /// </summary>
        public static string SCANPROGRESS_LABEL_FAILED {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_FAILED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File Location.
        /// </summary>
        public static string SCANPROGRESS_LABEL_FILE {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_FILE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Creation Date.
        /// </summary>
        public static string SCANPROGRESS_LABEL_FILECREATEDON {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_FILECREATEDON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File size.
        /// </summary>
        public static string SCANPROGRESS_LABEL_FILESIZE {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_FILESIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Scan Progress.
        /// </summary>
        public static string SCANPROGRESS_LABEL_HEADER {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_HEADER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In Progress.
        /// </summary>
        public static string SCANPROGRESS_LABEL_PENDING {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_PENDING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to File scan successful.
        /// </summary>
        public static string SCANPROGRESS_LABEL_SCANSUCCESSFUL {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_SCANSUCCESSFUL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Stopped.
        /// </summary>
        public static string SCANPROGRESS_LABEL_STOPPED {
            get {
                return ResourceManager.GetString("SCANPROGRESS_LABEL_STOPPED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Please wait until search process completes.
        /// </summary>
        public static string SEARCH_BUSY_MESSAGE {
            get {
                return ResourceManager.GetString("SEARCH_BUSY_MESSAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Add Criteria.
        /// </summary>
        public static string SEARCHUSERCONTROL_BUTTON_ADDCRITERIA {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_BUTTON_ADDCRITERIA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Only in Attachments.
        /// </summary>
        public static string SEARCHUSERCONTROL_CHECKBOX_SEARCHONLYINATTACHMENT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CHECKBOX_SEARCHONLYINATTACHMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to AND.
        /// </summary>
        public static string SEARCHUSERCONTROL_CONJUNCTION_AND {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CONJUNCTION_AND", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string SEARCHUSERCONTROL_CONJUNCTION_NONE {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CONJUNCTION_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to NOT.
        /// </summary>
        public static string SEARCHUSERCONTROL_CONJUNCTION_NOT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CONJUNCTION_NOT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OR.
        /// </summary>
        public static string SEARCHUSERCONTROL_CONJUNCTION_OR {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CONJUNCTION_OR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attachment.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_ATTACHMENT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_ATTACHMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BCC.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_BCC {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_BCC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Body.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_BODY {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_BODY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BusinessAddress.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_BUSINESSADDRESS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_BUSINESSADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to BusinessTelephoneNumber.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_BUSINESSTELEPHONENUMBER {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_BUSINESSTELEPHONENUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_CALENDAR {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_CALENDAR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Categories.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_CATEGORIES {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_CATEGORIES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CC.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_CC {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_CC", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CompanyName.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_COMPANYNAME {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_COMPANYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Contact.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_CONTACT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_CONTACT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ContactItem.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_CONTACTITEM {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_CONTACTITEM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CreationTime.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_CREATIONTIME {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_CREATIONTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Department.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_DEPARTMENT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_DEPARTMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to EmailAddress.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_EMAILADDRESS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_EMAILADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to End.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_END {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FileName.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_FILENAME {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_FILENAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FileSize.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_FILESIZE {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_FILESIZE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to FullName.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_FULLNAME {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_FULLNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HasAttachment.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_HASATTACHMENT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_HASATTACHMENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HomeAddress.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_HOMEADDRESS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_HOMEADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IMAddress.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_IMADDRESS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_IMADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Importance.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_IMPORTANCE {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_IMPORTANCE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Is Deleted.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_ISDELETED {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_ISDELETED", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Modification Date.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_LASTMODIFICATIONTIME {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_LASTMODIFICATIONTIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_LOCATION {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_LOCATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mail.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_MAIL {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_MAIL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MailingAddress.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_MAILINGADDRESS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_MAILINGADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MD5.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_MD5 {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_MD5", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MobileTelephoneNumber.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_MOBILETELEPHONENUMBER {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_MOBILETELEPHONENUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nickname.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_NICKNAME {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_NICKNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_NONE {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_NONE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PrimaryTelephoneNumber.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_PRIMARYTELEPHONENUMBER {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_PRIMARYTELEPHONENUMBER", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReceivedByName.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_RECEIVEDBYNAME {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_RECEIVEDBYNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ReceivedDateTime.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_RECEIVEDDATETIME {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_RECEIVEDDATETIME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SenderEmailAddress.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_SENDEREMAILADDRESS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_SENDEREMAILADDRESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to SenderName.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_SENDERNAME {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_SENDERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sent.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_SENT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_SENT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sent On.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_SENTON {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_SENTON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Start.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_START {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_START", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Subject.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_SUBJECT {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_SUBJECT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to To.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_TO {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_TO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unread.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_UNREAD {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_UNREAD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WebPage.
        /// </summary>
        public static string SEARCHUSERCONTROL_CRITERIA_WEBPAGE {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_CRITERIA_WEBPAGE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Calendar Items.
        /// </summary>
        public static string SEARCHUSERCONTROL_LABEL_APPOINTMENTITEMS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LABEL_APPOINTMENTITEMS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mail Attachments.
        /// </summary>
        public static string SEARCHUSERCONTROL_LABEL_ATTACHMENTS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LABEL_ATTACHMENTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Search Expression.
        /// </summary>
        public static string SEARCHUSERCONTROL_LABEL_FORMATEDSTRING {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LABEL_FORMATEDSTRING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mail Messages.
        /// </summary>
        public static string SEARCHUSERCONTROL_LABEL_FOUNDITEMS {
            get {
                return ResourceManager.GetString("SEARCHUSERCONTROL_LABEL_FOUNDITEMS", resourceCulture);
            }
        }
    }
}
