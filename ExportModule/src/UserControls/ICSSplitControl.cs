/*
 * A WinForms panel that lets the user switch ICS splitting on or off and pick a split limit,
 * keeping both in the shared static Settings.GeneralSettings. The XML constructor first loads a
 * saved limit into the numeric box, then copies the stored flag onto the check box. Checking it
 * raises CheckedChanged, which enables the box and writes the current limit. Later edits reach the
 * settings through ValueChanged. The labels come from a shared resource manager, and the key
 * handlers restrict what can be typed into the box.
 */
using static ExportModule.Classes.Commons;
using static ExportModule.Settings;
using GalneVan.Tools;
using GalneVan.Tools.SysGroupBox;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysPanel;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace ExportModule.UserControls
{
    public class ICSSplitControl : UserControl
    {
        /// <summary>
        /// Nothing in this class creates this container, so it stays null unless assigned
        /// elsewhere; Dispose checks for that.
        /// </summary>
        private IContainer components;
        private SysPanel sysPnlSplitPST;
        private SysGroupBox sysGrpBxSplitPST;
        private SysLabel sysLblSplitICS;
        internal NumericUpDown numericUpDownSplitLimit;
        public GalneVan.Tools.SysCheckBox.SysCheckBox sysChkICS_Split;
        private SysLabel sysLabel_UniteMB;

        /// <summary>
        /// This constructor loads no saved settings and no resource strings, so the check box
        /// starts unchecked and the box disabled, with the designer texts.
        /// </summary>
        public ICSSplitControl()
        {
            components = null;
            this.InitializeComponent();
        }

       

        /// <summary>
        /// xmlNode must not be null, and each of its children is read as a setting entry carrying
        /// name and value attributes.
        /// </summary>
        public ICSSplitControl(XmlNode xmlNode)
        {
            components = null;
            this.InitializeComponent();

            // Only a child whose name attribute is "SplitNumericValue" is read; the first one that
            // parses and fits stops the loop.
            if (xmlNode.HasChildNodes)
            {
                foreach (XmlNode childNode in xmlNode)
                {
                    // This attribute lookup sits outside the try block, so every child is expected
                    // to have the name attribute.
                    if (childNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString() == "SplitNumericValue")
                    {
                        try
                        {
                            // Parsing follows the current culture. Assigning a value outside the
                            // box's range of 1 to 10 throws, the empty catch swallows it, and the
                            // loop moves on to the next matching child. A value that fits raises
                            // ValueChanged, which writes it to the settings.
                            decimal splitLimit = Decimal.Parse(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value);
                            this.numericUpDownSplitLimit.Value = splitLimit;

                            break;
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // This is set after the limit is loaded, so the CheckedChanged handler stores the
            // loaded limit, not the default. If the saved flag is false, no event fires and the
            // field stays disabled.
            this.sysChkICS_Split.Checked = Settings.GeneralSettings.m_bApplySplitICSLimit;

            InitializeSplitControlLabelsFromResourceFile();
        }


        private void CalculateSplitSize()
        {
            // Limits of 100 or more count as megabytes, smaller ones as gigabytes, each less a
            // margin. For example, 5 gives 5 * 1024^3 - 100 * 1024^2 = 5263851520 bytes, and 200
            // gives 200 * 1024^2 - 100 * 1024 = 209612800 bytes.
            long lngSize = 0;
            decimal splitLimit = Math.Round(this.numericUpDownSplitLimit.Value);
            if (splitLimit >= 100)
            {
                long buffer = 1024 * 100;

                lngSize = ((long)splitLimit * 1024 * 1024) - buffer;
            }
            else
            {
                long buffer = 1024 * 1024 * 100;

                lngSize = ((long)splitLimit * 1024 * 1024 * 1024) - buffer;

            }

            // The bytes are stored only when the rounded limit lies within both the shared maximum
            // and the control's own range; otherwise a warning is shown and nothing is stored.
            if (splitLimit <= 0 || splitLimit > Settings.Constant.MAX_SPLIT_LIMIT ||
                splitLimit > this.numericUpDownSplitLimit.Maximum || splitLimit < this.numericUpDownSplitLimit.Minimum)
                SysUtil.ShowAlert("PrinoVex " + Settings.Constant.m_Product, Settings.Message.m_SPLIT_PST_COUNT_CHECK, Choice.Ok, IconType.Warning);
            else
                Settings.GeneralSettings.m_lngPSTSplitLimit = lngSize;
        }


        /// <summary>
        /// This runs for user changes and for values set in code, including the one loaded in the
        /// XML constructor, so the stored ICS limit follows the box.
        /// </summary>
        private void numericUpDownSplitLimit_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast drops any fraction, so the stored limit is a whole number.
                GeneralSettings.m_lngICSSplitLimit = (long)this.numericUpDownSplitLimit.Value;
            }
            catch (Exception)
            {
            }
        }

        private void numericUpDownSplitLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Blocking the decimal point keeps the limit a whole number.
            if (e.KeyChar == '.')
            {
                e.Handled = true;
            }
        }

        private void numericUpDownSplitLimit_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete is always swallowed. Backspace is swallowed only while the value is below
            // zero.
            if (e.KeyData == Keys.Delete)
            {
                e.Handled = true;
            }
            else if (e.KeyData == Keys.Back)
            {
                if (this.numericUpDownSplitLimit.Value < 0)
                {
                    e.Handled = true;
                }
            }
        }

        private void numericUpDownSplitLimit_Validated(object sender, EventArgs e)
        {
            // An emptied box is reset to "100" so the field never shows blank text.
            if (string.IsNullOrEmpty(this.numericUpDownSplitLimit.Text))
            {
                this.numericUpDownSplitLimit.Text = "100";
                return;
            }
        }

        /// <summary>
        /// The box is usable only while the check box is checked. Unchecking clears the flag but
        /// leaves the last stored limit untouched.
        /// </summary>
        private void sysChkICS_Split_CheckedChanged(object sender, EventArgs e)
        {
            if (this.sysChkICS_Split.Checked)
            {
                if (!this.numericUpDownSplitLimit.Enabled) this.numericUpDownSplitLimit.Enabled = true;

                // Checking the box stores the current value, so the setting is current even if the
                // value never changes afterwards.
                Settings.GeneralSettings.m_lngICSSplitLimit = (long)this.numericUpDownSplitLimit.Value;
                Settings.GeneralSettings.m_bApplySplitICSLimit = true;
            }
            else
            {
                if (this.numericUpDownSplitLimit.Enabled) this.numericUpDownSplitLimit.Enabled = false;
                Settings.GeneralSettings.m_bApplySplitICSLimit = false;
            }
        }

        public void InitializeSplitControlLabelsFromResourceFile()
        {
            // The resource manager is shared and created on first use only.
            if (ClassObjects.ResourceStrManager == null)
                ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + "." + "ExportModule", typeof(ExportOptionView).Assembly);
            // If either lookup fails, the empty catch keeps the designer texts. A failure on the
            // first label also skips the second.
            try
            {
                // These labels reuse the PST split strings and swap in "ICS".
                this.sysLblSplitICS.Text = ClassObjects.ResourceStrManager.GetString("SPLITCONTROL_SYSLBLSPLITPST", Strings.AppLanguage).Replace("PST", "ICS");
                this.sysChkICS_Split.Text = ClassObjects.ResourceStrManager.GetString("SPLITCONTROL_SYSCHKPST_SPLIT", Strings.AppLanguage).Replace("PST", "ICS");
            }
            catch (System.Exception)
            {
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The numeric box starts disabled and read-only, with value 1 in a range of 1 to 10. Its
        /// handlers are attached here, so any value set after this call raises ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.sysPnlSplitPST = new GalneVan.Tools.SysPanel.SysPanel();
            this.sysGrpBxSplitPST = new GalneVan.Tools.SysGroupBox.SysGroupBox();
            this.sysLabel_UniteMB = new GalneVan.Tools.SysLabel.SysLabel();
            this.sysLblSplitICS = new GalneVan.Tools.SysLabel.SysLabel();
            this.numericUpDownSplitLimit = new System.Windows.Forms.NumericUpDown();
            this.sysChkICS_Split = new GalneVan.Tools.SysCheckBox.SysCheckBox();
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
            this.sysPnlSplitPST.PanelBorderColor = GalneVan.Tools.SysPanel.SysPanel.MyEnum.All;
            this.sysPnlSplitPST.Size = new System.Drawing.Size(637, 122);
            this.sysPnlSplitPST.TabIndex = 0;
            // 
            // sysGrpBxSplitPST
            // 
            this.sysGrpBxSplitPST.BackColor = System.Drawing.Color.Transparent;
            this.sysGrpBxSplitPST.Controls.Add(this.sysLabel_UniteMB);
            this.sysGrpBxSplitPST.Controls.Add(this.sysLblSplitICS);
            this.sysGrpBxSplitPST.Controls.Add(this.numericUpDownSplitLimit);
            this.sysGrpBxSplitPST.Controls.Add(this.sysChkICS_Split);
            this.sysGrpBxSplitPST.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysGrpBxSplitPST.GroupBoxBorderColor = System.Drawing.Color.Empty;
            this.sysGrpBxSplitPST.Location = new System.Drawing.Point(0, 0);
            this.sysGrpBxSplitPST.Name = "sysGrpBxSplitPST";
            this.sysGrpBxSplitPST.Size = new System.Drawing.Size(637, 122);
            this.sysGrpBxSplitPST.TabIndex = 0;
            this.sysGrpBxSplitPST.TabStop = false;
            this.sysGrpBxSplitPST.Text = "                                    ";
            // 
            // sysLabel_UniteMB
            // 
            this.sysLabel_UniteMB.AutoSize = true;
            this.sysLabel_UniteMB.Location = new System.Drawing.Point(220, 52);
            this.sysLabel_UniteMB.Movable = false;
            this.sysLabel_UniteMB.Name = "sysLabel_UniteMB";
            this.sysLabel_UniteMB.Size = new System.Drawing.Size(23, 13);
            this.sysLabel_UniteMB.TabIndex = 18;
            this.sysLabel_UniteMB.Text = "MB";
            // 
            // sysLblSplitICS
            // 
            this.sysLblSplitICS.AutoSize = true;
            this.sysLblSplitICS.Location = new System.Drawing.Point(53, 52);
            this.sysLblSplitICS.Movable = false;
            this.sysLblSplitICS.Name = "sysLblSplitICS";
            this.sysLblSplitICS.Size = new System.Drawing.Size(78, 13);
            this.sysLblSplitICS.TabIndex = 17;
            this.sysLblSplitICS.Text = "Split ICS After :";
            // 
            // numericUpDownSplitLimit
            // 
            this.numericUpDownSplitLimit.Enabled = false;
            this.numericUpDownSplitLimit.Location = new System.Drawing.Point(150, 47);
            this.numericUpDownSplitLimit.Margin = new System.Windows.Forms.Padding(0);
            this.numericUpDownSplitLimit.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDownSplitLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownSplitLimit.Name = "numericUpDownSplitLimit";
            this.numericUpDownSplitLimit.ReadOnly = true;
            this.numericUpDownSplitLimit.Size = new System.Drawing.Size(50, 20);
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
            // sysChkICS_Split
            // 
            this.sysChkICS_Split.AutoSize = true;
            this.sysChkICS_Split.Location = new System.Drawing.Point(13, 1);
            this.sysChkICS_Split.Name = "sysChkICS_Split";
            this.sysChkICS_Split.Size = new System.Drawing.Size(85, 17);
            this.sysChkICS_Split.TabIndex = 0;
            this.sysChkICS_Split.Text = "Split ICS File";
            this.sysChkICS_Split.UseVisualStyleBackColor = true;
            this.sysChkICS_Split.CheckedChanged += new System.EventHandler(this.sysChkICS_Split_CheckedChanged);
            // 
            // ICSSplitControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.sysPnlSplitPST);
            this.Name = "ICSSplitControl";
            this.Size = new System.Drawing.Size(637, 122);
            this.sysPnlSplitPST.ResumeLayout(false);
            this.sysGrpBxSplitPST.ResumeLayout(false);
            this.sysGrpBxSplitPST.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownSplitLimit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
