/*
 * Hosts file previews inside a WinForms user control. On Load it reads a settings XML file into a
 * list of file-type groups and a list of file types keyed by an extension pattern. It then scans
 * its own assembly for Action subclasses that carry ActionAttributes. Preview_File and
 * Preview_Object turn an extension into a "*.ext" pattern, pick the single matching file type and
 * the single default action, create that action and pass it the item with this control as the
 * place to show the preview. The lists are instance state filled only by the Load handler, and
 * most caught errors go to one logger shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Reflection;
using System.IO;
using Logger;
using System.Reflection.Emit;

namespace PreviewHandlers
{
    /// <summary>
    /// Callers create the control and add it to a form so that Load fires, then call Preview_File
    /// or Preview_Object. The control itself, not pnlPreview, is handed to actions as the preview
    /// container, while pnlPreview is the panel released during disposal.
    /// </summary>
    [Obfuscation(ApplyToMembers = false, Feature = "renaming", Exclude = true)]
    public class MainPreviewControl : UserControl
    {
        /// <summary>
        /// Shared by all instances and set in the static constructor. Every catch block in this
        /// class logs through it.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile;
        /// <summary>
        /// Passed as the first argument of the LogError calls here, so log entries from this class
        /// can be told apart from other callers of the shared logger.
        /// </summary>
        public const string CLASS_NAME = "MainPreviewControl";
        /// <summary>
        /// Filled during Load from the settings file. Preview lookups search this list by
        /// SearchCriteria.
        /// </summary>
        private List<FileType> fileTypes;
        /// <summary>
        /// Holds one FileTypeGroup per recognised FileTypeGroup element, in document order. Each
        /// FileType added to fileTypes points at one of these objects through its Group property.
        /// </summary>
        private List<FileTypeGroup> groups;
        /// <summary>
        /// Filled during Load by scanning this assembly for direct Action subclasses.
        /// </summary>
        private List<ActionType> actionTypes;
        /// <summary>
        /// Set once in the constructor and read only when ReadFileTypesandGroups loads the
        /// document.
        /// </summary>
        private string m_FileTypesXML_Path;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created in InitializeComponent and docked to fill the control. DisposeControls releases
        /// its child controls first and then the panel.
        /// </summary>
        private System.Windows.Forms.Panel pnlPreview;
        public MainPreviewControl()
        {
            // The lists start empty rather than null, so Load can append to them and a preview
            // call made before Load sees empty lists instead of throwing.
            fileTypes = new List<FileType>();
            groups = new List<FileTypeGroup>();
            actionTypes = new List<ActionType>();
            // The settings file is expected in an XML subfolder beside this assembly. The path is
            // fixed here, so moving the file needs a change here too.
            m_FileTypesXML_Path = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\XML\\PreviewFileTypes.xml";
            // Besides building the panel, this subscribes MainPreviewControl_Load to Load, so
            // reading settings and scanning actions happen when the control first loads, not
            // during construction.
            InitializeComponent();
        }

        /// <summary>
        /// Appends to the three lists without clearing them first. If this handler ran a second
        /// time, every file type and action would be added again, and the single-match rule in the
        /// preview methods would then treat each pattern and the default action as ambiguous and
        /// show nothing.
        /// </summary>
        private void MainPreviewControl_Load(object sender, EventArgs e)
        {
            try
            {
                // File types and groups are read before the actions are found. A failure in either
                // step is logged and does not stop the other.
                CreateFileTypesGroups();
                // Both preview lists below stay empty until the Load event runs. A Preview_File or
                // Preview_Object call made before then finds no file type and no default action.
                foreach (Type type in Assembly.GetExecutingAssembly().GetTypes())
                {
                    // Only types whose direct base is Action are registered. A class that derives
                    // from another Action subclass is passed over.
                    if (type.BaseType == typeof(PreviewHandlers.AbstractClasses.Action))
                    {
                        // Each direct Action subclass must carry ActionAttributes. Without it the
                        // [0] index throws, the catch below ends the scan, and types later in the
                        // assembly are not registered.
                        string name = ((PreviewHandlers.Attributes.ActionAttributes)type.GetCustomAttributes(typeof(PreviewHandlers.Attributes.ActionAttributes), true)[0]).ActionName;
                        // The attribute is fetched again for each property, so all three values
                        // come from the first ActionAttributes found. Because inherit is true, an
                        // attribute declared on a base type of the class is also found here.
                        bool _isDefault = ((PreviewHandlers.Attributes.ActionAttributes)type.GetCustomAttributes(typeof(PreviewHandlers.Attributes.ActionAttributes), true)[0]).IsDefaultAction;
                        // A null ActionsGroupTypes array makes the foreach below throw. As with a
                        // missing attribute, the catch then ends the scan for the remaining types.
                        PreviewHandlers.Enums.GroupTypes[] types = ((PreviewHandlers.Attributes.ActionAttributes)type.GetCustomAttributes(typeof(PreviewHandlers.Attributes.ActionAttributes), true)[0]).ActionsGroupTypes;
                        // Only the Type is stored, not an instance. The preview methods later
                        // build it with Activator.CreateInstance, so each registered action needs
                        // a public parameterless constructor.
                        ActionType action = new ActionType(name, type, _isDefault);
                        // The group types are copied one by one into the list the ActionType
                        // already holds.
                        foreach (PreviewHandlers.Enums.GroupTypes t in types)
                        {
                            action.ActionsGroupTypes.Add(t);
                        }
                        // Registration follows the order GetTypes returns. The preview methods do
                        // not depend on that order, because they demand exactly one default
                        // action.
                        actionTypes.Add(action);
                    }
                }
            }
            catch (Exception ex)
            {
                // A logged failure here leaves actionTypes holding only the actions registered
                // before it.
                m_objLogFile.LogError(CLASS_NAME, " MainPreviewControl_Load ", ex);
            }
        }

        /// <summary>
        /// ReadFileTypesandGroups catches its own exceptions, so this catch is reached only when
        /// something escapes that method's own catch block, such as the logging call itself.
        /// </summary>
        private void CreateFileTypesGroups()
        {
            try {
                ReadFileTypesandGroups();
            }
            catch (Exception e)
            {
                m_objLogFile.LogError(CLASS_NAME, " CreateFileTypesGroups", e);
            }
        }

        /// <summary>
        /// Fills groups and fileTypes from the settings document. The expected shape is FileTypes,
        /// then Category, then FileTypeGroup elements carrying GroupName, GroupType, ShowInExplorer
        /// and HeaderName. Each group contains elements carrying Description, SearchCriteria,
        /// PreviewType and FileTypeGroupName. For example, a group with GroupName "PDF" and
        /// GroupType "File", holding one child with SearchCriteria "*.pdf" and PreviewType
        /// "PdfPreview", yields one group and one file type. Preview_File then picks that file type
        /// for any path ending in .pdf or .PDF.
        /// </summary>
        private void ReadFileTypesandGroups()
        {
            try
            {
                XDocument xmlDoc = ReadXMLFile(m_FileTypesXML_Path);

                // Only FileTypeGroup elements nested under Category under FileTypes are read.
                // Group elements placed elsewhere in the file are ignored.
                var fileTypeGroups = xmlDoc.Descendants("FileTypes").Descendants("Category").Descendants("FileTypeGroup").Select<XElement, XElement>(el => el);
                foreach (XElement ele in fileTypeGroups)
                {
                    // GroupName is required. When it is absent, Attribute returns null and reading
                    // Value throws. The outer catch then logs the error and stops the read for
                    // every group after this one.
                    if (ele.Attribute("GroupName").Value != null)
                    {

                        // Group names are matched exactly and case-sensitively. A group whose name
                        // is not one of these cases is skipped, together with all of its file
                        // types.
                        switch (ele.Attribute("GroupName").Value)
                        {
                            // The nine cases below run the same steps and differ only in the group
                            // variable. A change to how a group or its file types are read has to
                            // be made in every case to keep them consistent.
                            case "PDF":
                                FileTypeGroup pdfgrp = new FileTypeGroup();

                                // GroupName is stored as read, so it always equals the case label
                                // that selected this branch.
                                pdfgrp.GroupName = ele.Attribute("GroupName").Value;
                                // GroupType, ShowInExplorer and HeaderName are also required on a
                                // recognised group. A missing one throws before groups.Add runs,
                                // so this group is not kept, and the outer catch ends the read of
                                // the groups that follow.
                                if (ele.Attribute("GroupType").Value != null)
                                {
                                    // An unrecognised GroupType does not throw. GetGroupType
                                    // returns File for it, so a misspelt value loads as a File
                                    // group rather than stopping the read.
                                    pdfgrp.GroupType = GetGroupType(ele.Attribute("GroupType").Value);
                                }
                                if (ele.Attribute("ShowInExplorer").Value != null)
                                {
                                    // Convert.ToBoolean accepts only "True" or "False", in any
                                    // letter case. Any other text throws. The outer catch then
                                    // ends the whole read, and the groups after this one are not
                                    // loaded.
                                    pdfgrp.ShowInExplorer = Convert.ToBoolean(ele.Attribute("ShowInExplorer").Value);
                                }
                                if (ele.Attribute("HeaderName").Value != null)
                                {
                                    // HeaderName is copied as text and is not checked against
                                    // anything else in this class.
                                    pdfgrp.HeaderName = ele.Attribute("HeaderName").Value;
                                }
                                // The group is added before its children are parsed. A failure
                                // among its file types still leaves the group in the list.
                                groups.Add(pdfgrp);
                                try
                                {
                                    // Descendants returns every nested element at any depth, so
                                    // each element inside a group becomes a file type. Every such
                                    // element is read for Description, SearchCriteria, PreviewType
                                    // and FileTypeGroupName.
                                    IEnumerable<XElement> subfiletypelst = ele.Descendants();
                                    // Children are processed in document order. Each child adds
                                    // its own FileType even when its SearchCriteria repeats one
                                    // already loaded, in this group or another. A repeated pattern
                                    // then makes all its entries unusable, because the preview
                                    // methods accept only a single match.
                                    foreach (XElement fte in subfiletypelst)
                                    {
                                        FileType ft = new FileType();
                                        // All four child attributes are required. A child that
                                        // lacks any of them throws before fileTypes.Add runs, so
                                        // that child is not added at all.
                                        if (fte.Attribute("Description").Value != null)
                                        {
                                            ft.Description = fte.Attribute("Description").Value;
                                        }

                                        if (fte.Attribute("SearchCriteria").Value != null)
                                        {
                                            // The value is stored exactly as written, with no
                                            // trimming or case change. Surrounding spaces
                                            // therefore stay part of the pattern and stop it from
                                            // ever matching.
                                            ft.SearchCriteria = fte.Attribute("SearchCriteria").Value;
                                        }
                                        if (fte.Attribute("PreviewType").Value != null)
                                        {
                                            // An unrecognised PreviewType does not throw, so a
                                            // typo in the file shows that file type with the HTML
                                            // preview instead of halting the read.
                                            ft.PreviewType = GetPreviewType(fte.Attribute("PreviewType").Value);
                                        }
                                        if (fte.Attribute("FileTypeGroupName").Value != null)
                                        {
                                            // The file type is linked to the enclosing group
                                            // object. The text of FileTypeGroupName is not used to
                                            // look up a group.
                                            ft.Group = pdfgrp;
                                        }
                                        fileTypes.Add(ft);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An error on one child stops the remaining children of this
                                    // group only. Later groups are still read.
                                    m_objLogFile.LogError(CLASS_NAME, " ReadFileTypesandGroups foreach SubNodes", ex);
                                }
                                break;

                            // Same steps as the PDF case. File types found inside this element are
                            // linked to imggrp.
                            case "Images":
                                FileTypeGroup imggrp = new FileTypeGroup();

                                imggrp.GroupName = ele.Attribute("GroupName").Value;
                                if (ele.Attribute("GroupType").Value != null)
                                {
                                    imggrp.GroupType = GetGroupType(ele.Attribute("GroupType").Value);
                                }
                                if (ele.Attribute("ShowInExplorer").Value != null)
                                {
                                    imggrp.ShowInExplorer = Convert.ToBoolean(ele.Attribute("ShowInExplorer").Value);
                                }
                                if (ele.Attribute("HeaderName").Value != null)
                                {
                                    imggrp.HeaderName = ele.Attribute("HeaderName").Value;
                                }
                                groups.Add(imggrp);
                                try
                                {
                                    IEnumerable<XElement> subfiletypelst = ele.Descendants();
                                    foreach (XElement fte in subfiletypelst)
                                    {
                                        FileType ft = new FileType();
                                        if (fte.Attribute("Description").Value != null)
                                        {
                                            ft.Description = fte.Attribute("Description").Value;
                                        }

                                        if (fte.Attribute("SearchCriteria").Value != null)
                                        {
                                            ft.SearchCriteria = fte.Attribute("SearchCriteria").Value;
                                        }

                                        if (fte.Attribute("PreviewType").Value != null)
                                        {
                                            ft.PreviewType = GetPreviewType(fte.Attribute("PreviewType").Value);
                                        }
                                        if (fte.Attribute("FileTypeGroupName").Value != null)
                                        {
                                            ft.Group = imggrp;
                                        }
                                        fileTypes.Add(ft);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError(CLASS_NAME, " ReadFileTypesandGroups foreach SubNodes", ex);
                                }
                                break;

                            // This group name is separate from the "Other" value of PreviewType. A
                            // child here can still name any preview type it likes.
                            case "Other":
                                FileTypeGroup othergrp = new FileTypeGroup();

                                othergrp.GroupName = ele.Attribute("GroupName").Value;
                                if (ele.Attribute("GroupType").Value != null)
                                {
                                    othergrp.GroupType = GetGroupType(ele.Attribute("GroupType").Value);
                                }
                                if (ele.Attribute("ShowInExplorer").Value != null)
                                {
                                    othergrp.ShowInExplorer = Convert.ToBoolean(ele.Attribute("ShowInExplorer").Value);
                                }
                                if (ele.Attribute("HeaderName").Value != null)
                                {
                                    othergrp.HeaderName = ele.Attribute("HeaderName").Value;
                                }
                                groups.Add(othergrp);
                                try
                                {
                                    IEnumerable<XElement> subfiletypelst = ele.Descendants();
                                    foreach (XElement fte in subfiletypelst)
                                    {
                                        FileType ft = new FileType();

                                        if (fte.Attribute("Description").Value != null)
                                        {
                                            ft.Description = fte.Attribute("Description").Value;
                                        }

                                        if (fte.Attribute("SearchCriteria").Value != null)
                                        {
                                            ft.SearchCriteria = fte.Attribute("SearchCriteria").Value;
                                        }

                                        if (fte.Attribute("PreviewType").Value != null)
                                        {
                                            ft.PreviewType = GetPreviewType(fte.Attribute("PreviewType").Value);
                                        }
                                        if (fte.Attribute("FileTypeGroupName").Value != null)
                                        {
                                            ft.Group = othergrp;
                                        }
                                        fileTypes.Add(ft);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError(CLASS_NAME, " ReadFileTypesandGroups foreach SubNodes", ex);
                                }
                                break;

                            // Same steps as the PDF case. File types inside this element are
                            // linked to videogrp.
                            case "Video":
                                FileTypeGroup videogrp = new FileTypeGroup();

                                videogrp.GroupName = ele.Attribute("GroupName").Value;
                                if (ele.Attribute("GroupType").Value != null)
                                {
                                    videogrp.GroupType = GetGroupType(ele.Attribute("GroupType").Value);
                                }
                                if (ele.Attribute("ShowInExplorer").Value != null)
                                {
                                    videogrp.ShowInExplorer = Convert.ToBoolean(ele.Attribute("ShowInExplorer").Value);
                                }
                                if (ele.Attribute("HeaderName").Value != null)
                                {
                                    videogrp.HeaderName = ele.Attribute("HeaderName").Value;
                                }
                                groups.Add(videogrp);
                                try
                                {
                                    IEnumerable<XElement> subfiletypelst = ele.Descendants();
                                    foreach (XElement fte in subfiletypelst)
                                    {
                                        FileType ft = new FileType();
                                        if (fte.Attribute("Description").Value != null)
                                        {
                                            ft.Description = fte.Attribute("Description").Value;
                                        }

                                        if (fte.Attribute("SearchCriteria").Value != null)
                                        {
                                            ft.SearchCriteria = fte.Attribute("SearchCriteria").Value;
                                        }

                                        if (fte.Attribute("PreviewType").Value != null)
                                        {
                                            ft.PreviewType = GetPreviewType(fte.Attribute("PreviewType").Value);
                                        }
                                        if (fte.Attribute("FileTypeGroupName").Value != null)
                                        {
                                            ft.Group = videogrp;
                                        }
                                        fileTypes.Add(ft);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError(CLASS_NAME, " ReadFileTypesandGroups foreach SubNodes", ex);
                                }
                                break;

                            case "Audio":
                                FileTypeGroup audiogrp = new FileTypeGroup();

                                audiogrp.GroupName = ele.Attribute("GroupName").Value;
                                if (ele.Attribute("GroupType").Value != null)
                                {
                                    audiogrp.GroupType = GetGroupType(ele.Attribute("GroupType").Value);
                                }
                                if (ele.Attribute("ShowInExplorer").Value != null)
                                {
                                    audiogrp.ShowInExplorer = Convert.ToBoolean(ele.Attribute("ShowInExplorer").Value);
                                }
                                if (ele.Attribute("HeaderName").Value != null)
                                {
                                    audiogrp.HeaderName = ele.Attribute("HeaderName").Value;
                                }
                                groups.Add(audiogrp);
                                try
                                {
                                    IEnumerable<XElement> subfiletypelst = ele.Descendants();
                                    foreach (XElement fte in subfiletypelst)
                                    {
                                        FileType ft = new FileType();
                                        if (fte.Attribute("Description").Value != null)
                                        {
                                            ft.Description = fte.Attribute("Description").Value;
                                        }

                                        if (fte.Attribute("SearchCriteria").Value != null)
                                        {
                                            ft.SearchCriteria = fte.Attribute("SearchCriteria").Value;
                                        }

                                        if (fte.Attribute("PreviewType").Value != null)
                                        {
                                            ft.PreviewType = GetPreviewType(fte.Attribute("PreviewType").Value);
                                        }
                                        if (fte.Attribute("FileTypeGroupName").Value != null)
                                        {
                                            ft.Group = audiogrp;
                                        }
                                        fileTypes.Add(ft);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError(CLASS_NAME, " ReadFileTypesandGroups foreach SubNodes", ex);
                                }
                                break;

                            case "Text":
                                FileTypeGroup txtgrp = new FileTypeGroup();

                                txtgrp.GroupName = ele.Attribute("GroupName").Value;
                                if (ele.Attribute("GroupType").Value != null)
                                {
                                    txtgrp.GroupType = GetGroupType(ele.Attribute("GroupType").Value);
                                }
                                if (ele.Attribute("ShowInExplorer").Value != null)
                                {
                                    txtgrp.ShowInExplorer = Convert.ToBoolean(ele.Attribute("ShowInExplorer").Value);
                                }
                                if (ele.Attribute("HeaderName").Value != null)
                                {
                                    txtgrp.HeaderName = ele.Attribute("HeaderName").Value;
                                }
                                groups.Add(txtgrp);
                                try
                                {
                                    IEnumerable<XElement> subfiletypelst = ele.Descendants();
                                    foreach (XElement fte in subfiletypelst)
                                    {
                                        FileType ft = new FileType();
                                        if (fte.Attribute("Description").Value != null)
                                        {
                                            ft.Description = fte.Attribute("Description").Value;
                                        }

                                        if (fte.Attribute("SearchCriteria").Value != null)
                                        {
                                            ft.SearchCriteria = fte.Attribute("SearchCriteria").Value;
                                        }

                                        if (fte.Attribute("PreviewType").Value != null)
                                        {
                                            ft.PreviewType = GetPreviewType(fte.Attribute("PreviewType").Value);
                                        }
                                        if (fte.Attribute("FileTypeGroupName").Value != null)
                                        {
                                            ft.Group = txtgrp;
                                        }
                                        fileTypes.Add(ft);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError(CLASS_NAME, " ReadFileTypesandGroups foreach SubNodes", ex);
                                }
                                break;

                            case "HTML":
                                FileTypeGroup htmlgrp = new FileTypeGroup();

                                htmlgrp.GroupName = ele.Attribute("GroupName").Value;
                                if (ele.Attribute("GroupType").Value != null)
                                {
                                    htmlgrp.GroupType = GetGroupType(ele.Attribute("GroupType").Value);
                                }
                                if (ele.Attribute("ShowInExplorer").Value != null)
                                {
                                    htmlgrp.ShowInExplorer = Convert.ToBoolean(ele.Attribute("ShowInExplorer").Value);
                                }
                                if (ele.Attribute("HeaderName").Value != null)
                                {
                                    htmlgrp.HeaderName = ele.Attribute("HeaderName").Value;
                                }
                                groups.Add(htmlgrp);
                                try
                                {
                                    IEnumerable<XElement> subfiletypelst = ele.Descendants();
                                    foreach (XElement fte in subfiletypelst)
                                    {
                                        FileType ft = new FileType();
                                        if (fte.Attribute("Description").Value != null)
                                        {
                                            ft.Description = fte.Attribute("Description").Value;
                                        }

                                        if (fte.Attribute("SearchCriteria").Value != null)
                                        {
                                            ft.SearchCriteria = fte.Attribute("SearchCriteria").Value;
                                        }

                                        if (fte.Attribute("PreviewType").Value != null)
                                        {
                                            ft.PreviewType = GetPreviewType(fte.Attribute("PreviewType").Value);
                                        }
                                        if (fte.Attribute("FileTypeGroupName").Value != null)
                                        {
                                            ft.Group = htmlgrp;
                                        }
                                        fileTypes.Add(ft);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError(CLASS_NAME, " ReadFileTypesandGroups foreach SubNodes", ex);
                                }
                                break;

                            case "EML":
                                FileTypeGroup emlgrp = new FileTypeGroup();

                                emlgrp.GroupName = ele.Attribute("GroupName").Value;
                                if (ele.Attribute("GroupType").Value != null)
                                {
                                    emlgrp.GroupType = GetGroupType(ele.Attribute("GroupType").Value);
                                }
                                if (ele.Attribute("ShowInExplorer").Value != null)
                                {
                                    emlgrp.ShowInExplorer = Convert.ToBoolean(ele.Attribute("ShowInExplorer").Value);
                                }
                                if (ele.Attribute("HeaderName").Value != null)
                                {
                                    emlgrp.HeaderName = ele.Attribute("HeaderName").Value;
                                }
                                groups.Add(emlgrp);
                                try
                                {
                                    IEnumerable<XElement> subfiletypelst = ele.Descendants();
                                    foreach (XElement fte in subfiletypelst)
                                    {
                                        FileType ft = new FileType();
                                        if (fte.Attribute("Description").Value != null)
                                        {
                                            ft.Description = fte.Attribute("Description").Value;
                                        }

                                        if (fte.Attribute("SearchCriteria").Value != null)
                                        {
                                            ft.SearchCriteria = fte.Attribute("SearchCriteria").Value;
                                        }

                                        if (fte.Attribute("PreviewType").Value != null)
                                        {
                                            ft.PreviewType = GetPreviewType(fte.Attribute("PreviewType").Value);
                                        }
                                        if (fte.Attribute("FileTypeGroupName").Value != null)
                                        {
                                            ft.Group = emlgrp;
                                        }
                                        fileTypes.Add(ft);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError(CLASS_NAME, " ReadFileTypesandGroups foreach SubNodes", ex);
                                }
                                break;

                            // Last recognised group name. It follows the same steps, linking its
                            // children to officegrp.
                            case "Office":
                                FileTypeGroup officegrp = new FileTypeGroup();

                                officegrp.GroupName = ele.Attribute("GroupName").Value;
                                if (ele.Attribute("GroupType").Value != null)
                                {
                                    officegrp.GroupType = GetGroupType(ele.Attribute("GroupType").Value);
                                }
                                if (ele.Attribute("ShowInExplorer").Value != null)
                                {
                                    officegrp.ShowInExplorer = Convert.ToBoolean(ele.Attribute("ShowInExplorer").Value);
                                }
                                if (ele.Attribute("HeaderName").Value != null)
                                {
                                    officegrp.HeaderName = ele.Attribute("HeaderName").Value;
                                }
                                groups.Add(officegrp);
                                try
                                {
                                    IEnumerable<XElement> subfiletypelst = ele.Descendants();
                                    foreach (XElement fte in subfiletypelst)
                                    {
                                        FileType ft = new FileType();
                                        if (fte.Attribute("Description").Value != null)
                                        {
                                            ft.Description = fte.Attribute("Description").Value;
                                        }

                                        if (fte.Attribute("SearchCriteria").Value != null)
                                        {
                                            ft.SearchCriteria = fte.Attribute("SearchCriteria").Value;
                                        }

                                        if (fte.Attribute("PreviewType").Value != null)
                                        {
                                            ft.PreviewType = GetPreviewType(fte.Attribute("PreviewType").Value);
                                        }
                                        if (fte.Attribute("FileTypeGroupName").Value != null)
                                        {
                                            ft.Group = officegrp;
                                        }
                                        fileTypes.Add(ft);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    m_objLogFile.LogError(CLASS_NAME, " ReadFileTypesandGroups foreach SubNodes", ex);
                                }
                                break;


                            // For example, GroupName "pdf" or "Word" lands here. No group object
                            // is created, and none of that element's children become file types.
                            default:
                                break;

                        }
                    }

                }

            }
            catch (Exception ex)
            {
                // A null document from ReadXMLFile also ends up here. The lists then stay as
                // filled so far, which is empty when the file could not be loaded.
                m_objLogFile.LogError(CLASS_NAME, " showSettingsWindow() Reading Configurable settings xml File ", ex);
            }

        }

        /// <summary>
        /// Maps the PreviewType text from the settings file to a preview control type. Matching is
        /// exact and case-sensitive.
        /// </summary>
        private Type GetPreviewType(String p_strPreviewType)
        {
            // Only string comparisons run inside this try. A null name compares unequal to every
            // literal and ends at the HTMLPreview fallback below.
            try
            {
                if (p_strPreviewType == "EMLPreview")
                {
                    // The returned Type is stored on FileType.PreviewType. This class never
                    // creates an instance of it; whatever reads the file type decides how to use
                    // it.
                    return typeof(PreviewHandlers.PreviewControls.EMlPreview);
                }
                else if (p_strPreviewType == "HTMLPreview")
                {
                    return typeof(PreviewHandlers.PreviewControls.HTMLPreview);
                }
                else if (p_strPreviewType == "ImagePreview")
                {
                    return typeof(PreviewHandlers.PreviewControls.ImagePreview);
                }
                else if (p_strPreviewType == "MediaPreview")
                {
                    return typeof(PreviewHandlers.PreviewControls.MediaPreview);
                }
                else if (p_strPreviewType == "OfficeFilesPreviewControl")
                {
                    // The text must be the full name "OfficeFilesPreviewControl", not a shorter
                    // form. For example, "OfficePreview" falls through to HTMLPreview.
                    return typeof(PreviewHandlers.PreviewControls.OfficeFilesPreviewControl);
                }
                else if (p_strPreviewType == "PdfPreview")
                {
                    return typeof(PreviewHandlers.PreviewControls.PdfPreview);
                }
                else if (p_strPreviewType == "TextPreview")
                {
                    return typeof(PreviewHandlers.PreviewControls.TextPreview);
                }
                else if (p_strPreviewType == "Other")
                {
                    // "Other" and any unrecognised name both resolve to HTMLPreview.
                    return typeof(PreviewHandlers.PreviewControls.HTMLPreview);
                }

            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " GetPreviewType ", ex);
            }
            // Reached for any name not listed above.
            return typeof(PreviewHandlers.PreviewControls.HTMLPreview);
        }

        /// <summary>
        /// Compares the text with the enum member names, case-sensitively. Unknown text falls back
        /// to File.
        /// </summary>
        private PreviewHandlers.Enums.GroupTypes GetGroupType(String p_strGrpType)
        {
            try
            {
                // ToString on an enum member gives its declared name. So "FolderUp" maps to
                // FolderUp, while "folderup" or "Folder Up" falls through to File.
                if (PreviewHandlers.Enums.GroupTypes.File.ToString() == p_strGrpType)
                    return PreviewHandlers.Enums.GroupTypes.File;
                else if (PreviewHandlers.Enums.GroupTypes.Drive.ToString() == p_strGrpType)
                    return PreviewHandlers.Enums.GroupTypes.Drive;
                else if (PreviewHandlers.Enums.GroupTypes.Folder.ToString() == p_strGrpType)
                    return PreviewHandlers.Enums.GroupTypes.Folder;
                else if (PreviewHandlers.Enums.GroupTypes.FolderUp.ToString() == p_strGrpType)
                    return PreviewHandlers.Enums.GroupTypes.FolderUp;
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, " GetGroupType", ex);
            }
            return PreviewHandlers.Enums.GroupTypes.File;
        }

        /// <summary>
        /// This method reads xml file and returns the XML Document
        /// </summary>
        /// <param name="p_strFilePath"></param>
        /// <returns></returns>
        private XDocument ReadXMLFile(String p_strFilePath)
        {
            // Returns null when loading fails, after logging the error. Callers must allow for a
            // null document.
            String FunctionName = "ReadXMLFile";
            // Starts as null so that a failed load returns null rather than a partly read
            // document.
            XDocument xmlDoc = null;
            try
            {
                // Load with a path reads and parses the whole file at once. A missing file, a
                // denied read or malformed XML throws here and is logged below.
                xmlDoc = XDocument.Load(p_strFilePath);
            }
            catch (Exception ex)
            {
                m_objLogFile.LogError(CLASS_NAME, FunctionName, ex);
            }
            return xmlDoc;
        }
        /// <summary>
        /// This method previews the file specified by File_Path
        /// </summary>
        /// <param name="File_Path"></param>
        /// <returns></returns>
        public bool Preview_File(String File_Path)
        {
            FileType _objFileType = null;
            try{
                // FileInfo only parses the path here. The file is not opened at this point.
                FileInfo fi = new FileInfo(File_Path);
                // For example, "C:\Docs\Report.PDF" gives the extension ".PDF", which becomes
                // "*.pdf". A file without an extension gives "*". SearchCriteria values in the
                // settings file must therefore be lowercase and in the "*.ext" form to match.
                string Criteria = "*" + fi.Extension.ToLower();
                // LINQ queries run lazily. Count and First below each run the where filter again
                // over fileTypes, so the list must not change between those calls.
                var matchingFileTypes = from a in fileTypes
                            where a.SearchCriteria == Criteria
                            select a;

                // A file type is chosen only when exactly one entry matches. No match or duplicate
                // entries leave it null, and the action still receives that null.
                if (matchingFileTypes.Count() == 1)
                {
                    _objFileType = matchingFileTypes.First();
                }

                // Only the IsDefaultAction flag is considered. The path, the matched file type and
                // the action's group types play no part in choosing which action runs.
                var defaultActions = from a in actionTypes
                            where a.IsDefaultAction
                            select a;

                // The item is handed over only when exactly one action is marked as the default.
                // With none or several, nothing is shown.
                if (defaultActions.Count() == 1)
                {
                    // A new action instance is created for every preview call.
                    Type actionType = defaultActions.First().Action;
                    ((PreviewHandlers.AbstractClasses.Action)Activator.CreateInstance(actionType)).DoAction(File_Path, _objFileType, this);
                }
                // True is returned even when no default action ran. False means only that an
                // exception was thrown and logged.
                return true;
            }
            catch (Exception ex)
            {
                // Covers errors from parsing the path, for example a null or empty File_Path, as
                // well as errors from creating the action and from DoAction itself.
                m_objLogFile.LogError(CLASS_NAME, "Preview_File", ex);
                return false;
            }
        }

        /// <summary>
        /// This method previews the param object passed
        /// </summary>
        /// <param name="p_object"></param>
        /// <returns></returns>
        public bool Preview_Object(Interfaces.PreviewParam p_object)
        {
            FileType _objFileType = null;
            // Built only when a default action exists. It bundles the caller's request, the
            // matched file type and the container into the single object the action receives.
            Interfaces.ActionParam _objActionPar=null;

            try
            {
                // m_preview_extension is expected to include the leading dot. For example, ".Txt"
                // gives "*.txt". A null extension throws, and the method returns false.
                string Criteria = "*" + p_object.m_preview_extension.ToLower();
                var matchingFileTypes = from a in fileTypes
                         where a.SearchCriteria == Criteria
                         select a;

                // The same single-match rule as in Preview_File applies. The file type may be null
                // when it reaches the action.
                if (matchingFileTypes.Count() == 1)
                {
                    _objFileType = matchingFileTypes.First();
                }

                var defaultActions = from a in actionTypes
                         where a.IsDefaultAction
                         select a;

                // With no default action, or several, this block is skipped and no ActionParam is
                // built.
                if (defaultActions.Count() == 1)
                {
                    // The action receives the caller's parameters, the matched file type and this
                    // control as the container for the preview.
                    _objActionPar = new PreviewHandlers.Interfaces.ActionParam();
                    _objActionPar._PreviewParams = p_object;
                    _objActionPar._parFileType = _objFileType;
                    _objActionPar._Preview_Container = this;

                    // Unlike Preview_File, no path string is passed separately. The action reads
                    // everything it needs from ActionParam.
                    Type actionType = defaultActions.First().Action;
                    ((PreviewHandlers.AbstractClasses.Action)Activator.CreateInstance(actionType)).DoActionParam(_objActionPar);
                }

                // As in Preview_File, true does not prove that an action ran.
                return true;
            }
            catch (Exception ex)
            {
                // Errors from this method are logged under the Preview_File name.
                m_objLogFile.LogError(CLASS_NAME, "Preview_File", ex);
                return false;
            }
        }

        /// <summary>
        /// This method is public, and Dispose also calls it. A host that calls it first will have
        /// it run again when the control is disposed.
        /// </summary>
        public void DisposeControls()
        {
            if (pnlPreview != null)
            {
                // Controls shown inside the preview panel are released before the panel itself.
                DisposeAll(pnlPreview.Controls);
            }
            pnlPreview.Dispose();
        }

        /// <summary>
        /// Walks the control tree depth first. An exception anywhere in the walk is caught without
        /// logging and ends the walk at that point, leaving the remaining controls as they are.
        /// </summary>
        protected void DisposeAll(Control.ControlCollection ctrls)
        {
            try
            {
                if (ctrls != null)
                {
                    // Only leaf controls are disposed directly. A control with children is
                    // recursed into rather than disposed by this method.
                    foreach (Control k in ctrls)
                    {
                        // A parent skipped here is left in place. It is released later, when
                        // pnlPreview.Dispose disposes the controls the panel still contains.
                        if (k.Controls != null && k.Controls.Count > 0)
                        {
                            DisposeAll(k.Controls);
                        }
                        else
                            k.Dispose();
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs in three steps: designer components first, then the preview panel and its content,
        /// then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on the explicit disposing path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // DisposeControls runs on both the disposing and the finalizer path. Any error it
            // raises is swallowed, so base.Dispose below is always reached.
            try
            {
                DisposeControls();
            }
            catch (Exception)
            {
            }
            
            // The base call runs last, so the control's own resources are released only after the
            // preview content has been disposed.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            //
            // pnlPreview
            //
            this.pnlPreview.AutoScroll = true;
            this.pnlPreview.Dock = DockStyle.Fill;
            this.pnlPreview.Location = new System.Drawing.Point(0, 0);
            this.pnlPreview.Name = "pnlPreview";
            this.pnlPreview.Size = new System.Drawing.Size(626, 361);
            this.pnlPreview.TabIndex = 0;
            //
            // MainPreviewControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPreview);
            this.Name = "MainPreviewControl";
            this.Size = new System.Drawing.Size(626, 361);
            this.Load += new System.EventHandler(this.MainPreviewControl_Load);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Runs once, before the first instance is created. The logger is shared by every
        /// MainPreviewControl.
        /// </summary>
        static MainPreviewControl()
        {
            // The static constructor runs before any instance exists, so m_objLogFile is already
            // set when any instance method or handler reaches a catch block.
            m_objLogFile = new Logger.ExceptionLogger(@"");
        }
    }
}
