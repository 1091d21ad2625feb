/*
 * Holds the program's user-facing text in one place: captions, grid column headings, tab titles,
 * prompts and status or error messages, each kept as a public static string field. Code elsewhere
 * reads these fields by name rather than repeating the literals. The fields are not readonly or
 * const, so any code can reassign one at runtime, and later readers then see the new text. The
 * values are set during the type's static initialization, and no method here ever changes them.
 */
using System;

namespace RalneLio.Tools.OutlookComponent
{
	/// <summary>
	/// Declared as an ordinary class with only static fields; creating an instance is possible, but
	/// the instance holds no state of its own.
	/// </summary>
	public class Resx
	{
		#region COMMON

		public static string COMMON_ACTION_ADDCRITERIA  = "Add Criteria";
		public static string COMMON_ACTION_SAVECASE = "Save case";
		public static string COMMON_ACTION_REMOVEDUPLICATE  = "Remove Duplicates";
		public static string COMMON_ACTION_PRE_REQUISITE = "Pre-requisite";
		public static string COMMON_ACTION_BUY="Buy Online...";
		public static string COMMON_ACTION_ACTIVATE="Activate";
		public static string COMMON_ACTION_CANCEL = "Cancel";
		public static string COMMON_ACTION_BROWSE = "Browse";
		public static string COMMON_ACTION_OPEN = "Open File Location";
		public static string COMMON_TABPAGE_NORMALVIEW = "Normal";
		public static string COMMON_TABPAGE_RTFVIEW = "RTF";
		public static string COMMON_TABPAGE_MIMEVIEW = "MIME";
		public static string COMMON_TABPAGE_MESSAGEHEADERVIEW = "Transport Headers";
		public static string COMMON_TABPAGE_PROPERTIESVIEW = "Properties";
		public static string COMMON_TABPAGE_CALENDAR="Calendar";
		public static string COMMON_ACTION_OK = "OK";
		public static string COMMON_TABPAGE_APPOINTMENTITEM="Appointment Item";
		public static string COMMON_TABPAGE_NORMALMAILVIEW="MailPreview";
		public static string COMMON_TABPAGE_MAIL="Mail";
		public static string COMMON_TABPAGE_MAILPROP="Properties";

		#endregion

		#region ATTACHMENTPROPERTYDETAILS
		/// <summary>
		/// Unlike most entries, the value here is an uppercase token with underscores rather than
		/// spaced words, and any reader receives that token exactly as written.
		/// </summary>
		public static string ATTACHMENTPROPERTYDETAILS_DISPNAME_NAME = "ATTACHMENT_NAME";
		public static string ATTACHMENTPROPERTYDETAILS_DISPNAME_SIZEINBYTES = "ATTACHMENT_SIZEINBYTES";
		#endregion

		#region CASSEARCHCTRL

		/// <summary>
		/// The value matches COMMON_ACTION_CANCEL, but it is a separate field, so editing either
		/// one leaves the other as it was.
		/// </summary>
		public static string CANCEL_SEARCH_RESULT="Cancel";
		public static string CS_MAILSGRIDCOLDISPNAME_LASTMODIFIED="Last Modified";
		public static string CS_MAILSGRIDCOLDISPNAME_MD5="MD5";
		public static string CS_MAILSGRIDCOLDISPNAME_TO="To";
		public static string CS_MAILSGRIDCOLDISPNAME_FROM="From";
		public static string CS_MAILSGRIDCOLDISPNAME_SUBJECT="Subject";
		public static string CS_MAILSGRIDCOLDISPNAME_SENT="Sent";
		public static string CS_MAILSGRIDCOLDISPNAME_RECEIVED="Received";
		public static string CS_MAILSGRIDCOLDISPNAME_SIZEKB="Size(KB)";
		public static string CS_ATTACHMENTGRIDCOLDISPNAME_MAIL_SUBJECT = "Mail Subject";
		public static string CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_NAME = "Name";
		/// <summary>
		/// This is an uppercase token like the attachment entries above, not a spaced caption like
		/// its neighbouring column names.
		/// </summary>
		public static string CS_ATTACHMENTGRIDCOLDISPNAME_ATTACH_SIZE = "ATTACHMENT_SIZE";
		public static string CS_ATTACHMENTGRIDCOLDISPNAME_FOLDER_PATH = "Folder Path";
		public static string CS_ATTACHMENTGRIDCOLDISPNAME_DATE_TIME = "Date/Time";
		public static string CS_ATTACHMENTGRIDCOLDISPNAME_COMMENTS = "Comments";
		public static string CS_RECENTCASEGRIDCOLDISPNAME_CASE_CREATED="Created";
		public static string ENTER_RESULT_NAME="Enter the new result name";
		public static string EMPTY_FOLDER_SELECTED="No E-mails in the selected folders.";
		public static string DUPLICATE_RESULT_NAME="The name for the new result already exists.";
		#endregion

