/*
 * Converts a task item into an MHT file and, only when that succeeds, passes the task's
 * attachments and the saved path to a helper that saves them to the destination. The page is built
 * from the task's configured properties as HTML, wrapped as the body of a temporary EML file
 * through an Email object, saved as MHT, and the EML is deleted. The property set comes from a
 * task-specific XML file loaded once in the constructor. GetPropertiesInHtmlFormat loops over it,
 * and AppendPropertyNameAndValueInHtmlFormat renders each entry, with the recurrence handler given
 * the whole set. Drive-full notices from the Methods helper are forwarded through eDriveFullInfo,
 * and errors are logged and turned into false or null.
 */
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using log4net;
using log4net.Config;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using Chilkat;


namespace MHTWriter
{
    class TaskToMHTConverter
    {
        /// <summary>
        /// Shared helper created in the constructor. If construction fails before this is assigned,
        /// later conversions throw on first use and end as false.
        /// </summary>
        Methods objMethods = null;
        /// <summary>
        /// Task property configuration keyed by name: Name selects the render case, DisplayName
        /// labels the row, ShowInMHT filters entries. The recurrence case also receives the whole
        /// dictionary.
        /// </summary>
        Dictionary<string, PropertyDetails> m_dictPropertyDetails = null;

        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;

        public TaskToMHTConverter()
        {
            try
            {
                // Reapplies log4net configuration each time a converter is constructed.
                log4net.Config.XmlConfigurator.Configure();
                objMethods = new Methods();
                // Wired before the XML load, so a failed load still leaves drive-full forwarding
                // in place.
                objMethods.eDriveFullInfo += new ExportDriveFull(objMethods_eDriveFullInfo);

                // Stays empty if the load on the next line throws; pages then carry only header,
                // subject heading and footer.
                m_dictPropertyDetails = new Dictionary<string, PropertyDetails>();
                m_dictPropertyDetails = objMethods.GetPropertyDetailsFromXMLFile(objMethods.getApplicationPath() + "\\XML\\" + MessageClass.TaskPropertiesXmlFileName);
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("TaskToMHTConverter->TaskToMHTConverter :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Forwards the helper's drive-full notice to this converter's subscribers, if any.
        /// </summary>
        void objMethods_eDriveFullInfo()
        {
            try
            {
                if (eDriveFullInfo != null)
                    eDriveFullInfo();
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("TaskToMHTConverter->objMethods_eDriveFullInfo :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        //Converts and saves Task to MHT file format
        internal bool SaveTask(CreateParams ObjParams, out string SavedFilePath)
        {
            // A new list for each call, passed to SaveAllAttachmentsToDestFolder.
            List<string> lstAttachmentMissing = new List<string>();

            bool bRetVal = false;
            SavedFilePath = null;

            try
            {
                // SavedFilePath comes from SaveToMHT, or stays null when the conversion stops
                // early.
                bRetVal = convertTaskToMHT(ObjParams, out SavedFilePath);

                // Attachments are saved only after a successful conversion, and the attachment
                // result does not replace bRetVal, so the return value reflects the archive.
                if (ObjParams != null)
                {
                    // bRetVal is tested first, so the item and its Attachments are only touched
                    // after a successful conversion. A null or empty attachment collection skips
                    // the helper.
                    if (bRetVal && ObjParams.objGenericMsgItem.Attachments != null && ObjParams.objGenericMsgItem.Attachments.Count > 0)
                        objMethods.SaveAllAttachmentsToDestFolder(ObjParams, lstAttachmentMissing, SavedFilePath);

                }
            }
            catch (Exception exc)
            {
                MessageClass.ObjLogger.Error("TaskToMHTConverter->SaveTask :: ", exc);
                MessageClass.ObjLogger.Error(" StackTrace:: " + exc.StackTrace);
            }
            finally
            {
                ObjParams = null;
            }

            return bRetVal;

        }

        //Converts and saves Task to ".mht" Format
        private bool convertTaskToMHT(CreateParams ObjParams, out string SavedFilePath)
        {
            bool bRetVal = false;
            string CONST_strHTMLFormat = null;
            SavedFilePath = null;
            string DestinationTempEmlFolder = null;
            bool bTempFolderExists = false;
            string DestinationTempEmlFile = null;
            bool bEmlFileCreated = false;
            Email objEmailFromTask = null;
            try
            {
                // One Email per task conversion. It goes by ref into the HTML building, where the
                // attachments case receives it, and then into EML creation.
                objEmailFromTask = new Email();

                //Validate the inputs parameters and create file paths.
                bool bInputParamsAreValid = objMethods.ValidateParameters(ObjParams.DestinationFolderPath, ObjParams.DestinationFileNameWithoutExtension, ObjParams.TempStorageFolderPath, ObjParams.objGenericMsgItem);
                // Invalid input ends the run with false and a null SavedFilePath, before any file
                // is touched.
                if (!bInputParamsAreValid)
                {
                    return bRetVal;
                }

                //Replace the invalid chars from the File Name.
                ObjParams.DestinationFileNameWithoutExtension = objMethods.RemoveInvalidCharsFromFileName(ObjParams.DestinationFileNameWithoutExtension);

                //Check whether the given destination path is too long. If yes, then convert the given long path to short path
                string ShortDestFilePath = objMethods.GetShortFilePathIfExceedsLongPath(ObjParams.ShortFolderPath, ObjParams.DestinationFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + ObjParams.DestinationFileNameWithoutExtension + MessageClass.FileExtension);

                // The item must be a TaskItem or the cast throws and is caught below. The path
                // passed in trims trailing backslashes from the folder before joining, so
                // "D:\Tasks\\" and "T1" give "D:\Tasks\T1" plus MessageClass.FileExtension.
                CONST_strHTMLFormat = GetPropertiesInHtmlFormat((TaskItem)ObjParams.objGenericMsgItem, ShortDestFilePath, ObjParams.CssStyleSheetFilePath, ObjParams.TempStorageFolderPath, ref objEmailFromTask);
                // Null here means GetPropertiesInHtmlFormat hit an exception, so nothing temporary
                // has been created yet.
                if (string.IsNullOrEmpty(CONST_strHTMLFormat))
                {
                    MessageClass.ObjLogger.Error("TaskToMHTConverter->convertTaskToMHT :: " + MessageClass.ErrMsg_HtmlFormat_Is_Null);
                    return bRetVal;
                }

                // Success is read from bTempFolderExists; the message rebuilds the expected folder
                // from the temp storage path and MessageClass.TempEmlFolderName.
                DestinationTempEmlFolder = objMethods.CreateFolderForTempStoringEmlFiles(ObjParams.TempStorageFolderPath, out bTempFolderExists);
                if (!bTempFolderExists)
                {
                    MessageClass.ObjLogger.Error("TaskToMHTConverter->convertTaskToMHT :: " + MessageClass.ErrMsg_UnableToCreateEmlFolder + "Eml Folder Path: '" + ObjParams.TempStorageFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + MessageClass.TempEmlFolderName + "'");
                    return bRetVal;
                }

                // The EML carries the HTML as its body and is named from the cleaned file name;
                // the failure message assumes a ".eml" extension.
                DestinationTempEmlFile = objMethods.CreateTemporaryEmlFileWithHtmlBody(ref objEmailFromTask, CONST_strHTMLFormat, ObjParams.TempStorageFolderPath, DestinationTempEmlFolder, ObjParams.DestinationFileNameWithoutExtension, out bEmlFileCreated);
                if (!bEmlFileCreated)
                {
                    MessageClass.ObjLogger.Error("TaskToMHTConverter->convertTaskToMHT :: " + MessageClass.ErrMsg_UnableToCreateEmlFile + "Eml File Path: " + ObjParams.TempStorageFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + MessageClass.TempEmlFolderName + "\\" + ObjParams.DestinationFileNameWithoutExtension + ".eml");
                    return bRetVal;
                }

                //Save the MHT file from EML file
                bRetVal = objMethods.SaveToMHT(DestinationTempEmlFile, ShortDestFilePath, out SavedFilePath);

                //Delete the eml file
                objMethods.DeleteFile(DestinationTempEmlFile);
            }
            catch (Exception exc)
            {
                // Any exception above lands here. If SaveToMHT already returned true, bRetVal
                // stays true, for example when deleting the temporary EML throws.
                MessageClass.ObjLogger.Error("TaskToMHTConverter->convertTaskToMHT :: ", exc);
                MessageClass.ObjLogger.Error("Stack Strace :: " + exc.StackTrace);
            }
            finally
            {
                ObjParams = null;
                CONST_strHTMLFormat = null;
                DestinationTempEmlFolder = null;
                DestinationTempEmlFile = null;
                objEmailFromTask = null;
            }

            return bRetVal;
        }

        //Gets the Task properties in HTML Format
        private string GetPropertiesInHtmlFormat(TaskItem objTaskItem, string DestinationMHTFilePath, string CSSFilePath, string TempStoragePath, ref Email objEmail)
        {
            // The page is assembled in one builder in this order: header from the CSS path,
            // subject heading, table rows, footer.
            StringBuilder sb = new StringBuilder();
            StringReader sr = null;
            StringWriter sw = null;

            try
            {
                objMethods.AddHtmlHeaderDetails(CSSFilePath, ref sb);

                // The subject is HTML-encoded, so "A&B" appears as "A&amp;B" and cannot inject
                // markup.
                sb.Append("<h1 align=center>" + System.Net.WebUtility.HtmlEncode(objTaskItem.Subject) + "</h1>");
                sb.Append("<table border=1 align=center>");

                // Guards against both a null load result and an empty set.
                if (m_dictPropertyDetails != null && m_dictPropertyDetails.Count > 0)
                {
                    foreach (KeyValuePair<string, PropertyDetails> KeyValuePair in m_dictPropertyDetails)
                    {
                        // Only entries flagged ShowInMHT are rendered; the others add nothing,
                        // recurrence included.
                        if (KeyValuePair.Value.ShowInMHT)
                        {
                            AppendPropertyNameAndValueInHtmlFormat(objTaskItem, KeyValuePair.Value, ref sb, ref objEmail, DestinationMHTFilePath, TempStoragePath);
                        }
                    }
                }

                objMethods.AddHtmlFooterDetails(ref sb);

                sr = new StringReader(sb.ToString());
                sw = new StringWriter();

                // Peek returns -1 at the end of the text. Each line read gets "<br>" appended and
                // its own line break removed, so "x\ny" becomes "x<br>y<br>".
                while (sr.Peek() > -1)
                {
                    string strLine = sr.ReadLine();
                    sw.Write(strLine + "<br>");
                }

                return sw.GetStringBuilder().ToString();
            }
            catch (Exception exc)
            {
                MessageClass.ObjLogger.Error("TaskToMHTConverter->GetPropertiesInHtmlFormat :: ", exc);
                MessageClass.ObjLogger.Error("StackTrace :: " + exc.StackTrace);
            }
            finally
            {
                sb = null;
                objTaskItem = null;
                DestinationMHTFilePath = null;
                TempStoragePath = null;
                if (sr != null)
                {
                    sr.Close();
                    sr = null;

                }

                if (sw != null)
                {
                    sw.Close();
                    sw = null;
                }
            }

            // Reached only after an exception; the caller treats null as a failed conversion.
            return null;
        }

        //Appends the property name and value in HTML Format
        private void AppendPropertyNameAndValueInHtmlFormat(TaskItem objTaskItem, PropertyDetails objPropDetails, ref StringBuilder sb, ref Email objEmail, string DestinationMHTFilePath, string TempStoragePath)
        {
            string strValue = null;
            // Set per case: true sends strValue through the shared append below, false means the
            // case handled its own output.
            bool bIsRecordFound = false;

            object objValue = null;

            try
            {
                // Names are compared lowercased, so configuration in any case, such as
                // "TaskState", reaches the matching case. A null Name throws and is caught below.
                switch (objPropDetails.Name.ToLower())
                {
                    // The cases from here on show the property's ToString() result as one generic
                    // row.
                    case "actualwork":
                        bIsRecordFound = true;
                        strValue = objTaskItem.ActualWork.ToString();
                        break;

                    case "bodyformat":
                        bIsRecordFound = true;
                        strValue = objTaskItem.BodyFormat.ToString();
                        break;

                    case "delegationstate":
                        bIsRecordFound = true;
                        strValue = objTaskItem.DelegationState.ToString();
                        break;

                    case "flagicon":
                        bIsRecordFound = true;
                        strValue = objTaskItem.FlagIcon.ToString();
                        break;

                    case "flags":
                        bIsRecordFound = true;
                        strValue = objTaskItem.Flags.ToString();
                        break;

                    case "flagstatus":
                        bIsRecordFound = true;
                        strValue = objTaskItem.FlagStatus.ToString();
                        break;

                    case "objectrecurrence":
                        bIsRecordFound = false;
                        // The recurrence helper gets the recurrence object and the whole property
                        // dictionary, and writes its own output, so the flag stays false.
                        objMethods.AppendRecurrenceProperties(objTaskItem.ObjectRecurrence, ref sb, m_dictPropertyDetails);
                        break;

                    case "ownership":
                        bIsRecordFound = true;
                        strValue = objTaskItem.Ownership.ToString();
                        break;

                    case "priority":
                        bIsRecordFound = true;
                        strValue = objTaskItem.Priority.ToString();
                        break;

                    case "sensitivity":
                        bIsRecordFound = true;
                        strValue = objTaskItem.Sensitivity.ToString();
                        break;

                    case "taskhistory":
                        bIsRecordFound = true;
                        strValue = objTaskItem.TaskHistory.ToString();
                        break;

                    case "taskmode":
                        bIsRecordFound = true;
                        strValue = objTaskItem.TaskMode.ToString();
                        break;

                    case "taskstate":
                        bIsRecordFound = true;
                        strValue = objTaskItem.TaskState.ToString();
                        break;

                    // Attachments are embedded by the helper, which also gets the shared Email and
                    // temp path; no generic row is added.
                    case "attachments":
                        bIsRecordFound = false;
                        objMethods.EmbedAttachmentsIntoMHTFile(objPropDetails.DisplayName, ((GenericMessageItem)objTaskItem).Attachments, TempStoragePath, ref sb, ref objEmail);
                        break;

                    case "importance":
                        bIsRecordFound = true;
                        strValue = objMethods.GetImportanceString(objTaskItem.Importance);
                        break;

                    case "ipmclass":
                        bIsRecordFound = true;
                        strValue = objMethods.GetIPMClassString(((GenericMessageItem)objTaskItem).IPMClass);
                        break;

                    // Custom properties are written straight into sb from the item's hash.
                    case "m_objcustompropertieshash":
                        bIsRecordFound = false;
                        objMethods.AppendCustomProperties(((GenericMessageItem)objTaskItem).m_objCustomPropertiesHash, ref sb);
                        break;

                    // HTML converted from the RTF is preferred; a null or empty result falls back
                    // to plain text from the same RTF.
                    case "rtfbody":
                        bIsRecordFound = true;
                        strValue = objMethods.ConvertRtfToHtml(objTaskItem.RTFBody);
                        if (string.IsNullOrEmpty(strValue))
                        {
                            strValue = objMethods.GetPlainTextFromRtfScript(objTaskItem.RTFBody);
                        }

                        break;

                    // Shows the raw RTF text rather than a converted form.
                    case "rtfscript":
                        bIsRecordFound = true;
                        strValue = objTaskItem.RTFBody;
                        break;

                    // Other names are resolved on the item through GetFieldValue, and a null value
                    // produces no row.
                    default:
                        {
                            bIsRecordFound = false;
                            objValue = objMethods.GetFieldValue(objTaskItem, objPropDetails.Name);
                            if (objValue != null)
                            {
                                objMethods.AppendPropertyNameAndValue(objPropDetails.DisplayName, objValue, ref sb);
                            }

                        }
                        break;
                }

                if (bIsRecordFound)
                {
                    // The extra flag is true only for rtfbody, whose value is converted HTML
                    // rather than a plain value.
                    objMethods.AppendPropertyNameAndValue(objPropDetails.DisplayName, strValue, ref sb, objPropDetails.Name.ToLower() == "rtfbody");
                }
            }
            catch (Exception exc)
            {
                // A failure on one property is logged and swallowed, so the loop in
                // GetPropertiesInHtmlFormat continues and the remaining rows are still produced.
                MessageClass.ObjLogger.Error("TaskToMHTConverter->AppendPropertyNameAndValueInHtmlFormat :: ", exc);
            }
            finally
            {
                objTaskItem = null;
                objPropDetails = null;
                TempStoragePath = null;
                DestinationMHTFilePath = null;
            }


        }

    }
}
