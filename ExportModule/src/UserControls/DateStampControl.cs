/*
 * A Windows Forms user control that lets the user switch a date stamp on or off and pick its
 * position and format. The XML-driven constructor reads the back color, caption, checked state and
 * font from the given node. It fills both combo boxes from the first "DateFormat" and "DateStamp"
 * elements of the shared settings document, then writes the saved values from the node's first two
 * children into them. The check box enables or disables both combo boxes. Captions come from a
 * resource manager shared through ClassObjects and created on first use.
 */
namespace ExportModule.UserControls
{
    #region usingDirectives

    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    using static ExportModule.Classes.Commons;

    using GalneVan.Tools.SysGroupBox;
    using GalneVan.Tools.SysLabel;
    using GalneVan.Tools.SysTextBox;

    #endregion usingDirectives

    public class DateStampControl : System.Windows.Forms.UserControl
	{
        #region PrivateVariables
        internal GalneVan.Tools.SysComboBox.SysComboBox sysCmbDateFormat;
        private GalneVan.Tools.SysLabel.SysLabel syslblDateFormat;
        private GalneVan.Tools.SysLabel.SysLabel syslblDatePosition;
        internal GalneVan.Tools.SysComboBox.SysComboBox sysCmbDatePosition;
        internal GalneVan.Tools.SysCheckBox.SysCheckBox sysChkDateStamp;
        private GalneVan.Tools.SysGroupBox.SysGroupBox sysGrpDateBates;
        private XmlNode f_xmlCtrl;
        private System.ComponentModel.IContainer components=null;
        #endregion PrivateVariables

        #region Constructor
        /// <summary>
        /// Builds the layout and the localized captions only; both combo boxes stay empty and
        /// enabled.
        /// </summary>
        public DateStampControl()
		{
            InitializeComponent();
            InitializeCOntrolLblFromresourseFile();
        }
        public DateStampControl(XmlNode f_xmlCtrl)
        {
            InitializeComponent();
            this.f_xmlCtrl = f_xmlCtrl;
            // BackColor is either "R,G,B" or a color name. For example, "255,128,0" splits into
            // three parts and becomes Color.FromArgb(255,128,0) with full alpha, while "Gray" goes
            // to Color.FromName.
            if (f_xmlCtrl.Attributes["BackColor"].Value.ToString().Contains(","))
            {
                f_colorCode = f_xmlCtrl.Attributes["BackColor"].Value.ToString().Split(',');
                objColor = System.Drawing.Color.FromArgb(int.Parse(f_colorCode[0]), int.Parse(f_colorCode[1]), int.Parse(f_colorCode[2]));
            }
            else
            {
                objColor = System.Drawing.Color.FromName(f_xmlCtrl.Attributes["BackColor"].Value.ToString());
            }
            sysGrpDateBates.BackColor = objColor;
            sysChkDateStamp.Text = f_xmlCtrl.Attributes[Settings.XMLDoc.m_strAttribDisplayName].Value.ToString();
            sysChkDateStamp.Checked = Convert.ToBoolean(f_xmlCtrl.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
            // Setting Checked to false leaves it at its default and raises no CheckedChanged, so
            // the combo boxes would stay enabled; the direct call keeps them in step either way.
            this.sysChkDateStamp_CheckedChanged(sysChkDateStamp, new EventArgs()); //To Initiate Checkchanged event,Its called one time
            sysChkDateStamp.Font = new Font(f_xmlCtrl.Attributes["font"].Value.ToString(), 8.25F, FontStyle.Bold);
            XmlNodeList m_xmlNodelist;
            XmlNode m_XmlNode;
            m_xmlNodelist = Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("DateFormat");
            // Only the first matching element is read, and each child adds its display-name
            // attribute as an item, in document order.
            m_XmlNode = m_xmlNodelist[0];
            foreach (XmlNode xmlNode in m_XmlNode)
            {
                sysCmbDateFormat.Items.Add(xmlNode.Attributes[Settings.XMLDoc.m_strAttribDisplayName].Value.ToString());
            }
            m_xmlNodelist = Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("DateStamp");
            m_XmlNode = m_xmlNodelist[0];
            foreach (XmlNode xmlNode in m_XmlNode)
            {
                sysCmbDatePosition.Items.Add(xmlNode.Attributes[Settings.XMLDoc.m_strAttribDisplayName].Value.ToString());
            }
            // Child order is fixed: child 0 holds the position and child 1 the format.
            // SelectedText writes into the combo's text portion and does not choose a list item.
            sysCmbDatePosition.SelectedText = f_xmlCtrl.ChildNodes[0].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
            sysCmbDateFormat.SelectedText = f_xmlCtrl.ChildNodes[1].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
            // Runs last, so the resource caption replaces the check box text taken from the XML
            // display name unless the lookup fails.
            InitializeCOntrolLblFromresourseFile();
        }
        #endregion Constructor

        #region OnClick
        private void sysChkDateStamp_CheckedChanged(object sender, EventArgs e)
        {
            if (sysChkDateStamp.Checked)
            {
                sysCmbDateFormat.Enabled = true;
                sysCmbDatePosition.Enabled = true;
            }
            else
            {
                sysCmbDateFormat.Enabled = false;
                sysCmbDatePosition.Enabled = false;
            }
        }
        #region ResourseString
        /// <summary>
        /// Write-only properties through which the resource loader sets each caption.
        /// </summary>
        internal string syslblDateFormatText
        {
            set
            {
                syslblDateFormat.Text = value;
            }
        }
        internal string syslblDatePositionText
        {
            set
            {
                syslblDatePosition.Text = value;
            }
        }
        internal string sysChkDateStampText
        {
            set
            {
                sysChkDateStamp.Text = value;
            }
        }
        public void InitializeCOntrolLblFromresourseFile()
        {
            // The base name is this namespace plus ".ExportModule", giving
            // "ExportModule.UserControls.ExportModule", looked up in the assembly that holds
            // ExportOptionView.
            if (ClassObjects.ResourceStrManager == null) { ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly); }

            // An exception stops the remaining assignments and is ignored, so those captions keep
            // their designer or XML text.
            try
            {
                syslblDateFormatText = ClassObjects.ResourceStrManager.GetString("DATESTRAMPCONTROL_SYSLBLDATEFORMAT", Strings.AppLanguage);
                syslblDatePositionText = ClassObjects.ResourceStrManager.GetString("DATESTRAMPCONTROL_SYSLBLDATEPOSITION", Strings.AppLanguage);
                sysChkDateStampText = ClassObjects.ResourceStrManager.GetString("DATESTRAMPCONTROL_SYSCHKDATESTAMP", Strings.AppLanguage);
            }
            catch (Exception)
            { };
        }
        #endregion
        #endregion OnClick

