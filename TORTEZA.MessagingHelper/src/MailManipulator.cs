using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using TORTEZA.SysMessagingItems;
using TORTEZA.MailExaminerCommon;
using Chilkat;
using Aspose.Email.Mapi;
using System.IO;
using Aspose.Email;
using Itenso.Rtf;
using Itenso.Rtf.Support;
using Itenso.Rtf.Converter.Html;
using Itenso.Rtf.Converter.Image;
using System.Configuration;
using System.Collections.Specialized;
using log4net;
using Attachment = TORTEZA.SysMessagingItems.Attachment;


namespace TORTEZA.MessagingHelper
{
    /// <summary>
    /// This class is responsible for the mapping between properties of any type of files with our system wrapper mail, appointment, document and 
    /// attachment class.
    /// </summary>
    public partial class MailManipulator
    {
        #region Data Members
        public ILog m_objLogFile;
        internal string CLASS_NAME;

        public Mail m_objMail;
        public event AttachmentFound1 eGetAttachment;
        private List<string> MD5PropertyList;
        private List<string> m_tempPathAttachment;
        bool IsValidated = false;
        #endregion Data Members

        #region Methods
        /// <summary>
        /// Builds the licence file path from the AsposeLicFile app setting, or uses unis000.dat
        /// when the setting is absent. Both are resolved against the Windows Forms startup
        /// directory, not the working directory. Any exception is swallowed, so the licence check
        /// can never make construction fail.
        /// </summary>
        private void ValidatePSTAspose()
        {
            FileProtection l_objFileProtectionNode = new FileProtection();
            try
            {
                String dllname = null;
                String DLLpath = null;

                bool DLLFileValid = false;
                // A missing key gives null here, which selects the default file name below.
                if (ConfigurationManager.AppSettings["AsposeLicFile"] != null) dllname = ConfigurationManager.AppSettings["AsposeLicFile"].ToString();
                if (dllname != null)
                {
                    DLLpath = System.Windows.Forms.Application.StartupPath + @"\" + dllname;

                    DLLFileValid = l_objFileProtectionNode.IsValidAsposeLicense(DLLpath);
                }
                else
                {
                    DLLpath = System.Windows.Forms.Application.StartupPath + @"\unis000.dat";

                    DLLFileValid = l_objFileProtectionNode.IsValidAsposeLicense(DLLpath);
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Default constructor
        /// </summary>
        public MailManipulator()
        {
            m_objLogFile = LogManager.GetLogger("MailManipulator");
            CLASS_NAME = "MailManipulator -> ";
            m_objMail = null;
            MD5PropertyList = null;
            m_tempPathAttachment = new List<string>();
            IsValidated = false;
            m_objMail = new Mail();
            eGetAttachment = null;
            // Only this constructor runs the licence check. The list-taking constructor does not
            // call it.
            ValidatePSTAspose();
        }

        /// <summary>
        /// Allows users to set the list of properties for which hash value needs to be calculated for mail item.
        /// </summary>
        /// <param name="p_MD5PropertyList"></param>
        public MailManipulator(List<string> p_MD5PropertyList)
        {
            m_objLogFile = LogManager.GetLogger("MailManipulator");
            CLASS_NAME = "MailManipulator -> ";
            m_objMail = null;
            MD5PropertyList = null;
            m_tempPathAttachment = new List<string>();
            IsValidated = false;
            m_objMail = new Mail();
            eGetAttachment = null;
            // A null or empty list here makes every hash method below use its default,
            // non-property-based overload.
            MD5PropertyList = p_MD5PropertyList;
        }

        /// <summary>
        /// This method returns the list of properties from the configuration file for which hash value needs to be calculated.
        /// </summary>
        private void GetMD5PropertyList()
        {
            string[] strKeys = null;
            try
            {

                NameValueCollection nvc = (NameValueCollection)ConfigurationManager.GetSection("customAppSettingsGroup/MD5genericAppSettings");
                if (nvc == null) return;
                strKeys = nvc.AllKeys;

                // Replaced, not appended to, so calling this again does not duplicate keys.
                MD5PropertyList = new List<string>();
                foreach (string key in strKeys)
                {
                    if (!string.IsNullOrEmpty(nvc[key]))
                    {
                        if (nvc[key].ToLower().Equals("true") == true)
                        {
                            MD5PropertyList.Add(key);
                        }
                    }
                }

            }
            catch (Exception objExcep)
            {
                m_objLogFile.Error(CLASS_NAME + "GetMD5PropertyList", objExcep);
            }
        }


        /// <summary>
        /// This method will calculate hash value for any given C# object. This method only considers those properties which is defined in the list
        /// pMd5HashPropertiesList.
        /// </summary>
        /// <param name="pObj">Any C# object</param>
        /// <param name="pMd5HashPropertiesList">List of properties for which hash value will be calculated</param>
        /// <returns>Hash Value as string.</returns>
        public string GetMD5ValueOfGivenObject(Object pObj, List<string> pMd5HashPropertiesList)
        {

            string l_strHashValue = string.Empty;
            HashCodeCalculator objHashCode = null;
            try
            {
                objHashCode = new HashCodeCalculator();
                l_strHashValue = objHashCode.getHash(pObj, pMd5HashPropertiesList, enum_hash.MD5);
            }
            catch (Exception objEx)
            {
                m_objLogFile.Error(CLASS_NAME + "GetMD5ValueOfGivenObject", objEx);
            }

            return l_strHashValue;
        }

        /// <summary>
        /// Lets the mail library turn RTF into HTML by loading it as the body of a throwaway
        /// message and reading the HTML body back. Returns an empty string if the library throws.
        /// </summary>
        public string Convert_RTF_to_HTML_UsingAspose(string p_strRTF)
        {
            string l_strHTMLBody = string.Empty;
            try
            {
                MapiMessage newMail = new MapiMessage();
                newMail.SetBodyContent(p_strRTF, BodyContentType.Rtf);
                l_strHTMLBody = newMail.BodyHtml;
                newMail.Dispose();
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(CLASS_NAME + " Convert_RTF_to_HTML_UsingAspose", ex);
            }
            return l_strHTMLBody;
        }

        /// <summary>
        /// Converts RTF to HTML with the RTF converter first and falls back to the mail library
        /// only when interpretation gives no document. Returns an empty string if either path
        /// throws.
        /// </summary>
        public string convertRTF_To_HTML(String pRtf_content)
        {
            string strHTMLBody = string.Empty;
            try
            {
                ProgramSettings settings = new ProgramSettings();
                // build a html document
                RtfVisualImageAdapter visualImageAdapter;
                visualImageAdapter = new RtfVisualImageAdapter(settings.ImageFileNamePattern, settings.ImageFormat);
                // Stays null for null or empty input, so InterpretRtf receives null in that case.
                IRtfGroup iRtfDocument = null;
                if (!string.IsNullOrEmpty(pRtf_content))
                    iRtfDocument = ParseRtf(pRtf_content);

                IRtfDocument document = InterpretRtf(iRtfDocument, visualImageAdapter);
                // A null document is the only trigger for the fallback. An exception in ParseRtf
                // or ConvertHtml skips the fallback and ends in the catch below.
                if (document == null)
                {
                    strHTMLBody = Convert_RTF_to_HTML_UsingAspose(pRtf_content);
                }
                else
                    strHTMLBody = ConvertHtml(document, visualImageAdapter);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(ex.Message + "\n" + ex.Message);
            }
            return strHTMLBody;
        }


        /// <summary>
        /// This method will create single line from body (text/HTML) /lines
        /// Mulitple lines will be replaced by single new line
        /// 
        /// </summary>
        /// <param name="p_Paragraph"></param>
        /// <returns></returns>
        public string RemoveAlternativeLines(string p_Paragraph)
        {
            const string METHOD_NAME = "RemoveAlternativeLines";
            string strActualBody = null;
            try
            {
                strActualBody = p_Paragraph.Replace("\r\r", "\r");
            }
            catch (Exception ex)
            {
                strActualBody = p_Paragraph;
                m_objLogFile.Error("RemoveAlternativeLines :" + METHOD_NAME + " : " + ex.Message);
            }

            return strActualBody;
        }


        /// <summary>
        /// This method will replace html body with text body.
        /// </summary>
        /// <param name="p_StrSourceString"></param>
        /// <returns></returns>
        public string StripHTML(string p_StrSourceString)
        {
            try
            {
                // Line breaks are flattened to spaces first. This lets the greedy ".*" patterns
                // below, which do not match newlines, remove head, script and style blocks that
                // span several lines.
                string StrNoCarriageReturns = p_StrSourceString.Replace("\r", " ");
                string StrNoLineFeeds = StrNoCarriageReturns.Replace("\n", " ");
                string StrTarget = StrNoLineFeeds.Replace("\t", string.Empty);
                // Collapses runs of spaces to one. The later patterns then only need to allow
                // single spaces inside tags.
                StrTarget = Regex.Replace(StrTarget, "( )+", " ");

                // Replace all <HEAD>...</HEAD> with empty string
                StrTarget = Regex.Replace(StrTarget, "<( )*head([^>])*>", "<head>",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "(<( )*(/)( )*head( )*>)", "</head>",
                         RegexOptions.IgnoreCase);
                // The opening and closing tags were normalised in the two steps above, so this
                // literal match finds them whatever attributes or spacing they had. The match is
                // greedy and runs from the first <head> to the last </head>.
                StrTarget = Regex.Replace(StrTarget, "(<head>).*(</head>)", string.Empty,
                         RegexOptions.IgnoreCase);


                // Replace all <SCRIPT>...</SCRIPT> with empty string
                StrTarget = Regex.Replace(StrTarget, "<( )*script([^>])*>", "<script>",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "(<( )*(/)( )*script( )*>)", "</script>",
                         RegexOptions.IgnoreCase);
                // Greedy as well. With several script blocks, everything between the first open
                // tag and the last close tag is removed, including text between the blocks.
                StrTarget = Regex.Replace(StrTarget, "(<script>).*(</script>)", string.Empty,
                         RegexOptions.IgnoreCase);


                // Replace all <STYLE>...</STYLE> with empty string
                StrTarget = Regex.Replace(StrTarget, "<( )*style([^>])*>", "<style>",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "(<( )*(/)( )*style( )*>)", "</style>",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "(<style>).*(</style>)", string.Empty,
                         RegexOptions.IgnoreCase);

                // insert tabs in spaces of <td> tags
                StrTarget = Regex.Replace(StrTarget, "<( )*td([^>])*>", "\t",
                         RegexOptions.IgnoreCase);

                // insert line breaks in places of <BR> and <LI> tags
                StrTarget = Regex.Replace(StrTarget, "<( )*br( )*>", "\r",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "<( )*li( )*>", "\r",
                         RegexOptions.IgnoreCase);

                // insert line paragraphs (double line breaks) in place
                // if <P>, <DIV> and <TR> tags
                StrTarget = Regex.Replace(StrTarget, "<( )*div([^>])*>", "\r\r",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "<( )*tr([^>])*>", "\r\r",
                         RegexOptions.IgnoreCase);
                // This must run after the div and tr steps. The pattern "<( )*p([^>])*>" also
                // matches any tag starting with p, such as <pre> or <param>.
                StrTarget = Regex.Replace(StrTarget, "<( )*p([^>])*>", "\r\r",
                         RegexOptions.IgnoreCase);

                // Remove remaining tags like <a>, links, images, 
                // comments etc - anything thats enclosed inside < >
                StrTarget = Regex.Replace(StrTarget, "<[^>]*>", string.Empty,
                         RegexOptions.IgnoreCase);
                // replace special characters:


                StrTarget = Regex.Replace(StrTarget, " ", " ",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "&bull;", " * ",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "&lsaquo;", "<",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "&rsaquo;", ">",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "&trade;", "(tm)",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "&frasl;", "/",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "&lt;", "<",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "&gt;", ">",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "&copy;", "(c)",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "&reg;", "(r)",
                         RegexOptions.IgnoreCase);
                // Remove all others.
                StrTarget = Regex.Replace(StrTarget, "&(.{2,6});", string.Empty,
                         RegexOptions.IgnoreCase);

                // make line breaking consistent
                StrTarget = StrTarget.Replace("\n", "\r");

                // Remove extra line breaks and tabs:
                // replace over 2 breaks with 2 and over 4 tabs with 4. 
                // Prepare first to remove any whitespaces in between
                // the escaped characters and remove redundant tabs in between line breaks
                StrTarget = Regex.Replace(StrTarget, "(\r)( )+(\r)", "\r\r",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "(\t)( )+(\t)", "\t\t",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "(\t)( )+(\r)", "\t\r",
                         RegexOptions.IgnoreCase);
                StrTarget = Regex.Replace(StrTarget, "(\r)( )+(\t)", "\r\t",
                         RegexOptions.IgnoreCase);

                // Remove redundant tabs
                StrTarget = Regex.Replace(StrTarget, "(\r)(\t)+(\r)", "\r\r",
                         RegexOptions.IgnoreCase);

                // Remove multiple tabs following a line break with just one tab
                StrTarget = Regex.Replace(StrTarget, "(\r)(\t)+", "\r\t",
                         RegexOptions.IgnoreCase);

                // Initial replacement target string for line breaks
                string breaks = "\r\r\r";
                // Initial replacement target string for tabs
                string tabs = "\t\t\t\t\t";
                // Each pass targets a run one character longer than the last: 3, then 4, then 5
                // breaks, and 5, then 6 tabs. The loop bound grows with the string length, so long
                // input costs many full-string replaces. For example, a run of exactly three
                // breaks becomes two on the first pass.
                for (int index = 0; index < StrTarget.Length; index++)
                {
                    StrTarget = StrTarget.Replace(breaks, "\r\r");
                    StrTarget = StrTarget.Replace(tabs, "\t\t\t\t");
                    breaks += "\r";
                    tabs += "\t";
                }

                return StrTarget;
            }
            catch
            {
                return p_StrSourceString;
            }
        }

        /// <summary>
        /// This method will calculate different types of file hash values like MD5, SHA, SHA2 etc.
        /// </summary>
        /// <param name="pPath">Absolute File path</param>
        /// <param name="pHash">Hash Type</param>
        /// <returns>Hash Value</returns>
        public string getHash(string pPath, enum_hash pHash)
        {
            string l_strHashValue = null;
            HashCodeCalculator objHashCode = null;
            try
            {
                objHashCode = new HashCodeCalculator();
                l_strHashValue = objHashCode.getHash(pPath, pHash);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(ex.Message + "\n" + ex.Message);
            }
            return l_strHashValue;
        }


        /// <summary>
        /// Returns null if computing the hashes throws.
        /// </summary>
        public Dictionary<enum_hash, string> GetAllHashOfGivenFile(string pFileName)
        {
            Dictionary<enum_hash, string> lDictAllHash = null;
            HashCodeCalculator objHashCode = null;
            try
            {
                objHashCode = new HashCodeCalculator();
                lDictAllHash = objHashCode.ComputeAllHashForFile(pFileName);
            }
            catch (Exception ex)
            {
                m_objLogFile.Error(ex.Message + "\n" + ex.Message);
            }
            return lDictAllHash;
        }

        /// <summary>
        /// This method will calculate SHA1 hash value for any given C# object. This method only considers those properties which is defined in the list
        /// psha1HashPropertiesList.
        /// </summary>
        /// <param name="pObj">Any C# object</param>
        /// <param name="psha1HashPropertiesList">List of properties for which SHA1 hash value will be calculated</param>
        /// <returns>SHA1 Hash Value as string.</returns>
        public string GetSHA1ValueOfGivenObject(Object pObj, List<string> psha1HashPropertiesList)
        {

            string l_strHashValue = string.Empty;
            HashCodeCalculator objHashCode = null;
            try
            {
                objHashCode = new HashCodeCalculator();
                l_strHashValue = objHashCode.getHash(pObj, psha1HashPropertiesList, enum_hash.SHA1);
            }
            catch (Exception objEx)
            {
                m_objLogFile.Error(CLASS_NAME + "GetSHA1ValueOfGivenObject", objEx);
            }

            return l_strHashValue;
        }

        /// <summary>
        /// The configured property list picks the overload for the SHA1 hash as well as for MD5. A
        /// null or empty list falls back to the default property set. Any failure gives an empty
        /// string.
        /// </summary>
        public string GetSHA1Value(Mail p_objMail)
        {
            const string METHODNAME = "GetSHA1Value()";
            string l_strHashCode = string.Empty;
            HashCodeCalculator hashCode = null;
            try
            {
                hashCode = new HashCodeCalculator();
                if (this.MD5PropertyList != null && this.MD5PropertyList.Count > 0)
                    l_strHashCode = hashCode.getMailSHA1HashCode(p_objMail, this.MD5PropertyList);
                else
                    l_strHashCode = hashCode.getMailSHA1HashCode(p_objMail);
            }
            catch (Exception objExcep)
            {
                m_objLogFile.Error(CLASS_NAME + METHODNAME, objExcep);
            }
            return l_strHashCode;
        }

        public string GetMD5Value(Mail p_objMail)
        {
            const string METHODNAME = "GetMD5Value";
            string l_strHashCode = string.Empty;
            HashCodeCalculator hashCode = null;
            try
            {
                hashCode = new HashCodeCalculator();
                if (this.MD5PropertyList != null && this.MD5PropertyList.Count > 0)
                    l_strHashCode = hashCode.getMailHashCode(p_objMail, this.MD5PropertyList);
                else
                    l_strHashCode = hashCode.getMailHashCode(p_objMail);
            }
            catch (Exception objExcep)
            {
                m_objLogFile.Error(CLASS_NAME + METHODNAME, objExcep);
            }
            return l_strHashCode;
        }

        /// <summary>
        /// With a property list the calendar hash is used, and without one the appointment hash is
        /// used, so the two paths can give different values for the same item.
        /// </summary>
        public string GetMD5Value(AppointmentItem p_objAppointmentItem)
        {
            const string METHODNAME = "GetMD5Value : AppointmentItem";
            string l_strHashCode = string.Empty;
            HashCodeCalculator hashCode = null;
            try
            {
                hashCode = new HashCodeCalculator();
                if (this.MD5PropertyList != null && this.MD5PropertyList.Count > 0)
                    l_strHashCode = hashCode.GetCalendarHashCode(p_objAppointmentItem, this.MD5PropertyList);
                else
                    l_strHashCode = hashCode.GetAppointmentHashCode(p_objAppointmentItem);
            }
            catch (Exception objExcep)
            {
                m_objLogFile.Error(CLASS_NAME + METHODNAME, objExcep);
            }
            return l_strHashCode;
        }

        public string GetSHA1Value(AppointmentItem p_objAppointmentItem)
        {
            const string METHODNAME = "GetSHA1Value : AppointmentItem";
            string l_strHashCode = string.Empty;
            HashCodeCalculator hashCode = null;
            try
            {
                hashCode = new HashCodeCalculator();
                if (this.MD5PropertyList != null && this.MD5PropertyList.Count > 0)
                    l_strHashCode = hashCode.GetCalendarSHA1HashCode(p_objAppointmentItem, this.MD5PropertyList);
                else
                    l_strHashCode = hashCode.GetAppointmentSHA1HashCode(p_objAppointmentItem);
            }
            catch (Exception objExcep)
            {
                m_objLogFile.Error(CLASS_NAME + METHODNAME, objExcep);
            }
            return l_strHashCode;
        }

        public string GetSHA1Value(MetaDataProperties p_objMetaDataProperties)
        {
            const string METHODNAME = "GetSHA1Value()";
            string l_strHashCode = string.Empty;
            HashCodeCalculator hashCode = null;
            try
            {
                hashCode = new HashCodeCalculator();
                if (this.MD5PropertyList != null && this.MD5PropertyList.Count > 0)
                    l_strHashCode = hashCode.GetDocumentSHA1HashCode(p_objMetaDataProperties, this.MD5PropertyList);
                else
                    l_strHashCode = hashCode.GetDocumentSHA1HashCode(p_objMetaDataProperties);
            }
            catch (Exception objExcep)
            {
                m_objLogFile.Error(CLASS_NAME + METHODNAME, objExcep);
            }
            return l_strHashCode;
        }

        public string GetMD5Value(MetaDataProperties p_objMetaDataProperties)
        {
            const string METHODNAME = "GetMD5Value()";
            string l_strHashCode = string.Empty;
            HashCodeCalculator hashCode = null;
            try
            {
                hashCode = new HashCodeCalculator();
                if (this.MD5PropertyList != null && this.MD5PropertyList.Count > 0)
                    l_strHashCode = hashCode.GetDocumentHashCode(p_objMetaDataProperties, this.MD5PropertyList);
                else
                    l_strHashCode = hashCode.GetDocumentHashCode(p_objMetaDataProperties);
            }
            catch (Exception objExcep)
            {
                m_objLogFile.Error(CLASS_NAME + METHODNAME, objExcep);
            }
            return l_strHashCode;
        }

        /// <summary>
        /// Returns -1 for an empty path, a missing file or any error. A file that exists but is
        /// empty returns 0, so 0 is a real size.
        /// </summary>
        public long GetFileSize(string p_strSourceFilePath)
        {
            long value = 0;
            try
            {
                if (String.IsNullOrEmpty(p_strSourceFilePath))
                    return -1;

                if (System.IO.File.Exists(p_strSourceFilePath))
                {
                    System.IO.FileInfo l_fileInfo = new System.IO.FileInfo(p_strSourceFilePath);
                    value = l_fileInfo.Length;
                    return value;
                }
                else
                    return -1;
            }
            catch (Exception exp)
            {
                m_objLogFile.Error(exp.Message + "\n" + exp.StackTrace);
                return -1;
            }
        }
        #region Commnon member functions of Mapping

        /// <summary>
        /// To remove any invalid char from the Attachment name
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string RemoveInvalidCharsFromFileName(string filename)
        {
            string strValidFileName = filename;

            foreach (char c in Path.GetInvalidFileNameChars())
            {
                strValidFileName = strValidFileName.Replace(c, '_');
            }
            //Only 250 chars can be written in a file name
            if (strValidFileName.Length > 250)
            {
                strValidFileName = strValidFileName.Substring(0, 250);
            }
            return strValidFileName;
        }

        #region GetDataForEmbeded

        /// <summary>
        /// This method will get stream for embedded mails.
        /// </summary>
        /// <param name="p_objAttach"></param>
        /// <param name="p_objEmbededMail"></param>
        /// <param name="p_strDirectoryPath"></param>
        /// <returns></returns>
        private bool GetDataForEmbeded(Attachment p_objAttach, Email p_objEmbededMail, string p_strDirectoryPath)
        {
            if (string.IsNullOrEmpty(p_strDirectoryPath)) return false;
            else if (!Directory.Exists(p_strDirectoryPath)) return false;
            else if (p_objAttach == null) return false;
            else
            {
                // Builds a name from the embedded mail's subject only when the name is empty, the
                // size is positive and there is a mail. Otherwise an empty name leads to false below.
                if (string.IsNullOrEmpty(p_objAttach.FileName) && p_objAttach.FileSize > 0 && p_objEmbededMail != null)
                {
                    p_objAttach.FileName = RemoveInvalidCharsFromFileName(p_objEmbededMail.Subject) + ".eml";
                }

                if (string.IsNullOrEmpty(p_objAttach.FileName)) return false;
                else
                {
                    // Applied again because a name that came from the attachment itself was never
                    // cleaned.
                    p_objAttach.FileName = RemoveInvalidCharsFromFileName(p_objAttach.FileName);
                    if (p_objEmbededMail != null)
                    {
                        try
                        {
                            // Removes an older file with the same name, so the bytes read back
                            // always come from this save.
                            if (File.Exists(p_strDirectoryPath + "\\" + p_objAttach.FileName))
                                File.Delete(p_strDirectoryPath + "\\" + p_objAttach.FileName);

                            if (p_objEmbededMail.SaveEml(p_strDirectoryPath + "\\" + p_objAttach.FileName))
                            {
                                p_objAttach.AsArray = File.ReadAllBytes(p_strDirectoryPath + "\\" + p_objAttach.FileName);
                                // The file only exists to get the bytes. It is deleted straight
                                // away, so repeated calls with equal names do not build up.
                                File.Delete(p_strDirectoryPath + "\\" + p_objAttach.FileName);
                                return true;
                            }
                        }
                        catch (Exception exp)
                        {
                            m_objLogFile.Error(exp.Message + "\n" + exp.StackTrace);
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// This method will create the attachment object from the embedded mail.
        /// </summary>
        /// <param name="p_objEmbededMail"></param>
        /// <returns></returns>
        public Attachment GetAttachmentInfoFromEmbededMail(ref Mail p_objEmbededMail)
        {
            Attachment l_objAttachment = new Attachment();
            l_objAttachment.IsEmbeded = true;
            l_objAttachment.Attachment_ID = p_objEmbededMail.Attachment_ID;
            l_objAttachment.FileName = p_objEmbededMail.EmbededFileName;
            l_objAttachment.FileSize = p_objEmbededMail.Size;
            l_objAttachment.Attachment_Path = p_objEmbededMail.Attachment_Path;
            l_objAttachment.DisplayName = l_objAttachment.FileName;
            l_objAttachment.CreationTime = p_objEmbededMail.CreationTime;
            l_objAttachment.LastModificationTime = p_objEmbededMail.LastModificationTime;

            if (!String.IsNullOrEmpty(l_objAttachment.FileName))
                l_objAttachment.Extension = Path.GetExtension(l_objAttachment.FileName);
            else
                l_objAttachment.Extension = string.Empty;

            return l_objAttachment;
        }

        #endregion

        /// <summary>
        /// Joins type and index with a hyphen. For example, "ATT" and "3" give "ATT-3".
        /// </summary>
        private string MakeAttachmentID(string p_strType, string p_strIndex)
        {
            return p_strType + "-" + p_strIndex;
        }

        #endregion


        /// <summary>
        /// This method will extract all mail properties using Chilkat library
        /// </summary>
        /// <param name="p_strEMLFilePath">Absolute File Path</param>
        /// <param name="p_strFolderPath">Output Directory where all attachments will be stored</param>
        /// <param name="p_strTempPath">This is a unique directory name where all html related data will be stored. This is important because
        /// all intemediate files will be stored under in this path with unique identifier.</param>
        /// <returns>True/ false</returns>
        public bool MailHeaderPropertiesMappingUsingChilkat(string p_strEMLFilePath, string p_strFolderPath, string p_strTempPath)
        {
            Email objMessage = null;
            bool l_bIsMapped = false;

            if (string.IsNullOrEmpty(p_strEMLFilePath)) return false;
            else
            {
                if (File.Exists(p_strEMLFilePath))
                {
                    try
                    {
                        objMessage = new Email();

                        bool l_bIsOK = objMessage.LoadEml(p_strEMLFilePath);
                        if (!l_bIsOK)
                        {
                            // Turns a failed load into an exception so that the library's
                            // LastErrorText reaches the log through the catch below.
                            throw new Exception(objMessage.LastErrorText);
                        }
                        CreateMailUsingChilkat(p_strFolderPath, p_strTempPath, objMessage);
                        l_bIsMapped = true;
                    }
                    catch (Exception ex)
                    {
                        m_objLogFile.Error(ex.Message + "\n" + ex.StackTrace);
                    }
                    finally
                    {
                        // The Chilkat message is disposed on every path, including after a mapping
                        // failure.
                        if (objMessage != null)
                            objMessage.Dispose();
                        objMessage = null;
                    }

                }
                else
                {
                    m_objLogFile.Info("File does not Exists.");
                }
                return l_bIsMapped;
            }
        }

        /// <summary>
        /// This method will extract all mail properties using Chilkat library
        /// </summary>
        /// <param name="p_mimeContent">Byte Stream for the stream</param>
        /// <param name="p_strFolderPath">Output Directory where all attachments will be stored</param>
        /// <param name="p_strTempPath">This is a unique directory name where all html related data will be stored. This is important because
        /// all intemediate files will be stored under in this path with unique identifier.</param>
        /// <returns>True/ false</returns>
        public bool MailHeaderPropertiesMappingUsingChilkat(byte[] p_mimeContent, string p_strFolderPath, string p_strTempPath)
        {
            Email objMessage = null;
            bool l_bIsMapped = false;

            if (p_mimeContent == null) return false;
            else
            {
                try
                {
                    objMessage = new Email();

                    // The bytes are parsed as they are, so raw 8-bit header or body bytes keep
                    // their charset.
                    bool l_bIsOK = objMessage.SetFromMimeBytes(p_mimeContent);
                    if (!l_bIsOK)
                    {
                        throw new Exception(objMessage.LastErrorText);
                    }
                    // The returned message replaces the local reference, so the finally block
                    // disposes what CreateMailUsingChilkat hands back and not only the one
                    // created here.
                    objMessage = CreateMailUsingChilkat(p_strFolderPath, p_strTempPath, objMessage);
                    l_bIsMapped = true;
                }
                catch (Exception ex)
                {
                    m_objLogFile.Error("MailHeaderPropertiesMappingUsingChilkat:: " + ex.Message + "\n" + ex.StackTrace);
                }
                finally
                {
                    if (objMessage != null)
                        objMessage.Dispose();
                }
                // Forces a collection after each call to free the parsed message,
                // which can be large for mails with attachments.
                GC.Collect();
                return l_bIsMapped;
            }
        }
        #endregion
    }
}