		#region CASEVIEWS

		#endregion

		#region EVIDENCELISTCTRL
		/// <summary>
		/// The double space after static has no effect; the field is declared like the others.
		/// </summary>
		public static  string EVIDENCELISTCTRL_TABPAGE_MAILS = "Mails";
		public static string EVIDENCELISTCTRL_TABPAGE_ATTACHMENTS = "Attachments";
		public static string EVIDENCELISTCTRL_TABPAGE_CONTACT  = "Contacts";

		#endregion
		
		#region EXPORTCTRL
		public static string DEST_DIR_DOES_NOT_EXITS="Destination directory does not exist.";
		/// <summary>
		/// The 200-character figure is literal text, so editing it changes only the message that is
		/// shown.
		/// </summary>
		public static string ERROR_SELECTED_TEMP_PATH="Choose temp folder path, current taking path exceeds 200 chars.";
		#endregion

		#region DETAILCASEVIEW
		public static string DETAILCASEVIEW_FILE_COUNT = "File Count";
		public static string DETAILCASEVIEW_FILESIZE = "File Size(MB)";
		public static string CLICK_HERE_LNK = "Click here";
		public static string CONFIRM_REMOVE_RERUN_CASE="All existing evidences will be deleted and the search will be performed again, do you want to continue?";
		#endregion

		public static string CHECKBOX_SELECT_ALL="Check All";
		public static string CLOSE_ALL="Close All";

		public static string COULD_NOT_RESOLVE_SAMACCNT="Not Resolved";

		/// <summary>
		/// The ampersand is part of the stored text. In a control that reads &amp; as an access-key
		/// marker, the &amp; is hidden and the T becomes the keyboard shortcut.
		/// </summary>
		public static string EXPORT_AS_HTML = "Export As H&TML";
		public static string EXPORTASEML = "Export As EMLTRACK";
		/// <summary>
		/// The count of 20 is literal text, so changing it alters the message only.
		/// </summary>
		public static string DISABLEEXPORTINDEMOVERSION = "E-Mails selected to be exported exceeds 20.";
		public static string EXPORTASEXCHANGE = "Export As MS-Exchange";
		public static string ENTER_SAMACTNAME_EXPORT = "Enter SamAccountName to export mails from respective mailbox with specified folder and sub folder name.";
		public static string ENTER_EXCHSERVSAMACTNAMES = "Enter Exchange Server Name to export mails from respective mailboxes.";
		public static string ENTER_EXCHSERVNAME_EXPORT = "Enter Exchange Server Name to export emails.";
		public static string CONTACT_EXPORT_INFORMATION = "Provide admin username and password in advance setting to work with Microsoft Exchange Version 2013/2016/2019 ";
		/// <summary>
		/// These three steps are verbatim strings. Backslashes would stay as they are, but the text
		/// contains none, so the @ has no visible effect here.
		/// </summary>
		public static string EMLEXPORTSTEPONE=@"Step1: Open Tools->Options dialog of Outlook Express (Close this window if it already appears).";
		public static string EMLEXPORTSTEPTWO=@"Step2: Under 'Maintenance' tab select group option 'Maintain a message database for every identity.' select the identity for which this option is to be done. Now ok.";
		public static string EMLEXPORTSTEPTHREE=@"Step3:Close Outlook Express, restart it and try exporting again.";
			public static string EXPORT_TO_EXCHANGE_OPTION_RDBTN_CSV = "Import .csv file with list of SamAccountNames to export comma separated names";
		public static string EXPORT_TO_EXCHANGE_OPTION_RDBTN_MANUALLY = "Specify the names of SamAccountName for which mailbox to be exported";
		public static string EXPORT_TO_EXCHANGE_OPTION_GRUPBOX = "Configure setting for the SamAccountName of the mailboxes to be exported";
		public static string EXPORT_TO_EXCHANGE_OPTION_LNKLBL_DEST = "Destination file path:";
		public static string EXPORT_TO_EXCHANGE_OPTION_BTNBROWSE = "Browse...";
		public static string EXPORT_TO_EXCHANGE_OPTION_LNKLBLCSV = "Import .csv file with list of SamAccountNames to export comma separated names";
		public static string EXPORT_TO_EXCHANGE_OPTION_SELECT_FILE_PATH = "Please select the result to export.";
        public static string DATE_FILTER_VALIDATE = "Start date/time cannot be greater than End date/time .";
        public static string DATE_FILTER_VALIDATE_FUTURE = "For advanced search option, please select start date today and end date as tomorrow !";
        public static string EXPORT_ADV_SETTING_GROUP_BOX_ADMIN = "Configure advance setting for export result to exchange";
		public static string EXPORT_ADV_SETTING_GROUP_BOX_IP = "Configure advance setting for export result to exchange";
		public static string EXPORT_ADV_SETTING_ADMIN_NAME = "Admin username:";
		public static string EXPORT_ADV_SETTING_ADMIN_PASS = "Admin password:";
		public static string EXPORT_ADV_SETTING_SERVER_IP = "Server IP:";
		public static string EXPORT_ADV_SETTING_AD_IP = "Server IP:";
		/// <summary>
		/// This is fixed sample text for a label, and no part of it is parsed here.
		/// </summary>
		public static string EXPORT_ADV_SETTING_EXAMPLE_LABLE = "Example: 192.168.1.200:80";
		public static string EXPORT_ADV_SETTING_INVALID_LABLE = "Invalid ! Connection status:";
		public static string EXPORT_ADV_SETTING_LBLCB_EXCHANGE_VERSION = "Exchange version:";
		public static string EXPORT_ADV_SETTING_CHKSAME_LABLE = "Use this setting if we want to export same content to same location(folder)";

