/*
 * Shows a checkbox, a whole-number limit and an MB/GB selector for splitting PST export output,
 * and turns the choice into a byte count kept in the shared Settings.GeneralSettings. The XML
 * constructor styles the controls from node attributes, sets the checkbox and the unit, and then
 * reads child nodes for the label, the number and the unit. Each change to the checkbox, the unit
 * or the number runs CalculateSplitSize, which either stores the byte limit or shows an alert when
 * the number is out of range. Label and checkbox text are then replaced with resource strings.
 */
using GalneVan.Tools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using static ExportModule.Classes.Commons;

namespace ExportModule.UserControls
{
    /// <summary>
    /// A User Control for Splitting Options, to be shown during PST Export
    /// </summary>
    public class SplitControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Declare member variables
        /// </summary>
        private XmlNode xmlNode;
        /// <summary>
        /// Scratch value reused for each colour parsed in the XML constructor before it is assigned
        /// to a control.
        /// </summary>
        private System.Drawing.Color objColor;
        /// <summary>
        /// Holds the comma-separated parts of an "R,G,B" BackColor. Only the first three parts are
        /// used, and fewer than three throws.
        /// </summary>
        private string[] f_colorCode = null;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SplitControl()
        {
            /** Windows Form Designer requires this call.**/
            InitializeComponent();

            /// Call InitializeSplitControlLabelsFromResourceFile()
            InitializeSplitControlLabelsFromResourceFile();
        }

