/*
 * A Windows Forms user control with three drop-down lists: a naming convention for mails, one for
 * calendars, and a delimiter. They are filled from the shared settings XML document in
 * Settings.XMLDoc.m_xmlDoc. The constructor that takes a node first styles the group box from that
 * node's attributes. It then reads the node's children to decide which rows show, fills their
 * lists and sets the current selections from value attributes and GeneralSettings.strDelimiter.
 * Both constructors build the sub-controls first and then apply localized label text from a
 * resource manager shared through ClassObjects. Exceptions during the XML setup are caught and
 * dropped, so setup stops at the first failing step and later controls keep their designer
 * defaults.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// This user control allow to configure the different options for the conventions of naming.
/// </summary>
namespace ExportModule.UserControls
{
    ///<summary> Class for  naming convention control</summary>
    public class NamingConvention : UserControl
    {
        #region Variables

        /// <summary> Variable of type XmlNode </summary>
        private XmlNode m_objXmlNode;

        /// <summary> Variable of type XmlDocument </summary>
        private XmlDocument m_objXmlDoc;

        /// <summary> Variable of type Color </summary>
        private Color objColor;

        /// <summary> Variable to store color code </summary>
        private String[] f_colorCode;

        /// <summary> Variable of IContainer </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Custom panel, group box and label types host the combos; the calendar label is placed at
        /// the same point as sysLabel1, which starts hidden, so only one of them shows there.
        /// </summary>
        private GalneVan.Tools.SysPanel.SysPanel sysPanel1;
        private GalneVan.Tools.SysGroupBox.SysGroupBox sysGrpNamingConvension;
        private GalneVan.Tools.SysLabel.SysLabel sysLblNamingConvention;
        /// <summary>
        /// The combo fields are internal or public so other code in the module can read the user's
        /// selections after the control is built.
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbNamingConvention;
        private GalneVan.Tools.SysLabel.SysLabel sysLabel1;
        public System.Windows.Forms.ComboBox cmb_Delimier;
        private GalneVan.Tools.SysLabel.SysLabel sysLblDelimiter;
        private GalneVan.Tools.SysLabel.SysLabel sysLblNamingConventionCalendars;
        internal System.Windows.Forms.ComboBox cmbNamingConventionForCalendars;

        #endregion Variables

        /// <summary>
        /// This method is used for setting the UI  the naming convention user control 
        /// </summary>
        public NamingConvention()
        {
            m_objXmlDoc = null;
            f_colorCode = null;
            // components stays null in both constructors, so Dispose never disposes a container
            // for this control.
            this.components = null; ;
            InitializeComponent();
            // The label setters write into controls that InitializeComponent creates, so this call
            // has to come after it.
            InitializeNamingConventionControlLabelsFromResourceFile();
        }

        /// <summary>
        /// This method is used for setting the UI  the naming convention user control with the given xml node
        /// </summary>
        /// <param name="xmlNode">xmlNode which contains naming convention details.</param>
        public NamingConvention(XmlNode xmlNode)
        {
            m_objXmlDoc = null;
            f_colorCode = null;
            this.components = null; ;

            m_objXmlNode = xmlNode;
            InitializeComponent();
            InitializeNamingConventionControlLabelsFromResourceFile();

            // Any exception in this block, such as a missing attribute, ends the whole XML setup
            // at that point; the delimiter part below has its own inner catch.
            try
            {
                #region Color
                // A back colour holding a comma is read as "R,G,B" text, for example "240,240,255"
                // gives Color.FromArgb(240, 240, 255); other text is taken as a colour name. Fewer
                // than three parts or non-numeric parts throw, and the outer catch ends setup.
                if (xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Contains(","))
                {
                    f_colorCode = xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Split(',');
                    objColor = Color.FromArgb(Int32.Parse(f_colorCode[0]), Int32.Parse(f_colorCode[1]), Int32.Parse(f_colorCode[2]));
                }
                else
                {
                    objColor = Color.FromName(xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString());
                }
                sysGrpNamingConvension.BackColor = objColor;
                // The font family comes from the node, while the size (8.25) and bold style are
                // fixed.
                sysGrpNamingConvension.Font = new System.Drawing.Font(xmlNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), (float)8.25, FontStyle.Bold);
                // The fore colour is only read as a colour name; unlike the back colour, it has no
                // R,G,B form.
                objColor = Color.FromName(xmlNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                sysGrpNamingConvension.ForeColor = objColor;
                #endregion

                if (xmlNode.HasChildNodes)
                {
                    foreach (XmlNode objXmlNode in xmlNode.ChildNodes )
                    {
                        // Every child must carry a name attribute; a child without attributes
                        // makes this lookup throw, which ends the loop through the outer catch.
                        if (Convert.ToBoolean(objXmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribName].Value.ToString() == "NamingConventionMail"))
                        {
                            XmlNodeList xmlNodeList = null;

                            // Convert.ToBoolean on text accepts "true" or "false" in any case; any
                            // other text throws FormatException.
                            if (Convert.ToBoolean(objXmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strVisibility].Value.ToString()))
                            {
                                sysLblNamingConvention.Visible = true;
                                cmbNamingConvention.Visible = true;
                                // The list items are the name attributes of the children of every
                                // NamingConvention element in the shared document. Children
                                // without attributes, such as text or comment nodes, are skipped
                                // by the null check below.
                                xmlNodeList = ExportModule.Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("NamingConvention");
                                foreach (XmlNode objgetXmlNode in xmlNodeList)
                                {
                                    foreach (XmlNode childxmlNode in objgetXmlNode)
                                    {
                                        if (childxmlNode.Attributes != null)
                                            this.cmbNamingConvention.Items.Add(childxmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribName].Value.ToString());
                                    }
                                }
                                // The selection is the child's value attribute; text that does not
                                // match an item leaves the combo without a selection.
                                this.cmbNamingConvention.SelectedItem = objXmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value.ToString();
                            }
                            else
                            {
                                sysLblNamingConvention.Visible = false;
                                cmbNamingConvention.Visible = false;
                            }
                        }
                        // This is the same pattern for calendars, filled from the separate
                        // NamingConventionCalendar elements. A node can hold both a mail child and
                        // a calendar child, and each is handled on its own.
                        if (Convert.ToBoolean(objXmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribName].Value.ToString() == "NamingConventionCalendar"))
                        {
                            if (Convert.ToBoolean(objXmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strVisibility].Value.ToString()))
                            {
                                cmbNamingConventionForCalendars.Visible = true;
                                sysLblNamingConventionCalendars.Visible = true;
                                XmlNodeList tmpXmlNodeList = ExportModule.Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("NamingConventionCalendar");
                                foreach (XmlNode objgetXmlNode in tmpXmlNodeList)
                                {
                                    foreach (XmlNode childxmlNode in objgetXmlNode)
                                    {
                                        if (childxmlNode.Attributes != null)
                                            this.cmbNamingConventionForCalendars.Items.Add(childxmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribName].Value.ToString());
                                    }
                                }
                                this.cmbNamingConventionForCalendars.SelectedItem = objXmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue].Value.ToString();
                            }
                            else
                            {
                                cmbNamingConventionForCalendars.Visible = false;
                                sysLblNamingConventionCalendars.Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    // With no child nodes, the calendar row is hidden and the mail list is still
                    // filled. No mail selection is made here, so the parent value attribute below
                    // supplies it.
                    cmbNamingConventionForCalendars.Visible = false;
                    sysLblNamingConventionCalendars.Visible = false;
                    XmlNodeList xmlNodeList = null;
                    xmlNodeList = ExportModule.Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("NamingConvention");
                    foreach (XmlNode objgetXmlNode in xmlNodeList)
                    {
                        foreach (XmlNode childxmlNode in objgetXmlNode)
                        {
                            if (childxmlNode.Attributes != null)
                                this.cmbNamingConvention.Items.Add(childxmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribName].Value.ToString());
                        }
                    }
                }
                // This runs after the child loop; the value attribute on the parent node, when
                // present, is used only if no mail selection was made from a NamingConventionMail
                // child. Setting SelectedItem to text not in the list leaves the combo with no
                // selection rather than adding it.
                XmlAttribute parentValueAttrib = xmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribValue];
                if (parentValueAttrib != null && this.cmbNamingConvention.SelectedItem == null)
                    this.cmbNamingConvention.SelectedItem = parentValueAttrib.Value.ToString();
                #region Delimitter
                XmlNodeList DelimiterList = null;
                // The delimiter setup has its own try, so a failure here leaves the naming
                // convention lists already built.
                try
                {
                    DelimiterList = Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("Delimiters");
                    foreach (XmlNode objgetXmlNode in DelimiterList)
                    {
                        foreach (XmlNode childxmlNode in objgetXmlNode)
                        {
                            // This loop does not check Attributes for null. A child without
                            // attributes throws into the inner catch, and the list keeps only the
                            // items added before it.
                            this.cmb_Delimier.Items.Add(childxmlNode.Attributes[ExportModule.Settings.XMLDoc.m_strAttribName].Value.ToString());
                        }
                    }
                    // The saved delimiter must match an item's text exactly to be selected;
                    // otherwise the combo shows no selection.
                    this.cmb_Delimier.SelectedItem = ExportModule.Settings.GeneralSettings.strDelimiter.ToString();
                }
                catch (Exception)
                {
                }
                #endregion
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Handles the selection change of the mail naming convention
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbNamingConvention_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// selected label Text Changed
        /// </summary>
        internal String sysGrpNamingConvensionText
        {
            // These properties are write-only; they only push localized text into the label
            // controls.
            set { this.sysGrpNamingConvension.Text = value; }
        }

        /// <summary>
        /// Selected Label1 Text Changed
        /// </summary>
        internal String sysLabel1Text
        {
            set { this.sysLabel1.Text = value; }
        }

        /// <summary>
        /// selected naming convention Text Changed
        /// </summary>
        internal String sysLblNamingConventionText
        {
            set { this.sysLblNamingConvention.Text = value; }
        }

        /// <summary>
        /// selected naming convention Text Changed
        /// </summary>
        internal String sysLblNamingConventionForCalendarText
        {
            set { this.sysLblNamingConventionCalendars.Text = value; }
        }

        /// <summary>
        /// selected delimiter Text Changed
        /// </summary>
        internal String sysLblDelimiterText
        {
            set { this.sysLblDelimiter.Text = value; }
        }

        #region User Controls's Labels
        /// <summary>
        /// This function initializes the String Resource File Controls with the User controls Labels
        /// </summary>
        public void InitializeNamingConventionControlLabelsFromResourceFile()
        {
            // The resource manager is created once and shared through ClassObjects. Its base name
            // is this namespace plus ".ExportModule", that is
            // "ExportModule.UserControls.ExportModule", loaded from the assembly that holds
            // ExportOptionView.
            if (ExportModule.Classes.Commons.ClassObjects.ResourceStrManager == null)
                ExportModule.Classes.Commons.ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);

            // If one lookup throws, the lookups after it are skipped, and those labels keep their
            // designer text.
            try
            {
                // Each string is fetched for Strings.AppLanguage, so the labels follow whatever
                // language is set when the control is built.
                this.sysGrpNamingConvensionText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("NAMINGCONVENTION_SYSGRPNAMINGCONVENSION", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysLabel1Text = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("NAMINGCONVENTION_SYSLABEL1", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysLblNamingConventionText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("NAMINGCONVENTION_SYSLBLNAMINGCONVENTION", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysLblDelimiterText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("NAMINGCONVENTION_SYSLBLDELIMITER", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysLblNamingConventionForCalendarText = ExportModule.Classes.Commons.ClassObjects.ResourceStrManager.GetString("NAMINGCONVENTION_SYSLBLNAMINGCONVENTIONCALENDAR", ExportModule.Classes.Commons.Strings.AppLanguage);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        /// <summary>
        /// Release the managed resources
        /// <param name="disposing">boolean type variable</param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit Dispose (disposing true) and only if
            // something has assigned it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // The base call always runs, so the child controls added in InitializeComponent are
            // disposed with the control.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Inilializes the naming convention user control
        /// </summary>
        private void InitializeComponent()
        {
            this.sysPanel1 = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGrpNamingConvension = new GalneVan.Tools.SysGroupBox.SysGroupBox();
            this.cmb_Delimier = new System.Windows.Forms.ComboBox();
            this.sysLblDelimiter = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLabel1 = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLblNamingConvention = new GalneVan.Tools.SysLabel.SysLabel();
            this.cmbNamingConvention = new System.Windows.Forms.ComboBox();
            this.sysLblNamingConventionCalendars = new GalneVan.Tools.SysLabel.SysLabel();
            this.cmbNamingConventionForCalendars = new System.Windows.Forms.ComboBox();
            this.sysPanel1.SuspendLayout();
            this.sysGrpNamingConvension.SuspendLayout();
            this.SuspendLayout();
            // 
            // sysPanel1
            // 
            this.sysPanel1.Controls.Add(this.sysGrpNamingConvension);
            this.sysPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel1.DoubleBuffer = false;
            this.sysPanel1.IsCurledEdge = false;
            this.sysPanel1.Location = new System.Drawing.Point(0, 0);
            this.sysPanel1.Movable = false;
            this.sysPanel1.Name = "sysPanel1";
            this.sysPanel1.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Black;
            this.sysPanel1.Size = new System.Drawing.Size(629, 115);
            this.sysPanel1.TabIndex = 0;
            // 
            // sysGrpNamingConvension
            // 
            this.sysGrpNamingConvension.Controls.Add(this.cmbNamingConventionForCalendars);
            this.sysGrpNamingConvension.Controls.Add(this.sysLblNamingConventionCalendars);
            this.sysGrpNamingConvension.Controls.Add(this.cmb_Delimier);
            this.sysGrpNamingConvension.Controls.Add(this.sysLblDelimiter);
            this.sysGrpNamingConvension.Controls.Add(this.sysLabel1);
            this.sysGrpNamingConvension.Controls.Add(this.sysLblNamingConvention);
            this.sysGrpNamingConvension.Controls.Add(this.cmbNamingConvention);
            this.sysGrpNamingConvension.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysGrpNamingConvension.GroupBoxBorderColor = System.Drawing.Color.Empty;
            this.sysGrpNamingConvension.Location = new System.Drawing.Point(0, 0);
            this.sysGrpNamingConvension.Name = "sysGrpNamingConvension";
            this.sysGrpNamingConvension.Size = new System.Drawing.Size(629, 115);
            this.sysGrpNamingConvension.TabIndex = 1;
            this.sysGrpNamingConvension.TabStop = false;
            this.sysGrpNamingConvension.Text = "sysGroupBox1";
            //
            // cmb_Delimier
            // 
            this.cmb_Delimier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Delimier.FormattingEnabled = true;
            this.cmb_Delimier.Location = new System.Drawing.Point(280, 69);
            this.cmb_Delimier.Name = "cmb_Delimier";
            this.cmb_Delimier.Size = new System.Drawing.Size(290, 21);
            this.cmb_Delimier.TabIndex = 7;
            // 
            // sysLblDelimiter
            // 
            this.sysLblDelimiter.AutoSize = true;
            this.sysLblDelimiter.BackColor = System.Drawing.Color.Transparent;
            this.sysLblDelimiter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.sysLblDelimiter.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysLblDelimiter.Location = new System.Drawing.Point(20, 72);
            this.sysLblDelimiter.Movable = false;
            this.sysLblDelimiter.Name = "sysLblDelimiter";
            this.sysLblDelimiter.Size = new System.Drawing.Size(172, 13);
            this.sysLblDelimiter.TabIndex = 6;
            this.sysLblDelimiter.Text = "Delimiter For Special Characters:";
            // 
            // sysLabel1
            // 
            this.sysLabel1.AutoSize = true;
            this.sysLabel1.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.sysLabel1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.sysLabel1.Location = new System.Drawing.Point(20, 43);
            this.sysLabel1.Movable = false;
            this.sysLabel1.Name = "sysLabel1";
            this.sysLabel1.Size = new System.Drawing.Size(383, 13);
            this.sysLabel1.TabIndex = 3;
            this.sysLabel1.Text = "*Naming convention is applicable for Mails only (Except \'AutoIncrement\').";
            this.sysLabel1.Visible = false;
            // 
            // sysLblNamingConvention
            // 
            this.sysLblNamingConvention.AutoSize = true;
            this.sysLblNamingConvention.BackColor = System.Drawing.Color.Transparent;
            this.sysLblNamingConvention.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.sysLblNamingConvention.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysLblNamingConvention.Location = new System.Drawing.Point(20, 14);
            this.sysLblNamingConvention.Movable = false;
            this.sysLblNamingConvention.Name = "sysLblNamingConvention";
            this.sysLblNamingConvention.Size = new System.Drawing.Size(116, 13);
            this.sysLblNamingConvention.TabIndex = 2;
            this.sysLblNamingConvention.Text = "Naming Convention For Mails :";
            // 
            // cmbNamingConvention
            // 
            this.cmbNamingConvention.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNamingConvention.FormattingEnabled = true;
            this.cmbNamingConvention.Location = new System.Drawing.Point(280, 14);
            this.cmbNamingConvention.Name = "cmbNamingConvention";
            this.cmbNamingConvention.Size = new System.Drawing.Size(290, 21);
            this.cmbNamingConvention.TabIndex = 1;
            this.cmbNamingConvention.SelectedIndexChanged += new System.EventHandler(this.cmbNamingConvention_SelectedIndexChanged);
            // 
            // sysLblNamingConventionCalendars
            // 
            this.sysLblNamingConventionCalendars.AutoSize = true;
            this.sysLblNamingConventionCalendars.BackColor = System.Drawing.Color.Transparent;
            this.sysLblNamingConventionCalendars.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.sysLblNamingConventionCalendars.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysLblNamingConventionCalendars.Location = new System.Drawing.Point(20, 43);
            this.sysLblNamingConventionCalendars.Movable = false;
            this.sysLblNamingConventionCalendars.Name = "sysLblNamingConventionCalendars";
            this.sysLblNamingConventionCalendars.Size = new System.Drawing.Size(187, 13);
            this.sysLblNamingConventionCalendars.TabIndex = 8;
            this.sysLblNamingConventionCalendars.Text = "Naming Convention For Calendars:";
            // 
            // cmbNamingConventionForCalendars
            // 
            this.cmbNamingConventionForCalendars.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNamingConventionForCalendars.FormattingEnabled = true;
            this.cmbNamingConventionForCalendars.Location = new System.Drawing.Point(280, 40);
            this.cmbNamingConventionForCalendars.Name = "cmbNamingConventionForCalendars";
            this.cmbNamingConventionForCalendars.Size = new System.Drawing.Size(290, 21);
            this.cmbNamingConventionForCalendars.TabIndex = 9;
            // 
            // NamingConvention
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.sysPanel1);
            this.Name = "NamingConvention";
            this.Size = new System.Drawing.Size(629, 115);
            this.sysPanel1.ResumeLayout(false);
            this.sysGrpNamingConvension.ResumeLayout(false);
            this.sysGrpNamingConvension.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
