/*
 * Copies the values of the export form's option controls into the settings XML document held in
 * m_xmlDoc, saves that document to the path in XMLDoc.m_strBasicExportSettings, and reads it back
 * into the form. Each control saver takes one user control from a dictionary keyed by setting
 * name. It finds the first element named after the export type plus XMLDoc.m_strAttribSetting,
 * with "Advance" added or swapped in for some types. It then rewrites the value attributes of the
 * child whose name attribute matches, and saves the whole file. The general-setting savers do the
 * same against the general settings element, and SaveAllExportSettings calls them in a fixed order
 * from the static GeneralSettings values. ReadAllExportSettings reloads the file and passes each
 * child of the chosen type's element to a per-setting reader.
 */
using static ExportModule.Settings;
using ExportModule.UserControls;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace ExportModule
{
    public partial class ExportSettings : Form
    {
        #region SaveAllSettings

        /// <summary>
        /// Writes page size, orientation and font choices from the PaperPreference control into the
        /// PageSettings child of the export type's settings element. "PDF" and "PRINT" become
        /// "PDFAdvance" and "PRINTAdvance"; any other type is used as given. If no element has that
        /// name, f_nodeList[0] is null and reading its ChildNodes throws. The exception is logged
        /// and nothing is saved.
        /// </summary>
        private void SavePaperPreferenceValueToXml(Dictionary<string, object> p_objValue, string f_TempExportType)
        {
            // This placeholder is always replaced by TryGetValue, which sets it to null when the
            // key is missing, so a missing control means nothing is written.
            object obj_ExportControl = new object();
            try
            {
                p_objValue.TryGetValue("PaperPreference", out obj_ExportControl);
                if (obj_ExportControl != null)
                {
                    // A value of another type under this key throws InvalidCastException here,
                    // which the outer catch logs. The field is shared with the rest of the form
                    // and is reset to null in finally.
                    m_objPaperPreference = (PaperPreference)obj_ExportControl;
                    if (f_TempExportType == "PDF" || f_TempExportType == "PRINT")
                        f_TempExportType = f_TempExportType + "Advance";
                    // GetElementsByTagName matches element names, so for "PDF" the element
                    // searched is "PDFAdvance" followed by the setting suffix. Only the first
                    // match is used.
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + XMLDoc.m_strAttribSetting);
                    XmlNode settingsNode = f_nodeList[0];
                    foreach (XmlNode childNode in settingsNode.ChildNodes)
                    {
                        // A child without the name attribute makes the Attributes indexer return
                        // null, and reading Value then throws. In that case every change made so
                        // far stays only in memory.
                        if (childNode.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "PageSettings" && childNode.HasChildNodes)
                        {
                            // A null SelectedItem throws here, before the Save call below. Values
                            // changed earlier stay in m_xmlDoc and reach the file on the next Save
                            // made by any method.
                            childNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objPaperPreference.cmBoxPageSize.SelectedItem.ToString();
                            if (childNode.HasChildNodes)
                            {
                                foreach (XmlNode childNodes in childNode.ChildNodes)
                                {
                                    // Each grandchild is matched by its name attribute. The
                                    // orientation flags are stored as bool.ToString(), giving
                                    // "True" or "False".
                                    if (childNodes.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "Landscape") childNodes.Attributes[XMLDoc.m_strAttribValue].Value = m_objPaperPreference.rdbLandscape.Checked.ToString();
                                    else if (childNodes.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "Portrait") childNodes.Attributes[XMLDoc.m_strAttribValue].Value = m_objPaperPreference.rdbPortrait.Checked.ToString();
                                    else if (childNodes.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "FontSize") childNodes.Attributes[XMLDoc.m_strAttribValue].Value = m_objPaperPreference.PageFontSize.Value.ToString();
                                    else if (childNodes.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "FontColor")
                                    {
                                        // Font color errors are caught locally, so a missing
                                        // IsKnownColor or display attribute does not stop the
                                        // remaining children from being written. The value
                                        // attribute stores Color.GetHashCode() as decimal text.
                                        try
                                        {
                                            childNodes.Attributes["IsKnownColor"].Value = m_objPaperPreference.cmbx_pdf_fontcolor.BackColor.IsKnownColor.ToString();
                                            childNodes.Attributes[XMLDoc.m_strAttribDisplayValue].Value = m_objPaperPreference.cmbx_pdf_fontcolor.BackColor.Name.ToString();
                                            childNodes.Attributes[XMLDoc.m_strAttribValue].Value = m_objPaperPreference.cmbx_pdf_fontcolor.BackColor.GetHashCode().ToString();
                                        }
                                        catch
                                        {

                                        }
                                    }
                                    else if (childNodes.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "FontFamily") childNodes.Attributes[XMLDoc.m_strAttribValue].Value = m_objPaperPreference.SysCmbBoxPdfFont.SelectedItem.ToString();
                                }
                            }
                            // The file is saved once after all grandchildren are updated. The
                            // break then stops the search at the first PageSettings node that has
                            // children.
                            m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
                            break;
                        }
                    }
                }
            }
            catch (Exception m_objEx)
            {
                // Every control saver in this file logs under the tag "ExportOptionView" with its
                // own method name, and then returns normally.
                m_objLogFile.LogError("ExportOptionView", "SavePaperPreferenceValueToXml", m_objEx.Message);
            }
            finally
            {
                // Clearing the shared field in finally runs on success, on a caught error and on
                // an early return alike.
                m_objPaperPreference = null;
                obj_ExportControl = null;
            }
        }

        /// <summary>
        /// Writes the four margin text boxes into the PaperMargin child of the export type's
        /// element. It maps the type the same way as the paper preference saver.
        /// </summary>
        private void SavePaperMarginControlValueToXml(Dictionary<string, object> p_objValue, string f_TempExportType)
        {
            object obj_ExportControl = new object();
            try
            {
                p_objValue.TryGetValue("PaperMargin", out obj_ExportControl);
                if (obj_ExportControl != null)
                {
                    m_objPaperMargin = (PaperMargin)obj_ExportControl;
                    // When the control reports invalid settings, the method returns before
                    // touching the XML. The finally block still clears the field.
                    if (m_objPaperMargin.m_boolInvalidSettings) return;
                    if (f_TempExportType == "PDF" || f_TempExportType == "PRINT")
                        f_TempExportType = f_TempExportType + "Advance";
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + XMLDoc.m_strAttribSetting);
                    XmlNode settingsNode = f_nodeList[0];
                    foreach (XmlNode settingNode in settingsNode.ChildNodes)
                    {
                        if (settingNode.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "PaperMargin" && settingNode.HasChildNodes)
                        {
                            foreach (XmlNode childNode in settingNode.ChildNodes)
                            {

                                // Children are matched by name attribute. A name other than Top,
                                // Bottom, Left or Right is left unchanged.
                                switch (childNode.Attributes[XMLDoc.m_strAttribName].Value)
                                {
                                    // Margins are copied as the raw text box text, with no number
                                    // check in this method.
                                    case "Top": { childNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objPaperMargin.tbxTopMargin.Text; break; }
                                    case "Bottom": { childNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objPaperMargin.tbxBottomMargin.Text; break; }
                                    case "Left": { childNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objPaperMargin.tbxLeftMargin.Text; break; }
                                    case "Right": { childNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objPaperMargin.tbxRightMargin.Text; break; }
                                }
                            }
                            m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
                            break;
                        }

                    }
                }
            }
            catch (Exception m_objEx)
            {
                m_objLogFile.LogError("ExportOptionView", "SavePaperMarginControlValueToXml", m_objEx.Message);
            }
            finally
            {
                m_objPaperMargin = null;
                obj_ExportControl = null;
            }
        }

        /// <summary>
        /// Saves the vCard version radio buttons and the merge checkbox, taking the control from
        /// the key "VCARDAdvance". The export type is used exactly as passed, with no "Advance"
        /// mapping.
        /// </summary>
        private void SaveVcardVersionControlValueToXml(Dictionary<string, object> p_objValue, string f_TempExportType)
        {
            object obj_ExportControl = new object();
            try
            {
                p_objValue.TryGetValue("VCARDAdvance", out obj_ExportControl);
                if (obj_ExportControl != null)
                {
                    m_objVcardVersion = (VcardVersion)obj_ExportControl;
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + XMLDoc.m_strAttribSetting);
                    XmlNode settingsNode = f_nodeList[0];
                    // The loop body ends in break, so only the first child of the settings element
                    // is ever written.
                    foreach (XmlNode childNode in settingsNode.ChildNodes)
                    {
                        // The writes are positional: the first grandchild of that child must hold
                        // v2, then v3, v4 and the merge flag in that order. A missing position
                        // gives a null node and throws, which is logged.
                        childNode.ChildNodes[0].ChildNodes[0].Attributes[XMLDoc.m_strAttribValue].Value = m_objVcardVersion.rdbv2.Checked.ToString();
                        childNode.ChildNodes[0].ChildNodes[1].Attributes[XMLDoc.m_strAttribValue].Value = m_objVcardVersion.rdbv3.Checked.ToString();
                        childNode.ChildNodes[0].ChildNodes[2].Attributes[XMLDoc.m_strAttribValue].Value = m_objVcardVersion.rdbv4.Checked.ToString();
                        childNode.ChildNodes[0].ChildNodes[3].Attributes[XMLDoc.m_strAttribValue].Value = m_objVcardVersion.sysChkMergeVcard.Checked.ToString();
                        m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
                        break;
                    }
                }
            }
            catch (Exception m_objEx)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveVcardVersionControlValueToXml", m_objEx.Message);
            }
            finally
            {
                m_objPaperMargin = null;
                obj_ExportControl = null;
            }
        }

        /// <summary>
        /// Writes the category filter checkbox and the six per-category checkboxes into every
        /// CategoriesFilterControl child. PDF maps to "PDFAdvance", EXCHANGE to "ExchangeAdvance"
        /// and Office365 to "Office365Advance". PRINT is not mapped here, so it looks up the plain
        /// "PRINT" element.
        /// </summary>
        private void SaveCategoryControlValueToXml(Dictionary<string, object> p_objValue, string f_TempExportType)
        {
            object obj_ExportControl = new object();
            try
            {
                p_objValue.TryGetValue("CategoriesFilterControl", out obj_ExportControl);
                if (obj_ExportControl != null)
                {
                    m_objCategoryControl = (CategoryControl)obj_ExportControl;
                    if (f_TempExportType == "PDF")
                        f_TempExportType = f_TempExportType + "Advance";
                    if (f_TempExportType == "EXCHANGE")
                        f_TempExportType = "ExchangeAdvance";
                    if (f_TempExportType == "Office365")
                        f_TempExportType = "Office365Advance";
                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + XMLDoc.m_strAttribSetting);
                    XmlNode settingsNode = f_nodeList[0];
                    // There is no break in this loop, so each matching child is updated and the
                    // file is saved once per match.
                    foreach (XmlNode categoryNode in settingsNode.ChildNodes)
                    {
                        if (categoryNode.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "CategoriesFilterControl")
                        {
                            // The master flag is written here and again after the inner loop,
                            // using the same bool.ToString() form of "True" or "False".
                            categoryNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objCategoryControl.sysChkFilterCategories.Checked.ToString();
                            foreach (XmlNode childNode in categoryNode.ChildNodes)
                            {
                                switch (childNode.Attributes[XMLDoc.m_strAttribName].Value)
                                {
                                    case "Mails":
                                        {
                                            // Category values use the lowercase literals "true"
                                            // and "false", while the master flag uses
                                            // bool.ToString() capitalisation. Code that reads
                                            // these back must accept both forms.
                                            if (m_objCategoryControl.sysChkBxMail.Checked) childNode.Attributes[XMLDoc.m_strAttribValue].Value = "true";
                                            else childNode.Attributes[XMLDoc.m_strAttribValue].Value = "false";
                                            break;
                                        }
                                    case "Contacts":
                                        {
                                            if (m_objCategoryControl.sysChkBxContacts.Checked) childNode.Attributes[XMLDoc.m_strAttribValue].Value = "true";
                                            else childNode.Attributes[XMLDoc.m_strAttribValue].Value = "false";
                                            break;
                                        }
                                    case "Calendars":
                                        {
                                            if (m_objCategoryControl.sysChkBxCalenders.Checked) childNode.Attributes[XMLDoc.m_strAttribValue].Value = "true";
                                            else childNode.Attributes[XMLDoc.m_strAttribValue].Value = "false";
                                            break;
                                        }
                                    case "Tasks":
                                        {
                                            if (m_objCategoryControl.sysChkBxTask.Checked) childNode.Attributes[XMLDoc.m_strAttribValue].Value = "true";
                                            else childNode.Attributes[XMLDoc.m_strAttribValue].Value = "false";
                                            break;
                                        }
                                    case "Journals":
                                        {
                                            if (m_objCategoryControl.sysChkBxJournals.Checked) childNode.Attributes[XMLDoc.m_strAttribValue].Value = "true";
                                            else childNode.Attributes[XMLDoc.m_strAttribValue].Value = "false";
                                            break;
                                        }
                                    case "Notes":
                                        {
                                            if (m_objCategoryControl.sysChkBxNotes.Checked) childNode.Attributes[XMLDoc.m_strAttribValue].Value = "true";
                                            else childNode.Attributes[XMLDoc.m_strAttribValue].Value = "false";
                                            break;
                                        }
                                }
                            }
                            categoryNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objCategoryControl.sysChkFilterCategories.Checked.ToString();
                            m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
                        }
                    }

                }
            }
            catch (Exception m_objEx)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveCategoryControlValueToXml", m_objEx.Message);
                // After logging, the partly edited document is saved anyway. If this Save throws,
                // that exception leaves the method, since it is not inside the try.
                m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
            }
            finally
            {
                m_objCategoryControl = null;
                obj_ExportControl = null;
            }
        }


        /// <summary>
        /// Writes the single date filter into the DateFilterControl child. It uses the same type
        /// mapping as the date range saver. The file is saved after the loop even when no matching
        /// child exists.
        /// </summary>
        private void SaveDateFilterControlValueToXml(Dictionary<string, object> p_objValue, string f_TempExportType)
        {
            object obj_ExportControl = new object();
            try
            {
                p_objValue.TryGetValue("DateFilterControl", out obj_ExportControl);
                if (obj_ExportControl != null)
                {
                    m_objDateFilterControl = (DateFilterControl)obj_ExportControl;
                    if (f_TempExportType == "PDF" || f_TempExportType == "PRINT")
                        f_TempExportType = f_TempExportType + "Advance";

                    if (f_TempExportType == "EXCHANGE")
                        f_TempExportType = "ExchangeAdvance";

                    if (f_TempExportType == "Office365")
                        f_TempExportType = "Office365Advance";

                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + XMLDoc.m_strAttribSetting);
                    XmlNode DateFilterNodes = f_nodeList[0];
                    foreach (XmlNode childNode in DateFilterNodes.ChildNodes)
                    {
                        if (childNode.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "DateFilterControl")
                        {

                            // When the filter checkbox is clear, only the flag is set to "false"
                            // and the loop stops. The stored FromDate and ToDate values keep their
                            // old contents.
                            if (m_objDateFilterControl.sysCheckBoxDateFilter.Checked)
                            {
                                if (childNode.HasChildNodes)
                                {
                                    foreach (XmlNode dateChildNode in childNode.ChildNodes)
                                    {
                                        // Date children are matched by element name, not by the
                                        // name attribute used elsewhere.
                                        if (dateChildNode.Name == "FromDate")
                                        {
                                            DateTime fromdate = m_objDateFilterControl.dateTimePickerFromDate.Value;
                                            // Dates are stored as day-month-year with no zero
                                            // padding. A picker value with Day 5 and Month 3
                                            // becomes "5-3-" followed by the four-digit year.
                                            dateChildNode.Attributes[XMLDoc.m_strAttribValue].Value = fromdate.Day.ToString() + "-" + fromdate.Month.ToString() + "-" + fromdate.Year.ToString();
                                        }
                                        else if (dateChildNode.Name == "ToDate")
                                        {
                                            // Writing a ToDate also resets the attribute named by
                                            // XMLDoc.m_strSameDates to "false".
                                            dateChildNode.Attributes[XMLDoc.m_strSameDates].Value = "false";
                                            DateTime todate = m_objDateFilterControl.dateTimePickerToDate.Value;
                                            dateChildNode.Attributes[XMLDoc.m_strAttribValue].Value = todate.Day.ToString() + "-" + todate.Month.ToString() + "-" + todate.Year.ToString();
                                        }
                                    }
                                }
                                childNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objDateFilterControl.sysCheckBoxDateFilter.Checked.ToString();
                            }
                            else
                            {
                                childNode.Attributes[XMLDoc.m_strAttribValue].Value = "false";
                                break;
                            }
                        }
                    }
                    m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
                }
            }
            catch (Exception m_objEx)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveDateFilterControlValueToXml", m_objEx.Message);
                m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
            }
            finally
            {
                m_objDateFilterControl = null;
                obj_ExportControl = null;
            }
        }
        /// <summary>
        /// Writes the list of date ranges into the DateRangeControl child. It takes the dates from
        /// the static GeneralSettings lists, not from the control's grid rows.
        /// </summary>
        private void SaveDateRangeControlValueToXml(Dictionary<string, object> p_objValue, string f_TempExportType)
        {
            object obj_ExportControl = new object();
            try
            {
                p_objValue.TryGetValue("DateRangeControl", out obj_ExportControl);
                if (obj_ExportControl != null)
                {
                    m_objDataRangeControl = (DateRangeControl)obj_ExportControl;
                    if (f_TempExportType == "PDF" || f_TempExportType == "PRINT")
                        f_TempExportType = f_TempExportType + "Advance";

                    if (f_TempExportType == "EXCHANGE")
                        f_TempExportType = "ExchangeAdvance";

                    if (f_TempExportType == "Office365")
                        f_TempExportType = "Office365Advance";

                    f_nodeList = m_xmlDoc.GetElementsByTagName(f_TempExportType + XMLDoc.m_strAttribSetting);
                    XmlNode DateRangeNodes = f_nodeList[0];
                    foreach (XmlNode childNode in DateRangeNodes.ChildNodes)
                    {
                        if (childNode.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "DateRangeControl")
                        {
                            if (m_objDataRangeControl.checkBox_DateRange.Checked)
                            {
                                // An empty grid clears both shared lists and turns off
                                // GeneralSettings.m_bApplyDateFilter. The FromDate and ToDate
                                // attributes written below then end up empty. These static changes
                                // persist beyond this call.
                                if (m_objDataRangeControl.DataGrid_DateRange.Rows.Count == 0)
                                {
                                    GeneralSettings.FromDateRange.Clear();
                                    GeneralSettings.ToDateRange.Clear();
                                    GeneralSettings.m_bApplyDateFilter = false;
                                }

                                if (childNode.HasChildNodes)
                                {
                                    foreach (XmlNode dateNode in childNode.ChildNodes)
                                    {
                                        if (dateNode.Name == "FromDate")
                                        {
                                            // The attribute is reset and then each date is
                                            // appended with a trailing comma. Two from-dates
                                            // therefore give "d-m-yyyy,d-m-yyyy,", ending with a
                                            // comma.
                                            dateNode.Attributes[XMLDoc.m_strAttribValue].Value = "";
                                            // count for from dates;
                                            for (int i = 0; i < GeneralSettings.FromDateRange.Count; i++)
                                            {
                                                // From and to dates are written from two separate
                                                // lists. A range's start and end pair up only by
                                                // their index in those lists.
                                                DateTime fromDate = GeneralSettings.FromDateRange[i];
                                                dateNode.Attributes[XMLDoc.m_strAttribValue].Value += fromDate.Day.ToString() + "-" + fromDate.Month.ToString() + "-" + fromDate.Year.ToString() + ",";
                                            }
                                        }
                                        else if (dateNode.Name == "ToDate")
                                        {
                                            dateNode.Attributes[XMLDoc.m_strAttribValue].Value = "";
                                            // count for to dates;
                                            for (int i = 0; i < GeneralSettings.ToDateRange.Count; i++)
                                            {
                                                DateTime toDate = GeneralSettings.ToDateRange[i];
                                                dateNode.Attributes[XMLDoc.m_strAttribValue].Value += toDate.Day.ToString() + "-" + toDate.Month.ToString() + "-" + toDate.Year.ToString() + ",";
                                            }
                                        }
                                    }
                                }
                                childNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objDataRangeControl.checkBox_DateRange.Checked.ToString();
                            }
                            else
                            {
                                // With the checkbox clear, the flag becomes "false", both date
                                // attributes are emptied, and the search stops at this child.
                                childNode.Attributes[XMLDoc.m_strAttribValue].Value = "false";
                                if (childNode.HasChildNodes)
                                {
                                    foreach (XmlNode dateNode in childNode.ChildNodes)
                                    {
                                        if (dateNode.Name == "FromDate")
                                        {
                                            dateNode.Attributes[XMLDoc.m_strAttribValue].Value = "";
                                        }
                                        else if (dateNode.Name == "ToDate")
                                        {
                                            dateNode.Attributes[XMLDoc.m_strAttribValue].Value = "";
                                        }
                                    }
                                }
                                break;
                            }

                        }
                    }
                    m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
                }
            }
            catch (Exception m_objEx)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveDateRangeControlValueToXml", m_objEx.Message);
                m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
            }
            finally
            {
                m_objDataRangeControl = null;
                obj_ExportControl = null;
            }
        }
        /// <summary>
        /// Saves the naming convention selections and the delimiter choice. It returns true if
        /// either part reached a Save call, including a save made before a later error.
        /// </summary>
        private bool SaveNamingConventionValueToXml(Dictionary<string, object> p_objValue, string p_strExportType)
        {
            object obj_ExportControl = new object();
            bool bSaved = false;
            try
            {
                p_objValue.TryGetValue("NamingConvention", out obj_ExportControl);


                if (obj_ExportControl != null)
                {
                    m_objNamingControl = (NamingConvention)obj_ExportControl;
                    if (p_strExportType == "PDF" || p_strExportType == "PRINT")
                        p_strExportType = p_strExportType + "Advance";
                    f_nodeList = m_xmlDoc.GetElementsByTagName(p_strExportType + XMLDoc.m_strAttribSetting);
                    XmlNode settingsNode = f_nodeList[0];
                    // The name attribute of the found element must equal the mapped export type.
                    // If it does not, the naming part is skipped but the delimiter part below
                    // still runs.
                    if (settingsNode.Attributes[XMLDoc.m_strAttribName].Value.ToString() == p_strExportType)
                    {
                        if (settingsNode.HasChildNodes)
                        {
                            foreach (XmlNode node in settingsNode.ChildNodes)
                            {
                                if (node.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "NamingConvention")
                                {
                                    // The null-conditional returns null when nothing is selected,
                                    // so an empty combo box does not throw here.
                                    node.Attributes[XMLDoc.m_strAttribValue].Value = m_objNamingControl.cmbNamingConvention.SelectedItem?.ToString();
                                    if (node.HasChildNodes)
                                    {
                                        foreach (XmlNode childNode in node.ChildNodes)
                                        {
                                            // The comparison is already a bool, so
                                            // Convert.ToBoolean returns it unchanged. Mail
                                            // children take the main combo box and calendar
                                            // children take the calendar combo box.
                                            if (Convert.ToBoolean(childNode.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "NamingConventionMail"))
                                            {
                                                childNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objNamingControl.cmbNamingConvention.SelectedItem?.ToString();
                                            }
                                            else if (Convert.ToBoolean(childNode.Attributes[XMLDoc.m_strAttribName].Value.ToString() == "NamingConventionCalendar"))
                                            {
                                                childNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objNamingControl.cmbNamingConventionForCalendars.SelectedItem?.ToString();
                                            }
                                        }
                                    }
                                    m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
                                    bSaved = true;
                                    break;
                                }

                            }
                        }
                    }
                }
                // The delimiter update runs whether or not the NamingConvention key was present.
                // Its elements come from XMLDoc.m_xmlDoc, while the Save call writes m_xmlDoc.
                XmlNodeList list = XMLDoc.m_xmlDoc.GetElementsByTagName("DelimitersSettings");
                foreach (XmlNode delimitersNode in list)
                {
                    // Enumerating an XmlNode yields its child nodes. The break exits only this
                    // inner loop, so every DelimitersSettings element gets its first Delimiters
                    // child updated.
                    foreach (XmlNode delimiterNode in delimitersNode)
                    {
                        if (delimiterNode.Attributes[XMLDoc.m_strAttribName].Value == "Delimiters")
                        {
                            // There is no null check here, unlike the naming combo boxes above. A
                            // null naming control or an empty delimiter selection throws, and the
                            // error is logged.
                            delimiterNode.Attributes[XMLDoc.m_strAttribValue].Value = m_objNamingControl.cmb_Delimier.SelectedItem.ToString();
                            m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
                            bSaved = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception m_objEx)
            {
                m_objLogFile.LogError("ExportOptionView", "SaveNamingConventionValueToXml", m_objEx.Message);
                // bSaved is not reset on error, so the method can return true after a partial
                // failure.
                m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
            }
            finally
            {

                m_objNamingControl = null;
                obj_ExportControl = null;
            }
            return bSaved;
        }
        /// <summary>
        /// Writes the chosen export type into the SelectedExportType child of the general settings
        /// element. The file is saved even if no such child exists. Any exception, including a
        /// missing element, is swallowed without logging.
        /// </summary>
        public void saveSelectedExportTypeInXml(string f_strFileType)
        {
            try
            {
                XmlNodeList nodeList = m_xmlDoc.GetElementsByTagName(XMLDoc.m_strGeneralSettings + XMLDoc.m_strAttribSetting);
                XmlNode settingsNode = nodeList[0];
                foreach (XmlNode settingNode in settingsNode.ChildNodes)
                {
                    if (settingNode.Attributes[XMLDoc.m_strAttribName].Value == "SelectedExportType")
                    {
                        settingNode.Attributes[XMLDoc.m_strAttribValue].Value = f_strFileType;
                        break;
                    }
                }
                m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// This method has no exception handling, so a missing element or attribute reaches the
        /// caller. The value is stored as "True" or "False".
        /// </summary>
        public void SaveUseOutlookChkBxValuetoXML(bool f_IsChkbxChecked)
        {
            f_nodeList = m_xmlDoc.GetElementsByTagName(XMLDoc.m_strGeneralSettings + XMLDoc.m_strAttribSetting);
            XmlNode settingsNode = f_nodeList[0];
            if (settingsNode.HasChildNodes)
            {
                foreach (XmlNode childNode in settingsNode.ChildNodes)
                {
                    if (childNode.Attributes[XMLDoc.m_strAttribName].Value == "UseOutlook")
                    {
                        childNode.Attributes[XMLDoc.m_strAttribValue].Value = f_IsChkbxChecked.ToString();
                        break;
                    }
                }

            }
            m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
        }

        /// <summary>
        /// Follows the same pattern as the UseOutlook saver: the first SkipSystemFolder child gets
        /// the flag, and errors go to the caller.
        /// </summary>
        public void SaveSkipSystemFolderChkBxValuetoXML(bool f_IsChkbxChecked)
        {
            f_nodeList = m_xmlDoc.GetElementsByTagName(XMLDoc.m_strGeneralSettings + XMLDoc.m_strAttribSetting);
            XmlNode settingsNode = f_nodeList[0];
            if (settingsNode.HasChildNodes)
            {
                foreach (XmlNode childNode in settingsNode.ChildNodes)
                {
                    if (childNode.Attributes[XMLDoc.m_strAttribName].Value == "SkipSystemFolder")
                    {
                        childNode.Attributes[XMLDoc.m_strAttribValue].Value = f_IsChkbxChecked.ToString();
                        break;
                    }
                }

            }
            m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
        }

        /// <summary>
        /// The path is stored as given, with no check. An empty string is written as an empty
        /// attribute value.
        /// </summary>
        public void UpdateDestinationFolderPathInXml(string p_DestinationFolderPath)
        {
            f_nodeList = m_xmlDoc.GetElementsByTagName(XMLDoc.m_strGeneralSettings + XMLDoc.m_strAttribSetting);
            XmlNode settingsNode = f_nodeList[0];
            if (settingsNode.HasChildNodes)
            {
                foreach (XmlNode childNode in settingsNode.ChildNodes)
                {
                    if (childNode.Attributes[XMLDoc.m_strAttribName].Value == "DestinationPath")
                    {
                        childNode.Attributes[XMLDoc.m_strAttribValue].Value = p_DestinationFolderPath;
                        break;
                    }
                }
            }
            m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
        }



        /// <summary>
        /// Stores the CSV path in the description attribute, not the value attribute, of the
        /// ProvideCSV child under ExportExchangeControl. This element is the plain "EXCHANGE" one,
        /// not "ExchangeAdvance". The first break ends the child search and the second ends the
        /// control search.
        /// </summary>
        internal void SaveMailboxMappingCSVtoXML(string p_CSVFilePath)
        {
            XmlNodeList nodeList = m_xmlDoc.GetElementsByTagName("EXCHANGE" + XMLDoc.m_strAttribSetting);
            XmlNode exchangeNode = nodeList[0];
            foreach (XmlNode childNode in exchangeNode.ChildNodes)
            {
                if (childNode.Attributes[XMLDoc.m_strAttribName].Value == "ExportExchangeControl")
                {
                    foreach (XmlNode exportChildNode in childNode)
                    {
                        if (exportChildNode.Attributes[XMLDoc.m_strAttribName].Value == "ProvideCSV")
                        {
                            exportChildNode.Attributes[XMLDoc.m_strAttribDiscription].Value = p_CSVFilePath;
                            break;
                        }
                    }
                    break;
                }
            }
            m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
        }

        /// <summary>
        /// Works like a radio group: the option that matches the flag is set to "true" and every
        /// other child of ExportExchangeControl to "false". True selects ProvideCSV and false
        /// selects EnterDestinationMailbox.
        /// </summary>
        internal void SaveIsCSVOptoinSelected(bool p_bIsCSVOptionSelected)
        {
            XmlNodeList nodeList = m_xmlDoc.GetElementsByTagName("EXCHANGE" + XMLDoc.m_strAttribSetting);
            XmlNode exchangeNode = nodeList[0];
            foreach (XmlNode childNode in exchangeNode.ChildNodes)
            {
                if (childNode.Attributes[XMLDoc.m_strAttribName].Value == "ExportExchangeControl")
                {
                    foreach (XmlNode exportChildNode in childNode)
                    {
                        if (p_bIsCSVOptionSelected)
                        {
                            // The static flag is set inside the child loop. If
                            // ExportExchangeControl has no children, Constant.m_IsCSVOptonSelected
                            // keeps its previous value.
                            Constant.m_IsCSVOptonSelected = true;
                            if (exportChildNode.Attributes[XMLDoc.m_strAttribName].Value == "ProvideCSV")
                            {
                                exportChildNode.Attributes[XMLDoc.m_strAttribValue].Value = "true";
                            }
                            else exportChildNode.Attributes[XMLDoc.m_strAttribValue].Value = "false";
                        }
                        else
                        {
                            Constant.m_IsCSVOptonSelected = false;
                            if (exportChildNode.Attributes[XMLDoc.m_strAttribName].Value == "EnterDestinationMailbox")
                            {
                                exportChildNode.Attributes[XMLDoc.m_strAttribValue].Value = "true";
                            }
                            else exportChildNode.Attributes[XMLDoc.m_strAttribValue].Value = "false";
                        }
                    }
                    break;
                }
            }
            m_xmlDoc.Save(XMLDoc.m_strBasicExportSettings);
        }

        #endregion


        /// <summary>
        /// The export button only persists settings through SaveAllExportSettings. Any exception it
        /// meets is swallowed there, so the caller cannot tell whether saving succeeded.
        /// </summary>
        internal void ExportBtnClicked()
        {
            SaveAllExportSettings();
        }
        #region SaveAllExportSettings
        /// <summary>
        /// Each step saves the file itself. An exception thrown by the UseOutlook,
        /// SkipSystemFolder, destination or Exchange savers stops the steps after it, and nothing
        /// reports the stop.
        /// </summary>
        private void SaveAllExportSettings()
        {
            try
            {
                saveSelectedExportTypeInXml(GeneralSettings.m_strSelectedExportType);
                UpdateDestinationFolderPathInXml(GeneralSettings.m_strDestinationFolderPath);
                SaveSkipSystemFolderChkBxValuetoXML(GeneralSettings.m_bSkipSystemFolder);
                SaveUseOutlookChkBxValuetoXML(GeneralSettings.m_bUseOutlook);
                // Both branches pass m_strExchUseCSV to SaveIsCSVOptoinSelected, so a destination
                // mailbox choice reaches the EnterDestinationMailbox branch inside that method,
                // and the CSV path is written only when the flag is set.
                if (GeneralSettings.m_strExchUseCSV)
                {
                    // The CSV flag is written before the path, so the ProvideCSV option is marked
                    // selected even if writing the path later throws.
                    SaveIsCSVOptoinSelected(GeneralSettings.m_strExchUseCSV);
                    SaveMailboxMappingCSVtoXML(GeneralSettings.m_strExchCSVFilePath);
                }
                else SaveIsCSVOptoinSelected(GeneralSettings.m_strExchUseCSV);
            }
            catch (Exception)
            {

            }
        }
        #endregion

        #region Read Export Settings from XML File
        /// <summary>
        /// The reload runs first. If it throws, GetAllExportSettings is never called and the
        /// exception is swallowed, leaving the current settings untouched.
        /// </summary>
        internal void ReadAllExportSettings(ExportAs p_ExportAs)
        {
            try
            {
                LoadExportSettingsXml();
                GetAllExportSettings(p_ExportAs);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// EXCHANGE and Office365 read their "Advance" elements. Every other type uses the enum
        /// name as text, so ExportAs.PDF reads the plain "PDF" element, not the "PDFAdvance" one
        /// the savers write.
        /// </summary>
        public void GetAllExportSettings(ExportAs p_ExportAs)
        {
            try
            {
                XmlNodeList nodeList = null;
                if (p_ExportAs == ExportAs.EXCHANGE)
                    nodeList = m_xmlDoc.GetElementsByTagName("ExchangeAdvance" + XMLDoc.m_strAttribSetting);
                else if (p_ExportAs == ExportAs.Office365)
                    nodeList = m_xmlDoc.GetElementsByTagName("Office365Advance" + XMLDoc.m_strAttribSetting);
                else
                    nodeList = m_xmlDoc.GetElementsByTagName(p_ExportAs + XMLDoc.m_strAttribSetting);
                // With no matching element this is null. The foreach below then throws, and the
                // catch swallows it before any reader runs.
                XmlNode settingsNode = nodeList[0];
                // A type without a naming convention of its own (vCard, CSV...) names by subject, not by
                // the convention read for the type picked before it.
                GeneralSettings.m_strNamingConvention = string.Empty;
                // Children are sent to a reader by name attribute, and names not listed are
                // ignored. PDFAdvance and PRINTAdvance share one reader.
                foreach (XmlNode settingNode in settingsNode)
                {
                    switch (settingNode.Attributes[XMLDoc.m_strAttribName].Value)
                    {
                        case "PageSettings": { GetPageSettings(settingNode); break; }
                        case "PaperMargin": { GetPaperMarginSettings(settingNode); break; }
                        case "DateFilterControl": { GetDateControlSettings(settingNode); break; }
                        case "NamingConvention": { GetNamingConventionSettings(settingNode); break; }
                        case "CategoriesFilterControl": { GetCategoryControlSettings(settingNode); break; }
                        case "PDFAdvance": { GetPDFAdvanceSettings(settingNode); break; }
                        case "PRINTAdvance": { GetPDFAdvanceSettings(settingNode); break; }
                        case "VCARDAdvance": { GetVcardnSettings(settingNode); break; }
                        case "SplitPSTControl": { GetSplitControlSettings(settingNode); break; }
                        case "LiveExchangeControl": { GetLiveExchangeSettings(settingNode); break; }
                    }
                }
            }
            catch (Exception)
            {

            }
        }


        #endregion
    }
}