        /// <summary>
        /// Reads BackColor, Font, ForeColor, the display-name attribute and the value attribute
        /// from the node. A missing attribute makes its indexer return null, so the Value access
        /// throws.
        /// </summary>
        public SplitControl(XmlNode xmlNode)
        {
            InitializeComponent();

            // A comma marks a numeric "R,G,B" colour. Any other text is treated as a known colour
            // name.
            if (xmlNode.Attributes["BackColor"].Value.ToString().Contains(","))
            {
                f_colorCode = xmlNode.Attributes["BackColor"].Value.ToString().Split(',');
                this.objColor = System.Drawing.Color.FromArgb(
                                                                int.Parse(f_colorCode[0]), 
                                                                int.Parse(f_colorCode[1]), 
                                                                int.Parse(f_colorCode[2])
                                                            );
            }
            else
            {
                this.objColor = System.Drawing.Color.FromName(xmlNode.Attributes["BackColor"].Value.ToString());
            }

            this.sysPnlSplitPST.BackColor = this.objColor;
            // This text and the label text set below are replaced by resource strings at the end
            // of the constructor, unless the lookup throws.
            this.sysChkPST_Split.Text = xmlNode.Attributes[Settings.XMLDoc.m_strAttribDisplayName].Value.ToString();
            this.sysChkPST_Split.Font = new System.Drawing.Font
                (   xmlNode.Attributes["Font"].Value.ToString(), 
                    8.25F, 
                    System.Drawing.FontStyle.Bold);

            this.sysChkPST_Split.Checked = bool.Parse(xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
            // Changing Checked fires CheckedChanged only when the value differs, so the handler is
            // called directly to sync the enabled state and the global flag. The unit is not
            // chosen yet, so CalculateSplitSize takes its no-selection branch: the default value 1
            // is below 100 and is read as 1 GB.
            sysChkPST_Split_CheckedChanged(this.sysChkPST_Split, new EventArgs());

            this.objColor = System.Drawing.Color.FromName(xmlNode.Attributes["ForeColor"].Value.ToString());
            this.sysChkPST_Split.ForeColor = this.objColor;

            // Selecting index 0 ("MB") fires SelectedIndexChanged, which sets the 100–46080 range
            // and recalculates.
            cmbSplitType.SelectedIndex = 0;

            // Children are applied in document order. A SplitType of "GB" that comes after
            // SplitNumericValue resets the number to 1.
            if (xmlNode.HasChildNodes)
                foreach (XmlNode node in xmlNode)
                    if (node.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "SplitPSTLable")
                    {
                        this.sysLblSplitPST.Text = node.Attributes[Settings.XMLDoc.m_strAttribDisplayName].Value.ToString();
                        this.sysLblSplitPST.Font = new System.Drawing.Font(node.Attributes["Font"].Value.ToString(),
                                                                         8.25F, 
                                                                         System.Drawing.FontStyle.Regular);

                        this.objColor = System.Drawing.Color.FromName(node.Attributes["ForeColor"].Value.ToString());
                        this.sysLblSplitPST.ForeColor = this.objColor;
                    }
                    else if (node.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "SplitNumericValue")
                    {
                        // A value that does not parse, or that lies outside the current
                        // Minimum–Maximum (for example 50 while in MB), is dropped and the current
                        // number is kept.
                        try
                        {
                            decimal readValue = Decimal.Parse(node.Attributes[Settings.XMLDoc.m_strAttribValue].Value);
                            this.numericUpDownSplitLimit.Value = readValue;
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else if (node.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "SplitType")
                    {
                        cmbSplitType.SelectedItem = node.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                    }

            /// Call InitializeSplitControlLabelsFromResourceFile()
            InitializeSplitControlLabelsFromResourceFile();
        }

        /// <summary>
        /// Sets the Label
        /// </summary>
        internal string sysLblSplitPSTText
        {
            set
            {
                sysLblSplitPST.Text = value;
            }
        }

        /// <summary>
        /// Sets the Checkbox text
        /// </summary>
        internal string sysChkPST_SplitText
        {
            set
            {
                sysChkPST_Split.Text = value;
            }
        }

        /// <summary>
        /// Occurs when the checkbox state changes.
        /// </summary>
        private void sysChkPST_Split_CheckedChanged(object sender, EventArgs e)
        {
            // Checking enables both inputs and stores a fresh limit. Unchecking disables them and
            // clears the apply flag, but leaves the last stored limit as it was.
            if (sysChkPST_Split.Checked)
            {
                if (!this.numericUpDownSplitLimit.Enabled)
                    this.numericUpDownSplitLimit.Enabled = true;

                if (!this.cmbSplitType.Enabled)
                    this.cmbSplitType.Enabled = true;

                CalculateSplitSize();

                Settings.GeneralSettings.m_bApplySplitLimit = true;
            }
            else
            {
                if (this.numericUpDownSplitLimit.Enabled)
                    this.numericUpDownSplitLimit.Enabled = false;

                if (this.cmbSplitType.Enabled)
                    this.cmbSplitType.Enabled = false;

                Settings.GeneralSettings.m_bApplySplitLimit = false;
            }
        }

        /// <summary>
        /// Occurs when the 'Split in' combobox value changes.
        /// </summary>
        private void cmbSplitType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MB allows 100–46080 (45 × 1024 MB). GB allows 1–200.
            if(cmbSplitType.SelectedItem == (object)"MB")
            {
                this.numericUpDownSplitLimit.Minimum = 100;
                this.numericUpDownSplitLimit.Maximum = 46080;
            }
            else
            {
                this.numericUpDownSplitLimit.Minimum = 1;
                // The value is moved to 1 before Maximum drops to 200, so a value such as 5000 MB
                // is not left above the new range.
                this.numericUpDownSplitLimit.Value = this.numericUpDownSplitLimit.Minimum;
                this.numericUpDownSplitLimit.Maximum = 200;
            }

            CalculateSplitSize();
        }

        /// <summary>
        /// Method which calculates split size based on the type selected by the User
        /// </summary>
        private void CalculateSplitSize()
        {
            long lngSplitLimit = 0;
            // Rounded because the control can hold a fraction. Typed '.' is blocked by the
            // KeyPress handler.
            decimal dlimit = Decimal.Round(this.numericUpDownSplitLimit.Value);
            // With no unit selected, a value of 100 or more is read as MB and anything smaller as
            // GB. This is the case while the constructor runs, before SelectedIndex is set.
            bool bSplitInMB = cmbSplitType.SelectedIndex < 0 ? dlimit >= 100 : "MB".Equals(cmbSplitType.SelectedItem);

            if (bSplitInMB)
            {
                Int64 i64BlockSize = 100 * 1024;
                // About 100 KB is kept back from each MB limit. For example, 100 MB gives
                // 104857600 − 102400 = 104755200 bytes.
                lngSplitLimit = ((long)dlimit * 1024 * 1024) - i64BlockSize;
            }
            else
            {
                Int64 i64BlockSize = 100 * 1024 * 1024;
                // 100 MB is kept back from each GB limit. For example, 2 GB gives 2147483648 −
                // 104857600 = 2042626048 bytes.
                lngSplitLimit = ((long)dlimit * 1024 * 1024 * 1024) - i64BlockSize;
            }
            
            // Out-of-range values only raise an alert, and the previously stored limit stays in
            // Settings.
            if (dlimit <= 0 || dlimit > (decimal)Settings.Constant.MAX_SPLIT_LIMIT || dlimit > this.numericUpDownSplitLimit.Maximum || dlimit < this.numericUpDownSplitLimit.Minimum)
                SysUtil.ShowAlert("PrinoVex  " + Settings.Constant.m_Product, Settings.Message.m_SPLIT_PST_COUNT_CHECK, Choice.OK, IconType.Information);
            else
                Settings.GeneralSettings.m_lngPSTSplitLimit = lngSplitLimit;
        }

        /// <summary>
        /// Occurs when the value of the numericUpDown changes.
        /// </summary>
        private void numericUpDownSplitLimit_ValueChanged(object sender, EventArgs e)
        {
            CalculateSplitSize();
        }

        /// <summary>
        /// Occurs when the user presses a key while the numericUpDown has focus.
        /// </summary>
        private void numericUpDownSplitLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallowing '.' keeps typed input to whole numbers.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Occurs when an input key is pressed down.
        /// </summary>
        private void numericUpDownSplitLimit_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is swallowed entirely. Backspace is swallowed only when the value is below
            // zero.
            if(e.KeyData == Keys.Delete)
            {
                e.Handled = true;
            }
            else if(e.KeyData == Keys.Back)
            {
                if(this.numericUpDownSplitLimit.Value < 0)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Occurs when the numericUpDown loses focus.
        /// </summary>
        private void numericUpDownSplitLimit_Validated(object sender, EventArgs e)
        {
            // When the user clears the box and leaves it, the text is refilled with "100" so that
            // a number is still shown.
            if(string.IsNullOrEmpty(this.numericUpDownSplitLimit.Text))
            {
                numericUpDownSplitLimit.Text = "100";
            }
        }

        /// <summary>
        /// Initializes the control text from Resource File
        /// </summary>
        public void InitializeSplitControlLabelsFromResourceFile()
        {
            /// Initialize ResourceStrManager
            if (ClassObjects.ResourceStrManager == null)
                ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);

            // A failed lookup is ignored, and the label and checkbox keep whatever text they had.
            try
            {
                this.sysLblSplitPSTText         = ClassObjects.ResourceStrManager.GetString("SPLITCONTROL_SYSLBLSPLITPST", Strings.AppLanguage);

                /// Set the Text of control field
                this.sysChkPST_SplitText        = ClassObjects.ResourceStrManager.GetString("SPLITCONTROL_SYSCHKPST_SPLIT", Strings.AppLanguage);

            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components is never assigned in this class, so the check keeps Dispose from
            // dereferencing null. Child controls are released by the base call.
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.sysPnlSplitPST = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGrpBxSplitPST = new GalneVan.Tools.SysGroupBox.SysGroupBox();
            this.sysLblSplitPST = new GalneVan.Tools.SysLabel.SysLabel();
            this.cmbSplitType = new System.Windows.Forms.ComboBox();
            this.numericUpDownSplitLimit = new System.Windows.Forms.NumericUpDown();
            this.sysChkPST_Split = new GalneVan.Tools.SysCheckBox.SysCheckBox();
            this.sysPnlSplitPST.SuspendLayout();
            this.sysGrpBxSplitPST.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSplitLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // sysPnlSplitPST
            // 
            this.sysPnlSplitPST.BackColor = System.Drawing.Color.Transparent;
            this.sysPnlSplitPST.Controls.Add(this.sysGrpBxSplitPST);
            this.sysPnlSplitPST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPnlSplitPST.DoubleBuffer = false;
            this.sysPnlSplitPST.IsCurledEdge = false;
            this.sysPnlSplitPST.Location = new System.Drawing.Point(0, 0);
            this.sysPnlSplitPST.Movable = false;
            this.sysPnlSplitPST.Name = "sysPnlSplitPST";
            this.sysPnlSplitPST.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.Color_ActiveBorder;
            this.sysPnlSplitPST.Size = new System.Drawing.Size(637, 122);
            this.sysPnlSplitPST.TabIndex = 0;
            // 
            // sysGrpBxSplitPST
            // 
            this.sysGrpBxSplitPST.BackColor = System.Drawing.Color.Transparent;
            this.sysGrpBxSplitPST.Controls.Add(this.sysLblSplitPST);
            this.sysGrpBxSplitPST.Controls.Add(this.cmbSplitType);
            this.sysGrpBxSplitPST.Controls.Add(this.numericUpDownSplitLimit);
            this.sysGrpBxSplitPST.Controls.Add(this.sysChkPST_Split);
            this.sysGrpBxSplitPST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysGrpBxSplitPST.GroupBoxBorderColor = System.Drawing.Color.Empty;
            this.sysGrpBxSplitPST.Location = new System.Drawing.Point(0, 0);
            this.sysGrpBxSplitPST.Name = "sysGrpBxSplitPST";
            this.sysGrpBxSplitPST.Size = new System.Drawing.Size(637, 122);
            this.sysGrpBxSplitPST.TabIndex = 0;
            this.sysGrpBxSplitPST.TabStop = false;
            this.sysGrpBxSplitPST.Text = "                                    ";
            // 
            // sysLblSplitPST
            // 
            this.sysLblSplitPST.AutoSize = true;
            this.sysLblSplitPST.Location = new System.Drawing.Point(53, 49);
            this.sysLblSplitPST.Movable = false;
            this.sysLblSplitPST.Name = "sysLblSplitPST";
            this.sysLblSplitPST.Size = new System.Drawing.Size(82, 13);
            this.sysLblSplitPST.TabIndex = 17;
            this.sysLblSplitPST.Text = "Split PST After :";
            // 
            // cmbSplitType
            // 
            this.cmbSplitType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSplitType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cmbSplitType.FormattingEnabled = true;
            this.cmbSplitType.Items.AddRange(new object[] {
            "MB",
            "GB"});
            this.cmbSplitType.Location = new System.Drawing.Point(378, 46);
            this.cmbSplitType.Name = "cmbSplitType";
            this.cmbSplitType.Size = new System.Drawing.Size(82, 21);
            this.cmbSplitType.TabIndex = 2;
            this.cmbSplitType.SelectedIndexChanged += new System.EventHandler(this.cmbSplitType_SelectedIndexChanged);
            // 
            // numericUpDownSplitLimit
            // 
            this.numericUpDownSplitLimit.Location = new System.Drawing.Point(193, 47);
            this.numericUpDownSplitLimit.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDownSplitLimit.Maximum = new decimal(new int[] {
            46080,
            0,
            0,
            0});
            this.numericUpDownSplitLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSplitLimit.Name = "numericUpDownSplitLimit";
            this.numericUpDownSplitLimit.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownSplitLimit.TabIndex = 15;
            this.numericUpDownSplitLimit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSplitLimit.ValueChanged += new System.EventHandler(this.numericUpDownSplitLimit_ValueChanged);
            this.numericUpDownSplitLimit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDownSplitLimit_KeyDown);
            this.numericUpDownSplitLimit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.numericUpDownSplitLimit_KeyPress);
            this.numericUpDownSplitLimit.Validated += new System.EventHandler(this.numericUpDownSplitLimit_Validated);
            // 
            // sysChkPST_Split
            // 
            this.sysChkPST_Split.AutoSize = true;
            this.sysChkPST_Split.Location = new System.Drawing.Point(13, 1);
            this.sysChkPST_Split.Name = "sysChkPST_Split";
            this.sysChkPST_Split.Size = new System.Drawing.Size(15, 14);
            this.sysChkPST_Split.TabIndex = 0;
            this.sysChkPST_Split.UseVisualStyleBackColor = true;
            this.sysChkPST_Split.CheckedChanged += new System.EventHandler(this.sysChkPST_Split_CheckedChanged);
            // 
            // SplitControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.sysPnlSplitPST);
            this.Name = "SplitControl";
            this.Size = new System.Drawing.Size(637, 122);
            this.sysPnlSplitPST.ResumeLayout(false);
            this.sysGrpBxSplitPST.ResumeLayout(false);
            this.sysGrpBxSplitPST.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSplitLimit)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;
        private GalneVan.Tools.SysPanel.SysPanel sysPnlSplitPST;
        private GalneVan.Tools.SysGroupBox.SysGroupBox sysGrpBxSplitPST;
        private GalneVan.Tools.SysLabel.SysLabel sysLblSplitPST;
        /// <summary>
        /// Internal and public fields let other code in the module read the chosen unit, number and
        /// checkbox state directly.
        /// </summary>
        internal System.Windows.Forms.ComboBox cmbSplitType;
        internal System.Windows.Forms.NumericUpDown numericUpDownSplitLimit;
        public GalneVan.Tools.SysCheckBox.SysCheckBox sysChkPST_Split;
    }
}
