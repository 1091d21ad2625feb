/*
 * Loads export options from an XML settings document into the shared static
 * Settings.GeneralSettings and Settings.DefalutPDFSettings objects, with one reader per settings
 * section. Each reader is handed an XmlNode and takes values from children at fixed positions,
 * mostly from the attribute named by Settings.XMLDoc.m_strAttribValue, and in some places by
 * matching the attribute named by m_strAttribName. GetPDFAdvanceSettings drives the PDF and print
 * layouts: it reads page, font, margin and header values itself and passes children at fixed
 * indexes to the date, Bates, category, attachment, header/footer, delimiter and file-type
 * readers. All results go into shared static state, so a later reader that sets the same field
 * (paper size, margins, naming convention, delimiter) overwrites an earlier one. Error handling
 * differs per method: some swallow exceptions, some log through m_objLogFile, and others let them
 * reach the caller.
 */
using TORTEZA.Writer.SysWriterCommon;
using System;
using System.Windows.Forms;
using System.Xml;

namespace ExportModule
{
    public partial class ExportSettings : Form
    {
        #region Vcard Settings
        /// <summary>
        /// method to get vcard settings from xml
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetVcardnSettings(System.Xml.XmlNode chldNode)
        {
            XmlNode xmlnode = chldNode;
            try
            {
                // Reads three booleans from the first three children of the first child, in the
                // order 2.1, 3.0, 4.0. Any failure, such as a missing node or text that bool.Parse
                // rejects, is swallowed. Fields set before the failure keep their new values and
                // the rest keep their old ones. For example, if the third child is missing,
                // Vcard2_1 and Vcard3_0 are updated and Vcard4_0 is left unchanged.
                Settings.DefalutVcardSettings.Vcard2_1 = bool.Parse(chldNode.ChildNodes[0].ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.DefalutVcardSettings.Vcard3_0 = bool.Parse(chldNode.ChildNodes[0].ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.DefalutVcardSettings.Vcard4_0 = bool.Parse(chldNode.ChildNodes[0].ChildNodes[2].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Paper Margin Settings

        /// <summary>
        /// method to get paper margin settings(all)
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetPaperMarginSettings(System.Xml.XmlNode chldNode)
        {
            XmlNode xmlnode = chldNode;
            try
            {
                // Each child is matched by its name attribute against "Top", "Bottom", "Left" and
                // "Right", case-sensitively. Unmatched names are ignored and a repeated name
                // overwrites the earlier value. Values are stored as strings without parsing. A
                // child with no name attribute throws, and the catch below ends the loop, so later
                // margins are not read.
                foreach (XmlNode objchldNode in xmlnode.ChildNodes)
                {
                    if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Top")
                    {
                        Settings.DefalutPDFSettings.TopMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                    }
                    if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Bottom")
                    {
                        Settings.DefalutPDFSettings.BottomMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                    }
                    if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Left")
                    {
                        Settings.DefalutPDFSettings.LeftMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                    }
                    if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Right")
                    {
                        Settings.DefalutPDFSettings.RightMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                    }
                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// method to get page setting
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetPageSettings(System.Xml.XmlNode chldNode)
        {

            XmlNode xmlnode = chldNode;
            try
            {

                // The paper size comes from the node's own value attribute and the orientation
                // from its first child. bool.Parse accepts "true"/"false" in any letter case. If
                // it throws, the paper size already stored stays and the orientation keeps its
                // previous value.
                Settings.DefalutPDFSettings.PaperSize = xmlnode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                if (bool.Parse(xmlnode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString()))
                {
                    Settings.DefalutPDFSettings.PaperOrientation = "Landscape";
                }
                else
                {
                    Settings.DefalutPDFSettings.PaperOrientation = "Portrait";
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region Page Settings

        /// <summary>
        /// method to get PDF advance settings from settings file
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetPDFAdvanceSettings(System.Xml.XmlNode chldNode)
        {
            XmlNode xmlNode = null;

            try
            {
                // The two named layouts order their children as: 0 naming convention, 1 page, 2
                // margins, 3 date filter, 4 Bates, 5 date stamp, 6 internet header, 7 categories,
                // 8 attachments, 9 attachment naming, 10 attachment folder, 11–12 header/footer,
                // 13 delimiters, 14 file-type filter. Any other node is read one index lower (page
                // at 0 to internet header at 5), with no naming-convention child.
                if (chldNode.Name.Equals("PDFAdvanceSettings") || chldNode.Name.Equals("PRINTAdvanceSettings"))
                {
                    // The naming-convention node's own value is the default mail convention. A
                    // child whose name attribute is NamingConventionMail replaces it, and one
                    // named NamingConventionCalendar sets the calendar convention. Children with
                    // other names are ignored.
                    Settings.GeneralSettings.m_strNamingConvention = chldNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                    if (chldNode.ChildNodes[0].HasChildNodes)
                    {
                        foreach (XmlNode objxmlNode in chldNode.ChildNodes[0].ChildNodes)
                        {
                            if (Convert.ToBoolean(objxmlNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "NamingConventionMail"))
                            {
                                Settings.GeneralSettings.m_strNamingConvention = objxmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value;
                            }
                            else if (Convert.ToBoolean(objxmlNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "NamingConventionCalendar"))
                            {
                                Settings.GeneralSettings.m_strNamingConventionForCalendars = objxmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value;
                            }
                        }
                    }
                    //page
                    Settings.DefalutPDFSettings.PaperSize = chldNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                    // This inner try ends at the first failure among orientation, font size, font
                    // color and font family, but the outer parse continues. For example, if the
                    // font size is not an integer, color and family keep their previous values.
                    try
                    {
                        if (bool.Parse(chldNode.ChildNodes[1].ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString()))
                        {
                            Settings.DefalutPDFSettings.PaperOrientation = "Landscape";
                        }
                        else
                        {
                            Settings.DefalutPDFSettings.PaperOrientation = "Portrait";
                        }
                        // Children of the page node hold orientation at 0, font size at 2, color
                        // at 3 and family at 4. Index 1 is not read here.
                        Settings.GeneralSettings.m_fontSize = int.Parse(chldNode.ChildNodes[1].ChildNodes[2].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                        Settings.GeneralSettings.m_strFontColor = chldNode.ChildNodes[1].ChildNodes[3].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                        Settings.GeneralSettings.m_strFontFamily = chldNode.ChildNodes[1].ChildNodes[4].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                        // The color is first taken from the value attribute and then replaced by
                        // the display-value attribute, whichever way IsKnownColor parses. If
                        // IsKnownColor is missing or not a boolean, the exception leaves the
                        // value-attribute color in place.
                        if (bool.Parse(chldNode.ChildNodes[1].ChildNodes[3].Attributes["IsKnownColor"].Value))
                        {
                            Settings.GeneralSettings.m_strFontColor = chldNode.ChildNodes[1].ChildNodes[3].Attributes[Settings.XMLDoc.m_strAttribDisplayValue].Value.ToString();
                        }
                        else
                        {
                            Settings.GeneralSettings.m_strFontColor = chldNode.ChildNodes[1].ChildNodes[3].Attributes[Settings.XMLDoc.m_strAttribDisplayValue].Value.ToString();
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // This read is outside the inner try. A missing or non-boolean header node
                    // therefore goes to the outer catch, which logs it and skips every remaining
                    // section, from margins through the file-type filter and font normalisation.
                    Settings.GeneralSettings.m_bInternetMessageHeader = bool.Parse(chldNode.ChildNodes[6].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());

                    //paper margin settings
                    foreach (XmlNode objchldNode in chldNode.ChildNodes[2].ChildNodes)
                    {
                        // Margins use the same case-sensitive name matching as
                        // GetPaperMarginSettings, but read from child index 2 of the layout node.
                        if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Top")
                        {
                            Settings.DefalutPDFSettings.TopMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                        }
                        if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Bottom")
                        {
                            Settings.DefalutPDFSettings.BottomMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                        }
                        if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Left")
                        {
                            Settings.DefalutPDFSettings.LeftMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                        }
                        if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Right")
                        {
                            Settings.DefalutPDFSettings.RightMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                        }
                    }

                    //date control settings
                    GetDateControlSettings(chldNode.ChildNodes[3]);
                    //Bates Number
                    SetBatesNumberSettings(chldNode.ChildNodes[4]);

                    //get Category Control Settings
                    try
                    {
                        // This call has its own try, so a missing index-7 node or a bad category
                        // flag does not stop the attachment, header/footer and filter reads that
                        // follow.
                        GetCategoryControlSettings(chldNode.ChildNodes[7]);
                    }
                    catch (Exception)
                    {
                    }

                    //attachment settings
                    foreach (XmlNode objchildNode in chldNode.ChildNodes[8].ChildNodes)
                    {
                        // Attachment children are matched by element name, not by the name
                        // attribute. The flag is read from the element's first attribute whatever
                        // its name, so attribute order in the XML matters.
                        if (objchildNode.Name == "AttachmentAsPin")
                        {
                            Settings.GeneralSettings.m_bAsSaveOnPin = bool.Parse(objchildNode.Attributes[0].Value.ToString());
                        }
                        else if (objchildNode.Name == "AttachmentAsAppend")
                        {
                            Settings.GeneralSettings.m_bAsSaveOnAppend = bool.Parse(objchildNode.Attributes[0].Value.ToString());
                        }
                        else if (objchildNode.Name == "AttachmentAsNative")
                        {
                            Settings.GeneralSettings.m_bAsSaveOnDisk = bool.Parse(objchildNode.Attributes[0].Value.ToString());
                        }
                    }

                    //attachment naming convention settings
                    GetAttachmentNamingConventionSettings(chldNode.ChildNodes[9]);
                    //create attachment folder settings
                    GetCreateAttachmentFolderSettings(chldNode.ChildNodes[10]);

                    //page heder-footer text
                    GetPageHeaderFooterTextSettings(chldNode);

                    //delimiters settings
                    if (chldNode.Name.Equals("PDFAdvanceSettings"))
                    {
                        // Only the PDF layout carries a delimiter child. GetDelimitersSettings
                        // catches and logs its own failure, so a missing node does not end the
                        // parse here.
                        GetDelimitersSettings(chldNode.ChildNodes[13]);
                    }
                    //attachment filter
                    if (!chldNode.Name.Equals("PRINTAdvanceSettings"))
                    {
                        // Within this branch the name is either PDFAdvanceSettings or
                        // PRINTAdvanceSettings, so the file-type filter is read only for the PDF
                        // layout.
                        GetAttachmentFiletypeSettings(chldNode.ChildNodes[14]);
                    }
                }
                else
                {
                    //page
                    Settings.DefalutPDFSettings.PaperSize = chldNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                    // Orientation failures are swallowed here. The internet-header read that
                    // follows is not guarded, as in the named layout.
                    try
                    {
                        if (bool.Parse(chldNode.ChildNodes[0].ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString()))
                        {
                            Settings.DefalutPDFSettings.PaperOrientation = "Landscape";
                        }
                        else
                        {
                            Settings.DefalutPDFSettings.PaperOrientation = "Portrait";
                        }
                    }
                    catch (Exception)
                    {
                    }
                    // In this layout the internet header is at index 5, one lower than in the
                    // named layouts.
                    Settings.GeneralSettings.m_bInternetMessageHeader = bool.Parse(chldNode.ChildNodes[5].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                    //paper margin settings
                    foreach (XmlNode objchldNode in chldNode.ChildNodes[1].ChildNodes)
                    {
                        if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Top")
                        {
                            Settings.DefalutPDFSettings.TopMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                        }
                        if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Bottom")
                        {
                            Settings.DefalutPDFSettings.BottomMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                        }
                        if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Left")
                        {
                            Settings.DefalutPDFSettings.LeftMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                        }
                        if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "Right")
                        {
                            Settings.DefalutPDFSettings.RightMargin = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                        }
                    }
                    //date control settings
                    GetDateControlSettings(chldNode.ChildNodes[2]);
                    //Bates Number
                    SetBatesNumberSettings(chldNode.ChildNodes[3]);
                }

                // The PDF delimiter is read again here without GetDelimitersSettings' own try. The
                // XmlNodeList indexer returns null for an index past the end, so a missing
                // index-13 node throws a NullReferenceException into the outer catch and skips the
                // font normalisation below.
                if (chldNode.Name.Equals("PDFAdvanceSettings"))
                {
                    Settings.GeneralSettings.strDelimiter = chldNode.ChildNodes[13].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                }

                // This runs for both layouts once nothing unguarded has thrown. For the other
                // layout it normalises whatever family was already stored, since that branch does
                // not read a font.
                Settings.GeneralSettings.m_strFontFamily = GetPdfFontStyle(Settings.GeneralSettings.m_strFontFamily);

            }
            catch (Exception ex)
            {
                // Fields assigned before the failure keep their new values, because nothing is
                // rolled back.
                m_objLogFile.LogError("ExportOptionView", "GetPDFAdvanceSettings", ex.Message);
            }
        }

        /// <summary>
        /// method to set Bates Number
        /// </summary>
        /// <param name="xmlNode"></param>
        private void SetBatesNumberSettings(XmlNode xmlNode)
        {
            // The parent is kept so the date-stamp node, a sibling of the Bates node, can be found
            // after the Bates fields are read.
            XmlNode objparentNode = xmlNode.ParentNode;
            // When the Bates flag is false nothing is changed. f_usePDFBatesNumbering is not reset
            // and the date stamp is not read, so earlier values remain.
            if (bool.Parse(xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString()))
            {
                Settings.DefalutPDFSettings.f_usePDFBatesNumbering = true;
                // Bates children hold, in order: start number, position, increment, digit count,
                // prefix, suffix, across-PDF flag, font size, font type and color (indexes 0–9).
                // Most are stored as unparsed strings.
                Settings.DefalutPDFSettings.f_objPDFBatesNum.BatesStartNo = xmlNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                // The position text is lower-cased and matched against six phrases. For example,
                // "Bottom Right" becomes "bottom right" and maps to BOTTOM_RIGHT. Any other text
                // leaves the previous position in place.
                switch (xmlNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString().ToLower())
                {
                    case "top left":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._BatesNumberPosition = Position.TOP_LEFT;
                        break;

                    case "top middle":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._BatesNumberPosition = Position.TOP_MIDDLE;
                        break;

                    case "top right":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._BatesNumberPosition = Position.TOP_RIGHT;
                        break;

                    case "bottom left":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._BatesNumberPosition = Position.BOTTOM_LEFT;
                        break;

                    case "bottom middle":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._BatesNumberPosition = Position.BOTTOM_MIDDLE;
                        break;

                    case "bottom right":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._BatesNumberPosition = Position.BOTTOM_RIGHT;
                        break;
                }

                Settings.DefalutPDFSettings.f_objPDFBatesNum.IncrementedBy = xmlNode.ChildNodes[2].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                Settings.DefalutPDFSettings.f_objPDFBatesNum.BatesNoOfDigit = xmlNode.ChildNodes[3].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                Settings.DefalutPDFSettings.f_objPDFBatesNum.PrefixText = xmlNode.ChildNodes[4].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                Settings.DefalutPDFSettings.f_objPDFBatesNum.SufixText = xmlNode.ChildNodes[5].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                Settings.DefalutPDFSettings.f_objPDFBatesNum.BatesAcrossPDF = bool.Parse(xmlNode.ChildNodes[6].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.DefalutPDFSettings.f_objPDFBatesNum.FontSize = xmlNode.ChildNodes[7].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                Settings.DefalutPDFSettings.f_objPDFBatesNum._FontType = xmlNode.ChildNodes[8].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                // A known color is built by name from the display value. Otherwise the value is
                // parsed as a signed ARGB integer, for example "-16777216", which is 0xFF000000,
                // opaque black. A non-integer value throws to the caller.
                if (bool.Parse(xmlNode.ChildNodes[9].Attributes["IsKnownColor"].Value))
                    Settings.DefalutPDFSettings.f_objPDFBatesNum.ColorSelected = System.Drawing.Color.FromName(xmlNode.ChildNodes[9].Attributes[Settings.XMLDoc.m_strAttribDisplayValue].Value.ToString());
                else
                    Settings.DefalutPDFSettings.f_objPDFBatesNum.ColorSelected = System.Drawing.Color.FromArgb(int.Parse(xmlNode.ChildNodes[9].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString()));

                // The two named layouts keep the date-stamp node at sibling index 5; other layouts
                // have no naming-convention node, so it sits at index 4.
                if (objparentNode.Name.Equals("PDFAdvanceSettings") || objparentNode.Name.Equals("PRINTAdvanceSettings"))
                    xmlNode = objparentNode.ChildNodes[5];
                else
                    xmlNode = objparentNode.ChildNodes[4];

                // The date-stamp flag is always stored, and its position and format are read
                // whether the flag is true or false.
                Settings.DefalutPDFSettings.f_objPDFBatesNum.ChkDateTime = bool.Parse(xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                // The date-stamp position uses the same six case-insensitive phrases as the Bates
                // position, and unmatched text keeps the old value.
                switch (xmlNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString().ToLower())
                {
                    case "top left":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._DateStampPosition = Position.TOP_LEFT;
                        break;

                    case "top middle":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._DateStampPosition = Position.TOP_MIDDLE;
                        break;

                    case "top right":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._DateStampPosition = Position.TOP_RIGHT;
                        break;

                    case "bottom left":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._DateStampPosition = Position.BOTTOM_LEFT;
                        break;

                    case "bottom middle":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._DateStampPosition = Position.BOTTOM_MIDDLE;
                        break;

                    case "bottom right":
                        Settings.DefalutPDFSettings.f_objPDFBatesNum._DateStampPosition = Position.BOTTOM_RIGHT;
                        break;
                }
                // The date/time format string is stored exactly as written in the XML.
                Settings.DefalutPDFSettings.f_objPDFBatesNum._DateTimeFormat = xmlNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
            }

        }
        #endregion

        #region live exchange settings
        
        /// <summary>
        /// method to get live exchange settings
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetLiveExchangeSettings(System.Xml.XmlNode chldNode)
        {
        }
        #endregion

        #region Font style
        /// <summary>
        /// method to get font style according to local file saved
        /// </summary>
        /// <returns></returns>
        public string GetPdfFontStyle(string m_strFontFamily)
        {
            // Maps a font-family name to the spelling stored for PDF output. Courier, Helvetica,
            // Times, Times-roman and Italic become lower-case, while Arial, Verdana and Georgia
            // stay as they are.
            string returnValue;
            // Matching is case-sensitive. "arial" or any unlisted name falls to the default and is
            // returned unchanged, and a null input also reaches the default and comes back as
            // null.
            switch (m_strFontFamily)
            {
                case "Arial":
                    returnValue = "Arial";
                    break;

                case "Courier":
                    returnValue = "courier";
                    break;

                case "Helvetica":
                    returnValue = "helvetica";
                    break;

                case "Times":
                    returnValue = "times";
                    break;

                case "Times-roman":
                    returnValue = "times-roman";
                    break;

                case "Italic":
                    returnValue = "italic";
                    break;

                case "Verdana":
                    returnValue = "Verdana";
                    break;

                case "Georgia":
                    returnValue = "Georgia";
                    break;

                default:
                    returnValue = m_strFontFamily;
                    break;
            }

            return returnValue;
        }
        #endregion

        #region Naming Convention
        /// <summary>
        /// method to get Naming convention settings
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetNamingConventionSettings(System.Xml.XmlNode chldNode)
        {
            try
            {
                // The node's own value sets the mail convention first, then the delimiter is
                // refreshed from the whole document, and then named children may override either
                // convention.
                Settings.GeneralSettings.m_strNamingConvention = chldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value;
                // If the value attribute above is missing, the exception skips this refresh and
                // the child overrides, and is only logged.
                GetDelimeterFromXmlFile();

                if (chldNode.HasChildNodes)
                {
                    foreach (XmlNode objxmlNode in chldNode.ChildNodes)
                    {
                        // NamingConventionMail overrides the node-level value, and
                        // NamingConventionCalendar sets the separate calendar convention. The name
                        // comparison is case-sensitive.
                        if (Convert.ToBoolean(objxmlNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "NamingConventionMail"))
                        {
                            Settings.GeneralSettings.m_strNamingConvention = objxmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value;
                        }
                        else if (Convert.ToBoolean(objxmlNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "NamingConventionCalendar"))
                        {
                            Settings.GeneralSettings.m_strNamingConventionForCalendars = objxmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "GetNamingConventionSettings", ex.Message);
            }
        }

        /// <summary>
        /// get delimiter from xml file
        /// </summary>
        private void GetDelimeterFromXmlFile()
        {
            // Reads the delimiter from the whole loaded document rather than from a node passed
            // in, so it works wherever the naming-convention node sits.
            string methodName = "GetDelimeterFromXmlFile";
            try
            {
                // Every DelimitersSettings element in the document is visited, not only the first.
                XmlNodeList elemList = Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("DelimitersSettings");

                foreach (XmlNode nodeElem in elemList)
                {
                    foreach (XmlNode objchldNode in nodeElem)
                    {
                        // A child without attributes, such as a text or comment node, has null
                        // Attributes and throws, which ends the search and is logged.
                        if (objchldNode.Attributes[Settings.XMLDoc.m_strAttribName].Value == "Delimiters")
                        {
                            Settings.GeneralSettings.strDelimiter = objchldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                            // This break leaves only the inner loop. With several
                            // DelimitersSettings elements, the last one holding a Delimiters child
                            // decides the value.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", methodName, ex.Message);
            }
        }
        #endregion

        #region Category Control Settings
        /// <summary>
        /// method to get category control settings
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetCategoryControlSettings(System.Xml.XmlNode chldNode)
        {

            // Only the text "true", in any letter case and without surrounding spaces, enables
            // categories. Anything else, including "yes" or " true", clears the flag and leaves
            // the six type flags unchanged.
            if (chldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToLower() == "true")
            {
                Settings.GeneralSettings.m_bApplyCategories = true;
                // Type flags are read from indexes 0–5 in the order mails, contacts, calendars,
                // tasks, notes, journals. A failure part way leaves m_bApplyCategories true with
                // only the earlier flags updated.
                Settings.GeneralSettings.ExportMails = bool.Parse(chldNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.ExportContacts = bool.Parse(chldNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.ExportCalenders = bool.Parse(chldNode.ChildNodes[2].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.ExportTask = bool.Parse(chldNode.ChildNodes[3].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.ExportNotes = bool.Parse(chldNode.ChildNodes[4].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.ExportJournals = bool.Parse(chldNode.ChildNodes[5].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
            }
            else
                Settings.GeneralSettings.m_bApplyCategories = false;

        }
        #endregion

        #region Attachment Settings
        /// <summary>
        /// method to set create attachment folder settings
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetCreateAttachmentFolderSettings(System.Xml.XmlNode chldNode)
        {
            // No try here. A missing node or non-boolean text throws to the caller, which in
            // GetPDFAdvanceSettings skips the header/footer, delimiter and file-type reads.
            Settings.GeneralSettings.m_bCreateFolderforAttach = bool.Parse(chldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
        }

        /// <summary>
        /// method to get page header and footer text settings
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetPageHeaderFooterTextSettings(XmlNode chldNode)
        {
            try
            {
                // Header and footer are read from indexes 11 and 12 of the layout node itself, not
                // from a section node. If the footer read fails, the header already stored is
                // kept.
                Settings.GeneralSettings.m_strPageHeaderText = chldNode.ChildNodes[11].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                Settings.GeneralSettings.m_strPageFooterText = chldNode.ChildNodes[12].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
            }
            catch
            {
                //for backward compatibility
            }
        }


        /// <summary>
        /// method to get attachment file type settings
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetAttachmentFiletypeSettings(System.Xml.XmlNode chldNode)
        {

            // This uses the same exact "true" gate as the category reader, so any other text turns
            // the filter off and keeps the previous per-type flags.
            if (chldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToLower() == "true")
            {
                Settings.GeneralSettings.m_bApplyAttachmentFilter = true;
                // There are 24 file-type flags at fixed indexes 0–23. Inserting or reordering a
                // child in the XML shifts every flag after it. A failure part way leaves the
                // filter enabled with only the earlier flags updated.
                Settings.GeneralSettings.AttachmentPdf = bool.Parse(chldNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentXls = bool.Parse(chldNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentXlsx = bool.Parse(chldNode.ChildNodes[2].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentDoc = bool.Parse(chldNode.ChildNodes[3].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentDocx = bool.Parse(chldNode.ChildNodes[4].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentRtf = bool.Parse(chldNode.ChildNodes[5].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentText = bool.Parse(chldNode.ChildNodes[6].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentJpg = bool.Parse(chldNode.ChildNodes[7].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentJpeg = bool.Parse(chldNode.ChildNodes[8].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentGif = bool.Parse(chldNode.ChildNodes[9].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentPng = bool.Parse(chldNode.ChildNodes[10].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentBmp = bool.Parse(chldNode.ChildNodes[11].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentTif = bool.Parse(chldNode.ChildNodes[12].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentTiff = bool.Parse(chldNode.ChildNodes[13].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentDib = bool.Parse(chldNode.ChildNodes[14].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentPpt = bool.Parse(chldNode.ChildNodes[15].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentPptx = bool.Parse(chldNode.ChildNodes[16].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentHtml = bool.Parse(chldNode.ChildNodes[17].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentHtm = bool.Parse(chldNode.ChildNodes[18].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentMdb = bool.Parse(chldNode.ChildNodes[19].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentAccdb = bool.Parse(chldNode.ChildNodes[20].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentMsg = bool.Parse(chldNode.ChildNodes[21].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentEml = bool.Parse(chldNode.ChildNodes[22].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                Settings.GeneralSettings.AttachmentCsv = bool.Parse(chldNode.ChildNodes[23].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
            }
            else
                Settings.GeneralSettings.m_bApplyAttachmentFilter = false;

        }

        /// <summary>
        /// Stores the attachment naming convention as raw text. A missing node or attribute throws
        /// to the caller.
        /// </summary>
        private void GetAttachmentNamingConventionSettings(System.Xml.XmlNode chldNode)
        {
            Settings.GeneralSettings.m_strAttachmentNamingConvention = chldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
        }

        /// <summary>
        /// method to get date control settings from xml file
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetDateControlSettings(System.Xml.XmlNode chldNode)
        {

            // This is enabled only by "true" in any letter case. Otherwise the filter flag is
            // cleared and both date lists keep their previous contents.
            if (chldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToLower() == "true")
            {
                Settings.GeneralSettings.m_bApplyDateFilter = true;
                if (chldNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString() != null && chldNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString() != null)
                {
                    // Both lists are cleared before they are refilled, so stored ranges are
                    // replaced rather than added to.
                    Settings.GeneralSettings.FromDateRange.Clear();
                    // The text is split on commas and every piece except the last is parsed. For
                    // example, "25-12-2020," gives one date, while "25-12-2020" with no trailing
                    // comma gives none.
                    string[] strFromDate = chldNode.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString().Split(',');
                    if (strFromDate != null)
                    {
                        for (int f = 0; f < strFromDate.Length - 1; f++)
                        {
                            DateTime dtFromDate = new DateTime();
                            string[] arrDate = strFromDate[f].ToString().Split('-');
                            if (arrDate != null)
                            {
                                // A piece with six dash-separated parts is read as
                                // day-month-year-hour-minute-second. For example,
                                // "25-12-2020-08-30-00" gives 25 Dec 2020 08:30:00. Any other
                                // count uses only the first three parts as a date at midnight.
                                if (arrDate.Length == 6)
                                {
                                    // Fewer than three parts, non-numeric text or an impossible
                                    // date throws to the caller and leaves the list partly filled.
                                    dtFromDate = new DateTime(int.Parse(arrDate[2]), int.Parse(arrDate[1]), int.Parse(arrDate[0]), int.Parse(arrDate[3]), int.Parse(arrDate[4]), int.Parse(arrDate[5]));
                                }
                                else
                                {
                                    dtFromDate = new DateTime(int.Parse(arrDate[2]), int.Parse(arrDate[1]), int.Parse(arrDate[0]));
                                }
                            }
                            Settings.GeneralSettings.FromDateRange.Add(dtFromDate);
                        }
                    }
                    // The To list is parsed the same way and independently, and nothing checks
                    // that the From and To lists have the same length or order.
                    Settings.GeneralSettings.ToDateRange.Clear();
                    string[] strToDate = chldNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString().Split(',');
                    if (strToDate != null)
                    {
                        for (int f = 0; f < strToDate.Length - 1; f++)
                        {
                            DateTime dtToDate = new DateTime();
                            string[] arrDate = strToDate[f].ToString().Split('-');
                            if (arrDate != null)
                            {
                                if (arrDate.Length == 6)
                                {
                                    dtToDate = new DateTime(int.Parse(arrDate[2]), int.Parse(arrDate[1]), int.Parse(arrDate[0]), int.Parse(arrDate[3]), int.Parse(arrDate[4]), int.Parse(arrDate[5]));
                                }
                                else
                                {
                                    dtToDate = new DateTime(int.Parse(arrDate[2]), int.Parse(arrDate[1]), int.Parse(arrDate[0]));
                                }
                            }
                            Settings.GeneralSettings.ToDateRange.Add(dtToDate);
                        }
                    }
                }
            }
            else
                Settings.GeneralSettings.m_bApplyDateFilter = false;
        }


        #endregion
        #region Split Control Settings
        /// <summary>
        /// method to get split control settings
        /// </summary>
        /// <param name="chldNode"></param>
        private void GetSplitControlSettings(System.Xml.XmlNode chldNode)
        {
            // When the value is not "true", m_bApplySplitLimit is not reset and keeps whatever it
            // held before.
            if (chldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToLower() == "true")
            {
                // Child 1 is passed as the size type and child 2 as the size, in that order, and
                // CalculateSplitSize computes the byte limit from them.
                Settings.GeneralSettings.m_bApplySplitLimit = true;

                //calculate size 
                CalculateSplitSize(chldNode.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value, chldNode.ChildNodes[2].Attributes[Settings.XMLDoc.m_strAttribValue].Value);
            }
        }

        /// <summary>
        /// method to calculate split size
        /// </summary>
        /// <param name="p_strSizeType"></param>
        /// <param name="p_strSize"></param>
        private void CalculateSplitSize(string p_strSizeType, string p_strSize)
        {

            long size = 0;
            // The size must be integer text, so "1.5" throws a FormatException to the caller.
            // Rounding the parsed int leaves it unchanged.
            decimal decSize = decimal.Round(int.Parse(p_strSize));

            // Sizes of 100 or more are taken as megabytes less 102400 bytes. For example, 500
            // gives 524288000 − 102400 = 524185600.
            if (decSize >= 100)
            {
                Int64 intsubtract = 102400;
                size = (Int64)decSize * 1024 * 1024 - intsubtract;
            }
            else
            {
                // Sizes below 100 are taken as gigabytes less 104857600 bytes. For example, 2
                // gives 2147483648 − 104857600 = 2042626048.
                Int64 intsubtract = 104857600;
                size = (Int64)decSize * 1024 * 1024 * 1024 - intsubtract;
            }

            // The size is computed before this range check but only stored when it is between 1
            // and MAX_SPLIT_LIMIT. Out-of-range input, including zero, leaves the previous limit
            // in place while the split flag is already true.
            if (decSize <= 0 || decSize > Settings.Constant.MAX_SPLIT_LIMIT)
            {
                return;
            }
            else
                Settings.GeneralSettings.m_lngPSTSplitLimit = size;
        }
        #endregion

        #region Delimiters Control Settings

        /// <summary>
        /// Stores the section's value attribute as the delimiter. Any failure is logged and leaves
        /// the previous delimiter unchanged.
        /// </summary>
        private void GetDelimitersSettings(System.Xml.XmlNode chldNode)
        {
            try
            {
                // The delimiter text is stored without trimming or validation, so an empty value
                // attribute gives an empty delimiter.
                Settings.GeneralSettings.strDelimiter = chldNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError("ExportOptionView", "GetNamingConventionSettings", ex.Message);
            }
        }

        #endregion
    }
}
