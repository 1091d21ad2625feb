/*
 * Turns a sticky note item into an MHT file. Its configured properties are rendered as an HTML
 * page, that page becomes the body of a temporary EML file built through an Email object, and the
 * EML is then saved as MHT and deleted. The constructor loads the property set from an XML file in
 * the application's XML folder. GetPropertiesInHtmlFormat walks that set, and
 * AppendPropertyNameAndValueInHtmlFormat renders each entry. Drive-full notices from the Methods
 * helper are re-raised through eDriveFullInfo. Failures are logged and reported as false or null
 * instead of thrown.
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
    class StickyNoteToMHTConverter
    {
        /// <summary>
        /// Helper for the validation, path, HTML, EML and MHT work. If the constructor fails before
        /// creating it, it stays null, and every conversion then throws on first use, which
        /// convertStickyNoteToMHT catches and reports as false.
        /// </summary>
        Methods objMethods = null;
        /// <summary>
        /// Property configuration keyed by name. Each PropertyDetails supplies the Name that
        /// selects a case in AppendPropertyNameAndValueInHtmlFormat, the DisplayName used as the
        /// row label, and the ShowInMHT filter.
        /// </summary>
        Dictionary<string, PropertyDetails> m_dictPropertyDetails = null;

        public event TORTEZA.Writer.ExportDriveFull eDriveFullInfo;

        public StickyNoteToMHTConverter()
        {
            try
            {
                // Loads log4net settings from the application configuration, once for every
                // converter instance created.
                log4net.Config.XmlConfigurator.Configure();
                objMethods = new Methods();
                // Subscribed before the XML load, so drive-full notices are still forwarded even
                // if loading the property set fails.
                objMethods.eDriveFullInfo += new ExportDriveFull(objMethods_eDriveFullInfo);

                // If the load on the next line throws, this empty dictionary stays in place, and
                // conversions produce a page with the subject but no property rows instead of
                // failing.
                m_dictPropertyDetails = new Dictionary<string, PropertyDetails>();
                m_dictPropertyDetails = objMethods.GetPropertyDetailsFromXMLFile(objMethods.getApplicationPath() + "\\XML\\" + MessageClass.StickyNotePropertiesXmlFileName);
            }
            catch (Exception ex)
            {
                MessageClass.ObjLogger.Error("StickyNoteToMHTConverter->StickyNoteToMHTConverter :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Re-raises the helper's drive-full notice; the null check skips the call when nobody has
        /// subscribed to this converter's event.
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
                MessageClass.ObjLogger.Error("StickyNoteToMHTConverter->objMethods_eDriveFullInfo :: ", ex);
                MessageClass.ObjLogger.Error(" StackTrace:: " + ex.StackTrace);
            }
        }

        //Converts and saves sticky note to MHT file format
        internal bool SaveStickyNotes(CreateParams ObjParams, out string SavedFilePath)
        {
            bool bRetVal = false;
            SavedFilePath = null;

            try
            {
                // The whole result comes from convertStickyNoteToMHT. SavedFilePath is what
                // SaveToMHT reported, or null if the run stopped before that step.
                bRetVal = convertStickyNoteToMHT(ObjParams, out SavedFilePath);
            }
            catch (Exception exc)
            {
                MessageClass.ObjLogger.Error("StickyNoteToMHTConverter->SaveStickyNotes :: ", exc);
                MessageClass.ObjLogger.Error(" StackTrace:: " + exc.StackTrace);
            }
            finally
            {
                ObjParams = null;
            }

            return bRetVal;
        }

        //Converts and saves Sticky Note to ".mht" Format
        private bool convertStickyNoteToMHT(CreateParams ObjParams, out string SavedFilePath)
        {
            bool bRetVal = false;
            string CONST_strHTMLFormat = null;
            SavedFilePath = null;
            string DestinationTempEmlFolder = null;
            bool bTempFolderExists = false;
            string DestinationTempEmlFile = null;
            bool bEmlFileCreated = false;
            Email objEmailFromSticky = null;

            try
            {
                // A new Email for each conversion. It is passed by ref to
                // GetPropertiesInHtmlFormat, where attachment embedding receives it, and then to
                // CreateTemporaryEmlFileWithHtmlBody, so the EML is built on that same object.
                objEmailFromSticky = new Email();

                //Validate the inputs parameters and create file paths.
                bool bInputParamsAreValid = objMethods.ValidateParameters(ObjParams.DestinationFolderPath, ObjParams.DestinationFileNameWithoutExtension, ObjParams.TempStorageFolderPath, ObjParams.objGenericMsgItem);
                // On invalid input nothing is written, and the caller gets false with a null
                // SavedFilePath.
                if (!bInputParamsAreValid)
                {
                    return bRetVal;
                }

                //Replace the invalid chars from the File Name.
                ObjParams.DestinationFileNameWithoutExtension = objMethods.RemoveInvalidCharsFromFileName(ObjParams.DestinationFileNameWithoutExtension);

                //Check whether the given destination path is too long. If yes, then convert the given long path to short path
                string ShortDestFilePath = objMethods.GetShortFilePathIfExceedsLongPath(ObjParams.ShortFolderPath, ObjParams.DestinationFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + ObjParams.DestinationFileNameWithoutExtension + MessageClass.FileExtension);

                // The cast requires a NoteItem; any other type throws InvalidCastException, which
                // is caught below as a failed conversion. The path passed in has trailing
                // backslashes trimmed from the folder first, so "C:\Out\" with file name "Note1"
                // gives "C:\Out\Note1" plus MessageClass.FileExtension, with no doubled separator.
                CONST_strHTMLFormat = GetPropertiesInHtmlFormat((NoteItem)ObjParams.objGenericMsgItem, ShortDestFilePath, ObjParams.CssStyleSheetFilePath, ObjParams.TempStorageFolderPath, ref objEmailFromSticky);
                // Null is how GetPropertiesInHtmlFormat reports an exception, so the run stops
                // before any temporary folder or file is created.
                if (string.IsNullOrEmpty(CONST_strHTMLFormat))
                {
                    MessageClass.ObjLogger.Error("StickyNoteToMHTConverter->convertStickyNoteToMHT :: " + MessageClass.ErrMsg_HtmlFormat_Is_Null);
                    return bRetVal;
                }

                // Success comes back through bTempFolderExists. The logged path is rebuilt from
                // the temp storage path and MessageClass.TempEmlFolderName, not taken from the
                // returned value.
                DestinationTempEmlFolder = objMethods.CreateFolderForTempStoringEmlFiles(ObjParams.TempStorageFolderPath, out bTempFolderExists);
                if (!bTempFolderExists)
                {
                    MessageClass.ObjLogger.Error("StickyNoteToMHTConverter->convertStickyNoteToMHT :: " + MessageClass.ErrMsg_UnableToCreateEmlFolder + "Eml Folder Path: '" + ObjParams.TempStorageFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + MessageClass.TempEmlFolderName + "'");
                    return bRetVal;
                }

                // The EML is named after the cleaned file name. The failure message assumes a
                // ".eml" file under the temp EML folder.
                DestinationTempEmlFile = objMethods.CreateTemporaryEmlFileWithHtmlBody(ref objEmailFromSticky, CONST_strHTMLFormat, ObjParams.TempStorageFolderPath, DestinationTempEmlFolder, ObjParams.DestinationFileNameWithoutExtension, out bEmlFileCreated);
                if (!bEmlFileCreated)
                {
                    MessageClass.ObjLogger.Error("StickyNoteToMHTConverter->convertStickyNoteToMHT :: " + MessageClass.ErrMsg_UnableToCreateEmlFile + "Eml File Path: " + ObjParams.TempStorageFolderPath.TrimEnd(new char[] { '\\' }) + "\\" + MessageClass.TempEmlFolderName + "\\" + ObjParams.DestinationFileNameWithoutExtension + ".eml");
                    return bRetVal;
                }

                //Save the MHT file from EML file
                bRetVal = objMethods.SaveToMHT(DestinationTempEmlFile, ShortDestFilePath, out SavedFilePath);

                //Delete the eml file
                objMethods.DeleteFile(DestinationTempEmlFile);
            }
            catch (Exception exc)
            {
                // If SaveToMHT already returned true and a later step throws, bRetVal stays true,
                // so the caller still sees success.
                MessageClass.ObjLogger.Error("StickyNoteToMHTConverter->convertStickyNoteToMHT :: ", exc);
                MessageClass.ObjLogger.Error("Stack Strace :: " + exc.StackTrace);
            }
            finally
            {
                ObjParams = null;
                CONST_strHTMLFormat = null;
                DestinationTempEmlFolder = null;
                DestinationTempEmlFile = null;
                objEmailFromSticky = null;
            }

            return bRetVal;
        }

        //Gets the Sticky Note properties in HTML Format
        private string GetPropertiesInHtmlFormat(NoteItem objNoteItem, string DestinationMHTFilePath, string CSSFilePath, string TempStoragePath, ref Email objEmail)
        {
            // One builder collects, in order, the header built from the CSS path, the subject
            // heading, the property rows and the footer.
            StringBuilder sb = new StringBuilder();
            StringReader sr = null;
            StringWriter sw = null;

            try
            {
                objMethods.AddHtmlHeaderDetails(CSSFilePath, ref sb);

                // HTML-encoding stops markup in the subject from altering the page, e.g. "A<B"
                // becomes "A&lt;B".
                sb.Append("<h1 align=center>" + System.Net.WebUtility.HtmlEncode(objNoteItem.Subject) + "</h1>");
                sb.Append("<table border=1 align=center>");

                // Covers both a null load result and an empty set; in either case the page keeps
                // only the header, subject and footer.
                if (m_dictPropertyDetails != null && m_dictPropertyDetails.Count > 0)
                {
                    foreach (KeyValuePair<string, PropertyDetails> KeyValuePair in m_dictPropertyDetails)
                    {
                        // Entries with ShowInMHT false never reach the renderer, so they add no
                        // row even when their name has a special case.
                        if (KeyValuePair.Value.ShowInMHT)
                        {
                            AppendPropertyNameAndValueInHtmlFormat(objNoteItem, KeyValuePair.Value, ref sb, ref objEmail, DestinationMHTFilePath, TempStoragePath);
                        }
                    }
                }

                objMethods.AddHtmlFooterDetails(ref sb);

                // Every line of the finished HTML, the last one included, gets "<br>" appended,
                // and ReadLine drops the line breaks themselves: "a\r\nb" becomes "a<br>b<br>".
                sr = new StringReader(sb.ToString());
                sw = new StringWriter();

                while (sr.Peek() > -1)
                {
                    string strLine = sr.ReadLine();
                    sw.Write(strLine + "<br>");
                }

                return sw.GetStringBuilder().ToString();
            }
            catch (Exception exc)
            {
                MessageClass.ObjLogger.Error("StickyNoteToMHTConverter->GetPropertiesInHtmlFormat :: ", exc);
                MessageClass.ObjLogger.Error("StackTrace :: " + exc.StackTrace);
            }
            finally
            {
                sb = null;
                objNoteItem = null;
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

            return null;
        }

        //Appends the property name and value in HTML Format
        private void AppendPropertyNameAndValueInHtmlFormat(NoteItem objNoteItem, PropertyDetails objPropDetails, ref StringBuilder sb, ref Email objEmail, string DestinationMHTFilePath, string TempStoragePath)
        {
            string strValue = null;
            // True means strValue is written by the shared append after the switch; false means
            // the case wrote its own output or nothing at all.
            bool bIsRecordFound = false;

            object objValue = null;

            try
            {
                // Lowercasing lets configured names match in any case, e.g. "RtfBody" reaches
                // "rtfbody". A null Name throws and is caught below.
                switch (objPropDetails.Name.ToLower())
                {
                    case "top":
                        bIsRecordFound = true;
                        strValue = objNoteItem.Top.ToString();
                        break;

                    case "taskmode":
                        bIsRecordFound = true;
                        strValue = objNoteItem.TaskMode.ToString();
                        break;

                    case "priority":
                        bIsRecordFound = true;
                        strValue = objNoteItem.Priority.ToString();
                        break;

                    case "left":
                        bIsRecordFound = true;
                        strValue = objNoteItem.Left.ToString();
                        break;

                    case "color":
                        bIsRecordFound = true;
                        strValue = objNoteItem.Color.ToString();
                        break;

                    // Recipients add nothing: the flag stays false and no helper is called.
                    case "recipients":
                        break;

                    // Attachments are written by the helper, which also receives the shared Email,
                    // so no generic row follows.
                    case "attachments":
                        bIsRecordFound = false;
                        objMethods.EmbedAttachmentsIntoMHTFile(objPropDetails.DisplayName, ((GenericMessageItem)objNoteItem).Attachments, TempStoragePath, ref sb, ref objEmail);
                        break;

                    // Custom properties are written straight into sb from the item's hash by the
                    // helper, with no generic row.
                    case "m_objcustompropertieshash":
                        bIsRecordFound = false;
                        objMethods.AppendCustomProperties(((GenericMessageItem)objNoteItem).m_objCustomPropertiesHash, ref sb);
                        break;

                    case "importance":
                        strValue = objMethods.GetImportanceString(objNoteItem.Importance);
                        bIsRecordFound = true;
                        break;

                    case "ipmclass":
                        strValue = objMethods.GetIPMClassString(((GenericMessageItem)objNoteItem).IPMClass);
                        bIsRecordFound = true;
                        break;

                    // RTF-to-HTML conversion is tried first; a null or empty result falls back to
                    // plain text extracted from the same RTF.
                    case "rtfbody":
                        bIsRecordFound = true;
                        strValue = objMethods.ConvertRtfToHtml(objNoteItem.RTFBody);
                        if (string.IsNullOrEmpty(strValue))
                        {
                            strValue = objMethods.GetPlainTextFromRtfScript(objNoteItem.RTFBody);
                        }
                        break;

                    case "rtfscript":
                        bIsRecordFound = true;
                        strValue = objNoteItem.RTFBody;
                        break;

                    // Any other name is looked up on the item through GetFieldValue; a null value
                    // adds no row.
                    default:
                        {
                            bIsRecordFound = false;
                            objValue = objMethods.GetFieldValue(objNoteItem, objPropDetails.Name);
                            if (objValue != null)
                            {
                                objMethods.AppendPropertyNameAndValue(objPropDetails.DisplayName, objValue, ref sb);
                            }
                        }
                        break;
                }

                if (bIsRecordFound)
                {
                    // The last argument is true only for rtfbody, the one case whose value comes
                    // from RTF-to-HTML conversion.
                    objMethods.AppendPropertyNameAndValue(objPropDetails.DisplayName, strValue, ref sb, objPropDetails.Name.ToLower() == "rtfbody");
                }

            }
            catch (Exception exc)
            {
                // An exception for one property is logged and swallowed here, so the calling loop
                // moves on to the next property and the page is still produced.
                MessageClass.ObjLogger.Error("StickyNoteToMHTConverter->AppendPropertyNameAndValueInHtmlFormat :: ", exc);
            }
            finally
            {
                objNoteItem = null;
                objPropDetails = null;
                DestinationMHTFilePath = null;
                TempStoragePath = null;
            }
        }

    }
}
