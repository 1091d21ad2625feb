/*
 * Builds the fast-search filter area and turns what the user enters there into a
 * QueryBuilderClass. At construction it reads MAIL criteria from an encrypted XML file next to the
 * executable, fills the 'Add Criteria' sub menu with them and places up to five of them as filter
 * rows. Each row is a FlowLayoutPanel named after its criterion; it holds an item-type picture
 * whose Tag carries the MessagingItemType, a label, one or more value controls, a conjunction
 * combo and a delete button. Choosing a menu entry adds a row and removes that entry from the
 * menu, and deleting a row puts the entry back. StartQueryBuilding reads every row into the shared
 * builder, StratQuerryBuildingForGlobalSearch builds a fresh builder from a single string, and the
 * events at the end tell the host about key presses, clicks, new rows and refreshes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using TORTEZA.MailExaminerCommon;
using Logger;
using System.Diagnostics;
using DevComponents.DotNetBar;
using RalneLio.Tools.OutlookComponent.Classes;

namespace SelriVel.Search.FastSearch
{
    /// <summary>
    /// This class defines the functionality regarding 
    /// the filter button click event
    /// </summary>
    public partial class FilterUserControl : UserControl
    {
        #region Variables

        /// <summary>
        /// Passed as the class argument of the LogError calls in this class; being empty, log
        /// entries here are told apart by the function name argument alone.
        /// </summary>
        private string CLASS_NAME = "";

        /// <summary>
        /// The one builder filled by StartQueryBuilding. The same instance is returned on every
        /// call, so a caller that keeps an earlier result sees whatever the next call does to it.
        /// </summary>
        QueryBuilderClass m_objQueryBuilder = null;
        /// <summary>
        /// Outer key is the item type and inner key is the criterion Name read from the XML. The
        /// constructor adds only MAIL. Row panels carry that Name, and crossBtn_Click finds a row's
        /// criterion by the item type from its picture and then the panel name.
        /// </summary>
        Dictionary<MessagingItemType, Dictionary<string, FilterCriteria>> m_FilterCriteriaMainDictionary;
        private DevComponents.DotNetBar.Validator.Highlighter m_objhighlighter = new DevComponents.DotNetBar.Validator.Highlighter();

        /// <summary>
        /// The list order fixes the indices that reach the query builder: NONE is 0, OR is 1 and
        /// AND is 2. Conjunction combos are bound to an upper-cased copy of this list, and their
        /// SelectedIndex is passed on as a string, so choosing AND sends "2". Reordering the list
        /// changes what every saved or entered conjunction means.
        /// </summary>
        public static List<string> m_ConjunctionList = new List<string> { "NONE", "OR", "AND" };
        /// <summary>
        /// AddDefaultFilterControls compares this cap with the number of rows already present. With
        /// 5 here and eight criteria in the XML, the first five in dictionary order become rows and
        /// the other three stay as menu entries.
        /// </summary>
        private int m_intDefaultFilterCount = 5;// if this is set to 0 then no defaul filter will be load

        /// <summary>
        /// The width 80 is the base for part of the row width: date rows add 17 to it per picker
        /// and boolean rows add 120 to it.
        /// </summary>
        public static Size m_defaultSize = new Size(80, 21);
        /// <summary>
        /// Width 60 is added into the row width in addFilterControlsToPanel whenever the
        /// conjunction combo is created.
        /// </summary>
        private Size m_ConjunctionBoxSize = new Size(60, 21);
        /// <summary>
        /// Used both as the delete button size and as its share of the computed row width.
        /// </summary>
        private Size m_crossButtonSize = new Size(21, 21);

        /// <summary>
        /// Set in the constructor right after InitializeComponent. Every catch block in this class
        /// writes through it.
        /// </summary>
        private ExceptionLogger m_objExceptionLogger = null;

        #endregion Variables

        #region Constructor

        /// <summary>
        /// Initializes the FilterUserControl.
        /// </summary>
        public FilterUserControl()
        {
            // Must run first: the 'Add Criteria' sub menu (item 0 of BtnAddCriteria) and the row
            // host PnlDynamicControlFlowLayout are created here and used by the calls that follow.
            InitializeComponent();

            // The logger is obtained before the XML is read, so CreateFilterCriteriaDictionary can
            // log a missing file or bad nodes.
            m_objExceptionLogger = Common.CreateLogger.GetInstance();
            m_objQueryBuilder = new QueryBuilderClass();
            m_FilterCriteriaMainDictionary = new Dictionary<MessagingItemType, Dictionary<string, FilterCriteria>>();
            // Each element with tag "Index" becomes one MAIL criterion. If reading fails, the
            // stored value is null; the loops in the next two calls then throw inside their own
            // try blocks and log it.
            m_FilterCriteriaMainDictionary.Add(MessagingItemType.MAIL, CreateFilterCriteriaDictionary("Index", MessagingItemType.MAIL));

            // The menu is filled before the default rows are added because adding a row removes
            // its criterion from the menu. In the other order the default criteria would stay
            // listed in the menu as well.
            AddAllMenuItemInToolStrip();
            AddDefaultFilterControls(m_FilterCriteriaMainDictionary);
            // Hands the same dictionary instance to the builder, not a copy, so criteria known
            // here are the ones the builder sees.
            m_objQueryBuilder.m_FilterCriteriaMainDictionary = m_FilterCriteriaMainDictionary;

            SetResorcesToControl();
        }

        /// <summary>
        /// Create the FilterCriteria dictionary First string - Name of indexType Last string - 'Name','Display_name','Type'       
        /// </summary>
        /// <param name="p_TagName">Tagname of xml file</param>
        /// <returns></returns>
        private Dictionary<string, FilterCriteria> CreateFilterCriteriaDictionary(string p_TagName, MessagingItemType p_ItemType)
        {
            string FunctionName = "CreateFilterCriteriaDictionary";

            Dictionary<string, FilterCriteria> Sub_FilterCriteriaDictionary=null;

            XmlDocument m_XmlDocument = null;
            XmlNodeList m_XmlNodeList = null;
            TORTEZA.MailExaminerCommon.FileProtection objTORTEZAFileProtection = null;
            string strFileContent = null;
            string FilePath=null;

            try
            {
                // The path is built from the executable's folder, so it does not depend on the
                // current working directory.
                FilePath = Application.StartupPath + "\\XML\\IndexAttribute.xml";

                // A missing file is thrown here and caught by the outer catch below, so the method
                // logs and returns null instead of failing the constructor.
                if (!File.Exists(FilePath))
                {
                    throw new Exception("Indexing fields xml file could not be found at locaiton '" + FilePath + "'");                    
                }

                objTORTEZAFileProtection = new TORTEZA.MailExaminerCommon.FileProtection();
                // The file on disk is encrypted; FileProtection turns it into XML text. If that
                // text is empty, or no tag name is given, the block below is skipped and null is
                // returned without a log entry.
                strFileContent = objTORTEZAFileProtection.DecryptXMLFile(FilePath);


                if (string.IsNullOrEmpty(strFileContent) == false && String.IsNullOrEmpty(p_TagName) == false)
                {
                    m_XmlDocument = new XmlDocument();
                    // With no resolver, LoadXml does not fetch external DTDs or entities named in
                    // the decrypted text.
                    m_XmlDocument.XmlResolver = null;

                    m_XmlDocument.LoadXml(strFileContent);
                    // GetElementsByTagName matches elements at any depth, and the tag name
                    // comparison is case-sensitive.
                    m_XmlNodeList = m_XmlDocument.GetElementsByTagName(p_TagName);

                    // A file with no matching elements is treated as a failure: it is thrown,
                    // logged, and the method returns null.
                    if (m_XmlNodeList == null || m_XmlNodeList.Count == 0)
                    {
                        throw new Exception("Unable to find tag '" + p_TagName + "' in xml file.");
                    }

                    Sub_FilterCriteriaDictionary = new Dictionary<string, FilterCriteria>();

                    // Each node has its own try, so one bad node is logged and the rest are still
                    // read.
                    foreach (XmlNode lxn in m_XmlNodeList)
                    {
                        FilterCriteria FC = null;

                        try
                        {

                            // A node must carry all three attributes Name, Display_name and Type.
                            // A node missing any of them is skipped without a log entry.
                            if (lxn != null && lxn.Attributes["Name"] != null && lxn.Attributes["Name"].Value != null && lxn.Attributes["Display_name"] != null && lxn.Attributes["Display_name"].Value != null && lxn.Attributes["Type"] != null && lxn.Attributes["Type"].Value != null)
                            {
                                FC = new FilterCriteria();
                                FC.Name = lxn.Attributes["Name"].Value;
                                FC.Display_name = lxn.Attributes["Display_name"].Value;
                                FC.FieldType = lxn.Attributes["Type"].Value;
                                // Every criterion starts with this flag false.
                                // AddCriteriaToToolStrip later sets it true and
                                // RemoveCriteriaFromToolStrip sets it false again.
                                FC.isAddedInToolStrip = false;
                                // The item type stamped here later chooses the sub menu in
                                // Get_SubCriteriaToolStripBtn and the picture in
                                // addFilterCriteriaImage.
                                FC.ItemType = p_ItemType;

                                // Duplicate names keep the first node: with two nodes named
                                // Subject, only the first one's Display_name and Type are used and
                                // the second is ignored silently.
                                if (Sub_FilterCriteriaDictionary.ContainsKey(FC.Name) == false)
                                {
                                    Sub_FilterCriteriaDictionary.Add(FC.Name, FC);
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            m_objExceptionLogger.LogError(CLASS_NAME, FunctionName, ex.Message + ex.StackTrace);
                        }
                        finally
                        {
                            FC = null;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, FunctionName, ex.Message + ex.StackTrace);
            }
            finally
            {
                m_XmlDocument = null;
                m_XmlNodeList = null;
                objTORTEZAFileProtection = null;
                strFileContent = null;
                FilePath = null;
            }

            // Returns null when the file, its content or the tag is missing. Otherwise it returns
            // a dictionary holding every valid node, which may be empty.
            return Sub_FilterCriteriaDictionary;


        }

        /// <summary>
        /// Set resource to Control
        /// </summary>
        private void SetResorcesToControl()
        {
            try
            {
            }
            catch (Exception ex)
            {
                Debug.WriteLine("SetResorcesToControl" + ex.Message + ex.StackTrace);
            }
        }
        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// clears all text & checkbox in filters
        /// </summary>
        internal void ClearFlowLayoutPanelFilters()
        {
            // Resets each existing row to its starting values; rows are not removed and the menu
            // is not touched.
            MessagingItemType p_itemType;

            try
            {
                foreach (Control lflpPanels in this.PnlDynamicControlFlowLayout.Controls)
                {
                    // Reset for every row, so a row without a picture is treated as MAIL rather
                    // than inheriting the previous row's type.
                    p_itemType = MessagingItemType.MAIL;
                    try
                    {
                        if (lflpPanels.Controls.ContainsKey(ControlNames.ItemTypeImage.ToString()))
                        {
                            // The Tag is the boxed MessagingItemType stored by
                            // addFilterCriteriaImage, and the cast unboxes it.
                            p_itemType = (MessagingItemType)lflpPanels.Controls[ControlNames.ItemTypeImage.ToString()].Tag;
                        }

                        // Date rows get a start of midnight on the same day one month earlier and
                        // an end of the current time.
                        if (m_objQueryBuilder.isDateFilter(lflpPanels.Name, p_itemType))
                        {
                            if (lflpPanels.Controls.ContainsKey(ControlNames.StartDate.ToString()))
                            {
                                // clear date
                                ((DateTimePicker)lflpPanels.Controls[ControlNames.StartDate.ToString()]).Value = DateTime.Today.AddMonths(-1);
                            }
                            if (lflpPanels.Controls.ContainsKey(ControlNames.EndDate.ToString()))
                            {
                                // clear date
                                ((DateTimePicker)lflpPanels.Controls[ControlNames.EndDate.ToString()]).Value = DateTime.Now;
                            }

                        }
                        else if (m_objQueryBuilder.isBooleanFilter(lflpPanels.Name, p_itemType))
                        {
                            // Boolean rows go back to the first item of their value combo, which
                            // is NO for HasAttachment and Low for Importance. New rows start at
                            // index 1 instead, so a cleared row does not look like a freshly added
                            // one.
                            lflpPanels.Controls["comboBox_" + lflpPanels.Name].Text = ((ComboBox)lflpPanels.Controls["comboBox_" + lflpPanels.Name]).Items[0].ToString();
                            ((ComboBox)lflpPanels.Controls["comboBox_" + lflpPanels.Name]).SelectedIndex = 0;

                            ((ComboBox)lflpPanels.Controls[ControlNames.Conjunction.ToString()]).SelectedIndex = 0;
                        }
                        else
                        {
                            // Emptying the text raises TextChanged, whose handler disables the
                            // row's conjunction combo and sets it back to NONE.
                            if (lflpPanels.Controls.ContainsKey(ControlNames.SearchWord.ToString()))
                                lflpPanels.Controls[ControlNames.SearchWord.ToString()].Text = string.Empty;
                        }
                        // clear conjunction
                        ((ComboBox)lflpPanels.Controls[ControlNames.Conjunction.ToString()]).SelectedIndex = 0;

                    }
                    catch (Exception ex)
                    {
                        // Errors are caught per row, so one broken row does not stop the others
                        // from being cleared.
                        m_objExceptionLogger.LogError(CLASS_NAME, "ClearFlowLayoutPanelFilters", ex.Message + ex.StackTrace);
                    }
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "ClearFlowLayoutPanelFilters", ex.Message + ex.StackTrace);
            }
        }


        /// <summary>
        /// This method Start querry building..
        /// all filter fields box are checked and added to m_objQueryBuilder
        /// </summary>
        /// <returns></returns>
        internal QueryBuilderClass StartQueryBuilding()
        {

            try
            {
                // When called from a thread other than the one owning the controls, the call is
                // posted to the UI thread and null is returned at once. The result of the posted
                // call is discarded, so such callers never receive the builder.
                if (sysBaseTblLaoutPnl.InvokeRequired)
                {
                    this.BeginInvoke(new delegate_GetFiltersFromUI(StartQueryBuilding));
                    return null;
                }
                // Reset runs before any row is read, so everything added afterwards comes from the
                // rows as they are now.
                m_objQueryBuilder.Reset();

                try
                {
                    foreach (Control lflpPanels in this.PnlDynamicControlFlowLayout.Controls)
                    {
                        try
                        {
                            // Rows without a picture are read as MAIL.
                            MessagingItemType p_itemType = MessagingItemType.MAIL;
                            if (lflpPanels.Controls.ContainsKey(ControlNames.ItemTypeImage.ToString()))
                            {
                                p_itemType = (MessagingItemType)lflpPanels.Controls[ControlNames.ItemTypeImage.ToString()].Tag;
                            }

                            // The date filter is added even when a picker is missing, in which
                            // case that date is passed as null.
                            if (m_objQueryBuilder.isDateFilter(lflpPanels.Name, p_itemType))
                            {
                                string lStartDate = null;
                                string lEndDate = null;
                                string lConjunction = null;

                                if (lflpPanels.Controls.ContainsKey(ControlNames.StartDate.ToString()))
                                {
                                    DateTime pStartDateTime = ((DateTimePicker)lflpPanels.Controls[ControlNames.StartDate.ToString()]).Value;
                                    // Format "g" gives the current culture's short date with short
                                    // time and no seconds, so the string sent to the builder
                                    // depends on the user's regional settings.
                                    lStartDate = pStartDateTime.ToString("g");
                                }
                                if (lflpPanels.Controls.ContainsKey(ControlNames.EndDate.ToString()))
                                {
                                    DateTime pEndDateTime = ((DateTimePicker)lflpPanels.Controls[ControlNames.EndDate.ToString()]).Value;
                                    lEndDate = pEndDateTime.ToString("g");
                                }

                                // The conjunction is sent as the selected index in text: "0" for
                                // NONE, "1" for OR and "2" for AND. It stays null if the row has
                                // no Conjunction control.
                                if (lflpPanels.Controls.ContainsKey(ControlNames.Conjunction.ToString()))
                                {
                                    // 0 is reserved for none
                                    try
                                    {
                                        lConjunction = Convert.ToString(((ComboBox)lflpPanels.Controls[ControlNames.Conjunction.ToString()]).SelectedIndex);
                                    }
                                    catch (Exception ex)
                                    {
                                        // If reading the combo throws, the date filter falls back
                                        // to "0", which is NONE.
                                        lConjunction = "0";
                                    }
                                }
                                // 0 is reserved for none
                                m_objQueryBuilder.AddDateFilterToFiltersList(lflpPanels.Name, lStartDate, lEndDate, lConjunction, p_itemType);
                            }
                            else if (m_objQueryBuilder.isBooleanFilter(lflpPanels.Name, p_itemType))
                            {
                                // Rows built by addFilterControlsToPanel hold no SearchWord
                                // control for boolean criteria, so the value actually comes from
                                // the combo named "comboBox_" plus the row name further down.
                                string lSearchKey = null;
                                string lConjunction = null;

                                if (lflpPanels.Controls.ContainsKey(ControlNames.SearchWord.ToString()))
                                {
                                    lSearchKey = ((ComboBox)lflpPanels.Controls[ControlNames.SearchWord.ToString()]).Text;
                                    lSearchKey = Convert.ToString((lSearchKey.Equals(bool.TrueString)) ? "true" : "false");
                                }
                                if (lflpPanels.Controls.ContainsKey(ControlNames.Conjunction.ToString()))
                                {
                                    lConjunction = Convert.ToString(((ComboBox)lflpPanels.Controls[ControlNames.Conjunction.ToString()]).SelectedIndex);
                                }

                                if (!string.IsNullOrEmpty(lflpPanels.Name))
                                {
                                    // The name check is case-insensitive, so a row whose criterion
                                    // is named Conjunction would never read its value combo.
                                    if (lflpPanels.Name.ToLower() != ControlNames.Conjunction.ToString().ToLower())
                                    {
                                        ComboBox FilterComboBox = (ComboBox)lflpPanels.Controls["comboBox_" + lflpPanels.Name];

                                        //Get filterValue
                                        ComboBoxItem comboBoxItem = (ComboBoxItem)FilterComboBox.SelectedItem;

                                        // Turns the selected item into the value the builder
                                        // expects. For example, an item whose ItemName is High in
                                        // comboBox_Importance becomes "2".
                                        lSearchKey = GetBooleanString(comboBoxItem, FilterComboBox.Name);
                                    }
                                }


                                // Boolean filters go through the text filter method with the
                                // mapped value as first operand and no second operand.
                                if (!string.IsNullOrEmpty(lSearchKey))
                                    m_objQueryBuilder.AddTextFilterToFiltersList(lflpPanels.Name, lSearchKey, null, lConjunction, p_itemType, FilterType.None);
                            }
                            else
                            {
                                string lSearchKey = null;
                                string lConjunction = null;
                                if (lflpPanels.Controls.ContainsKey(ControlNames.SearchWord.ToString()))
                                {
                                    // Leading and trailing blanks are removed, so a box holding
                                    // only spaces adds no filter.
                                    lSearchKey = ((TextBox)lflpPanels.Controls[ControlNames.SearchWord.ToString()]).Text;
                                    lSearchKey = lSearchKey.Trim();
                                }
                                if (lflpPanels.Controls.ContainsKey(ControlNames.Conjunction.ToString()))
                                {
                                    lConjunction = Convert.ToString(((ComboBox)lflpPanels.Controls[ControlNames.Conjunction.ToString()]).SelectedIndex);
                                }

                                //5484: special character search
                                bool isInValidChar = IsInValidStringEvent(lSearchKey);
                                if (isInValidChar)
                                {
                                    lSearchKey = null;
                                }

                                // Only non-empty keys become filters. The conjunction comes from
                                // the row's combo, which the TextChanged handler keeps disabled
                                // and set to NONE while the box is blank.
                                if (!string.IsNullOrEmpty(lSearchKey))
                                    m_objQueryBuilder.AddTextFilterToFiltersList(lflpPanels.Name, lSearchKey, null, lConjunction, p_itemType, FilterType.None);

                            }

                        }
                        catch (Exception ex)
                        {
                            m_objExceptionLogger.LogError(CLASS_NAME, "StartQueryBuilding", ex.Message + ex.StackTrace);
                        }
                    }
                }
                catch (Exception ex)
                {
                    m_objExceptionLogger.LogError(CLASS_NAME, "StartQueryBuilding", ex.Message + ex.StackTrace);
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "StartQueryBuilding", ex.Message + ex.StackTrace);
            }
            finally
            {

            }
            // Returns the shared builder even when some rows failed; those rows are simply missing
            // from it.
            return m_objQueryBuilder;
        }

        /// <summary>
        /// Maps a combo selection to the value passed to the builder, comparing all strings without
        /// regard to case. For comboBox_HasAttachment, true gives Yes, while false and no both give
        /// NoAttachment. For comboBox_Importance, normal gives 1, high gives 2 and low gives 0. Any
        /// other combo or item name is passed through unchanged.
        /// </summary>
        private string GetBooleanString(ComboBoxItem comboBoxItem, string ComboBoxName)
        {
            string FunctionName = "GetBooleanString";
            // ItemName is read before the try, so a null item throws to the caller instead of
            // being logged here.
            string RetVal = comboBoxItem.ItemName;

            try
            {
                if (ComboBoxName.ToLower() == "comboBox_HasAttachment".ToLower())
                {
                    if (comboBoxItem.ItemName.ToLower() == "true")
                    {
                        RetVal = "Yes";
                    }
                    else if (comboBoxItem.ItemName.ToLower() == "false")
                    {
                        RetVal = "NoAttachment";
                    }
                    else if (comboBoxItem.ItemName.ToLower() == "no")
                    {
                        RetVal = "NoAttachment";
                    }
                }
                else if (ComboBoxName.ToLower() == "comboBox_Importance".ToLower())
                {
                    if (comboBoxItem.ItemName.ToLower() == "normal")
                    {
                        RetVal = "1";
                    }
                    else if (comboBoxItem.ItemName.ToLower() == "high")
                    {
                        RetVal = "2";
                    }
                    else if (comboBoxItem.ItemName.ToLower() == "low")
                    {
                        RetVal = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, FunctionName, ex.Message + ex.StackTrace);
            }

            return RetVal;
        }


        #region Tool strip 
        /// <summary>
        /// Add 'Add Criteria' list in toolStip1
        /// </summary>
        private void AddAllMenuItemInToolStrip()
        {
            try
            {
                // Sets a fixed light blue on the strip at run time, overriding the transparent
                // color from the designer.
                toolStripCriteria.BackColor = System.Drawing.Color.FromArgb(228, 237, 254);

                // Only the sub menus are emptied; the top-level entries such as Mail stay in
                // place. This keeps Mail at index 0, where Get_SubCriteriaToolStripBtn expects it,
                // and lets the method run again without duplicating entries.
                foreach (ToolStripItem item in BtnAddCriteria.DropDownItems)
                {
                    if (item is ToolStripMenuItem)
                        (item as ToolStripMenuItem).DropDownItems.Clear();
                }

                foreach (Dictionary<string, FilterCriteria> filterCriteriaMainDictionary in m_FilterCriteriaMainDictionary.Values)
                {
                    foreach (FilterCriteria p_criteria in filterCriteriaMainDictionary.Values)
                    {
                        ToolStripMenuItem toolStripMenuItem = null;

                        try
                        {
                            // The sub menu is chosen by the criterion's item type. A null result
                            // makes the next call throw, which is logged, and that criterion gets
                            // no entry.
                            toolStripMenuItem = Get_SubCriteriaToolStripBtn(p_criteria);

                            // The menu item's Name is the criterion Name.
                            // RemoveCriteriaFromToolStrip removes it by that key, and a click
                            // looks the criterion up by it.
                            AddMenuItemInToolStrip(toolStripMenuItem, p_criteria.Name, p_criteria.Display_name);
                        }
                        catch (Exception ex)
                        {
                            m_objExceptionLogger.LogError(CLASS_NAME, "AddAllMenuItemInToolStrip", ex.Message + ex.StackTrace);
                        }
                        finally
                        {
                            toolStripMenuItem = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "AddAllMenuItemInToolStrip", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Add default filter controls
        /// </summary>
        private void AddDefaultFilterControls(Dictionary<MessagingItemType, Dictionary<string, FilterCriteria>> p_FilterCriteriaArrayList)
        {
            // Each item type's dictionary is handled in its own try, so a null or failing
            // dictionary does not stop the next one.
            foreach (Dictionary<string, FilterCriteria> p_unSelectedFilterDictionary in p_FilterCriteriaArrayList.Values)
            {
                try
                {
                    AddDefaultFilterControls(p_unSelectedFilterDictionary);
                }
                catch (Exception ex)
                {
                    m_objExceptionLogger.LogError(CLASS_NAME, "AddDefaultFilterControls", ex.Message + ex.StackTrace);
                }
            }
        }

        private void AddDefaultFilterControls(Dictionary<string, FilterCriteria> p_unSelectedFilterDictionary)
        {
            Dictionary<string, FilterCriteria> p_unSelectedFilterDictionaryClone = new Dictionary<string, FilterCriteria>(p_unSelectedFilterDictionary);
            // The starting count is the number of rows already present, so the cap of
            // m_intDefaultFilterCount applies to rows of all item types together, not to each type
            // separately.
            int p_SelectedFilterDictionaryCount = this.PnlDynamicControlFlowLayout.Controls.Count;

            foreach (FilterCriteria p_criteria in p_unSelectedFilterDictionaryClone.Values)
            {
                try
                {
                    // The counter grows for every criterion, added or not. For example, with 2
                    // rows present and a cap of 5, the first 3 criteria get rows and the rest only
                    // keep their menu entries.
                    if (p_SelectedFilterDictionaryCount < m_intDefaultFilterCount)
                    {

                        addFilterControlsToPanel(p_criteria, null);
                    }
                    p_SelectedFilterDictionaryCount++;
                }
                catch (Exception ex)
                {
                    m_objExceptionLogger.LogError(CLASS_NAME, "AddDefaultFilterControls", ex.Message + ex.StackTrace);
                }
            }
        }
        #endregion

        #region methods related to adding control dynamically

        private void addFilterNameLable(string p_name, ref System.Windows.Forms.FlowLayoutPanel p_dynamicPanel)
        {
            //Variables
            String FilterLabelTextResourceString = "";
            System.Windows.Forms.Label filterNameLabel = null;

            try
            {
                filterNameLabel = new System.Windows.Forms.Label();
                // The label is named after the criterion, like its row panel, but rows are looked
                // up by control names such as SearchWord, so this name is not used for lookups.
                filterNameLabel.Name = p_name;
                filterNameLabel.TextAlign = ContentAlignment.MiddleLeft;
                filterNameLabel.AutoSize = false;
                filterNameLabel.AutoEllipsis = true;
                filterNameLabel.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                // Label text comes from the resource key "LBL_" plus the upper-cased name, in the
                // selected language; the tooltip uses "TOOL_TIP_" plus the upper-cased name. A
                // null label text throws on Length below, and the label is then not added.
                FilterLabelTextResourceString = Common.m_objResorceReader.GetString("LBL_" + p_name.ToUpper(), Common.m_objFastSearchInputParams.m_strSelectedResourceLang);
                m_objToolTip.SetToolTip(filterNameLabel, Common.m_objResorceReader.GetString("TOOL_TIP_" + p_name.ToUpper(), Common.m_objFastSearchInputParams.m_strSelectedResourceLang));

                filterNameLabel.Width = 60;
                filterNameLabel.Height = 21;
                filterNameLabel.Size = new System.Drawing.Size(filterNameLabel.Width, filterNameLabel.Height);

                // Estimates how many characters fit by dividing the client width by the font size
                // in points. With width 60 and size 8.25 this gives 7.27, rounded up to 8. A
                // 12-character text such as Sender Email is then cut to its first 5 characters
                // followed by "...".
                int characterIndex = (int)Math.Ceiling(filterNameLabel.ClientRectangle.Width / filterNameLabel.Font.Size);
                //When text lbl length increases beyond label width, text may get cut
                //hence, following approach is taken to show ellipses if label exceeds

                if (FilterLabelTextResourceString.Length > characterIndex)
                    filterNameLabel.Text = FilterLabelTextResourceString.Substring(0, characterIndex - 3) + "...";
                else
                    filterNameLabel.Text = FilterLabelTextResourceString;

                filterNameLabel.ForeColor = Common.m_FilterLabelColor;

                // Add Control to panel
                p_dynamicPanel.Controls.Add(filterNameLabel);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "addFilterNameLable", ex.Message + ex.StackTrace);
            }
            finally
            {
                FilterLabelTextResourceString = "";
            }
        }

        /// <summary>
        /// Adds the controls of a filter criteria to the panel.
        /// </summary>
        /// <param name="p_criteria"></param>
        /// <param name="p_iSearchFilter"></param>
        private void addFilterControlsToPanel(FilterCriteria p_criteria, PrinoVex.ISearch.ISearch.Filter p_iSearchFilter)
        {
            int FieldWidth = 0;
            int FieldHeight = 0;
            int ComboSize = 0;
            int ConjunctionWidth = 0;

            try
            {
                bool isConjunctionEnable;
                // One panel per criterion. Its Name, the criterion Name, is what
                // ClearFlowLayoutPanelFilters, StartQueryBuilding and crossBtn_Click use to
                // identify the criterion.
                FlowLayoutPanel f_dynamicPanel = new FlowLayoutPanel();

                f_dynamicPanel.Dock = DockStyle.Fill;
                f_dynamicPanel.Name = p_criteria.Name;

                f_dynamicPanel.AutoSize = false;
                f_dynamicPanel.AutoScroll = false;
                f_dynamicPanel.WrapContents = false;
                f_dynamicPanel.Anchor = AnchorStyles.Left;

                // The handler is attached before any child is added, so every text box, combo and
                // date picker added below gets its events wired.
                f_dynamicPanel.ControlAdded += new ControlEventHandler(f_dynamicPanel_ControlAdded);

                // The picture goes in first; its Tag carries the item type that every later lookup
                // of this row reads.
                addFilterCriteriaImage(p_criteria.Name, p_criteria.ItemType, ref f_dynamicPanel);
                addFilterNameLable(p_criteria.Name, ref f_dynamicPanel);

                // Date criteria get two pickers, and FieldWidth (80 + 17 = 97) is counted once for
                // each in the row width. A saved filter supplies the start in Operand2 and the end
                // in Operand3.
                if (m_objQueryBuilder.isDateFilter(p_criteria))
                {
                    FieldWidth = FilterUserControl.m_defaultSize.Width + 17;
                    if (!(null == p_iSearchFilter))
                        addDateFilterControls(ref f_dynamicPanel, p_iSearchFilter.Operand2, p_iSearchFilter.Operand3);
                    else
                        addDateFilterControls(ref f_dynamicPanel, string.Empty, string.Empty);
                    // Date and boolean rows always have a value, so their conjunction combo is
                    // usable from the start.
                    isConjunctionEnable = true;
                }
                else if (m_objQueryBuilder.isBooleanFilter(p_criteria))
                {
                    ComboSize = FilterUserControl.m_defaultSize.Width + 120;
                    if (!string.IsNullOrEmpty(p_criteria.Name))
                    {
                        addComboBoxFilterForField(p_criteria, new Size(200, m_defaultSize.Height), ref f_dynamicPanel);
                    }
                    isConjunctionEnable = true;
                }
                else
                {
                    // Text rows count 80 + 120 = 200 for their 200-pixel search box.
                    FieldHeight = FilterUserControl.m_defaultSize.Width + 120;

                    if (!(null == p_iSearchFilter))
                        addStringFilterControls(ref f_dynamicPanel, p_iSearchFilter.Operand2);
                    else
                        addStringFilterControls(ref f_dynamicPanel, string.Empty);
                    // Text rows start with the conjunction disabled; txtSearchString_TextChanged
                    // enables it once the box holds non-blank text.
                    isConjunctionEnable = false;
                }

                List<string> lstrConjunction = GetConjunctionList();
                // Each row gets a new list from GetConjunctionList. The combo is a DropDownList
                // bound to it, so index 0, NONE, is selected first.
                ComboBox lConjunctionBox = CreateComboBox(ControlNames.Conjunction.ToString(), lstrConjunction, m_ConjunctionBoxSize);
                if (lConjunctionBox != null)
                {
                    ConjunctionWidth = m_ConjunctionBoxSize.Width;
                }
                f_dynamicPanel.Controls.Add(lConjunctionBox);
                lConjunctionBox.Enabled = isConjunctionEnable;
                // A saved conjunction is matched by its upper-cased name against
                // m_ConjunctionList. A name not in the list gives -1, which leaves nothing
                // selected.
                if (null != p_iSearchFilter)
                    lConjunctionBox.SelectedIndex = m_ConjunctionList.IndexOf(p_iSearchFilter.Conjuntion.ToString().ToUpper());

                addCrossButton(p_criteria.Name, ref f_dynamicPanel);

                // Sums the fixed parts (81 + 21 for the delete button + 30) with the branch
                // widths. A date row is 81 + 97 + 97 + 60 + 21 + 30 = 386, and a boolean or text
                // row is 81 + 200 + 60 + 21 + 30 = 392.
                f_dynamicPanel.Width = 81 + FieldWidth + FieldWidth + FieldHeight + ComboSize + ConjunctionWidth + m_crossButtonSize.Width + 30;
                f_dynamicPanel.Height = 25;

                PnlDynamicControlFlowLayout.Controls.Add(f_dynamicPanel);
                PnlDynamicControlFlowLayout.Refresh();
                // Scrolling is turned on once rows exist, so rows beyond the visible height can be
                // reached.
                PnlDynamicControlFlowLayout.AutoScroll = true;

                // The host receives the row's child controls after the row is placed, so it sees
                // the complete set.
                if (null != OnRegisterControlEvents)
                    OnRegisterControlEvents(f_dynamicPanel.Controls);

                // remove the added filter from 'Add Criteria'
                RemoveCriteriaFromToolStrip(p_criteria);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "addFilterControlsToPanel", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// An event to register control for date picker.
        /// registers the event on date picker and creates controls/
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void f_dynamicPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            try
            {
                Control p_objControl = e.Control;
                // Text boxes and combos get Click; text boxes also get KeyPress and TextChanged.
                // Each handler is removed before it is added, so a control added twice is still
                // wired once.
                if (p_objControl is TextBox || p_objControl is ComboBox)
                {
                    if (p_objControl is TextBox)
                    {
                        p_objControl.KeyPress -= new KeyPressEventHandler(txtSearchString_KeyPress);
                        p_objControl.KeyPress += new KeyPressEventHandler(txtSearchString_KeyPress);

                        p_objControl.TextChanged -= new EventHandler(txtSearchString_TextChanged);
                        p_objControl.TextChanged += new EventHandler(txtSearchString_TextChanged);
                    }
                    p_objControl.Click -= new EventHandler(ControlClicked);
                    p_objControl.Click += new EventHandler(ControlClicked);
                }

                // Date pickers report selection on Enter, so focusing one by keyboard also
                // notifies the host.
                if (p_objControl is DateTimePicker)
                {
                    (p_objControl as DateTimePicker).Enter -= new EventHandler(ControlClicked);
                    (p_objControl as DateTimePicker).Enter += new EventHandler(ControlClicked);
                }

            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "flowLayoutPanel_ControlAdded", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// When combo/text box.. anything is clicked.
        /// this event is used to show details of search. IN UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ControlClicked(object sender, EventArgs e)
        {
            try
            {
                // Forwards the click to the host unchanged; with no subscriber nothing happens.
                if (null != OnSearchPanel_Select)
                    OnSearchPanel_Select(sender, e);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "SearchPanel_Select", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Code when enter key is pressed from TExt box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchString_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Every key press is forwarded, not only Enter; the subscriber has to check
                // e.KeyChar itself.
                if (null != OnEnterKeyPressed)
                    OnEnterKeyPressed(sender, e);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "txtSearchString_KeyPress", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// This event 
        /// 1. Handles the component enabling/disabling according to text present
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtSearchString_TextChanged(object sender, EventArgs e)
        {
            try
            {
                TextBox txtbxSearch = sender as TextBox;
                try
                {
                    // The conjunction combo is found among the siblings in the same row, so each
                    // text box only controls its own row.
                    Control controlConjunction = txtbxSearch.Parent.Controls[ControlNames.Conjunction.ToString()];
                    if (null != controlConjunction)
                    {
                        // Text made of blanks counts as empty. Emptying the box disables the
                        // conjunction and sets it back to index 0, NONE, so an empty row never
                        // carries an OR or AND.
                        if (!string.IsNullOrEmpty(txtbxSearch.Text.Trim()))
                            controlConjunction.Enabled = true;
                        else
                        {
                            controlConjunction.Enabled = false;
                            //7464: Conjunction value reset
                            if (controlConjunction is ComboBox)
                                (controlConjunction as ComboBox).SelectedIndex = 0;
                        }
                    }
                    controlConjunction = null;
                }
                catch
                {
                }
                // Any failure in the inner block, such as a sender that is not a TextBox, is
                // silently ignored and the conjunction is left as it was.
                txtbxSearch = null;
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "txtSearchString_TextChanged", ex.Message + ex.StackTrace);
            }
        }

        private void RemoveCriteriaFromToolStrip(FilterCriteria p_criteria)
        {
            try
            {
                // The entry is removed by its Name, the criterion Name set when the entry was
                // created. If no sub menu matches the item type, the call throws and is logged.
                Get_SubCriteriaToolStripBtn(p_criteria).DropDownItems.RemoveByKey(p_criteria.Name);
                p_criteria.isAddedInToolStrip = false;
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "RemoveCriteriaFromToolStrip", ex.Message + ex.StackTrace);
            }
            finally
            {
                p_criteria = null;
            }
        }

        private void addCrossButton(string p_name, ref System.Windows.Forms.FlowLayoutPanel p_dynamicPanel)
        {
            this.Width = 0;
            try
            {
                ButtonX crossButton = new ButtonX();
                crossButton.Image = global::SelriVel.Search.FastSearch.Properties.Resources.DELETE;
                crossButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Blue;
                crossButton.Anchor = AnchorStyles.Right;
                crossButton.Size = m_crossButtonSize;
                crossButton.Width = 21;
                crossButton.Height = 21;

                // The criterion name is appended so each row's delete button has a distinct name.
                crossButton.Name = ControlNames.CrossBtn.ToString() + p_name;

                m_objToolTip.SetToolTip(crossButton, Common.m_objResorceReader.GetString("TOOL_TIP_DELETEFILTER", Common.m_objFastSearchInputParams.m_strSelectedResourceLang));

                crossButton.Click += new EventHandler(crossBtn_Click);
                this.Width = m_crossButtonSize.Width;
                p_dynamicPanel.Controls.Add(crossButton);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "addCrossButton", ex.Message + ex.StackTrace);
            }
        }

        private void crossBtn_Click(object sender, EventArgs e)
        {
            FilterCriteria newCriteria;
            try
            {


                Control btnCrossButton = sender as Control;

                MessagingItemType p_itemType = MessagingItemType.MAIL;
                // The row's item type comes from its picture Tag, the same way as in the query and
                // clear code.
                if (btnCrossButton.Parent.Controls.ContainsKey(ControlNames.ItemTypeImage.ToString()))
                {
                    p_itemType = (MessagingItemType)btnCrossButton.Parent.Controls[ControlNames.ItemTypeImage.ToString()].Tag;
                }

                // The outer indexer throws if the item type has no dictionary; the catch then logs
                // it and the row stays in place.
                if (m_FilterCriteriaMainDictionary[p_itemType].TryGetValue(btnCrossButton.Parent.Name, out newCriteria))
                {
                    // The criterion goes back into the menu before the row is destroyed, so it can
                    // be chosen again.
                    AddCriteriaToToolStrip(newCriteria);
                }
                // Disposing the row panel takes it out of PnlDynamicControlFlowLayout and disposes
                // its children with it.
                btnCrossButton.Parent.Dispose();

            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "crossBtn_Click", ex.Message + ex.StackTrace);
            }
            finally
            {
                newCriteria = null;
            }
        }

        private void AddCriteriaToToolStrip(FilterCriteria newCriteria)
        {
            String lFilterLableResourceText = null;
            try
            {
                // Marks that the criterion is listed in the menu again.
                newCriteria.isAddedInToolStrip = true;

                ToolStripItem item = new ToolStripMenuItem();
                // The entry's Name is the criterion Name, matching what
                // RemoveCriteriaFromToolStrip removes by key and what the click handler looks up.
                item.Name = newCriteria.Name;
                //key wont be used but for the sake of uniqueness of item comment..
                lFilterLableResourceText = "SEARCHUSERCONTROL_CRITERIA_" + newCriteria.Name.ToUpper();
                item.Text = newCriteria.Display_name;

                // The entry is appended at the end of the sub menu, so after a delete and re-add
                // the menu order no longer follows the XML order.
                Get_SubCriteriaToolStripBtn(newCriteria).DropDownItems.Add(item);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "AddCriteriaToToolStrip", ex.Message + ex.StackTrace);
            }
            finally
            {
                newCriteria = null;
                lFilterLableResourceText = null;
            }
        }

        /// <summary>
        /// Creates a combo box bound to the given list.
        /// </summary>
        /// <param name="p_name"></param>
        /// <param name="p_source"></param>
        /// <param name="p_size"></param>
        /// <returns></returns>
        private ComboBox CreateComboBox(string p_name, List<String> p_source, Size p_size)
        {
            ComboBox comboBox = null;
            try
            {
                comboBox = new ComboBox();
                // An empty size leaves the default size and puts the name in Text instead.
                if (!p_size.IsEmpty)
                    comboBox.Size = p_size;
                else
                    comboBox.Text = p_name;
                comboBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
                comboBox.FlatStyle = FlatStyle.Popup;
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                // A fresh BindingContext gives this combo its own current position, so its
                // selection is not shared through the form's context with another control bound to
                // the same list.
                comboBox.BindingContext = new System.Windows.Forms.BindingContext();
                comboBox.DataSource = p_source;
                comboBox.Anchor = AnchorStyles.Right;
                comboBox.Name = p_name;
                comboBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                // Every combo built here gets the conjunction tooltip.
                m_objToolTip.SetToolTip(comboBox, Common.m_objResorceReader.GetString("TOOL_TIP_CONJUCTION", Common.m_objFastSearchInputParams.m_strSelectedResourceLang));

            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "CreateComboBox", ex.Message + ex.StackTrace);
            }
            return comboBox;
        }

        /// <summary>
        /// Returns a new list holding upper-cased copies of m_ConjunctionList in the same order, so
        /// positions 0, 1 and 2 keep their NONE, OR and AND meaning.
        /// </summary>
        private List<string> GetConjunctionList()
        {
            string FunctionName = "GetConjunctionList";
            List<string> retList = new List<string>();
            string lConjunction;

            try
            {
                foreach (string lstrConjunction in m_ConjunctionList)
                {
                    lConjunction = "SEARCHUSERCONTROL_CONJUNCTION_" + lstrConjunction.ToUpper();
                    {
                        try
                        {
                            lConjunction = lstrConjunction.ToUpper();
                            retList.Add(lConjunction);
                        }
                        catch (Exception ex)
                        {
                        }
                        finally
                        {
                            lConjunction = null;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, FunctionName, ex.Message + ex.StackTrace);
            }

            return retList;
        }

        private void addStringFilterControls(ref System.Windows.Forms.FlowLayoutPanel p_dynamicPanel, string p_value)
        {
            try
            {
                // The box is named SearchWord, the name StartQueryBuilding and
                // ClearFlowLayoutPanelFilters look for. Its width of 200 matches what
                // addFilterControlsToPanel adds into the row width.
                addTextBox(ControlNames.SearchWord.ToString(), p_value, 200, 21, ref p_dynamicPanel);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "addStringFilterControls", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds a text box to the panel.
        /// </summary>
        /// <param name="p_name"></param>
        /// <param name="p_value"></param>
        /// <param name="p_dynamicPanel"></param>
        private void addTextBox(string p_name, string p_value, int width, int height, ref System.Windows.Forms.FlowLayoutPanel p_dynamicPanel)
        {
            DevComponents.DotNetBar.Controls.TextBoxX p_textBoxSearchDetail = new DevComponents.DotNetBar.Controls.TextBoxX();
            try
            {
                p_textBoxSearchDetail.Width = width;
                p_textBoxSearchDetail.Height = height;
                p_textBoxSearchDetail.Location = new System.Drawing.Point(p_textBoxSearchDetail.Location.X, p_textBoxSearchDetail.Location.Y + 2);
                p_textBoxSearchDetail.Border.Class = "TextBoxBorder";
                p_textBoxSearchDetail.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                p_textBoxSearchDetail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                p_textBoxSearchDetail.TextAlign = HorizontalAlignment.Left;
                p_textBoxSearchDetail.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                p_textBoxSearchDetail.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;

                // The text is set before the box joins the row, while no TextChanged handler is
                // attached yet. A row restored with text therefore keeps the disabled conjunction
                // chosen in addFilterControlsToPanel until the text is edited.
                if (!string.IsNullOrEmpty(p_value))
                    p_textBoxSearchDetail.Text = p_value;
                p_textBoxSearchDetail.Name = p_name;
                m_objToolTip.SetToolTip(p_textBoxSearchDetail, Common.m_objResorceReader.GetString("TOOL_TIP_ENTER_SEARCH_KEYWORD", Common.m_objFastSearchInputParams.m_strSelectedResourceLang));
                // Adding the box raises the row's ControlAdded, which attaches the key press, text
                // changed and click handlers.
                p_dynamicPanel.Controls.Add(p_textBoxSearchDetail);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "addTextBox", ex.Message + ex.StackTrace);
            }
            finally
            {
                p_name = null;
                p_value = null;
            }
        }

        // for some filter we need this type of combo box
        private void addComboBoxFilter(string p_ComboBoxName, Dictionary<string, string> ItemNameAndDispName, int SelectedIndex, Size p_size, ref System.Windows.Forms.FlowLayoutPanel p_dynamicPanel)
        {
            try
            {
                ComboBox lComboBox = null;

                // If CreateComboBox returns null, setting Anchor throws and the catch logs it, so
                // the row gets no value combo.
                lComboBox = CreateComboBox(p_ComboBoxName, ItemNameAndDispName, SelectedIndex, p_size);

                lComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                p_dynamicPanel.Controls.Add(lComboBox);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "addComboBoxFilter", ex.Message + ex.StackTrace);
            }
            finally
            {
                p_ComboBoxName = null;
                ItemNameAndDispName = null;
            }

        }

        /// <summary>
        /// Builds a combo from name and display name pairs instead of binding to a list, so each
        /// entry is a ComboBoxItem that GetBooleanString can read.
        /// </summary>
        private ComboBox CreateComboBox(string p_ComboBoxName, Dictionary<string, string> p_DictItemNameAndDisplayName, int SelectedIndex, Size p_size)
        {
            ComboBox comboBox = null;
            try
            {
                comboBox = new ComboBox();
                if (!p_size.IsEmpty)
                    comboBox.Size = p_size;
                comboBox.Margin = new System.Windows.Forms.Padding(3, 3, 3, 3);
                comboBox.FlatStyle = FlatStyle.Popup;
                comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
                comboBox.Anchor = AnchorStyles.Right;
                comboBox.Name = p_ComboBoxName;
                m_objToolTip.SetToolTip(comboBox, Common.m_objResorceReader.GetString("TOOL_TIP_CONJUCTION", Common.m_objFastSearchInputParams.m_strSelectedResourceLang));
                comboBox.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

                foreach (KeyValuePair<string, string> item in p_DictItemNameAndDisplayName)
                {
                    // Each pair becomes a ComboBoxItem built from the display text (Value) and the
                    // item name (Key), added in the dictionary's enumeration order.
                    comboBox.Items.Add(new ComboBoxItem(item.Value, item.Key));
                }

                // SelectedIndex must be lower than the item count: Importance has three items, so
                // index 1 picks the one built from Normal, and HasAttachment has two, so index 1
                // picks the one built from Yes. An out-of-range index throws and is logged,
                // leaving the combo with nothing selected.
                if (comboBox.Items.Count > 0)
                {
                    comboBox.SelectedItem = comboBox.Items[SelectedIndex];
                }

            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "CreateComboBox", ex.Message + ex.StackTrace);
            }
            finally
            {
                p_ComboBoxName = null;
                p_DictItemNameAndDisplayName = null;
            }
            return comboBox;
        }

        /// <summary>
        /// Only Importance and HasAttachment, compared without regard to case, get a value combo
        /// named "comboBox_" plus the criterion name. Any other boolean criterion gets no value
        /// control in its row.
        /// </summary>
        private void addComboBoxFilterForField(FilterCriteria p_criteria, Size p_size, ref System.Windows.Forms.FlowLayoutPanel f_dynamicPanel)
        {
            string FunctionName = "addComboBoxFilterForField";

            try
            {
                Dictionary<string, string> ItemNameAndDispName;

                if (p_criteria.Name.ToLower() == "Importance".ToLower())
                {
                    ItemNameAndDispName = GetComboBoxItemNameAndDisplayNameForField("Importance");
                    addComboBoxFilter("comboBox_" + p_criteria.Name, ItemNameAndDispName, 1, p_size, ref f_dynamicPanel);
                }
                else if (p_criteria.Name.ToLower() == "HasAttachment".ToLower())
                {
                    ItemNameAndDispName = GetComboBoxItemNameAndDisplayNameForField("HasAttachment");
                    addComboBoxFilter("comboBox_" + p_criteria.Name, ItemNameAndDispName, 1, p_size, ref f_dynamicPanel);
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, FunctionName, ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Keys are item names and values are display texts, added in the order shown. An unknown
        /// field name returns an empty dictionary.
        /// </summary>
        private Dictionary<string, string> GetComboBoxItemNameAndDisplayNameForField(string FieldName)
        {
            string FunctionName = "GetComboBoxItemNameAndDisplayNameForField";
            Dictionary<string, string> ItemNameAndDispName = new Dictionary<string, string>();

            try
            {
                switch (FieldName)
                {
                    case "HasAttachment":
                        ItemNameAndDispName.Add("No", "NO");
                        ItemNameAndDispName.Add("Yes", "YES");
                        break;
                    case "Importance":
                        ItemNameAndDispName.Add("Low", "Low");
                        ItemNameAndDispName.Add("Normal", "Normal");
                        ItemNameAndDispName.Add("High", "High");
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, FunctionName, ex.Message + ex.StackTrace);
            }
            finally
            {
                FieldName = null;
            }
            return ItemNameAndDispName;
        }

        private void addDateFilterControls(ref System.Windows.Forms.FlowLayoutPanel p_dynamicPanel, string p_startDate, string p_endDate)
        {
            try
            {
                DateTimePicker startDatePicker = new DateTimePicker();
                // Both pickers are 97 by 21, matching the 97 per picker counted in the row width.
                startDatePicker.Width = 97;
                startDatePicker.Height = 21;
                startDatePicker.CustomFormat = "";
                startDatePicker.Format = DateTimePickerFormat.Custom;
                // The pickers are named StartDate and EndDate, the names
                // ClearFlowLayoutPanelFilters and StartQueryBuilding look for.
                startDatePicker.Name = ControlNames.StartDate.ToString();
                m_objToolTip.SetToolTip(startDatePicker, Common.m_objResorceReader.GetString("TOOL_TIP_START_DATE", Common.m_objFastSearchInputParams.m_strSelectedResourceLang));

                if (!string.IsNullOrEmpty(p_startDate))
                {
                    // A saved date string is parsed with the current culture and written back as
                    // text. A string that does not parse throws, and the catch then logs it and
                    // the end picker is not added.
                    DateTime startDate = Convert.ToDateTime(p_startDate);
                    startDatePicker.Text = Convert.ToString(startDate);
                }
                else
                {
                    startDatePicker.Text = p_startDate;
                }

                p_dynamicPanel.Controls.Add(startDatePicker);

                DateTimePicker endDatePicker = new DateTimePicker();
                endDatePicker.Size = new System.Drawing.Size(97, 21);
                endDatePicker.Format = DateTimePickerFormat.Custom;
                endDatePicker.CustomFormat = "";
                endDatePicker.Name = ControlNames.EndDate.ToString();
                m_objToolTip.SetToolTip(endDatePicker, Common.m_objResorceReader.GetString("TOOL_TIP_END_DATE", Common.m_objFastSearchInputParams.m_strSelectedResourceLang));

                if (!string.IsNullOrEmpty(p_endDate))
                {
                    DateTime endDate = Convert.ToDateTime(p_endDate);
                    endDatePicker.Text = Convert.ToString(endDate);
                }
                else
                {
                    endDatePicker.Text = p_endDate;
                }

                p_dynamicPanel.Controls.Add(endDatePicker);

            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "addDateFilterControls", ex.Message + ex.StackTrace);
            }
        }

        private void addFilterCriteriaImage(string p_name, MessagingItemType p_itemType, ref System.Windows.Forms.FlowLayoutPanel p_dynamicPanel)
        {
            try
            {
                System.Windows.Forms.PictureBox itemTypePictureBox = new System.Windows.Forms.PictureBox();

                // MAIL and CONTACTITEM both show the Mail_Open image; any other type gets no image
                // but still gets the Tag.
                switch (p_itemType)
                {
                    case MessagingItemType.MAIL:
                        itemTypePictureBox.Image = global::SelriVel.Search.FastSearch.Properties.Resources.Mail_Open;
                        break;
                    case MessagingItemType.CONTACTITEM:
                        itemTypePictureBox.Image = global::SelriVel.Search.FastSearch.Properties.Resources.Mail_Open;
                        break;
                }

                itemTypePictureBox.Width = 21;
                itemTypePictureBox.Height = 21;
                itemTypePictureBox.Name = ControlNames.ItemTypeImage.ToString();
                // The Tag keeps the item type for ClearFlowLayoutPanelFilters, StartQueryBuilding
                // and crossBtn_Click.
                itemTypePictureBox.Tag = p_itemType;

                p_dynamicPanel.Controls.Add(itemTypePictureBox);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "addFilterCriteriaImage", ex.Message + ex.StackTrace);
            }
            finally
            {
                p_name = null;
            }
        }

        private void AddMenuItemInToolStrip(ToolStripMenuItem p_dropDownButton, string p_Name, string p_Display_name)
        {
            try
            {
                // Entries added through this overload are always visible.
                AddMenuItemInToolStrip(p_dropDownButton, p_Name, p_Display_name, false);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "AddMenuItemInToolStrip", ex.Message + ex.StackTrace);
            }
        }

        private void AddMenuItemInToolStrip(ToolStripMenuItem p_dropDownButton, string p_Name, string p_Display_name, bool p_isHidden)
        {
            String lFilterLableResourceText = "";
            String lFilterLableDisplayText = "";
            ToolStripItem item = null;

            try
            {
                item = new ToolStripMenuItem();
                item.Name = p_Name;

                //key wont be used but for the sake of uniqueness of item comment..
                lFilterLableResourceText = "SEARCHUSERCONTROL_CRITERIA_" + p_Name.ToUpper();

                lFilterLableDisplayText = p_Display_name;
                // An empty display name leaves the item's text as it was, so the entry shows no
                // text.
                if (lFilterLableDisplayText != "")
                    item.Text = lFilterLableDisplayText;
                else
                    item.Text = item.Text;

                // A hidden entry still exists under its Name, so RemoveByKey and name lookups
                // still find it.
                item.Visible = !p_isHidden;
                p_dropDownButton.DropDownItems.Add(item);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "AddMenuItemInToolStrip", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns the 'Add Criteria' sub menu that holds the criteria of the item type.
        /// </summary>
        /// <param name="p_criteria"></param>
        /// <returns></returns>
        private ToolStripMenuItem Get_SubCriteriaToolStripBtn(FilterCriteria p_criteria)
        {
            ToolStripMenuItem subCriteriaToolStripBtn = null;

            try
            {
                // The sub menu is chosen by position among the entries of BtnAddCriteria: MAIL
                // uses the first and CONTACTITEM the second. If that position does not exist, the
                // indexer throws, the catch logs it and null is returned. Any other type also
                // returns null.
                switch (p_criteria.ItemType)
                {
                    case MessagingItemType.MAIL:
                        subCriteriaToolStripBtn = BtnAddCriteria.DropDownItems[0] as ToolStripMenuItem;
                        break;
                    case MessagingItemType.CONTACTITEM:
                        subCriteriaToolStripBtn = BtnAddCriteria.DropDownItems[1] as ToolStripMenuItem;
                        break;
                    default:
                        subCriteriaToolStripBtn = null;
                        break;
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "Get_SubCriteriaToolStripBtn", ex.Message + ex.StackTrace);
            }
            finally
            {
                p_criteria = null;
            }

            return subCriteriaToolStripBtn;
        }

        #endregion methods related to adding control dynamically

        #endregion Private Methods
        #region Events

        private void fromToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void mailToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }



        private void BtnAddCriteria_Click(object sender, EventArgs e)
        {
            try
            {
                // The 'Add Criteria' button reports a click to the host the same way as the row
                // controls do.
                if (null != OnSearchPanel_Select)
                    OnSearchPanel_Select(sender, e);
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "SearchPanel_Select", ex.Message + ex.StackTrace);
            }
        }

        /// <summary>
        /// Adds the filter controls for the tool strip item clicked.
        /// </summary>
        /// <param name="p_name"></param>
        private void addFilterControlsToPanel(String p_name)
        {
            try
            {
                FilterCriteria newCriteria;

                // The first item-type dictionary holding the name wins, so a name shared by two
                // types always adds the criterion of the first one enumerated.
                foreach (var filterCriteriaMainDictionary in m_FilterCriteriaMainDictionary.Values)
                {
                    if (filterCriteriaMainDictionary.TryGetValue(p_name, out newCriteria))
                    {
                        addFilterControlsToPanel(newCriteria, null);
                        break;
                    }
                }

                // The refresh is raised even when no criterion matched and no row was added.
                if (null != eRefreshControl)
                    eRefreshControl();
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "addFilterControlsToPanel", ex.Message + ex.StackTrace);
            }

        }

        private void BtnAddCriteria_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Clicks on the button's direct entries, such as the Mail sub menu itself, land
                // here. That entry's Name is not a criterion name, so only the refresh event
                // follows.
                String itemName = e.ClickedItem.Name;
                String disItemText = e.ClickedItem.Text;
                if (!string.IsNullOrEmpty(itemName))
                {
                    addFilterControlsToPanel(itemName);
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "BtnAddCriteria_DropDownItemClicked", ex.Message + ex.StackTrace);
            }
        }

        private void mailToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                String itemName = e.ClickedItem.Name;
                String disItemText = e.ClickedItem.Text;
                if (!string.IsNullOrEmpty(itemName))
                {
                    // Criterion entries live inside the Mail sub menu, so choosing one arrives
                    // through this handler with the criterion Name.
                    addFilterControlsToPanel(itemName);
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "BtnAddCriteria_DropDownItemClicked", ex.Message + ex.StackTrace);
            }
        }

        private void checkBoxSearchInAttachment_CheckedChanged(object sender, EventArgs e)
        {

            DevComponents.DotNetBar.Controls.CheckBoxX CheckBox = null;
            try
            {
                CheckBox = (DevComponents.DotNetBar.Controls.CheckBoxX)sender;
                // While attachment search is on, all rows are disabled;
                // StratQuerryBuildingForGlobalSearch then builds a single Attachment filter
                // instead of per-field ones.
                if (CheckBox.Checked == true)
                {
                    PnlDynamicControlFlowLayout.Enabled = false;
                }
                else
                {
                    PnlDynamicControlFlowLayout.Enabled = true;
                }

            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "checkBoxSearchInAttachment_CheckedChanged", ex.Message + ex.StackTrace);
            }
        }
        #endregion Events
        #region Public Methods
        /// <summary>
        /// Builds a new builder from a single string without touching the rows or the shared
        /// m_objQueryBuilder.
        /// </summary>
        internal QueryBuilderClass StratQuerryBuildingForGlobalSearch(string p_strStringToSearch, MessagingItemType p_objItemType)
        {
            QueryBuilderClass objQueryBuilder = null;

            Dictionary<string, FilterCriteria> p_Sub_FilterCriteriaDictionary = null;

            try
            {
                objQueryBuilder = new QueryBuilderClass();

                // With attachment search on, only one filter on the Attachment field is added,
                // with conjunction "1", which is OR.
                if (checkBoxSearchInAttachment.Checked)
                    objQueryBuilder.AddTextFilterToFiltersList("Attachment", p_strStringToSearch, "", "1", p_objItemType, FilterType.None);
                else
                {
                    // If the item type has no dictionary, the dictionary stays null; the loop
                    // below then throws and is logged, and an empty builder is returned.
                    m_FilterCriteriaMainDictionary.TryGetValue(p_objItemType, out p_Sub_FilterCriteriaDictionary);

                    foreach (string Key in p_Sub_FilterCriteriaDictionary.Keys)
                    {
                        // Only criteria whose names are one of six fields, compared without regard
                        // to case, get the string, each joined with "1" (OR). For example, with
                        // Subject, To, Body and ReceivedDate defined, three filters are added:
                        // Subject, To and Body.
                        switch (Key.ToUpper())
                        {
                            case "SUBJECT":
                                objQueryBuilder.AddTextFilterToFiltersList(Key, p_strStringToSearch, "", "1", p_objItemType, FilterType.None);
                                break;
                            case "SENDEREMAILADDRESS":
                                objQueryBuilder.AddTextFilterToFiltersList(Key, p_strStringToSearch, "", "1", p_objItemType, FilterType.None);
                                break;
                            case "TO":
                                objQueryBuilder.AddTextFilterToFiltersList(Key, p_strStringToSearch, "", "1", p_objItemType, FilterType.None);
                                break;
                            case "CC":
                                objQueryBuilder.AddTextFilterToFiltersList(Key, p_strStringToSearch, "", "1", p_objItemType, FilterType.None);
                                break;
                            case "BCC":
                                objQueryBuilder.AddTextFilterToFiltersList(Key, p_strStringToSearch, "", "1", p_objItemType, FilterType.None);
                                break;
                            case "BODY":
                                objQueryBuilder.AddTextFilterToFiltersList(Key, p_strStringToSearch, "", "1", p_objItemType, FilterType.None);
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                m_objExceptionLogger.LogError(CLASS_NAME, "StratQuerryBuildingForGlobalSearch", ex.Message + ex.StackTrace);
            }
            return objQueryBuilder;
        }
        #endregion Public Methods

        #region Delegates
        /// <summary>
        /// Raised for every key press in a row's text box.
        /// </summary>
        public event EnterKeyPressed OnEnterKeyPressed;
        public delegate void EnterKeyPressed(object sender, KeyPressEventArgs e);

        /// <summary>
        /// Raised when a row's text box or combo is clicked, when a date picker gains focus, and
        /// when 'Add Criteria' is clicked.
        /// </summary>
        public event PanelSelected OnSearchPanel_Select;
        public delegate void PanelSelected(object sender, System.EventArgs e);


        #region imp delegates used for communication of filterUsercontrol with FileSearchUserCOntrol

        /// <summary>
        /// Called for each non-empty text row while building the query. A true result means the
        /// string is rejected and that row adds no filter.
        /// </summary>
        internal event IsInValidStringDelegate IsInValidStringEvent;
        internal delegate bool IsInValidStringDelegate(string SearchString);
        private delegate void NoParamDelegate();
        /// <summary>
        /// This events registered UI controls with file search UserControl.
        /// Because the registration of control is required in FileSearchUserControl.
        /// </summary>
        /// <param name="p_objControls"></param>
        public event RegisterControlEvents OnRegisterControlEvents;
        /// <summary>
        /// Receives the child controls of each newly added row so the host can wire its own
        /// handlers.
        /// </summary>
        public delegate void RegisterControlEvents(Control.ControlCollection p_objControls);

        /// <summary>
        /// Raised after a criterion chosen from the menu has been processed, so the host can
        /// redraw.
        /// </summary>
        internal event RefreshControl eRefreshControl;
        internal delegate void RefreshControl();
        #endregion
        #endregion Delegates
    }
}
