/*
 * Builds an HTML page from a journal item's properties, puts it in a temporary .eml file as the
 * HTML body, turns that .eml into the destination MHT file, then copies the item's attachments
 * beside it. The constructor loads the property list from an XML file, and that dictionary decides
 * which rows the page gets. SaveJournal calls convertJournalToMHT, which calls
 * GetPropertiesInHtmlFormat, which calls AppendPropertyNameAndValueInHtmlFormat once per shown
 * property. One Chilkat Email object is passed by ref down this chain, so attachments embedded
 * while the rows are built end up in the same message that later becomes the .eml. Drive-full
 * notifications from the shared Methods helper are passed on to this class's own subscribers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using TORTEZA;
using TORTEZA.MessagingHelper;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using Chilkat;
namespace MHTWriter
{
    /// <summary>
    /// Converts one journal item per SaveJournal call, using a Methods helper and a property list
    /// that are both set up once in the constructor.
    /// </summary>
    internal class JournalToMHTConverter
    {
        #region Events
        /// <summary>
        /// Raised with no arguments whenever the Methods helper raises its own drive-full event.
        /// </summary>
        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;
        #endregion

        /// <summary>
        /// Shared helper for validation, path building, HTML pieces and file work; if the
        /// constructor fails it may stay null, and every later call then throws inside a try block
        /// and ends as a logged false result.
        /// </summary>
        private Methods objMethods;
        /// <summary>
        /// Property definitions whose ShowInMHT, Name and DisplayName choose and label the table
        /// rows; rows appear in the dictionary's enumeration order.
        /// </summary>
        private Dictionary<string, PropertyDetails> m_dictPropertyDetails;

        public JournalToMHTConverter()
        {
            objMethods = null;
            m_dictPropertyDetails = null;
            try
            {
                // log4net is configured before anything else, so errors raised while building the
                // helper can already be logged.
                log4net.Config.XmlConfigurator.Configure();
                objMethods = new Methods();
                objMethods.eDriveFullInfo += new ExportDriveFull(objMethods_eDriveFullInfo);
                // This empty dictionary stays in place if reading the XML throws, so the page then
                // gets only its header, title and footer rows.
                m_dictPropertyDetails = new Dictionary<string, PropertyDetails>();
                // The XML file is looked up in an "XML" subfolder of the application path, for
                // example "<appPath>\XML\" followed by MessageClass.JournalPropertiesXmlFileName.
                m_dictPropertyDetails = objMethods.GetPropertyDetailsFromXMLFile(objMethods.getApplicationPath() + "\\XML\\" + MessageClass.JournalPropertiesXmlFileName);
            }
            catch (Exception objException)
            {
                MessageClass.ObjLogger.Error(@"JournalToMHTConverter->JournalToMHTConverter :: ", objException);
                MessageClass.ObjLogger.Error(" StackTrace:: " + objException.StackTrace);
            }
        }

        /// <summary>
        /// Passes the helper's drive-full signal to this class's subscribers; an exception thrown
        /// by a handler is logged here rather than passed back to the helper.
        /// </summary>
        private void objMethods_eDriveFullInfo()
        {
            try
            {
                if (eDriveFullInfo != null)
                    eDriveFullInfo();
            }
            catch (Exception objException)
            {
                MessageClass.ObjLogger.Error(@"JournalToMHTConverter->objMethods_eDriveFullInfo :: ", objException);
                MessageClass.ObjLogger.Error(" StackTrace:: " + objException.StackTrace);
            }
        }

        /// <summary>
        /// Convert Journal to MHT Format by creating .eml file and then to .mht
        /// </summary>
        /// <param name="ObjParams">CreateParams ObjParams</param>
        /// <param name="SavedFilePath">string SavedFilePath</param>
        /// <returns>bool true/false</returns>
        internal bool SaveJournal(CreateParams ObjParams, out string SavedFilePath)
        {
            // Starts empty and is handed to the helper's attachment save together with the new MHT
            // path.
            List<string> AttachmentList = new List<string>();
            bool IsCompletedSuccefullyJournal = false;
            SavedFilePath = null;

            try
            {
                // The MHT must be written first, because the attachment step uses the
                // SavedFilePath that this call produces.
                IsCompletedSuccefullyJournal = convertJournalToMHT(ObjParams, out SavedFilePath);
                
                if (IsCompletedSuccefullyJournal && ObjParams != null)
                {
                    // Attachments are saved only when there are some; the overall result then
                    // becomes the result of the attachment save, so a failed copy returns false
                    // even though the MHT file already exists.
                    if (ObjParams.objGenericMsgItem.Attachments != null && ObjParams.objGenericMsgItem.Attachments.Count > 0)
                            IsCompletedSuccefullyJournal = objMethods.SaveAllAttachmentsToDestFolder(ObjParams, AttachmentList, SavedFilePath);
                }
            }
            catch (Exception objException)
            {
                MessageClass.ObjLogger.Error(@"JournalToMHTConverter->SaveJournal :: ", objException);
                MessageClass.ObjLogger.Error(@" StackTrace:: " + objException.StackTrace);
            }
            finally
            {
                // This clears only the local parameter; the caller's CreateParams object is not
                // changed.
                ObjParams = null;
            }
            return IsCompletedSuccefullyJournal;
        }

        /// <summary>
        /// Converting De-encapsulated journal item to MHT, which can be viewed directly.
        /// </summary>
        /// <param name="ObjParams">CreateParams ObjParams</param>
        /// <param name="SavedFilePath">string SavedFilePath</param>
        /// <returns>bool true/false</returns>
        private bool convertJournalToMHT(CreateParams ObjParams, out string SavedFilePath)
        {
            bool isSuccesfullyCompletedConvertJournalToMHT = false;
            string htmlFormat = null;
            string DestinationHtmlFilePath = null;
            SavedFilePath = null;
            string tempEmlFolderPath = null;
            bool isCreatedEmlFolder = false;
            string tempEmlFilePath = null;
            bool isCreatedEmlFile = false;
            Chilkat.Email objEmail = null;

            try
            {
                // Created before validation because it is filled in two stages: attachments are
                // embedded while the HTML is built, and the HTML body is added when the .eml is
                // written.
                objEmail = new Chilkat.Email();
                // This validation also checks the temporary storage folder, unlike the mail path,
                // because the .eml is written there.
                bool isValidParams = objMethods.ValidateParameters(ObjParams.DestinationFolderPath, ObjParams.DestinationFileNameWithoutExtension, ObjParams.TempStorageFolderPath, ObjParams.objGenericMsgItem);
                if (!isValidParams)
                {
                    return isSuccesfullyCompletedConvertJournalToMHT;
                }

                #region New Code(Log Throttling)

                // The file name is cleaned here, before any path is built, because the same
                // cleaned name is used for both the MHT path and the temporary .eml name passed at
                // the CreateTemporaryEmlFileWithHtmlBody call.
                ObjParams.DestinationFileNameWithoutExtension = objMethods.RemoveInvalidCharsFromFileName(ObjParams.DestinationFileNameWithoutExtension);
                // Example: folder "D:\Out\" and name "Trip" give "D:\Out\Trip" plus
                // MessageClass.FileExtension; TrimEnd stops a doubled backslash, and the helper
                // may swap in a shorter path under ShortFolderPath.
                DestinationHtmlFilePath = objMethods.GetShortFilePathIfExceedsLongPath(
                    ObjParams.ShortFolderPath,
                    ObjParams.DestinationFolderPath.TrimEnd('\\') + "\\" + ObjParams.DestinationFileNameWithoutExtension + MessageClass.FileExtension);

                #endregion

                // The cast throws for any item that is not a JournalItem; the catch below turns
                // that into a false result.
                htmlFormat = GetPropertiesInHtmlFormat((JournalItem)ObjParams.objGenericMsgItem, DestinationHtmlFilePath, ObjParams.CssStyleSheetFilePath, ObjParams.TempStorageFolderPath, ref objEmail);
                // A null result means the HTML build threw and logged its own error, so only a
                // generic message is added here.
                if (string.IsNullOrEmpty(htmlFormat))
                {
                    MessageClass.ObjLogger.Error(@"JournalToMHTConverter->convertJournalToMHT :: " + MessageClass.ErrMsg_HtmlFormat_Is_Null);
                    return isSuccesfullyCompletedConvertJournalToMHT;
                }

                // Each early return below leaves SavedFilePath null and the result false.
                tempEmlFolderPath = objMethods.CreateFolderForTempStoringEmlFiles(ObjParams.TempStorageFolderPath, out isCreatedEmlFolder);
                if (!isCreatedEmlFolder)
                {
                    MessageClass.ObjLogger.Error(@"JournalToMHTConverter->convertJournalToMHT :: " + MessageClass.ErrMsg_UnableToCreateEmlFolder + @"Eml Folder Path: '" + ObjParams.TempStorageFolderPath.TrimEnd('\\') + "\\" + MessageClass.TempEmlFolderName + "'");
                    return isSuccesfullyCompletedConvertJournalToMHT;
                }

                tempEmlFilePath = objMethods.CreateTemporaryEmlFileWithHtmlBody(ref objEmail, htmlFormat, ObjParams.TempStorageFolderPath, tempEmlFolderPath, ObjParams.DestinationFileNameWithoutExtension, out isCreatedEmlFile);
                if (!isCreatedEmlFile)
                {
                    MessageClass.ObjLogger.Error(@"JournalToMHTConverter->convertJournalToMHT :: " + MessageClass.ErrMsg_UnableToCreateEmlFile + @"Eml File Path: " + ObjParams.TempStorageFolderPath.TrimEnd('\\') + "\\" + MessageClass.TempEmlFolderName + "\\" + ObjParams.DestinationFileNameWithoutExtension + @".eml");
                    return isSuccesfullyCompletedConvertJournalToMHT;
                }

                // The temporary .eml is deleted whether or not SaveToMHT succeeded; if SaveToMHT
                // throws, the delete is skipped.
                isSuccesfullyCompletedConvertJournalToMHT = objMethods.SaveToMHT(tempEmlFilePath, DestinationHtmlFilePath, out SavedFilePath);
                objMethods.DeleteFile(tempEmlFilePath);

            }
            catch (Exception objException)
            {
                MessageClass.ObjLogger.Error(@"JournalToMHTConverter->convertJournalToMHT :: ", objException);
                MessageClass.ObjLogger.Error(@"Stack Strace :: " + objException.StackTrace);
            }
            finally
            {
                // Only local references are cleared here; files already written are left in place.
                ObjParams = null;
                htmlFormat = null;
                DestinationHtmlFilePath = null;
                objEmail = null;
                tempEmlFolderPath = null;
                tempEmlFilePath = null;
            }
            return isSuccesfullyCompletedConvertJournalToMHT;
        }

        /// <summary>
        /// Get all Properties of Journal Item in Html Format.
        /// </summary>
        /// <param name="objJournalItem">JournalItem objJournalItem</param>
        /// <param name="DestinationHtmlFilePath">string DestinationHtmlFilePath</param>
        /// <param name="CSSFilePath">string CSSFilePath</param>
        /// <param name="TempStoragePath">string TempStoragePath</param>
        /// <param name="objEmail">Chilkat.Email objEmail</param>
        /// <returns>string</returns>
        private string GetPropertiesInHtmlFormat(JournalItem objJournalItem, string DestinationHtmlFilePath, string CSSFilePath, string TempStoragePath, ref Chilkat.Email objEmail)
        {
            // The page is assembled in a fixed order: helper header with the CSS file, centred
            // title, bordered table of property rows, then helper footer.
            StringBuilder sbMHT = new StringBuilder();
            StringReader objStringReader = null;
            StringWriter objStringWriter = null;
            try
            {
                #region Adding Header Details

                objMethods.AddHtmlHeaderDetails(CSSFilePath, ref sbMHT);

                // The subject is HTML-encoded so that characters such as "<" or "&" show as text
                // rather than markup.
                sbMHT.Append("<h1 align=center>" + System.Net.WebUtility.HtmlEncode(objJournalItem.Subject) + "</h1>");
                sbMHT.Append("<table border=1 align=center>");

                #endregion

                #region Adding Property Details of Journal Item in Html Format
                if (m_dictPropertyDetails != null && m_dictPropertyDetails.Count > 0)
                {
                    foreach (var x in m_dictPropertyDetails)
                    {
                        // Properties with ShowInMHT false are left out of the page entirely.
                        if (x.Value.ShowInMHT)
                        {
                            AppendPropertyNameAndValueInHtmlFormat(objJournalItem, x.Value, ref sbMHT, ref objEmail, DestinationHtmlFilePath, TempStoragePath);
                        }
                    }
                }

                #endregion

                #region Adding Footer Details

                objMethods.AddHtmlFooterDetails(ref sbMHT);
                // Each line of the built HTML is rewritten with "<br>" after it and its line break
                // removed; for example "a\r\nb" becomes "a<br>b<br>".
                objStringReader = new StringReader(sbMHT.ToString());

                objStringWriter = new StringWriter();
                while (objStringReader.Peek() > -1)
                {
                    String strLine = objStringReader.ReadLine();
                    objStringWriter.Write(strLine + @"<br>");
                }
                // Returning inside try still runs the finally block, which closes the reader and
                // writer.
                return objStringWriter.GetStringBuilder().ToString();
                #endregion
            }
            catch (Exception objException)
            {
                MessageClass.ObjLogger.Error(@"JournalToMHTConverter->GetPropertiesInHtmlFormat :: ", objException);
                MessageClass.ObjLogger.Error(@"StackTrace :: " + objException.StackTrace);
            }
            finally
            {
                sbMHT = null;
                objJournalItem = null;
                DestinationHtmlFilePath = null;
                TempStoragePath = null;
                if (objStringReader != null)
                {
                    objStringReader.Close();
                    objStringReader = null;
                }
                if (objStringWriter != null)
                {
                    objStringWriter.Close();
                    objStringWriter = null;
                }


            }
            // Reached only after an exception; the null result is what convertJournalToMHT treats
            // as failure.
            return null;
        }

        /// <summary>
        /// Appending Property Name and Value of Journal Item in Html Format.
        /// </summary>
        /// <param name="objJournalItem">JournalItem objJournalItem</param>
        /// <param name="objPropDetails">PropertyDetails objPropDetails</param>
        /// <param name="sb">StringBuilder sb</param>
        /// <param name="objEmail">Chilkat.Email objEmail</param>
        /// <param name="DestinationMHTFilePath">string DestinationMHTFilePath</param>
        /// <param name="TempStoragePath">string TempStoragePath</param>
        /// <returns>void</returns>
        private void AppendPropertyNameAndValueInHtmlFormat(JournalItem objJournalItem, PropertyDetails objPropDetails, ref StringBuilder sb, ref Chilkat.Email objEmail, string DestinationMHTFilePath, string TempStoragePath)
        {
            string strValue = null;
            bool isMiscellaneousColumn = false;
            object ObjValue = null;
            #region This code is used to change the importance and priority into Readable Format
            try
            {
                // Names are lower-cased, so the XML may spell them in any case; a null Name
                // throws, and the catch below then drops only this row.
                switch (objPropDetails.Name.ToLower())
                {
                    #region Add Blank Rows

                    // Attachments do not get a normal name/value row; the helper writes them into
                    // both the HTML and the Email object.
                    case "attachments":
                        isMiscellaneousColumn = false;
                        #region Embedded Message Attchments
                        objMethods.EmbedAttachmentsIntoMHTFile(objPropDetails.DisplayName, objJournalItem.Attachments, TempStoragePath, ref sb, ref objEmail);
                        #endregion
                        break;
                    // The RTF body is first converted to HTML; when that gives null or empty,
                    // plain text taken from the RTF is shown instead.
                    case "rtfbody":
                        isMiscellaneousColumn = true;
                        strValue = objMethods.ConvertRtfToHtml(objJournalItem.RTFBody);
                        if (string.IsNullOrEmpty(strValue))
                        {
                            strValue = objMethods.GetPlainTextFromRtfScript(objJournalItem.RTFBody);
                        }
                        break;
                    case "importance":
                        isMiscellaneousColumn = true;
                        strValue = objMethods.GetImportanceString(objJournalItem.Importance);
                        break;
                    case "priority":
                        isMiscellaneousColumn = true;
                        strValue = objJournalItem.Priority.ToString();
                        break;
                    // Unlike rtfbody, this row shows the raw RTF text without any conversion.
                    case "rtfscript":
                        isMiscellaneousColumn = true;
                        strValue = objJournalItem.RTFBody;
                        break;
                    case "bodyformat":
                        isMiscellaneousColumn = true;
                        strValue = objJournalItem.BodyFormat.ToString();
                        break;
                    case "logflags":
                        isMiscellaneousColumn = true;
                        strValue = objJournalItem.LogFlags.ToString();
                        break;
                    case "taskmode":
                        isMiscellaneousColumn = true;
                        strValue = objJournalItem.TaskMode.ToString();
                        break;
                    // Custom properties are written by the helper directly into the builder, one
                    // entry set per hash.
                    case "m_objcustompropertieshash"://** MSGWriter Added for Custom Property Writing.
                        isMiscellaneousColumn = false;
                        objMethods.AppendCustomProperties(objJournalItem.m_objCustomPropertiesHash, ref sb);
                        break;
                    #endregion
                    // Any other name is read from the item by name through the helper, and a null
                    // value adds no row at all.
                    default:
                        isMiscellaneousColumn = false;
                        ObjValue = objMethods.GetFieldValue(objJournalItem, objPropDetails.Name);
                        if (ObjValue != null)// condition added on 12-05-2015 To avoid Null title for NUll properties
                            objMethods.AppendPropertyNameAndValue(objPropDetails.DisplayName, ObjValue, ref sb);
                        break;
                }

                // All the cases that only set strValue share this one append; the extra flag is
                // true only for the rtfbody row, whose value was produced from RTF above.
                if (isMiscellaneousColumn)
                {
                    objMethods.AppendPropertyNameAndValue(objPropDetails.DisplayName, strValue, ref sb, objPropDetails.Name.ToLower() == "rtfbody");
                }
            }
            #endregion
            catch (Exception objException)
            {
                // Failures are caught per property, so the caller's loop goes on with the next row
                // and the page is still produced.
                MessageClass.ObjLogger.Error(@"JournalToMHTConverter->AppendPropertyNameAndValueInHtmlFormat :: ", objException);
            }
            finally
            {
                objJournalItem = null;
                objPropDetails = null;
                DestinationMHTFilePath = null;
                TempStoragePath = null;
            }
        }
    }
}
