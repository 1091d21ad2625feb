/*
 * Converts a contact item into an MHT file using the same pipeline as the calendar converter:
 * render the configured properties as HTML, wrap the HTML in a temporary EML file, save that as
 * MHT through the shared Methods helper, and then save the attachments. The property list comes
 * from the contact XML file and is loaded once in the constructor. Contacts add custom properties
 * to the output and have no busy, recurrence or appointment-type rows. Drive-full notifications
 * from the helper are forwarded through this class's event, and exceptions are caught and logged
 * rather than thrown.
 */
using System;
using System.Collections.Generic;
using TORTEZA.SysMessagingItems;
using TORTEZA.MessagingHelper;
using TORTEZA.Writer;
using log4net;
using Aspose.Email;
using Itenso.Rtf.Converter.Html;
using System.Text;
using System.IO;

namespace MHTWriter
{
    /// <summary>
    /// One instance keeps its helper and its loaded contact property dictionary for every
    /// conversion it performs.
    /// </summary>
    internal class ContactToMHTConverter
    {
        /// <summary>
        /// Raised whenever the helper reports a full export drive, so callers never need the
        /// private helper.
        /// </summary>
        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;
        Methods objMethods;
        /// <summary>
        /// Contact property definitions from the XML file; only entries flagged ShowInMHT are
        /// rendered.
        /// </summary>
        Dictionary<string, PropertyDetails> m_dictPropertyDetails;

