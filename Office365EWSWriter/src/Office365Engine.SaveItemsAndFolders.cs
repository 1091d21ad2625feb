/*
 * Writes mail, calendar events, tasks, contacts and folders into an Exchange mailbox: events,
 * tasks and contacts go through Microsoft Graph, and mail and folders go through EWS. Each save
 * method catches its own exceptions, logs them through m_objLogFile, and reports the outcome as a
 * bool. The folder methods return the created or existing folder, or null. Folder creation tries
 * Save first and, if that throws, looks for a folder with the same name under the same parent. The
 * Graph calls are asynchronous but are blocked on with .Result or .Wait(), so every method here
 * runs synchronously.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using Microsoft.Exchange.WebServices.Data;
using Folder = Microsoft.Exchange.WebServices.Data.Folder;

namespace Office365EWSWriter
{
    public partial class Office365Engine
    {
        #region Graph API

        /// <summary>
        /// Adds the event to the Graph calendar addressed by the folder id's string form, then
        /// posts each attachment of the input event to the new event. The result depends only on
        /// whether the event add returned an object, so an attachment failure after a successful
        /// add still gives true.
        /// </summary>
        private bool SaveCalendarUsingGraph(Microsoft.Graph.Event p_objGraphCalendarItem,
            FolderId p_objFoderID, Microsoft.Graph.IUserRequestBuilder UserService)
        {
            // Stays null unless AddAsync returns; the return value at the end is derived from it.
            Microsoft.Graph.Event objGraphCalendarItem = null;

            try
            {
                // The time of day of an all-day event is discarded. The event is rebuilt as
                // midnight-to-midnight UTC from its start date to its end date, so it keeps the
                // days it spans; an end not past the start date gives one day. For example, a
                // start of 10:30 becomes 00:00 that day, and an end of 00:00 three days later
                // stays there, or an end at 11:00 the same day becomes 00:00 the following day.
                if (Convert.ToBoolean(p_objGraphCalendarItem.IsAllDay) == true)
                {
                    DateTime start = DateTime.Parse(p_objGraphCalendarItem.Start.DateTime);
                    DateTime end = DateTime.Parse(p_objGraphCalendarItem.End.DateTime);
                    p_objGraphCalendarItem.Start = new Microsoft.Graph.DateTimeTimeZone
                    {
                        DateTime = start.ToString("yyyy-MM-dd") + "T00:00:00",
                        TimeZone = "UTC"
                    };
                    p_objGraphCalendarItem.End = new Microsoft.Graph.DateTimeTimeZone
                    {
                        DateTime = (end.Date > start.Date ? end : start.AddDays(1)).ToString("yyyy-MM-dd") + "T00:00:00",
                        TimeZone = "UTC"
                    };
                }

                // The EWS FolderId's ToString() is used as the Graph calendar id, so the caller
                // must pass an id that Graph recognises as a calendar.
                var request = UserService.Calendars[p_objFoderID.ToString()].Events.Request();
                // Blocking on .Result surfaces a failed request as an exception into the catch
                // below, which leaves objGraphCalendarItem null and the method returning false.
                objGraphCalendarItem = request.AddAsync(p_objGraphCalendarItem).Result;
                // Attachments are read from the input object, but they are addressed to the event
                // by the Id that the server assigned in the add just above.
                if (p_objGraphCalendarItem.Attachments != null && p_objGraphCalendarItem.Attachments.Any())
                {
                    foreach (var objGraphAttachment in p_objGraphCalendarItem.Attachments)
                    {
                        UserService.Calendars[p_objFoderID.ToString()].Events[objGraphCalendarItem.Id].Attachments.Request()
                            .AddAsync(objGraphAttachment);
                    }
                }
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("Office365Engine", "SaveCalendarUsingGraphAsync", Ex);
            }

            // True once the event itself was created, even if posting an attachment threw
            // afterwards, because that exception lands in the catch after objGraphCalendarItem was
            // set.
            return objGraphCalendarItem != null;
        }

        /// <summary>
        /// Adds the task to the To Do list whose id is the folder id's string form, blocking on the
        /// request. It returns true only when Graph returned the created task; any exception is
        /// logged and gives false.
        /// </summary>
        private bool SaveTaskUsingGraph(Microsoft.Graph.TodoTask p_objGraphTaskItem, FolderId p_objFoderID, 
            Microsoft.Graph.IUserRequestBuilder UserService)
        {
            Microsoft.Graph.TodoTask objGraphTaskItem = null;

            try
            {
                var request = UserService.Todo.Lists[p_objFoderID.ToString()].Tasks.Request();
                objGraphTaskItem = request.AddAsync(p_objGraphTaskItem).Result;
            }
            catch (Exception Ex)
            {
                m_objLogFile.LogError("Office365Engine", "SaveTaskUsingGraph", Ex);
            }

            return objGraphTaskItem != null;
        }

        /// <summary>
        /// Creates the contact in the given contact folder, then uploads the profile photo if one
        /// was supplied. Unlike the calendar and task savers, the result starts as true and only an
        /// exception turns it false. A photo upload failure therefore reports false even though the
        /// contact already exists.
        /// </summary>
        private bool SaveContactUsingGraph(Microsoft.Graph.Contact p_objGraphContactItem,
            FolderId folderId, Microsoft.Graph.IUserRequestBuilder userService, byte[] profilePhotoBytes)
        {
            var functionName = "SaveContactUsingGraph";
            bool saveStatus = true;
            Microsoft.Graph.Contact graphContact = null;

            try
            {
                var request = userService.ContactFolders[folderId.ToString()].Contacts.Request();
                graphContact = request.AddAsync(p_objGraphContactItem).Result;

                // The photo step is skipped for null or zero-length bytes, and when the add
                // returned no contact, since the photo needs the new contact's Id.
                if (profilePhotoBytes != null && profilePhotoBytes.Length > 0 && graphContact != null)
                {
                    using (MemoryStream profilePhotoStream = new MemoryStream(profilePhotoBytes))
                    {
                        // The photo is PUT through the user's Contacts collection by Id rather
                        // than through the folder path. Wait() blocks until the upload finishes,
                        // so the stream is disposed only after it has been sent.
                        userService.Contacts[graphContact.Id].Photo.Content
                            .Request(null)
                            .PutAsync(profilePhotoStream, CancellationToken.None, HttpCompletionOption.ResponseContentRead).Wait();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged here, not the exception object the other
                // savers pass.
                m_objLogFile.LogError("Office365Engine", functionName, ex.Message);
                saveStatus = false;
            }

            return saveStatus;
        }

        #endregion

        #region EWS API

        /// <summary>
        /// Saves the message into the folder via EWS, with at most three attempts. A failure whose
        /// message contains one of four transient phrases waits and retries; any other failure
        /// returns false at once. p_strMeg receives the message of the most recent exception. For
        /// example, if attempts 1 and 2 throw ServerBusyException with "Try again later." and
        /// attempt 3 saves, the call waits 3+3 minutes and returns true. If all three attempts hit
        /// transient errors, the loop ends and false is returned.
        /// </summary>
        private bool SaveMail(EmailMessage p_objEWSMailItem, FolderId p_objFoderID, ref string p_strMeg)
        {
            const string strFunctionName = "SaveMail";
            bool blnResult = false;

            try
            {
                if (p_objEWSMailItem != null && p_objFoderID != null)
                {
                    // The loop is left by break on the first successful save, or by return on a
                    // non-transient error. Only transient errors let it reach the next attempt.
                    for (var loop = 1; loop <= 3; loop++)
                    {
                        try
                        {
                            if (!blnResult)
                            {
                                p_objEWSMailItem.Save(p_objFoderID);
                                blnResult = true;
                                break;
                            }
                        }
                        catch (ServerBusyException ServerEx)
                        {
                            // A server-busy error is logged with the full exception before
                            // deciding whether to retry.
                            p_strMeg = ServerEx.Message;
                            m_objLogFile.LogError("Office365Engine", strFunctionName, ServerEx);

                            if ((ServerEx.Message.Contains("The underlying connection was closed")) ||
                                (ServerEx.Message.Contains("Unable to read data from the transport connection")) ||
                                (ServerEx.Message.Contains("The mailbox database is temporarily unavailable")) ||
                                (ServerEx.Message.Contains("Try again later.")))
                            {
                                // 180000 ms is a three-minute pause before the next attempt. After
                                // the third attempt the pause is followed directly by returning
                                // false.
                                Thread.Sleep(180000);
                            }
                            else
                            {
                                return blnResult;
                            }
                        }
                        catch (ServiceLocalException seEx)
                        {
                            // A ServiceLocalException is not logged; its message is only copied
                            // into p_strMeg before the same transient-phrase test.
                            p_strMeg = seEx.Message;

                            if ((seEx.Message.Contains("The underlying connection was closed")) ||
                                (seEx.Message.Contains("Unable to read data from the transport connection")) ||
                                (seEx.Message.Contains("The mailbox database is temporarily unavailable")) ||
                                (seEx.Message.Contains("Try again later.")))
                            {
                                Thread.Sleep(180000);
                            }
                            else
                            {
                                return blnResult;
                            }
                        }
                        catch (Exception exW)
                        {
                            // Other exceptions first check name resolution. Without it the method
                            // gives up immediately, on the reading that no retry can help while
                            // offline.
                            p_strMeg = exW.Message;

                            if (InternetConnection())
                            {
                                // The attempt number (1 to 3) is appended so repeated failures of
                                // one message can be told apart in the log.
                                m_objLogFile.LogError("Office365Engine", strFunctionName, ": " + exW.Message + " : " + loop);
                                if ((exW.Message.Contains("The underlying connection was closed")) ||
                                    (exW.Message.Contains("Unable to read data from the transport connection")) ||
                                    (exW.Message.Contains("The mailbox database is temporarily unavailable")) ||
                                    (exW.Message.Contains("Try again later.")))
                                {
                                    // 60000 ms, a one-minute pause, which is shorter than the
                                    // three minutes used for the two EWS-specific exception types.
                                    Thread.Sleep(60000);
                                }
                                else
                                {
                                    return blnResult;
                                }
                            }
                            else
                            {
                                return blnResult;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached only by exceptions raised outside the per-attempt try, such as a failure
                // while logging; blnResult keeps its last value.
                m_objLogFile.LogError("Office365Engine", strFunctionName, ex);
            }
            finally
            {
                p_objEWSMailItem = null;
            }

            return blnResult;
        }

        /// <summary>
        /// Connectivity is judged by whether a public host name resolves through DNS. Any
        /// exception, including a resolution timeout, yields false.
        /// </summary>
        private bool InternetConnection()
        {
            try
            {
                var objIPHostEntry = System.Net.Dns.GetHostEntry("www.google.com");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a backslash-separated path, such as "Archive\2020\Q1", under the mailbox root
        /// one level at a time. Each level's folder becomes the parent of the next, and the deepest
        /// folder is returned. Empty segments from doubled or trailing separators are dropped by
        /// the split. A null or empty path returns null. If any level can be neither created nor
        /// found, null is returned and deeper levels are not attempted.
        /// </summary>
        internal Folder AddFolder(TORTEZA.SysMessagingItems.Folder p_objFolder,
            ExchangeService p_objExchangeService)
        {
            var strFunctionName = "AddFolder";
            string[] strFolderArray = null;
            char[] chSeperator = {'\\'};
            Folder objEWSFolder = null;
            Folder objEWSParentFolder = null;

            try
            {
                if (string.IsNullOrEmpty(p_objFolder.m_folderPath))
                    return objEWSFolder;

                strFolderArray = p_objFolder.m_folderPath.Split(chSeperator,
                    StringSplitOptions.RemoveEmptyEntries);
                // Binding the root is a server call; if it throws, the outer catch logs it and
                // null is returned.
                objEWSParentFolder = Folder.Bind(p_objExchangeService, WellKnownFolderName.MsgFolderRoot);

                if (strFolderArray != null)
                {
                    for (var intFolderCount = 0; intFolderCount < strFolderArray.Length; intFolderCount++)
                    {
                        var strFolderName = strFolderArray[intFolderCount];
                        try
                        {
                            if (!string.IsNullOrEmpty(strFolderName))
                            {
                                objEWSFolder = new Folder(p_objExchangeService);
                                // The same folder class is applied to every level, so intermediate
                                // folders get the class of the final one.
                                if (!string.IsNullOrEmpty(p_objFolder.m_FolderType.ToString()))
                                {
                                    objEWSFolder.FolderClass = GetFolderType(p_objFolder.m_FolderType.ToString());
                                }
                                objEWSFolder.DisplayName = strFolderName;
                                objEWSFolder.Save(objEWSParentFolder.Id);
                                // The folder just saved becomes the parent, so the next segment is
                                // created inside it.
                                objEWSParentFolder = objEWSFolder;
                            }
                        }
                        catch (Exception)
                        {
                            // A failed save, typically because the name already exists under this
                            // parent, falls back to looking up the existing folder. The server
                            // filter is a substring match limited to 10 results, so the exact,
                            // case-insensitive comparison below picks the real one. If none of
                            // those 10 matches, null is returned.
                            objEWSFolder = null;
                            var lstLogicalFilters = new List<SearchFilter>();
                            lstLogicalFilters.Add(new SearchFilter.ContainsSubstring(FolderSchema.DisplayName, strFolderName));
                            var objSearchFilterCollection = new SearchFilter.SearchFilterCollection(
                                LogicalOperator.Or, lstLogicalFilters.ToArray());
                            var objFolders = p_objExchangeService.FindFolders(objEWSParentFolder.Id, objSearchFilterCollection,
                                new FolderView(10));

                            if (objFolders != null)
                            {
                                foreach (var objFolder in objFolders.Folders)
                                {
                                    try
                                    {
                                        // Compares against the current segment; ToUpper on both
                                        // sides makes "Inbox" and "INBOX" match.
                                        if (objFolder.DisplayName.ToUpper() == strFolderArray[intFolderCount].ToUpper())
                                        {
                                            objEWSFolder = objFolder;
                                            // The existing folder becomes the parent so that the
                                            // remaining segments descend from it.
                                            objEWSParentFolder = objFolder;
                                            break;
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }
                                }
                            }

                            if (objEWSFolder == null)
                                return objEWSFolder;
                        }
                    }
                }
            }
            catch (Exception exW)
            {
                // Catches failures outside the per-level handling, such as the root bind or the
                // fallback FindFolders itself throwing. In the latter case objEWSFolder was
                // already cleared, so null is returned.
                m_objLogFile.LogError("Office365Engine", strFunctionName, exW);
            }

            return objEWSFolder;
        }

        /// <summary>
        /// Creates a folder directly under the given parent. The .NET type follows p_FolderClass:
        /// "APPOINTMENT" gives a calendar folder, "CONTACT" or "CONTACTGROUP" a contacts folder,
        /// and "TASK" a tasks folder. Any other value, including null, gives a generic folder. A
        /// null or empty name returns null without contacting the server.
        /// </summary>
        internal Folder AddFolder(FolderId p_ParentFolderID, string p_FolderName, string p_FolderClass,
            ExchangeService p_objExchangeService)
        {
            const string strFunctionName = "AddFolder";
            Folder objEWSFolder = null;

            try
            {
                if (!string.IsNullOrEmpty(p_FolderName))
                {
                    switch (p_FolderClass)
                    {
                        case "APPOINTMENT":
                            objEWSFolder = new CalendarFolder(p_objExchangeService);
                            break;
                        case "CONTACT":
                        case "CONTACTGROUP":
                            objEWSFolder = new ContactsFolder(p_objExchangeService);
                            break;
                        case "TASK":
                            objEWSFolder = new TasksFolder(p_objExchangeService);
                            break;
                        default:
                            objEWSFolder = new Folder(p_objExchangeService);
                            // Generic folders are given the mail item class, so they hold
                            // messages.
                            objEWSFolder.FolderClass = "IPF.Note";
                            break;
                    }

                    objEWSFolder.DisplayName = p_FolderName;
                    // On success the returned object is the new folder, now carrying its
                    // server-assigned Id.
                    objEWSFolder.Save(p_ParentFolderID);
                }
            }
            catch (Exception ex)
            {
                // The save failure is treated as "folder already exists". The existing folder is
                // searched for directly under the given parent. Only the first 10 substring hits
                // are examined, then an exact, case-insensitive match is chosen. If nothing
                // matches, the error is logged and null is returned.
                objEWSFolder = null;
                var lstLogicalFilters = new List<SearchFilter>();
                lstLogicalFilters.Add(new SearchFilter.ContainsSubstring(FolderSchema.DisplayName, p_FolderName));
                var objSearchFilterCollection = new SearchFilter.SearchFilterCollection(LogicalOperator.Or, lstLogicalFilters.ToArray());
                var objFolders = p_objExchangeService.FindFolders(p_ParentFolderID, objSearchFilterCollection, new FolderView(10));
                if (objFolders != null)
                {
                    foreach (var objFolder in objFolders.Folders)
                    {
                        try
                        {
                            if (objFolder.DisplayName.ToUpper() == p_FolderName.ToUpper())
                            {
                                objEWSFolder = objFolder;
                                break;
                            }
                        }
                        catch (Exception)
                        {
                            // The original save exception is also logged when reading a candidate
                            // folder's name fails.
                            m_objLogFile.LogError("Office365Engine", strFunctionName, ex);
                        }
                    }
                }

                if (objEWSFolder == null)
                    m_objLogFile.LogError("Office365Engine", strFunctionName, ex);
            }

            return objEWSFolder;
        }

        /// <summary>
        /// Behaves like the parent-id overload, but the parent is the mailbox root, bound here
        /// before the name is checked. A null or empty name therefore still costs one bind and then
        /// returns null.
        /// </summary>
        internal Folder AddFolder(string p_FolderName, string p_FolderClass, ExchangeService p_objExchangeService)
        {
            const string strFunctionName = "AddFolder";
            Folder objEWSFolder = null;
            Folder objEWSParentFolder = null;

            try
            {
                objEWSParentFolder = Folder.Bind(p_objExchangeService, WellKnownFolderName.MsgFolderRoot);
                if (!string.IsNullOrEmpty(p_FolderName))
                {
                    switch (p_FolderClass)
                    {
                        case "APPOINTMENT":
                            objEWSFolder = new CalendarFolder(p_objExchangeService);
                            break;
                        case "CONTACT":
                        case "CONTACTGROUP":
                            objEWSFolder = new ContactsFolder(p_objExchangeService);
                            break;
                        case "TASK":
                            objEWSFolder = new TasksFolder(p_objExchangeService);
                            break;
                        default:
                            objEWSFolder = new Folder(p_objExchangeService);
                            objEWSFolder.FolderClass = "IPF.Note";
                            break;
                    }

                    objEWSFolder.DisplayName = p_FolderName;
                    objEWSFolder.Save(objEWSParentFolder.Id);
                }
            }
            catch (Exception ex)
            {
                objEWSFolder = null;
                // If binding the root failed, there is no parent to search under, so the error is
                // logged and null returned without a lookup.
                if (objEWSParentFolder == null)
                {
                    m_objLogFile.LogError("Office365Engine", strFunctionName, ex);
                    return objEWSFolder;
                }
                // The same fallback lookup as the parent-id overload: the first 10 substring hits
                // under the root, then an exact case-insensitive name match.
                var lstLogicalFilters = new List<SearchFilter>();
                lstLogicalFilters.Add(new SearchFilter.ContainsSubstring(FolderSchema.DisplayName, p_FolderName));
                var objSearchFilterCollection = new SearchFilter.SearchFilterCollection(LogicalOperator.Or, lstLogicalFilters.ToArray());
                var objFolders = p_objExchangeService.FindFolders(objEWSParentFolder.Id, objSearchFilterCollection, new FolderView(10));
                if (objFolders != null)
                {
                    foreach (var objFolder in objFolders.Folders)
                    {
                        try
                        {
                            if (objFolder.DisplayName.ToUpper() == p_FolderName.ToUpper())
                            {
                                objEWSFolder = objFolder;
                                break;
                            }
                        }
                        catch (Exception)
                        {
                            // The logged error is the original save exception, not the one thrown
                            // while reading the candidate's name.
                            m_objLogFile.LogError("Office365Engine", strFunctionName, ex);
                        }
                    }
                }

                // The save error is logged only when no existing folder matched. A successful
                // fallback is silent, because the folder the caller wanted is returned.
                if (objEWSFolder == null)
                    m_objLogFile.LogError("Office365Engine", strFunctionName, ex);
            }

            return objEWSFolder;
        }
        #endregion
    }
}