        /// <summary>
        /// Holds the split BackColor parts, filled only by the XML constructor.
        /// </summary>
        private string[] f_colorCode = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region WindowsFormsDesignerGenerated
        /// <summary>
        /// Resolved from the XML BackColor and applied to the group box, not to the control itself.
        /// </summary>
        private System.Drawing.Color objColor;


        /// <summary>
        /// The group box caption is only spaces, which leaves room for the check box placed on its
        /// top edge to act as the heading.
        /// </summary>
        private void InitializeComponent()
        {
            sysGrpDateBates = new SysGroupBox();
            sysChkDateStamp = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            syslblDateFormat = new SysLabel();
            sysCmbDateFormat = new GalneVan.Tools.SysComboBox.SysComboBox();
            syslblDatePosition = new SysLabel();
            sysCmbDatePosition = new GalneVan.Tools.SysComboBox.SysComboBox();
            sysGrpDateBates.SuspendLayout();
            SuspendLayout();
            // 
            // sysGrpDateBates
            // 
            sysGrpDateBates.Controls.Add(sysChkDateStamp);
            sysGrpDateBates.Controls.Add(syslblDateFormat);
            sysGrpDateBates.Controls.Add(sysCmbDateFormat);
            sysGrpDateBates.Controls.Add(syslblDatePosition);
            sysGrpDateBates.Controls.Add(sysCmbDatePosition);
            sysGrpDateBates.Font = new Font("Segoe UI", 8.25F, FontStyle.Bold);
            sysGrpDateBates.ForeColor = Color.MidnightBlue;
            sysGrpDateBates.GroupBoxBorderColor = Color.Empty;
            sysGrpDateBates.Location = new Point(1, 2);
            sysGrpDateBates.Name = "sysGrpDateBates";
            sysGrpDateBates.Size = new Size(622, 67);
            sysGrpDateBates.TabIndex = 2;
            sysGrpDateBates.TabStop = false;
            sysGrpDateBates.Text = "                            ";
            // 
            // sysChkDateStamp
            // 
            sysChkDateStamp.AutoSize = true;
            sysChkDateStamp.Location = new Point(12, 0);
            sysChkDateStamp.Name = "sysChkDateStamp";
            sysChkDateStamp.Size = new Size(15, 14);
            sysChkDateStamp.TabIndex = 11;
            sysChkDateStamp.UseVisualStyleBackColor = true;
            sysChkDateStamp.CheckedChanged += sysChkDateStamp_CheckedChanged;
            // 
            // syslblDateFormat
            // 
            syslblDateFormat.AutoSize = true;
            syslblDateFormat.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            syslblDateFormat.Location = new Point(371, 22);
            syslblDateFormat.Movable = false;
            syslblDateFormat.Name = "syslblDateFormat";
            syslblDateFormat.Size = new Size(55, 13);
            syslblDateFormat.TabIndex = 10;
            syslblDateFormat.Text = "Format   :";
            // 
            // sysCmbDateFormat
            // 
            sysCmbDateFormat.FormattingEnabled = true;
            sysCmbDateFormat.Location = new Point(446, 19);
            sysCmbDateFormat.Name = "sysCmbDateFormat";
            sysCmbDateFormat.Size = new Size(159, 21);
            sysCmbDateFormat.TabIndex = 9;
            // 
            // syslblDatePosition
            // 
            syslblDatePosition.AutoSize = true;
            syslblDatePosition.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            syslblDatePosition.Location = new Point(11, 24);
            syslblDatePosition.Movable = false;
            syslblDatePosition.Name = "syslblDatePosition";
            syslblDatePosition.Size = new Size(79, 13);
            syslblDatePosition.TabIndex = 8;
            syslblDatePosition.Text = "Position         :";
            // 
            // sysCmbDatePosition
            // 
            sysCmbDatePosition.FormattingEnabled = true;
            sysCmbDatePosition.Location = new Point(97, 19);
            sysCmbDatePosition.Name = "sysCmbDatePosition";
            sysCmbDatePosition.Size = new Size(248, 21);
            sysCmbDatePosition.TabIndex = 7;
            // 
            // DateStampControl
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Transparent;
            Controls.Add(sysGrpDateBates);
            Name = "DateStampControl";
            Size = new Size(626, 73);
            sysGrpDateBates.ResumeLayout(false);
            sysGrpDateBates.PerformLayout();
            ResumeLayout(false);

        }
    #endregion
  }
}