        #region ===================================CONSTRUCTOR ===============================================
        public ContactToMHTConverter()
        {
            objMethods = null;
            m_dictPropertyDetails = null;
            try
            {
                log4net.Config.XmlConfigurator.Configure();
                objMethods = new Methods();
                objMethods.eDriveFullInfo += new ExportDriveFull(objMethods_eDriveFullInfo);
                // The doubled assignment stores the dictionary loaded from <application
                // path>\XML\<contact properties file name> in the field once.
                m_dictPropertyDetails = m_dictPropertyDetails = objMethods.GetPropertyDetailsFromXMLFile(objMethods.getApplicationPath() + "\\XML\\" + MessageClass.ContactPropertiesXmlFileName);
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("ContactToMHTConverter->ContactToMHTConverter :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }

        #endregion

        #region ===================================== METHODS DECLARATION =============================================
        /// <summary>
        /// Forwards the helper's drive-full event; the null check covers the case where nobody has
        /// subscribed.
        /// </summary>
        private void objMethods_eDriveFullInfo()
        {
            try
            {
                if (eDriveFullInfo != null)
                    eDriveFullInfo();
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("ContactToMHTConverter->objMethods_eDriveFullInfo :: " + ex.Message);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns true only when the MHT was written and, if the item has attachments, they were
        /// saved as well; the attachment result overwrites the conversion result.
        /// </summary>
        internal bool SaveContact(CreateParams ObjParams, out string SavedFilePath)
        {
            List<string> recieverMail;
            bool isSaved = false;
            SavedFilePath = null;
            recieverMail = new List<string>();
            try
            {
                isSaved = convertContactToMHT(ObjParams, out SavedFilePath);
                if (ObjParams != null)
                {
                    // Attachments are saved beside the MHT only after a successful conversion,
                    // because their folder is derived from SavedFilePath; the receiver list passed
                    // along is empty.
                    if (isSaved && ObjParams.objGenericMsgItem.Attachments!=null && ObjParams.objGenericMsgItem.Attachments.Count>0)
                        isSaved = objMethods.SaveAllAttachmentsToDestFolder(ObjParams, recieverMail,SavedFilePath);
                }
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("ContactToMHTConverter->SaveContact :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            finally
            {
                ObjParams = null;
            }
            return isSaved;
        }

        /// <summary>
        /// Same sequence as the calendar path: validate, sanitize the name, build the path, render
        /// HTML, create the temp EML folder and file, save as MHT, delete the temp EML. The first
        /// failing step logs and returns false.
        /// </summary>
        private bool convertContactToMHT(CreateParams ObjParams, out string SavedFilePath)
        {
            bool isConverted = false;
            string shortFilePath = null;
            string mhtFileContent = null;
            SavedFilePath = null;
            string tempStorageFolderpath = null;
            bool blTempEmlFolderCreated = false;
            string tempEmlContent = null;
            bool blTempEmlFileCreated = false;
            Chilkat.Email objEmail=null;

            try
            {
                objEmail = new Chilkat.Email();
                bool isValidParams = objMethods.ValidateParameters(ObjParams.DestinationFolderPath, ObjParams.DestinationFileNameWithoutExtension, ObjParams.TempStorageFolderPath, ObjParams.objGenericMsgItem);
                if (!isValidParams)
                {
                    return isConverted;
                }
                // Writes the sanitized name back so the temp EML and the MHT share the cleaned
                // name.
                ObjParams.DestinationFileNameWithoutExtension = objMethods.RemoveInvalidCharsFromFileName(ObjParams.DestinationFileNameWithoutExtension);
                // Target is <destination folder>\<name><FileExtension>; TrimEnd prevents a doubled
                // backslash, and the helper may shorten the path using ShortFolderPath.
                shortFilePath = objMethods.GetShortFilePathIfExceedsLongPath(ObjParams.ShortFolderPath, ObjParams.DestinationFolderPath.TrimEnd('\\') + "\\" + ObjParams.DestinationFileNameWithoutExtension + MessageClass.FileExtension);
                //convert all properties into html and store them in a string
                mhtFileContent = GetPropertiesInHtmlFormat((ContactItem)ObjParams.objGenericMsgItem, shortFilePath, ObjParams.CssStyleSheetFilePath, ObjParams.TempStorageFolderPath ,ref objEmail);
                if (string.IsNullOrEmpty(mhtFileContent))
                {
                    MessageClass.ObjLogger.Error("ContactToMHTConverter->convertContactToMHT :: " + MessageClass.ErrMsg_HtmlFormat_Is_Null);
                    return isConverted;
                }

                // Success is judged by the out flag, not by the returned folder path.
                tempStorageFolderpath = objMethods.CreateFolderForTempStoringEmlFiles(ObjParams.TempStorageFolderPath, out blTempEmlFolderCreated);
                if (!blTempEmlFolderCreated)
                {
                    MessageClass.ObjLogger.Error("ContactToMHTConverter->convertContactToMHT :: " + MessageClass.ErrMsg_UnableToCreateEmlFolder + "Eml Folder Path: '" + ObjParams.TempStorageFolderPath.TrimEnd('\\') + "\\" + MessageClass.TempEmlFolderName + "'");
                    return isConverted;
                }

                tempEmlContent = objMethods.CreateTemporaryEmlFileWithHtmlBody(ref objEmail, mhtFileContent, ObjParams.TempStorageFolderPath, tempStorageFolderpath, ObjParams.DestinationFileNameWithoutExtension, out blTempEmlFileCreated);
                if (!blTempEmlFileCreated)
                {
                    MessageClass.ObjLogger.Error("ContactToMHTConverter->convertContactToMHT :: " + MessageClass.ErrMsg_UnableToCreateEmlFile + "Eml File Path: " + ObjParams.TempStorageFolderPath.TrimEnd('\\') + "\\" + MessageClass.TempEmlFolderName + "\\" + ObjParams.DestinationFileNameWithoutExtension + ".eml");
                    return isConverted;
                }

                //save as a mht file to the desired folder path
                isConverted = objMethods.SaveToMHT(tempEmlContent, shortFilePath, out SavedFilePath);
                // Deletes the temporary EML after the MHT save; an exception from SaveToMHT skips
                // this deletion.
                objMethods.DeleteFile(tempEmlContent);
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("ContactToMHTConverter->convertContactToMHT :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
            finally
            {
                ObjParams = null;
                shortFilePath = null;
                mhtFileContent = null;
                tempStorageFolderpath = null;
                tempEmlContent = null;
                objEmail = null;
            }
            return isConverted;
        }

        /// <summary>
        /// Builds the header, the encoded subject heading, one row for each shown property, and the
        /// footer, then appends "&lt;br&gt;" after every line. Returns null if anything throws.
        /// </summary>
        private string GetPropertiesInHtmlFormat(ContactItem objContactItem, string DestinationMHTFilePath, string CSSFilePath, string TempStoragePath, ref Chilkat.Email objEmail)
        {
            StringBuilder sbAppendPropNames = new StringBuilder();
            StringReader reader = null;
            StringWriter writer = null;
            try
            {
                objMethods.AddHtmlHeaderDetails(CSSFilePath, ref sbAppendPropNames);

                //Subject of Message
                sbAppendPropNames.Append("<h1 align=center>" + System.Net.WebUtility.HtmlEncode(objContactItem.Subject) + "</h1>");
                sbAppendPropNames.Append("<table border=1 align=center>");

                // A missing or empty dictionary yields a table with no rows, not a failure.
                if ((m_dictPropertyDetails != null) && (m_dictPropertyDetails.Count > 0))
                {
                    foreach (KeyValuePair<string, PropertyDetails> Pair in m_dictPropertyDetails)
                    {
                        if (Pair.Value.ShowInMHT)
                        {
                            AppendPropertyNameAndValueInHtmlFormat(objContactItem, Pair.Value, ref sbAppendPropNames, ref objEmail, DestinationMHTFilePath, TempStoragePath);
                        }
                    }
                }
                objMethods.AddHtmlFooterDetails(ref sbAppendPropNames);

                // Each line of the markup is followed by "<br>", so "a\nb" becomes "a<br>b<br>".
                reader = new StringReader(sbAppendPropNames.ToString());
                writer = new StringWriter();

                while (reader.Peek() > -1)
                {
                    string line = reader.ReadLine();
                    writer.Write(line + "<br>");
                }
                return writer.GetStringBuilder().ToString();
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("ContactToMHTConverter->GetPropertiesInHtmlFormat :: ", ex);
                MessageClass.ObjLogger.Error("StackTrace :: " + ex.StackTrace);
            }
            finally
            {
                sbAppendPropNames = null;
                objContactItem = null;
                DestinationMHTFilePath = null;
                TempStoragePath = null;
                if (reader != null)
                {
                    reader.Close();
                    reader = null;
                }
                if (writer != null)
                {
                    writer.Close();
                    writer = null;
                }
            }
            return null;
        }

        /// <summary>
        /// Cases that set blankPropVal compute a string that is appended after the switch; the
        /// attachments, custom-properties and default cases write to sb themselves or add nothing.
        /// </summary>
        private void AppendPropertyNameAndValueInHtmlFormat(ContactItem objContactItem, PropertyDetails objPropDetails, ref StringBuilder sb, ref Chilkat.Email objEmail, string DestinationMHTFilePath, string TempStoragePath)
        {
            string fieldValue = null;
            bool blankPropVal = false;
            object oPropVal = null;
            try
            {
                switch (objPropDetails.Name.ToLower())
                {
                    case "attachments":
                        blankPropVal = false;
                        objMethods.EmbedAttachmentsIntoMHTFile(objPropDetails.DisplayName, ((GenericMessageItem)objContactItem).Attachments, TempStoragePath ,ref sb, ref objEmail);
                        break;
                    case "importance":
                        fieldValue = objMethods.GetImportanceString(objContactItem.Importance);
                        blankPropVal = true;
                        break;
                    case "ipmclass":
                        fieldValue = objMethods.GetIPMClassString(((GenericMessageItem)objContactItem).IPMClass);
                        blankPropVal = true;
                        break;
                    // Matches the lower-cased XML name of the custom-property field; the item's
                    // custom-property hash is written through the helper.
                    case "m_objcustompropertieshash":
                        blankPropVal = false;
                        objMethods.AppendCustomProperties(((GenericMessageItem)objContactItem).m_objCustomPropertiesHash, ref sb);
                        break;
                    
                    case "rtfbody":
                        blankPropVal = true;
                        // RTF is converted to HTML, and if that yields null or empty, plain text
                        // extracted from the same RTF is used.
                        fieldValue = objMethods.ConvertRtfToHtml(objContactItem.RTFBody);
                        if (string.IsNullOrEmpty(fieldValue))
                        {
                            fieldValue = objMethods.GetPlainTextFromRtfScript(objContactItem.RTFBody);
                        }
                        break;
                    case "rtfscript":
                        blankPropVal = true;
                        fieldValue = objContactItem.RTFBody;
                        break;
                    default:
                        blankPropVal = false;
                        // Other properties are looked up by name through the helper, and a null
                        // value produces no row.
                        oPropVal = objMethods.GetFieldValue(objContactItem, objPropDetails.Name); 
                        if (oPropVal != null)
                        {
                            objMethods.AppendPropertyNameAndValue(objPropDetails.DisplayName, oPropVal, ref sb);
                        }
                        break;
                }

                if (blankPropVal)
                {
                    // Only the rtfbody row passes true as the last argument, marking its value as
                    // the converted body.
                    objMethods.AppendPropertyNameAndValue(objPropDetails.DisplayName, fieldValue, ref sb, objPropDetails.Name.ToLower() == "rtfbody");
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so one failing property only drops its own row.
                MessageClass.ObjLogger.Error("ContactToMHTConverter->AppendPropertyNameAndValueInHtmlFormat :: ", ex);
            }
            finally
            {
                objContactItem = null;
                objPropDetails = null;
                DestinationMHTFilePath = null;
                TempStoragePath = null;
            }
        }
        #endregion
    }
}
