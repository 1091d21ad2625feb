/*
 * Shows a framed group of six item-type check boxes under a master filter box, and keeps a red
 * error label in step with two invalid-settings flags: one on the instance and one global in
 * Settings.Constant. The XML constructor styles the controls from a settings node and loads each
 * type's visibility and checked state. It then overwrites every label with localized resource
 * text. At run time, turning the master box on enables the types and tests for an empty choice,
 * the group's Validated event repeats that test, and checking any type clears the error.
 */
using static ExportModule.Classes.Commons;
using SYSLocalLibrary;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ExportModule.UserControls
{
    /// <summary>
    /// Settings panel that limits an export to chosen item types. Its look and default choices come
    /// from an XML node, and it raises an invalid-settings flag when filtering is on but every type
    /// box is cleared.
    /// </summary>
    public class CategoryControl : UserControl
    {
        XmlNode xml;
        /// <summary>
        /// Shared by every instance. Each XML constructor replaces it; the parameterless
        /// constructor leaves it unchanged.
        /// </summary>
        public static Logger.ExceptionLogger m_objLogFile;
        /// <summary>
        /// Scratch value reused for each color read from the XML.
        /// </summary>
        private Color objColor;
        private XmlDocument m_xmlDoc;
        private XmlNodeList f_nodeList;
        private string[] f_colorCode;
        /// <summary>
        /// The handlers below set and clear this together with
        /// Settings.Constant.m_IsInvalidSettings. The constructors reset only this instance flag
        /// directly.
        /// </summary>
        public Boolean m_bInvalidSettings = false;

        private IContainer components = null;
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private GalneVan.Tools.SysGroupBox.SysGroupBox sysGrpCategory;
        public GalneVan.Tools.SysCheckBox.SysCheckBox sysChkFilterCategories;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysChkBxNotes;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysChkBxMail;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysChkBxCalenders;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysChkBxTask;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysChkBxJournals;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysChkBxContacts;
        private GalneVan.Tools.SysLabel.SysLabel sysLblError;

        /// <summary>
        /// Parameterless path: designer defaults plus localized labels. No XML is read and the
        /// shared logger is not created, so every box stays unchecked and disabled.
        /// </summary>
        public CategoryControl() :base()
        {
            m_xmlDoc = null;
            f_nodeList = null;
            f_colorCode = null;
            m_bInvalidSettings = false;

            InitializeComponent();
            InitializeCategoryControlLabelsFromResourceFile();
        }

        #region Language Translation

        /// <summary>
        /// Write-only setters through which InitializeCategoryControlLabelsFromResourceFile pushes
        /// localized text into the controls. They have no getters, so current text is read from the
        /// controls themselves.
        /// </summary>
        internal string sysLblErrorText
        {
            set
            {
                sysLblError.Text = value;
            }
        }

        internal string sysChkFilterCategoriesText
        {
            set
            {
                sysChkFilterCategories.Text = value;
            }
        }

        internal string sysChkBxNotesText
        {
            set
            {
                sysChkBxNotes.Text = value;
            }
        }

        internal string sysChkBxMailText
        {
            set
            {
                sysChkBxMail.Text = value;
            }
        }

        internal string sysChkBxCalendersText
        {
            set
            {
                sysChkBxCalenders.Text = value;
            }
        }

        internal string sysChkBxTaskText
        {
            set
            {
                sysChkBxTask.Text = value;
            }
        }

        internal string sysChkBxJournalsText
        {
            set
            {
                sysChkBxJournals.Text = value;
            }
        }

        internal string sysChkBxContactsText
        {
            set
            {
                sysChkBxContacts.Text = value;
            }
        }

        #endregion
        #region Public Methods
        /// <summary>
        /// Builds the panel from a settings node. The node must carry back color, display name,
        /// font, fore color and value attributes, or this throws before the try block. Only the
        /// per-category loop below is guarded.
        /// </summary>
        public CategoryControl(XmlNode xmlNode) : base()
        {
            m_xmlDoc = null;
            f_nodeList = null;
            f_colorCode = null;
            m_bInvalidSettings = false;

            // Replacing the static logger here affects every instance of this control, not just
            // this one.
            m_objLogFile = new Logger.ExceptionLogger("CategoryControl");
            InitializeComponent();

            // A back color holding a comma is read as "R,G,B" (for example "240,240,240");
            // anything else is taken as a named color. int.Parse and the three indexes throw on a
            // malformed or short list.
            if (xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Contains(","))
            {
                f_colorCode = xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Split(',');
                // int.Parse accepts surrounding spaces, so "240, 240, 240" also works.
                // Color.FromArgb throws when any part lies outside 0 to 255, and any parts after
                // the third are ignored.
                objColor = Color.FromArgb(int.Parse(f_colorCode[0]), int.Parse(f_colorCode[1]), int.Parse(f_colorCode[2]));
            }
            else
            {
                // An unknown name does not throw here, unlike a malformed R,G,B list above.
                objColor = Color.FromName(xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString());
            }

            // Only the group box takes this color; the outer panel keeps its designer default.
            sysGrpCategory.BackColor = objColor;
            sysChkFilterCategories.Text = xmlNode.Attributes[Settings.XMLDoc.m_strAttribDisplayName].Value.ToString();
            // The XML supplies only the font family. Size stays fixed at 8.25 points and the
            // master box is always bold.
            sysChkFilterCategories.Font = new Font(xmlNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25f, FontStyle.Bold);
            // Fore color goes straight to Color.FromName, so an "R,G,B" value is not parsed here
            // the way the back color is.
            objColor = Color.FromName(xmlNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
            sysChkFilterCategories.ForeColor = objColor;
            // Convert.ToBoolean accepts only "True" or "False" in any case, so "1" or "yes" throws
            // here, outside the try.
            sysChkFilterCategories.Checked =Convert.ToBoolean(xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
            // The global apply flag takes the value loaded from XML. Later clicks on the box do
            // not update it in this class.
            Settings.GeneralSettings.m_bApplyCategories = sysChkFilterCategories.Checked;
            // By now a True value has already fired sysChkFilterCategories_CheckedChanged while
            // all six boxes were still unchecked, so the flags and error label are set. The first
            // box loaded as checked below clears them through the shared handler. A False value
            // changes nothing, so no handler runs and the boxes keep their XML states while
            // staying disabled.
            try
            {
                // With no children, the six boxes keep their designer state (unchecked). If the
                // master box loaded as True, the error raised above then stays visible.
                if (xmlNode.HasChildNodes)
                {
                    // An exception on any category ends this whole loop in the catch below, so
                    // categories after it keep their designer defaults.
                    foreach (XmlNode ChildXMLNode in xmlNode.ChildNodes)
                    {
                        // Only child elements named "category" (any case) are read; other children
                        // are skipped.
                        if (ChildXMLNode.Name.ToLower() == "category")
                        {
                            // The first attribute is used both as the key and as the label text.
                            // Attribute order in the XML therefore matters, and a name outside the
                            // six cases is ignored.
                            switch (ChildXMLNode.Attributes[0].Value.ToString().ToLower())
                            {
                                // Every case repeats the same steps for one box. A new type needs
                                // a case here, a box in InitializeComponent and a term in the
                                // all-unchecked test in sysGrpCategory_Validated.
                                case "mails":

                                    {
                                        // This label is overwritten by the localized text set at
                                        // the end of the constructor.
                                        sysChkBxMail.Text = ChildXMLNode.Attributes[0].Value.ToString();
                                        sysChkBxMail.Font = new Font(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25f, FontStyle.Regular);
                                        objColor = Color.FromName(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                        sysChkBxMail.ForeColor = objColor;
                                        // A box hidden this way still counts in the empty-choice
                                        // test, which reads Checked only. A hidden but checked
                                        // type therefore keeps the settings valid.
                                        sysChkBxMail.Visible = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                        // Setting Checked here raises CheckedChanged. The handlers
                                        // only clear the error state, so load order has no side
                                        // effects.
                                        sysChkBxMail.Checked = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                        break;
                                    }
                                case "contacts":

                                    {
                                        sysChkBxContacts.Text = ChildXMLNode.Attributes[0].Value.ToString();
                                        sysChkBxContacts.Font = new Font(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25f, FontStyle.Regular);
                                        objColor = Color.FromName(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                        sysChkBxContacts.ForeColor = objColor;
                                        sysChkBxContacts.Visible = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                        sysChkBxContacts.Checked = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                        break;
                                    }
                                case "calendars":

                                    {
                                        sysChkBxCalenders.Text = ChildXMLNode.Attributes[0].Value.ToString();
                                        sysChkBxCalenders.Font = new Font(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25f, FontStyle.Regular);
                                        objColor = Color.FromName(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                        sysChkBxCalenders.ForeColor = objColor;
                                        sysChkBxCalenders.Visible = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                        sysChkBxCalenders.Checked = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                        break;
                                    }
                                case "tasks":

                                    {
                                        sysChkBxTask.Text = ChildXMLNode.Attributes[0].Value.ToString();
                                        sysChkBxTask.Font = new Font(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25f, FontStyle.Regular);
                                        objColor = Color.FromName(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                        sysChkBxTask.ForeColor = objColor;
                                        sysChkBxTask.Visible = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                        sysChkBxTask.Checked = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                        break;
                                    }
                                case "journals":

                                    {
                                        sysChkBxJournals.Text = ChildXMLNode.Attributes[0].Value.ToString();
                                        sysChkBxJournals.Font = new Font(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25f, FontStyle.Regular);
                                        objColor = Color.FromName(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                        sysChkBxJournals.ForeColor = objColor;
                                        sysChkBxJournals.Visible = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                        sysChkBxJournals.Checked = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                        break;
                                    }
                                case "notes":

                                    {
                                        sysChkBxNotes.Text = ChildXMLNode.Attributes[0].Value.ToString();
                                        sysChkBxNotes.Font = new Font(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25f, FontStyle.Regular);
                                        objColor = Color.FromName(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                        sysChkBxNotes.ForeColor = objColor;
                                        sysChkBxNotes.Visible = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                        sysChkBxNotes.Checked = Convert.ToBoolean(ChildXMLNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Loading stops but construction carries on: styling done before the failure
                // stays, and labels are still localized below.
                m_objLogFile.LogDebug("CategoryControl", "CategoryControl", ex);
            }

            // Localized labels are applied last so they win over names taken from the XML.
            InitializeCategoryControlLabelsFromResourceFile();
        }
        #endregion
        #region Events
        /// <summary>
        /// Turning filtering on enables the type boxes and checks at once for an empty choice.
        /// Turning it off disables them, clears both invalid flags and rechecks every type, so
        /// disabled filtering always means all types.
        /// </summary>
        private void sysChkFilterCategories_CheckedChanged(object sender, EventArgs e)
        {
            // Only the type boxes change here. The master box's own enabled state is set in the
            // designer and not changed anywhere in this class.
            if (sysChkFilterCategories.Checked)
            {
                sysChkBxMail.Enabled = true;
                sysChkBxContacts.Enabled = true;
                sysChkBxCalenders.Enabled = true;
                sysChkBxTask.Enabled = true;
                sysChkBxJournals.Enabled = true;
                sysChkBxNotes.Enabled = true;
                // Called directly rather than waiting for focus to leave the group. Turning
                // filtering on with all six boxes cleared shows the error at once.
                sysGrpCategory_Validated(sysGrpCategory, new EventArgs());
            }
            else
            {
                sysChkBxMail.Enabled = false;
                sysChkBxContacts.Enabled = false;
                sysChkBxCalenders.Enabled = false;
                sysChkBxTask.Enabled = false;
                sysChkBxJournals.Enabled = false;
                sysChkBxNotes.Enabled = false;
                // The flags are cleared before the boxes are rechecked. The rechecks would clear
                // them anyway, but only while the error label is visible.
                Settings.Constant.m_IsInvalidSettings = false;
                m_bInvalidSettings = false;
                sysLblError.Visible = false;
                sysChkBxMail.Checked = true;
                sysChkBxContacts.Checked = true;
                sysChkBxCalenders.Checked = true;
                sysChkBxTask.Checked = true;
                sysChkBxJournals.Checked = true;
                sysChkBxNotes.Checked = true;
            }
        }
        /// <summary>
        /// Reloads the basic export settings file each time it runs. The result is kept in m_xmlDoc
        /// and not read anywhere in this class.
        /// </summary>
        private void sysChkBxMail_CheckedChanged(object sender, EventArgs e)
        {
            // A fresh document replaces the previous one on every run. XmlDocument.Load throws if
            // the file is missing or not well-formed, and nothing here catches that.
            m_xmlDoc = new XmlDocument();
            m_xmlDoc.Load(Settings.XMLDoc.m_strBasicExportSettings);
        }
        /// <summary>
        /// Sets both the local and the global invalid flag only when filtering is on and all six
        /// boxes are unchecked. It never clears them; clearing is left to the handlers that follow
        /// and to turning filtering off.
        /// </summary>
        private void sysGrpCategory_Validated(object sender, EventArgs e)
        {
            // Runs when the group box raises Validated, which WinForms does after focus leaves it
            // and validation succeeds. It is also called directly when filtering is turned on.
            if (sysChkFilterCategories.Checked)
            {
                // Example: with filtering on, Mail checked and the other five cleared, the test
                // fails and nothing changes. Clearing Mail leaves all six unchecked, so the flags
                // are set on the next Validated.
                if ((!sysChkBxMail.Checked) && (!sysChkBxContacts.Checked) && (!sysChkBxCalenders.Checked) && (!sysChkBxTask.Checked) && (!sysChkBxJournals.Checked) && (!sysChkBxNotes.Checked))
                {
                    Settings.Constant.m_IsInvalidSettings = true;
                    m_bInvalidSettings = true;
                    sysLblError.Visible = true;
                }
            }
        }
        /// <summary>
        /// Shared handler for all six type boxes. Checking any box ends the "none selected" state,
        /// but only when the error label is showing, so the flags and the label stay in step.
        /// </summary>
        private void sysChkBxMail_CheckedChanged_1(object sender, EventArgs e)
        {
            // Direct cast: this handler must only be wired to CheckBox-derived controls.
            CheckBox checkBox = (CheckBox)sender;
            // Unchecking is ignored here. An empty selection is detected only by
            // sysGrpCategory_Validated, so the error can lag until focus leaves the group.
            if (checkBox.Checked)
            {
                if (sysLblError.Visible)
                {
                    sysLblError.Visible = false;
                    m_bInvalidSettings = false;
                    Settings.Constant.m_IsInvalidSettings = false;
                }
            }
        }


        /// <summary>
        /// Sets the label texts for the current application language. The resource manager is
        /// shared and created on first use from this control's namespace and the assembly of
        /// ExportOptionView.
        /// </summary>
        public void InitializeCategoryControlLabelsFromResourceFile()
        {
            // Created once and reused by every instance. The base name uses the runtime type's
            // namespace, so a derived control in another namespace would build a different name on
            // first use.
            if (ClassObjects.ResourceStrManager == null)
                ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);
            //Label text localisation
            try
            {
                // The error label is set first and the master box last. If any lookup throws, the
                // empty catch leaves that label and all later ones with their earlier text.
                sysLblErrorText = ClassObjects.ResourceStrManager.GetString("CATEGORYCONTROL_SYSLBLERROR", Strings.AppLanguage);
                sysChkBxNotesText = ClassObjects.ResourceStrManager.GetString("CATEGORYCONTROL_SYSCHKBXNOTES", Strings.AppLanguage);
                sysChkBxMailText = ClassObjects.ResourceStrManager.GetString("CATEGORYCONTROL_SYSCHKBXMAIL", Strings.AppLanguage);
                sysChkBxCalendersText = ClassObjects.ResourceStrManager.GetString("CATEGORYCONTROL_SYSCHKBXCALENDERS", Strings.AppLanguage);
                sysChkBxTaskText = ClassObjects.ResourceStrManager.GetString("CATEGORYCONTROL_SYSCHKBXTASK", Strings.AppLanguage);
                sysChkBxJournalsText = ClassObjects.ResourceStrManager.GetString("CATEGORYCONTROL_SYSCHKBXJOURNALS", Strings.AppLanguage);
                sysChkBxContactsText = ClassObjects.ResourceStrManager.GetString("CATEGORYCONTROL_SYSCHKBXCONTACTS", Strings.AppLanguage);
                // This replaces the display name the XML constructor put on the master box, so the
                // XML name is never seen once localization succeeds.
                sysChkFilterCategoriesText = ClassObjects.ResourceStrManager.GetString("CATEGORYCONTROL_SYSCHKFILTERCATEGORIES", Strings.AppLanguage);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Child controls are disposed by base.Dispose through the Controls collection. Here only
        /// the designer container is released when it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A docked panel holds a docked group box with the master box, six type boxes and the
        /// error label. Boxes sit in two rows (y 31 and 73) and three columns (x 125, 299, 493):
        /// Mail, Contacts and Calendars on top, then Task, Journals and Notes. Tab order 28 to 33
        /// runs down each column. The group starts hidden and every check box starts disabled. The
        /// caption of spaces leaves room in the top border for the master box at (6, 1).
        /// </summary>
        private void InitializeComponent()
        {
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGrpCategory = new GalneVan.Tools.SysGroupBox.SysGroupBox();
            this.sysLblError = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysChkFilterCategories = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysChkBxNotes = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysChkBxMail = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysChkBxCalenders = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysChkBxTask = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysChkBxJournals = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysChkBxContacts = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysPanel1.SuspendLayout();
            this.sysGrpCategory.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPanel1
            // 
            this.sysPanel1.Controls.Add(this.sysGrpCategory);
            this.sysPanel1.Dock = DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new Point(0, 0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = default(GalneVan.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanel1.Size = new Size(720, 127);
            this.sysPanel1.TabIndex = 0;
            // 
            // sysGrpCategory
            // 
            this.sysGrpCategory.Controls.Add(this.sysLblError);
            this.sysGrpCategory.Controls.Add(this.sysChkFilterCategories);
            this.sysGrpCategory.Controls.Add(this.sysChkBxNotes);
            this.sysGrpCategory.Controls.Add(this.sysChkBxMail);
            this.sysGrpCategory.Controls.Add(this.sysChkBxCalenders);
            this.sysGrpCategory.Controls.Add(this.sysChkBxTask);
            this.sysGrpCategory.Controls.Add(this.sysChkBxJournals);
            this.sysGrpCategory.Controls.Add(this.sysChkBxContacts);
            this.sysGrpCategory.Dock = DockStyle.Fill;
            this.sysGrpCategory.GroupBoxBorderColor = Color.Empty;
            this.sysGrpCategory.Location = new Point(0, 0);
            this.sysGrpCategory.Name = "sysGrpCategory";
            this.sysGrpCategory.Size = new Size(720, 127);
            this.sysGrpCategory.TabIndex = 0;
            this.sysGrpCategory.TabStop = false;
            this.sysGrpCategory.Text = "                          ";
            this.sysGrpCategory.Visible = false;
            this.sysGrpCategory.Validated += new EventHandler(this.sysGrpCategory_Validated);
            // 
            // sysLblError
            // 
            this.sysLblError.AutoSize = true;
            this.sysLblError.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.sysLblError.ForeColor = Color.Red;
            this.sysLblError.Location = new Point(122, 102);
            this.sysLblError.Movable = false;
            this.sysLblError.Name = "sysLblError";
            this.sysLblError.Size = new Size(181, 13);
            this.sysLblError.TabIndex = 35;
            this.sysLblError.Text = "Please select atleast one category.";
            this.sysLblError.Visible = false;
            // 
            // sysChkFilterCategories
            // 
            this.sysChkFilterCategories.AutoSize = true;
            this.sysChkFilterCategories.Enabled = false;
            this.sysChkFilterCategories.Location = new Point(6, 1);
            this.sysChkFilterCategories.Name = "sysChkFilterCategories";
            this.sysChkFilterCategories.Size = new Size(15, 14);
            this.sysChkFilterCategories.TabIndex = 34;
            this.sysChkFilterCategories.UseVisualStyleBackColor = true;
            this.sysChkFilterCategories.CheckedChanged += new EventHandler(this.sysChkFilterCategories_CheckedChanged);
            // 
            // sysChkBxNotes
            // 
            this.sysChkBxNotes.AutoSize = true;
            this.sysChkBxNotes.Enabled = false;
            this.sysChkBxNotes.Font = new Font("Segoe UI", 8.25F);
            this.sysChkBxNotes.ForeColor = Color.MidnightBlue;
            this.sysChkBxNotes.Location = new Point(493, 73);
            this.sysChkBxNotes.Name = "sysChkBxNotes";
            this.sysChkBxNotes.Size = new Size(56, 17);
            this.sysChkBxNotes.TabIndex = 33;
            this.sysChkBxNotes.Text = "Notes";
            this.sysChkBxNotes.UseVisualStyleBackColor = true;
            this.sysChkBxNotes.CheckedChanged += new EventHandler(this.sysChkBxMail_CheckedChanged_1);
            // 
            // sysChkBxMail
            // 
            this.sysChkBxMail.AutoSize = true;
            this.sysChkBxMail.Enabled = false;
            this.sysChkBxMail.Font = new Font("Segoe UI", 8.25F);
            this.sysChkBxMail.ForeColor = Color.MidnightBlue;
            this.sysChkBxMail.Location = new Point(125, 31);
            this.sysChkBxMail.Name = "sysChkBxMail";
            this.sysChkBxMail.Size = new Size(48, 17);
            this.sysChkBxMail.TabIndex = 28;
            this.sysChkBxMail.Text = "Mail";
            this.sysChkBxMail.UseVisualStyleBackColor = true;
            this.sysChkBxMail.CheckedChanged += new EventHandler(this.sysChkBxMail_CheckedChanged_1);
            // 
            // sysChkBxCalenders
            // 
            this.sysChkBxCalenders.AutoSize = true;
            this.sysChkBxCalenders.BackColor = Color.Transparent;
            this.sysChkBxCalenders.Enabled = false;
            this.sysChkBxCalenders.Font = new Font("Segoe UI", 8.25F);
            this.sysChkBxCalenders.ForeColor = Color.MidnightBlue;
            this.sysChkBxCalenders.Location = new Point(493, 31);
            this.sysChkBxCalenders.Name = "sysChkBxCalenders";
            this.sysChkBxCalenders.Size = new Size(77, 17);
            this.sysChkBxCalenders.TabIndex = 32;
            this.sysChkBxCalenders.Text = "Calendars";
            this.sysChkBxCalenders.UseVisualStyleBackColor = false;
            this.sysChkBxCalenders.CheckedChanged += new EventHandler(this.sysChkBxMail_CheckedChanged_1);
            // 
            // sysChkBxTask
            // 
            this.sysChkBxTask.AutoSize = true;
            this.sysChkBxTask.Enabled = false;
            this.sysChkBxTask.Font = new Font("Segoe UI", 8.25F);
            this.sysChkBxTask.ForeColor = Color.MidnightBlue;
            this.sysChkBxTask.Location = new Point(125, 73);
            this.sysChkBxTask.Name = "sysChkBxTask";
            this.sysChkBxTask.Size = new Size(48, 17);
            this.sysChkBxTask.TabIndex = 29;
            this.sysChkBxTask.Text = "Task";
            this.sysChkBxTask.UseVisualStyleBackColor = true;
            this.sysChkBxTask.CheckedChanged += new EventHandler(this.sysChkBxMail_CheckedChanged_1);
            // 
            // sysChkBxJournals
            // 
            this.sysChkBxJournals.AutoSize = true;
            this.sysChkBxJournals.Enabled = false;
            this.sysChkBxJournals.Font = new Font("Segoe UI", 8.25F);
            this.sysChkBxJournals.ForeColor = Color.MidnightBlue;
            this.sysChkBxJournals.Location = new Point(299, 73);
            this.sysChkBxJournals.Name = "sysChkBxJournals";
            this.sysChkBxJournals.Size = new Size(69, 17);
            this.sysChkBxJournals.TabIndex = 31;
            this.sysChkBxJournals.Text = "Journals";
            this.sysChkBxJournals.UseVisualStyleBackColor = true;
            this.sysChkBxJournals.CheckedChanged += new EventHandler(this.sysChkBxMail_CheckedChanged_1);
            // 
            // sysChkBxContacts
            // 
            this.sysChkBxContacts.AutoSize = true;
            this.sysChkBxContacts.Enabled = false;
            this.sysChkBxContacts.Font = new Font("Segoe UI", 8.25F);
            this.sysChkBxContacts.ForeColor = Color.MidnightBlue;
            this.sysChkBxContacts.Location = new Point(299, 31);
            this.sysChkBxContacts.Name = "sysChkBxContacts";
            this.sysChkBxContacts.Size = new Size(71, 17);
            this.sysChkBxContacts.TabIndex = 30;
            this.sysChkBxContacts.Text = "Contacts";
            this.sysChkBxContacts.UseVisualStyleBackColor = true;
            this.sysChkBxContacts.CheckedChanged += new EventHandler(this.sysChkBxMail_CheckedChanged_1);
            // 
            // CategoryControl
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.sysPanel1);
            this.Name = "CategoryControl";
            this.Size = new Size(720, 127);
            this.sysPanel1.ResumeLayout(false);
            this.sysGrpCategory.ResumeLayout(false);
            this.sysGrpCategory.PerformLayout();
            this.ResumeLayout(false);
        }
    }



}
