/*
 * Backs the PDF export options dialog. On construction it fills the view's captions from the
 * shared resource manager. It also reads template names from an encrypted XML file to fill a combo
 * box. The view is handed in and written through its text properties, and the logger comes from
 * the OutlookCompCommonStructures singleton. Errors are logged rather than thrown, so callers see
 * either unchanged captions or a null or partial result.
 */
using System;
using Logger;
using SYSLocalLibrary;
using RalneLio.Tools.OutlookComponent.Classes;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using TORTEZA.MailExaminerCommon;

namespace RalneLio.Tools.OutlookComponent.Presenter.ExportOptionPresenter
{
    internal class PDFOptionViewPresenter
    {
        #region Private Members
        
        /// <summary>
        /// Static, so each new presenter reassigns it, always to the singleton's shared logger.
        /// </summary>
        private static ExceptionLogger m_LogObj = null;
        private OutlookCompCommonStructures m_objCommonStruct = null;
        private PDFOptionView m_PDFOptView = null;
        #endregion

        /// <summary>
        ///  Cosntructor
        /// </summary>
        /// <param name="p_PDFOptView">PDFOptionView object</param>
        public PDFOptionViewPresenter(PDFOptionView p_PDFOptView) 
        {
            // Init writes to the view and logs through the logger, so both fields must be assigned
            // before it is called last.
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            m_LogObj = m_objCommonStruct.GetLoggerInstance();
            m_PDFOptView = p_PDFOptView;
            Init();
        }

        /// <summary>
        /// To Initialise the object 
        /// </summary>
        private void Init()
        {

            // InitializeControlLabelsFrmResource catches its own exceptions, so this handler only
            // sees failures that occur outside it.
            try
            {
                InitializeControlLabelsFrmResource();                
            }
            catch (Exception expObj)
            {
                m_LogObj.LogError("PDFOptionViewPresenter", "Init", expObj);

            }
        }
        #region Internal Methods

        /// <summary>
        /// For Refreshing from form should match the label names , textbox etc..
        /// </summary>
        private void InitializeControlLabelsFrmResource()
        {
            try
            {
                // The resource manager is created lazily and shared with other presenters, so
                // whichever presenter runs first decides its base name and assembly.
                if (Common.ClassObjects.ResourceStrManager == null)
                {
                    Common.ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent",
                       typeof(OutlookStyleUIView).Assembly);
                }

                // Keys are looked up in the current application language. A throwing lookup stops
                // the rest, which leaves the later captions unchanged.
                m_PDFOptView.sysLabel_TitleText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_LBL_TITLE",
                    Common.Strings.AppLanguage);
                m_PDFOptView.sysButton_CancelText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_BTN_CANCEL",
                    Common.Strings.AppLanguage);
                m_PDFOptView.sysButton_SaveText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_BTN_SAVE",
                    Common.Strings.AppLanguage);
               
                m_PDFOptView.grbMargineText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_GRPBX_MARGIN",
                    Common.Strings.AppLanguage);

                m_PDFOptView.grbPageSizeText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_GRPBX_PAGESIZE",
                    Common.Strings.AppLanguage);

                m_PDFOptView.grbPageFormatText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_GRPBX_PAPERORINT",
                    Common.Strings.AppLanguage);

                m_PDFOptView.BotMarginText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_LBL_BOTTOM",
                    Common.Strings.AppLanguage);

                m_PDFOptView.LeftMarginText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_LBL_LEFT",
                    Common.Strings.AppLanguage);

                m_PDFOptView.RightMarginText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_LBL_RIGHT",
                    Common.Strings.AppLanguage);

                m_PDFOptView.TopMarginText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_LBL_TOP",
                    Common.Strings.AppLanguage);

                m_PDFOptView.rdbLandscapeText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_CHBX_LANDSCAPE",
                    Common.Strings.AppLanguage);

                m_PDFOptView.rdbPortraitText = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_CHBX_PORTRAIT",
                   Common.Strings.AppLanguage);

                m_PDFOptView.chkbxMessageHdr_Text = Common.ClassObjects.ResourceStrManager.GetString("PDFEXPORTVIEW_CHBX_MSGHDR",
                    Common.Strings.AppLanguage);

            }
            catch (Exception expObj)
            {
                m_LogObj.LogError("PDFOptionViewPresenter", "InitializeControlLabelsFrmResource", expObj);
            }
        }

        /// <summary>
        /// Maps the Name attribute of each Template element in the file at p_XMlFilePath to its
        /// DisplayName, reading the file through FileProtection.DecryptXMLFile. It returns null if
        /// the file is missing, has no Template elements, or fails before the dictionary is
        /// created. If an exception occurs inside the loop, the method returns the entries added so
        /// far.
        /// </summary>
        internal Dictionary<string, string> GetComboBoxEntries_XML(string p_XMlFilePath)
        {
            string strOperationName = "GetComboBoxEntries_XML";
            string strXMLAsString = null;
            string strMainNodeName = "Template";
            string strName = "Name";
            string strDisplayName = "DisplayName";
            string strKey = string.Empty;
            string strValue = string.Empty;           
            Dictionary<string, string> dictTemplateNames = null;

            try
            {                
                if (File.Exists(p_XMlFilePath))
                {
                    System.Xml.XmlDocument xmldoc = new XmlDocument();
                    strXMLAsString = new FileProtection().DecryptXMLFile(p_XMlFilePath);
                    xmldoc.LoadXml(strXMLAsString);

                    XmlNodeList nodeList;

                    nodeList = xmldoc.GetElementsByTagName(strMainNodeName);

                    if (nodeList != null && nodeList.Count > 0)
                    {
                        dictTemplateNames = new Dictionary<string, string>();

                        foreach (XmlNode node in nodeList)
                        {
                            // Elements lacking either attribute are skipped. On a duplicate Name
                            // the first one wins: Name="A" DisplayName="X" followed by Name="A"
                            // DisplayName="Y" gives {"A": "X"}.
                            if ((node.Name.ToLower() == strMainNodeName.ToLower())
                                && node.Attributes[strName] != null
                                && node.Attributes[strDisplayName] != null)
                            {
                                strKey = node.Attributes[strName].Value;
                                strValue = node.Attributes[strDisplayName].Value;

                                if (!dictTemplateNames.ContainsKey(strKey))
                                {                                   
                                    dictTemplateNames.Add(strKey, strValue);
                                }
                            }
                        }
                    }
                    else
                    {
                        // The result stays null on this path because the dictionary is created
                        // only when the tag is found.
                        m_LogObj.LogError("PDFOptionViewPresenter", strOperationName, " Unable to find tag '"
                            + strMainNodeName + "' in '" + p_XMlFilePath + "'");
                    }
                }
                else
                {
                    // The message embeds the tag name as well as the file path.
                    m_LogObj.LogError("PDFOptionViewPresenter", strOperationName, " Unable to find xml file '"
                        + strMainNodeName + "' in '" + p_XMlFilePath + "'");
                }
            }
            catch (Exception expObj)
            {
                m_LogObj.LogError("PDFOptionViewPresenter", strOperationName, expObj);
            }
            finally
            {
                // These assignments only reset local variables and this method's copy of the
                // parameter; the caller's string and the returned dictionary are unaffected.
                p_XMlFilePath = null;
                strXMLAsString = null;
                strMainNodeName = null;
                strName = null;
                strDisplayName = null;
                strKey = null;
                strValue = null;             
            }

            return dictTemplateNames;
        }
        #endregion
    }
}
