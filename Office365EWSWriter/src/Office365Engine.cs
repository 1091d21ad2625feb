/*
 * Writes exported messaging items into an Office 365 mailbox. Authenticate builds an EWS
 * ExchangeService for a fixed Office 365 endpoint, using an OAuth access token read from the
 * shared ADOperations token maps and refreshed first when it is close to expiry; the second
 * overload also acts for another mailbox named by SMTP address. addItem takes one generic item and
 * picks a branch by its runtime type name. It converts the item and saves it through the Graph
 * user service (mail, contacts, calendar, tasks) or through EWS (distribution lists), fills the
 * caller's ItemInfo, and retries up to three times on transient errors. The logger and userId are
 * static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Exchange.WebServices.Data;
using Aspose.Email.Mime;
using Aspose.Email.Mapi;
using Aspose.Email;
using ADExch = TORTEZA.ADExchangeManager;
using Logger;
using System.Globalization;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using System.IO;
using System.Net;
using System.Threading.Tasks;
using Microsoft.Graph;
using System.Net.Http.Headers;
using System.Net.Http;
namespace Office365EWSWriter
{
    /// <summary>
    /// class Holds all exchange related functions
    /// </summary>
    public partial class Office365Engine
    {
        /// <summary>
        /// One logger shared by every instance and by both Authenticate overloads and addItem; all
        /// failures in this class are written through it rather than thrown to the caller.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger("");
        private List<Item> m_ObjArrOfItems;
        public FolderId m_CurrentFolderID;
        public bool m_IsPaused;
        public event ExportDeserialisedObj eve_ExportDeserialisedObj;

        private bool m_isItemSerialised;
        internal bool m_isItemDeSerialised;
        internal int m_noOfSerItem;
        internal bool isExportStopped;
        internal SerializeParams m_objSerializeParams;
        internal string m_strTempPath;

        /// <summary>
        /// Static, so each Authenticate call on any instance overwrites it with the account used to
        /// look up the token, not with an impersonated mailbox.
        /// </summary>
        public static string userId;
        /// <summary>
        /// Starts as the raw invalid path characters, but the constructor rewrites it into a
        /// bracketed regex character class, so after construction it holds a pattern rather than a
        /// plain list of characters.
        /// </summary>
        private string m_strInvalidCharacters;
        private Regex m_regEx;
        private string m_replacementString;
        public static List<Microsoft.Exchange.WebServices.Data.Folder> folderId;

        /// <summary>
        /// Sets up an idle writer: not paused, nothing serialised, export not stopped, and an empty
        /// temp path. It also builds m_regEx, which matches any single character that the platform
        /// reports as invalid in a path, with angle brackets removed from that set.
        /// </summary>
        public Office365Engine()
        {
            m_ObjArrOfItems = new List<Item>();
            m_CurrentFolderID = null;
            m_IsPaused = false;
            m_isItemSerialised = false;
            m_isItemDeSerialised = false;
            m_noOfSerItem = 0;
            isExportStopped = false;
            m_objSerializeParams = new SerializeParams();
            m_strTempPath = "";
            //now setting up the regular expression to find all invalid characters in a subject and store it in invalid characters
            //and replaces all invalid characters with the string ReplacementString. 
            m_strInvalidCharacters = new String(Path.GetInvalidPathChars());
            m_regEx = null;
            m_replacementString = "";
            // Removing '<' and '>' from the set means angle brackets in a subject are not matched
            // by m_regEx, even on a platform that lists them as invalid path characters.
            m_strInvalidCharacters = m_strInvalidCharacters.Replace("<", "");
            m_strInvalidCharacters = m_strInvalidCharacters.Replace(">", "");

            // Wrapping the characters in square brackets turns them into one character class, so
            // each match is a single character; for example, a set of '|' and '"' gives the
            // pattern [|"], which matches either of them wherever it appears.
            m_strInvalidCharacters = "[" + m_strInvalidCharacters + "]";
            m_regEx = new Regex(m_strInvalidCharacters);
        }

        #region Authenticate
        /// <summary>
        /// Authenticate against exchange using a user id and password
        /// </summary>
        /// <param name="office365UserId">User Id to authenticate</param> 
        /// <param name="office365UserPassword">Password to Authenticate</param> 
        /// <param name="serverVersion">Exchange version to authenticate</param> 
        /// <returns>Returns a valid exchange service for the account</returns>
        internal Microsoft.Exchange.WebServices.Data.ExchangeService Authenticate(string p_office365UserId, string p_office365UserPassword, ExchangeVersion p_serverVersion)
        {
            ExchangeService objExchangeService = null;
            try
            {
                try
                {
                    // userId is assigned before any lookup can fail, so it changes even when this
                    // call later logs an error and returns null.
                    userId = p_office365UserId;

                    Microsoft.Identity.Client.AuthenticationResult authResult;
                    // If the id has no entry, TryGetValue leaves authResult null. Reading
                    // ExpiresOn on the next line then throws, and the inner catch logs the error
                    // and returns null.
                    ADExch.ADOperations.accountMapping.TryGetValue(p_office365UserId, out authResult);
                    // The token is refreshed when it has less than 15 minutes 59 seconds left. For
                    // example, a token expiring in 10 minutes is refreshed first, and one expiring
                    // in 20 minutes is used as it is.
                    if (authResult.ExpiresOn.LocalDateTime.Subtract(DateTime.Now) < (new TimeSpan(0, 15, 59)))
                    {
                        ADExch.ADOperations.RefreshToken(p_office365UserId);
                    }
                    string access_token;
                    // The token string comes from a second map and is read only after the refresh
                    // step, so any change the refresh makes to tokenMapping is picked up; if the
                    // id is missing here, access_token is null.
                    ADExch.ADOperations.tokenMapping.TryGetValue(p_office365UserId, out access_token);

                    // ServicePointManager's callback is process-wide, so this assignment applies
                    // to every HTTPS connection the process opens afterwards, not just to this
                    // service.
                    ServicePointManager.ServerCertificateValidationCallback = new
                           System.Net.Security.RemoteCertificateValidationCallback(RemoteCertificateValidationCallback);

                    //Request instance to connect to the exchange Server
                    switch (p_serverVersion)
                    {
                        // Only these six versions create a service. Any other ExchangeVersion
                        // leaves objExchangeService null, the configuration block is skipped, and
                        // the method returns null without logging anything.
                        case ExchangeVersion.Exchange2007_SP1:
                            objExchangeService = new ExchangeService(ExchangeVersion.Exchange2007_SP1);
                            break;
                        case ExchangeVersion.Exchange2010:
                            objExchangeService = new ExchangeService(ExchangeVersion.Exchange2010);
                            break;
                        case ExchangeVersion.Exchange2010_SP1:
                            objExchangeService = new ExchangeService(ExchangeVersion.Exchange2010_SP1);
                            break;
                        case ExchangeVersion.Exchange2010_SP2:
                            objExchangeService = new ExchangeService(ExchangeVersion.Exchange2010_SP2);
                            break;
                        case ExchangeVersion.Exchange2013:
                            objExchangeService = new ExchangeService(ExchangeVersion.Exchange2013);
                            break;
                        case ExchangeVersion.Exchange2013_SP1:
                            objExchangeService = new ExchangeService(ExchangeVersion.Exchange2013_SP1);
                            break;
                    }
                    // The password is only checked for being non-empty; it is never sent, because
                    // the credential is the OAuth token. If the id or password is empty, a service
                    // with no Url or credentials is returned, not null.
                    if (objExchangeService != null && !String.IsNullOrEmpty(p_office365UserId) && !String.IsNullOrEmpty(p_office365UserPassword))
                    {
                        objExchangeService.TraceEnabled = false;
                        objExchangeService.EnableScpLookup = false;

                        // The endpoint is fixed and SCP lookup is turned off, so no autodiscover
                        // step runs before the service is used.
                        objExchangeService.Url = new Uri("https://outlook.office365.com/EWS/Exchange.asmx");
                        objExchangeService.Credentials = new OAuthCredentials(access_token);

                        if (objExchangeService != null && objExchangeService.Url != null)
                        {
                            //DIAG_EXP_TIMEOUT
                            //Set the timeout for the exchange special folders
                            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(objExchangeService.Url);
                            if (req != null)
                            {
                                req.KeepAlive = false;
                                req.SendChunked = true;
                                req.ReadWriteTimeout = Int32.MaxValue;
                                req.Timeout = Int32.MaxValue;
                                // The service timeout is in milliseconds, so Int32.MaxValue
                                // (2,147,483,647 ms) lets a single EWS call wait about 24.8 days
                                // before it times out.
                                objExchangeService.Timeout = Int32.MaxValue;
                                objExchangeService.TraceEnabled = false;
                            }
                        }
                    }
                }
                catch (AutodiscoverLocalException aodEx)
                {
                    // An autodiscover failure is handled the same way as any other error: it is
                    // logged and null is returned.
                    m_objLogFile.LogError("Office365Engine", "Authenticate", aodEx);
                    return null;
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("Office365Engine", "Authenticate", ex);
                    return null;
                }
            }
            catch (Exception exOuter)
            {
                // The inner catches already handle every exception from the setup code, so this
                // block only sees exceptions thrown while those catches run, such as from logging.
                // It then returns whatever service object had been built so far.
                m_objLogFile.LogError("Office365Engine", "Authenticate", exOuter);
            }
            return objExchangeService;
        }
        #endregion

        #region Authenticate as an impersonated user
        /// <summary>
        /// Authenticate against exchange using the impersonated user id and password
        /// </summary>
        /// <param name="office365UserId">User Id to authenticate, must be admin (developer) user</param> 
        /// <param name="office365UserPassword">Password to Authenticate, must be admin (develper0 password</param> 
        /// <param name="serverVersion">Exchange version to authenticate</param> 
        /// <param name="impersonatedUserID">Impersonated User ID</param> 
        /// <returns>Returns an instance of an exchange service for the Impersonated User ID</returns>
        /// 
        internal Microsoft.Exchange.WebServices.Data.ExchangeService Authenticate(string p_office365UserId, string p_office365UserPassword, ExchangeVersion p_serverVersion, string p_ImpersonatedUserID)
        {
            // Follows the same token lookup, refresh, version choice and endpoint setup as the
            // overload above; the only difference is that the service is also bound to act on
            // another mailbox.
            ExchangeService l_ObjExchangeService = null;
            try
            {
                try
                {
                    // userId records the account whose token is used, not p_ImpersonatedUserID, so
                    // code that reads userId sees this id and not the impersonated one.
                    userId = p_office365UserId;

                    Microsoft.Identity.Client.AuthenticationResult authResult;
                    ADExch.ADOperations.accountMapping.TryGetValue(p_office365UserId, out authResult);
                    if (authResult.ExpiresOn.LocalDateTime.Subtract(DateTime.Now) < (new TimeSpan(0, 15, 59)))
                    {
                        ADExch.ADOperations.RefreshToken(p_office365UserId);
                    }
                    string access_token;
                    ADExch.ADOperations.tokenMapping.TryGetValue(p_office365UserId, out access_token);

                    ServicePointManager.ServerCertificateValidationCallback = new
                           System.Net.Security.RemoteCertificateValidationCallback(RemoteCertificateValidationCallback);


                    // As in the other overload, a version outside these six leaves the service
                    // null and the method returns null without logging.
                    switch (p_serverVersion)
                    {
                        case ExchangeVersion.Exchange2007_SP1:
                            l_ObjExchangeService = new ExchangeService(ExchangeVersion.Exchange2007_SP1);
                            break;
                        case ExchangeVersion.Exchange2010:
                            l_ObjExchangeService = new ExchangeService(ExchangeVersion.Exchange2010);
                            break;
                        case ExchangeVersion.Exchange2010_SP1:
                            l_ObjExchangeService = new ExchangeService(ExchangeVersion.Exchange2010_SP1);
                            break;
                        case ExchangeVersion.Exchange2010_SP2:
                            l_ObjExchangeService = new ExchangeService(ExchangeVersion.Exchange2010_SP2);
                            break;
                        case ExchangeVersion.Exchange2013:
                            l_ObjExchangeService = new ExchangeService(ExchangeVersion.Exchange2013);
                            break;
                        case ExchangeVersion.Exchange2013_SP1:
                            l_ObjExchangeService = new ExchangeService(ExchangeVersion.Exchange2013_SP1);
                            break;
                    }
                    // When the id or password is empty, the service is returned without a Url,
                    // credentials or impersonation, not null.
                    if (l_ObjExchangeService != null && !String.IsNullOrEmpty(p_office365UserId) && !String.IsNullOrEmpty(p_office365UserPassword))
                    {
                        l_ObjExchangeService.TraceEnabled = false;
                        l_ObjExchangeService.EnableScpLookup = false;

                        l_ObjExchangeService.Url = new Uri("https://outlook.office365.com/EWS/Exchange.asmx");
                        l_ObjExchangeService.Credentials = new OAuthCredentials(access_token);
                        ImpersonatedUserId impersonatedUserId;
                        // The impersonated mailbox is named by its SMTP address. Requests made
                        // through this service then run against that mailbox, while the token
                        // still belongs to p_office365UserId.
                        impersonatedUserId = new ImpersonatedUserId(Microsoft.Exchange.WebServices.Data.ConnectingIdType.SmtpAddress, p_ImpersonatedUserID);
                        l_ObjExchangeService.ImpersonatedUserId = impersonatedUserId;

                        if (l_ObjExchangeService != null && l_ObjExchangeService.Url != null)
                        {
                            //DIAG_EXP_TIMEOUT
                            //Set the timeout for the exchange special folders
                            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(l_ObjExchangeService.Url);
                            if (req != null)
                            {
                                req.KeepAlive = false;
                                req.SendChunked = true;
                                req.ReadWriteTimeout = Int32.MaxValue;
                                req.Timeout = Int32.MaxValue;
                                // Same limit as in the other overload: Int32.MaxValue
                                // milliseconds, about 24.8 days per EWS call.
                                l_ObjExchangeService.Timeout = Int32.MaxValue;
                                l_ObjExchangeService.TraceEnabled = false;
                            }
                        }
                    }
                }
                catch (AutodiscoverLocalException aodEx)
                {
                    m_objLogFile.LogError("Office365Engine", "Authenticate", aodEx);
                    return null;
                }
                catch (Exception ex)
                {
                    m_objLogFile.LogError("Office365Engine", "Authenticate", ex);
                    return null;
                }
            }
            catch (Exception exOuter)
            {
                // Reached only if something inside the inner catch blocks throws; the service
                // built so far, possibly null, is then returned.
                m_objLogFile.LogError("Office365Engine", "Authenticate", exOuter);
            }

            return l_ObjExchangeService;
        }
        #endregion
        /// <summary>
        /// Returns true when the item is written to f_tempFolderID. f_itemInfo is passed by ref and
        /// filled with type, subject, folder path and an exported entry id for the caller. Mail,
        /// contacts, appointments and tasks go through the Graph UserService; distribution lists
        /// use the EWS service. If either the item or the folder id is null, every attempt is
        /// skipped and false is returned.
        /// </summary>
        internal bool addItem(FolderId f_tempFolderID, GenericMessageItem f_genMsgItem, ref TORTEZA.Writer.ItemInfo f_itemInfo, Microsoft.Exchange.WebServices.Data.ExchangeService p_ObjExchangeService, IUserRequestBuilder UserService)

        {

            bool v_result = false;
            string FunctionName = "addItem";

            string objItemType = "";
            EmailMessage objEmail = null;
            Microsoft.Graph.Contact objContact = null;
            Microsoft.Exchange.WebServices.Data.Appointment objCalendar = null;
            Microsoft.Exchange.WebServices.Data.Task objTask = null;
            ContactGroup objContactGroup = null;
            AppointmentItem objAppointmentItem = null;
            TaskItem objTaskItem = null;
            ContactItem objContactItem = null;

            Microsoft.Graph.Message objGraphMail = null;


            try
            {
                // Connectivity is checked once before any attempt, so an offline start returns
                // false without converting or saving anything.
                if (!InternetConnection())
                    return v_result;

                // Up to three attempts. A branch that ends with v_result false and no exception
                // simply loops again, and after the third attempt false is returned; only the
                // exception handlers below wait between attempts.
                for (int i = 1; i <= 3; i++)
                {
                    // Once an earlier attempt has set v_result, the next pass stops here, so a
                    // saved item is never written twice by this loop.
                    if (v_result)
                        break;

                    if (f_genMsgItem != null && f_tempFolderID != null)
                    {

                        // The branch is chosen by the upper-cased full runtime type name. A
                        // subclass of any listed type has a different name, so it matches no case,
                        // and all three attempts pass through with v_result false.
                        objItemType = f_genMsgItem.GetType().ToString().ToUpperInvariant();

                        try
                        {
                            switch (objItemType)
                            {

                                case "TORTEZA.SYSMESSAGINGITEMS.MAIL":

                                    Mail objMailItem = f_genMsgItem as Mail;
                                    // The Graph message is built from the generic mail, and the
                                    // EWS service is passed along to that conversion; the save is
                                    // attempted on the next line before the result is checked for
                                    // null.
                                    objGraphMail = GetGraphEmail(objMailItem, p_ObjExchangeService); // complete gaph object

                                    v_result = SaveMailUsingGraph(objGraphMail, f_tempFolderID, UserService);
                                    f_itemInfo.Type = ItemType.MAIL;
                                    if (objGraphMail != null)
                                    {
                                        f_itemInfo.Subject = objMailItem.Subject;
                                        f_itemInfo.FolderPath = objMailItem.FolderPath;
                                        // The exported entry id joins the source folder id and the
                                        // source mail id with an underscore; for example, folder
                                        // F1 and mail M7 give F1_M7.
                                        f_itemInfo.ExportedEntryID = (objMailItem.m_objMail_ID.m_objFolderID.m_strFolderID) + "_" + objMailItem.m_objMail_ID.m_strMailID;
                                        string strError = null;
                                        if (!string.IsNullOrEmpty(strError))
                                        {
                                            if (strError.ToUpper().Contains("INVALID MIME") || strError.Contains("Operation would change object type, which is not permitted"))
                                            {
                                                try
                                                {
                                                    if (System.IO.File.Exists(objMailItem.m_strEMLFilePath))
                                                        System.IO.File.Delete(objMailItem.m_strEMLFilePath);
                                                }
                                                catch (Exception ex)
                                                {
                                                    m_objLogFile.LogError("Office365Engine", FunctionName + ":EMLPATH: ", ex);
                                                }
                                                objMailItem.m_strEMLFilePath = null;
                                                objEmail = ConvertGenericEmailToEWSEmail(objMailItem, p_ObjExchangeService);

                                                f_itemInfo.Type = ItemType.MAIL;
                                                if (objEmail != null)
                                                {
                                                    f_itemInfo.Subject = objMailItem.Subject;
                                                    f_itemInfo.FolderPath = objMailItem.FolderPath;
                                                    f_itemInfo.ExportedEntryID = (objMailItem.m_objMail_ID.m_objFolderID.m_strFolderID) + "_" + objMailItem.m_objMail_ID.m_strMailID;
                                                    string l_strMastUpdateError = null;


                                                    v_result = SaveMail(objEmail, f_tempFolderID, ref l_strMastUpdateError);

                                                }
                                            }
                                        }

                                        // When a Graph message was built but saving failed, the
                                        // method returns at once, so this path gets no further
                                        // attempts.
                                        if (!v_result)
                                        {
                                            return v_result;
                                        }
                                    }
                                    // The temporary EML file is deleted only after a successful
                                    // save, so a failed item keeps its file. A failed delete is
                                    // logged but still leaves the item counted as written.
                                    if (v_result)
                                    {
                                        try
                                        {
                                            if (System.IO.File.Exists(objMailItem.m_strEMLFilePath))
                                                System.IO.File.Delete(objMailItem.m_strEMLFilePath);
                                        }
                                        catch (Exception ex)
                                        {
                                            m_objLogFile.LogError("Office365Engine", FunctionName + ":EMLPATH: ", ex);
                                        }
                                    }
                                    else
                                    {
                                        // This failure is logged only when no Graph message could
                                        // be built; v_result stays false, so the loop tries the
                                        // whole conversion again.
                                        m_objLogFile.LogError("Office365Engine", FunctionName + ": Mail item Failed ", objMailItem.FolderPath + objMailItem.Subject);
                                    }
                                    break;


                                case "TORTEZA.SYSMESSAGINGITEMS.CONTACTITEM":

                                    objContactItem = f_genMsgItem as ContactItem;
                                    // The contact is converted to a Graph contact, and its photo
                                    // bytes are taken separately so the save can upload them with
                                    // it.
                                    Microsoft.Graph.Contact graphContact = ConvertContactToGraphContact(objContactItem);

                                    byte[] contactProfilePhoto = GetContactProfilePhotoBytes(objContactItem);

                                    // A null contactProfilePhoto means no attachment was flagged
                                    // as the contact photo, and it is passed on as it is.
                                    v_result = SaveContactUsingGraph(graphContact, f_tempFolderID, UserService, contactProfilePhoto);

                                    if (!v_result)
                                    {
                                        m_objLogFile.LogError("Office365Engine", FunctionName + ": Failed to save contact item.", objContactItem.Subject + objContactItem.FoldePath);
                                    }
                                    else
                                    {
                                        // Only a saved contact is kept, as the block below reports it written.
                                        objContact = graphContact;
                                    }
                                    f_itemInfo.Type = ItemType.CONTACT;
                                    // objContact is set only on success, so a failed save leaves
                                    // Type set to CONTACT but the subject, path and entry id
                                    // unchanged, and the loop retries.
                                    if (objContact != null)
                                    {
                                        f_itemInfo.Subject = objContactItem.Subject;
                                        f_itemInfo.FolderPath = objContactItem.FoldePath;
                                        f_itemInfo.ExportedEntryID = (objContactItem.Contact_ID.m_objFolderID.m_strFolderID) + "_" + objContactItem.Contact_ID.strContactID;
                                        v_result = true;

                                    }
                                    break;


                                case "TORTEZA.SYSMESSAGINGITEMS.APPOINTMENTITEM":

                                    objAppointmentItem = f_genMsgItem as AppointmentItem;
                                    Microsoft.Graph.Event graphCalendar = ConvertCalendarToGraphCalendar(objAppointmentItem);

                                    // The appointment is converted to a Graph event and saved
                                    // through the user service into the target folder.
                                    v_result = SaveCalendarUsingGraph(graphCalendar, f_tempFolderID, UserService);

                                    // The ICS temporary file is removed only after a successful
                                    // save. A failed delete is logged and does not change the
                                    // result.
                                    if (v_result)
                                    {
                                        try
                                        {
                                            if (System.IO.File.Exists(objAppointmentItem.ICSPath))
                                                System.IO.File.Delete(objAppointmentItem.ICSPath);
                                        }
                                        catch (Exception ex)
                                        {
                                            m_objLogFile.LogError("Office365Engine", FunctionName + ":ICSPath: ", ex);
                                        }
                                        // The saved event is reported with its item info; objCalendar
                                        // below is only the old service's item and is never made here.
                                        f_itemInfo.Subject = objAppointmentItem.Subject;
                                        f_itemInfo.FolderPath = objAppointmentItem.FolderPath;
                                        f_itemInfo.ExportedEntryID = (objAppointmentItem.Appointment_ID.m_objFolderID.m_strFolderID) + "_" + objAppointmentItem.Appointment_ID.strCalendarID;
                                    }
                                    else
                                    {
                                        m_objLogFile.LogError("Office365Engine", FunctionName + ": Failed to save calenar item.", objAppointmentItem.Subject + objAppointmentItem.FolderPath);
                                    }
                                    // Type is set whether or not the save worked, so a failed
                                    // appointment still reports APPOINTMENT with the rest of its
                                    // info unset.
                                    f_itemInfo.Type = ItemType.APPOINTMENT;
                                    if (objCalendar != null)
                                    {
                                        f_itemInfo.Subject = objAppointmentItem.Subject;
                                        f_itemInfo.FolderPath = objAppointmentItem.FolderPath;
                                        f_itemInfo.ExportedEntryID = (objAppointmentItem.Appointment_ID.m_objFolderID.m_strFolderID) + "_" + objAppointmentItem.Appointment_ID.strCalendarID;
                                        objCalendar.Save(f_tempFolderID, SendInvitationsMode.SendToNone);
                                        if (objAppointmentItem.AllDayEvent == true)
                                        {
                                            objCalendar.IsAllDayEvent = true;
                                            objCalendar.Update(ConflictResolutionMode.AutoResolve, SendInvitationsOrCancellationsMode.SendToNone);
                                        }
                                        v_result = true;

                                        if (v_result)
                                        {
                                            try
                                            {
                                                if (System.IO.File.Exists(objAppointmentItem.ICSPath))
                                                    System.IO.File.Delete(objAppointmentItem.ICSPath);
                                            }
                                            catch (Exception ex)
                                            {
                                                m_objLogFile.LogError("Office365Engine", FunctionName + ":ICSPath: ", ex);
                                            }
                                        }
                                    }
                                    break;


                                case "TORTEZA.SYSMESSAGINGITEMS.TASKITEM":

                                    objTaskItem = f_genMsgItem as TaskItem;
                                    Microsoft.Graph.TodoTask graphTask = ConvertTaskToGraphTask(objTaskItem);


                                    // The task is converted to a Graph to-do task and saved
                                    // through the user service into the target folder.
                                    v_result = SaveTaskUsingGraph(graphTask, f_tempFolderID, UserService);

                                    if (!v_result)
                                    {
                                        m_objLogFile.LogError("Office365Engine", FunctionName + ": Failed to save tasks item.", objTaskItem.Subject + objTaskItem.FolderPath);
                                    }
                                    else
                                    {
                                        // The saved task is reported with its item info; objTask below
                                        // is only the old service's item and is never made here.
                                        f_itemInfo.Subject = objTaskItem.Subject;
                                        f_itemInfo.FolderPath = objTaskItem.FolderPath;
                                        f_itemInfo.ExportedEntryID = (objTaskItem.Task_ID.m_objFolderID.m_strFolderID) + "_" + objTaskItem.Task_ID.strTaskID;
                                    }
                                    // As with appointments, Type is set even after a failed save,
                                    // and the loop then retries the conversion and save.
                                    f_itemInfo.Type = ItemType.TASK;
                                    if (objTask != null)
                                    {
                                        f_itemInfo.Subject = objTaskItem.Subject;
                                        f_itemInfo.FolderPath = objTaskItem.FolderPath;
                                        f_itemInfo.ExportedEntryID = (objTaskItem.Task_ID.m_objFolderID.m_strFolderID) + "_" + objTaskItem.Task_ID.strTaskID;
                                        objTask.Save(f_tempFolderID);
                                        if (objTaskItem.DateCompleted > DateTime.MinValue)
                                        {
                                            objTask.CompleteDate = objTaskItem.DateCompleted;
                                            objTask.Update(ConflictResolutionMode.AutoResolve);
                                        }
                                        v_result = true;
                                    }
                                    break;

                                case "TORTEZA.SYSMESSAGINGITEMS.DISTLISTITEM":

                                    DistListItem objDistListItem = f_genMsgItem as DistListItem;
                                    // Distribution lists are the one kind converted to an EWS
                                    // contact group through p_ObjExchangeService, and they are
                                    // saved with EWS rather than Graph.
                                    objContactGroup = ConvertDistListToEWSContactGroup(objDistListItem, p_ObjExchangeService);
                                    f_itemInfo.Type = ItemType.DISTLIST;
                                    // A null conversion result leaves v_result false, so the
                                    // conversion is tried again on the next attempt.
                                    if (objContactGroup != null)
                                    {
                                        f_itemInfo.Subject = f_itemInfo + objContactGroup.DisplayName;
                                        f_itemInfo.FolderPath = objDistListItem.FolderPath;
                                        f_itemInfo.ExportedEntryID = (objDistListItem.DistList_ID.m_objFolderID.m_strFolderID) + "_" + objDistListItem.DistList_ID.strDistributionListID;
                                        // The group is saved straight into the target folder; if
                                        // the server rejects the folder type, the general catch
                                        // below moves it into place instead.
                                        objContactGroup.Save(f_tempFolderID);
                                        v_result = true;
                                    }
                                    break;

                                // Journal and note items are accepted but never written: v_result
                                // stays false for all three passes, so the method returns false
                                // for them.
                                case "TORTEZA.SYSMESSAGINGITEMS.JOURNALITEM":
                                    break;

                                case "TORTEZA.SYSMESSAGINGITEMS.NOTEITEM":
                                    break;
                            }
                        }
                        catch (ServerBusyException ex)
                        {
                            //Log and ignore the ServerBusyException. Dont crash the export
                            m_objLogFile.LogError("Office365Engine", String.Format("{0}: ServerBusyException encountered. Attempt {1} - {2}", FunctionName, i, ex.Message), "");

                            // The busy exception is logged twice, first as a short line with the
                            // attempt number and then in full, before a decision is made on
                            // waiting or giving up.
                            m_objLogFile.LogError("Office365Engine", FunctionName, ex);
                            if (InternetConnection())
                            {
                                m_objLogFile.LogError("Office365Engine", FunctionName, ": " + ex.Message + " : " + i.ToString());

                                // Only these known transient messages lead to a 180,000 ms (3
                                // minute) wait followed by another attempt. The wait also happens
                                // on the third attempt, so three busy failures in a row cost 9
                                // minutes before false is returned.
                                if (ex.Message.Contains("The mailbox database is temporarily unavailable") ||
                                    (ex.Message.Contains("The underlying connection was closed") || ex.Message.Contains("Unable to read data from the transport connection")))
                                {
                                    System.Threading.Thread.Sleep(180000);  // sleep for 3 mins
                                }
                                else if (ex.Message.Contains("Try again later."))
                                {

                                    System.Threading.Thread.Sleep(180000);  // sleep for 3 mins
                                }
                                else
                                {
                                    // A busy error with any other message ends the method with
                                    // false at once, with no further attempts.
                                    return v_result;
                                }
                            }
                            else
                            {
                                return v_result;
                            }
                        }

                        catch (Exception ex)
                        {
                            // Any other exception is handled by message text: a wrong-folder-type
                            // error is recovered by moving the item, and the connection errors
                            // below are retried.
                            m_objLogFile.LogError("Office365Engine", FunctionName + ": Unexpected error in item processing - " + ex.Message, "");

                            //When there is a problem with the single message in the list of items being written, the message should be added separately
                            //Specifically when there is a mismatch with the item type its easy to fix
                            if (ex.Message.Contains("Cannot create a calendar item in a non-calendar folder") ||
                                ex.Message.Contains("Cannot create a task in a non-task Folder") ||
                                ex.Message.Contains("Cannot create a contact in a non-contact folder"))
                            {
                                // Recovery saves the item in the mailbox's default folder of the
                                // matching kind and then moves it into f_tempFolderID with EWS
                                // MoveItems. Any error here is logged by the inner catch, and the
                                // loop goes on to its next attempt without waiting.
                                try
                                {
                                    switch (objItemType)
                                    {
                                        case "TORTEZA.SYSMESSAGINGITEMS.APPOINTMENTITEM":

                                            // The all-day flag is applied in a second update after
                                            // the first save, in the same order as the direct-save
                                            // path above.
                                            objCalendar.Save(WellKnownFolderName.Calendar, SendInvitationsMode.SendToNone);
                                            if (objAppointmentItem.AllDayEvent == true)
                                            {
                                                objCalendar.IsAllDayEvent = true;
                                                objCalendar.Update(ConflictResolutionMode.AutoResolve, SendInvitationsOrCancellationsMode.SendToNone);
                                            }
                                            p_ObjExchangeService.MoveItems(new List<ItemId>() { objCalendar.Id }, f_tempFolderID);
                                            v_result = true;
                                            break;

                                        case "TORTEZA.SYSMESSAGINGITEMS.TASKITEM":

                                            // The completion date is only set when DateCompleted
                                            // is later than DateTime.MinValue, which serves here
                                            // as the marker for "not completed".
                                            objTask.Save(WellKnownFolderName.Tasks);
                                            if (objTaskItem.DateCompleted > DateTime.MinValue)
                                            {
                                                objTask.CompleteDate = objTaskItem.DateCompleted;
                                                objTask.Update(ConflictResolutionMode.AutoResolve);
                                            }
                                            p_ObjExchangeService.MoveItems(new List<ItemId>() { objTask.Id }, f_tempFolderID);
                                            v_result = true;
                                            break;

                                        case "TORTEZA.SYSMESSAGINGITEMS.CONTACTITEM":
                                            p_ObjExchangeService.MoveItems(new List<ItemId>() { (ItemId)((Microsoft.Graph.Entity)objContact).Id }, f_tempFolderID);
                                            v_result = true;

                                            break;


                                        case "TORTEZA.SYSMESSAGINGITEMS.DISTLISTITEM":

                                            // The group is saved in the default Contacts folder
                                            // first, because MoveItems needs the server id that
                                            // saving assigns.
                                            objContactGroup.Save(WellKnownFolderName.Contacts);
                                            p_ObjExchangeService.MoveItems(new List<ItemId>() { objContactGroup.Id }, f_tempFolderID);
                                            v_result = true;
                                            break;

                                    }
                                }
                                catch (Exception exIn)
                                {
                                    m_objLogFile.LogError("Office365Engine", FunctionName, exIn);
                                }
                            }
                            else
                            {
                                // These are the same transient messages as in the busy handler,
                                // but the wait is 60,000 ms (1 minute), so three such failures
                                // cost 3 minutes before false is returned.
                                if (InternetConnection())
                                {
                                    m_objLogFile.LogError("Office365Engine", FunctionName, ": " + ex.Message + " : " + i.ToString());

                                    if (ex.Message.Contains("The mailbox database is temporarily unavailable") ||
                                        (ex.Message.Contains("The underlying connection was closed") || ex.Message.Contains("Unable to read data from the transport connection")))
                                    {
                                        System.Threading.Thread.Sleep(60000);  // sleep for 1 min
                                    }
                                    else if (ex.Message.Contains("Try again later."))
                                    {

                                        System.Threading.Thread.Sleep(60000);  // sleep for 1 min
                                    }
                                    else
                                    {
                                        // Any unrecognised error ends the method with false on the
                                        // first occurrence.
                                        return v_result;
                                    }
                                }
                                else
                                {
                                    // When the connection is lost, the error is logged and false
                                    // is returned without waiting for the network to come back.
                                    m_objLogFile.LogError("Office365Engine", FunctionName, ex.Message);
                                    return v_result;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions reach here only from outside the per-attempt handlers, for example
                // from the connectivity check or from the handlers themselves. The subject and
                // path logged are whatever f_itemInfo held at that point, and v_result is returned
                // as it stands.
                m_objLogFile.LogError("Office365Engine", FunctionName, ex.Message + f_itemInfo.Subject + f_itemInfo.FolderPath);
            }
            return v_result;
        }


        /// <summary>
        /// Returns the bytes of the first attachment flagged as the contact photo. It returns null
        /// when the contact has no attachment list or no attachment is flagged, and it throws if
        /// p_ContactItemObj itself is null.
        /// </summary>
        public byte[] GetContactProfilePhotoBytes(ContactItem p_ContactItemObj)
        {
            byte[] l_outPutByteArray = null;
            if (p_ContactItemObj.Attachments != null)
            {
                foreach (TORTEZA.SysMessagingItems.Attachment objAttachment in p_ContactItemObj.Attachments)
                {
                    if (objAttachment.AttachmentContactPhoto == true)
                    {
                        l_outPutByteArray = objAttachment.AsArray;
                        // The loop stops at the first flagged attachment, so if several are
                        // flagged, the later ones are ignored.
                        break;
                    }
                }
            }
            return l_outPutByteArray;
        }


        /// <summary>
        /// Posts the message into the mail folder whose key is the string form of the EWS folder
        /// id. The created message is discarded, and the result is true unless the request throws.
        /// </summary>
        private bool SaveMailUsingGraph(Microsoft.Graph.Message p_objGraphMailItem, FolderId p_objFoderID, IUserRequestBuilder UserService)
        {
            string funName = "SaveMailUsingGraph";
            bool retFlag = true;
            try
            {
                // The request is built on the calling thread, so only the network call below runs
                // on the thread pool.
                var messageCollectionRequest = UserService.MailFolders[p_objFoderID.ToString()].Messages.Request();
                // Running AddAsync inside Task.Run and blocking on .Result keeps the call
                // synchronous for addItem. Because the async work runs on a pool thread, it does
                // not need the caller's synchronization context, such as a Windows Forms UI
                // thread, while that thread is blocked waiting.
                var objSavedMessage = System.Threading.Tasks.Task.Run(() =>
                {
                    return messageCollectionRequest.AddAsync(p_objGraphMailItem).Result;
                }).Result;



            }
            catch (Exception ex)
            {
                // Errors surfacing through .Result arrive wrapped in AggregateException. Any
                // failure is logged here and returns false, which addItem treats as a failed mail
                // save.
                m_objLogFile.LogError("Office365Engine", funName, ex);
                retFlag = false;

            }
            return retFlag;
        }

    }


}