		public static string EXCHANGE_INVALID_SETTINGS = "Exchange settings are invalid.";
		
		public static string DEMO_VERSION="The action is executed in demo version only.";
		public static string DEMO_EXPIRED="The demo period has expired.";
		/// <summary>
		/// The count of 10 is literal text, so editing it changes only the wording.
		/// </summary>
		public static string DEMO_VERSION_EXPORT_FILE = "Only the first 10 items can be exported as .eml. Buy the Advanced version with this feature.";
		public static string DEMO_VERSION_PST = "Exporting from PST files is not supported in demo version.";

		/// <summary>
		/// {0} is a composite-format placeholder. For example, string.Format(EXPORT_SELECTED_ITEMS,
		/// 3) gives "3 item(s) selected for exporting". Passing no argument makes string.Format
		/// throw a FormatException.
		/// </summary>
		public static string EXPORT_SELECTED_ITEMS = "{0} item(s) selected for exporting";
		public static string EXPORT_COMPLETE = "Item(s) is exported successfully.";
		public static string EXPORT_FAILED = "Item(s) was not exported successfully.";

		/// <summary>
		/// ClOSE_APP_TO_SCAN on the next line carries the same text. Its name mixes a lowercase l
		/// into ClOSE, so references have to use that exact spelling.
		/// </summary>
		public static string CLOSE_FILE = "Please close Microsoft Office or Mozilla thunderbird if scanning fails.";
		public static string ClOSE_APP_TO_SCAN = "Please close Microsoft Office or Mozilla thunderbird if scanning fails.";

		/// <summary>
		/// Unlike the English entries, this string is German text. It uses \" escapes to put double
		/// quotes inside a regular, non-verbatim literal.
		/// </summary>
		public static string DOWNLOAD_REMOTE_TOOL_COMPLETE = "Das Remote-Tool wird auf Beispielfirmas Server upgeloadet und in wenigen Minuten freigegeben. Details dazu finden Sie Online im Bereich Support unter \"E-Discovery auf Mailserver\".";
        /// <summary>
        /// The indentation here is different from the fields above, but the declaration is the same
        /// as theirs: a public static mutable string.
        /// </summary>
        public static string OPTION_VIEW_MAILBOX_NOTAVAILABLE = "The requested operation Preview is not supported for the selected evidence.";

    }
}
