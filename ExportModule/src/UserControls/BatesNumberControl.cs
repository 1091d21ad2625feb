/*
 * Builds the Bates-numbering and date-stamp options panel and fills it from XML settings nodes,
 * falling back to resource-file captions afterwards. The XML constructor reads the Bates node's
 * numbered child nodes by position, builds the position, font and date-format choices from lists
 * in the shared settings document, then finds the sibling date-stamp node under the parent node.
 * Two enable handlers cascade: the Bates checkbox turns every option on or off and then re-runs
 * the date-stamp handler, which enables the date combos only when its checkbox is both checked and
 * enabled. The two position combos share one master list, and their Validated handlers keep the
 * numeric and date choices from ever being the same entry. Any exception while loading is logged,
 * and the rest of the loading is skipped.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static ExportModule.Settings;
using Logger;
using System.Xml;
using GalneVan.Tools.SysButton;
using GalneVan.Tools.SysCheckBox;
using GalneVan.Tools.SysComboBox;
using GalneVan.Tools.SysGroupBox;
using GalneVan.Tools.SysLabel;
using GalneVan.Tools.SysPanel;
using GalneVan.Tools.SysTextBox;
using static ExportModule.Classes.Commons;
using SysLibResourceManager = SYSLocalLibrary.ClassResourceManager;


namespace ExportModule.UserControls
{
    public partial class BatesNumberControl : UserControl
    {
        /// <summary>
        /// Static, so it is shared by all instances. Only the XML constructor assigns it, and each
        /// such construction replaces it.
        /// </summary>
        public static ExceptionLogger m_objLogFile;
        /// <summary>
        /// Holds the Bates settings node. The constructor's later switch to the date-stamp node
        /// changes only the parameter, so this field keeps the Bates node.
        /// </summary>
        private XmlNode f_xmlCtrl;
        private Color objColor;
        string[] f_colorCode = null;
        /// <summary>
        /// Master list of every position name, in document order. Both position combos are rebuilt
        /// from it when either one's selection is validated.
        /// </summary>
        List<string> m_strPossition = new List<string>();


        #region Localization

        /// <summary>
        /// Write-only setters that let the localization step replace captions without exposing the
        /// controls themselves.
        /// </summary>
        internal string sysLblFontColorText { set { sysLblFontColor.Text = value; } }
        internal string sysLabel8Text { set { sysLabel8.Text = value; } }
        internal string label_acrossFileNoteText { set { label_acrossFileNote.Text = value; } }
        internal string checkBox_acrossPDFText { set { checkBox_acrossPDF.Text = value; } }
        internal string sysLabel7Text { set { sysLabel7.Text = value; } }
        internal string sysLabel6Text { set { sysLabel6.Text = value; } }
        internal string sysLabel5Text { set { sysLabel5.Text = value; } }
        internal string sysLabel4Text { set { sysLabel4.Text = value; } }
        internal string sysChkDateStampText { set { sysChkDateStamp.Text = value; } }
        internal string syslblDateFormatText { set { syslblDateFormat.Text = value; } }
        internal string sysLabel3Text { set { sysLabel3.Text = value; } }
        internal string syslblDatePositionText { set { syslblDatePosition.Text = value; } }
        internal string sysLabel2Text { set { sysLabel2.Text = value; } }
        internal string sysLabel1Text { set { sysLabel1.Text = value; } }
        internal string sysChkBatesNumberText { set { sysChkBatesNumber.Text = value; } }
        #endregion
        /// <summary>
        /// Parameterless form used by the designer; it loads no XML and applies no resource
        /// captions.
        /// </summary>
        public BatesNumberControl()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Expected layout of the Bates node's children: 0 start number, 1 numeric position, 2
        /// increment, 3 digit count, 4 prefix, 5 suffix, 6 across-PDF flag, 7 font size, 8 font
        /// name, 9 color. The parent must hold a child whose Name attribute is "DateStamp", with
        /// children 0 position and 1 format.
        /// </summary>
        public BatesNumberControl(XmlNode f_xmlCtrl, XmlNode f_ParentXmlCtrl)
        {
            m_objLogFile = new ExceptionLogger("BatesNumberControl");
            this.f_xmlCtrl = f_xmlCtrl;
            InitializeComponent();
            try
            {

                //BackColor
                if (f_xmlCtrl.Attributes["BackColor"].Value.ToString().Contains(","))
                {
                    // Only the first three parts are read, as red, green and blue. For example,
                    // "240,240,240" gives a light grey, and a non-numeric part throws into the
                    // outer catch.
                    f_colorCode = f_xmlCtrl.Attributes["BackColor"].Value.ToString().Split(',');
                    objColor = Color.FromArgb(int.Parse(f_colorCode[0]), int.Parse(f_colorCode[1]), int.Parse(f_colorCode[2]));
                }
                else
                {
                    objColor = Color.FromName(f_xmlCtrl.Attributes["BackColor"].Value.ToString());
                }
                sysGrpNumericBates.BackColor = objColor;

                //DisplayName
                this.sysChkBatesNumber.Text = f_xmlCtrl.Attributes[XMLDoc.m_strAttribDisplayName].Value.ToString();
                //Checked
                this.sysChkBatesNumber.Checked = bool.Parse(f_xmlCtrl.Attributes[XMLDoc.m_strAttribValue].Value.ToString());
                // Setting Checked raises CheckedChanged only when the value changes. The explicit
                // call makes the enable states match the loaded value even when it equals the
                // default false.
                sysChkBatesNumber_CheckedChanged(sysChkBatesNumber, new EventArgs());
                //Font
                this.sysChkBatesNumber.Font = new Font(f_xmlCtrl.Attributes["font"].Value.ToString(), 8.25F, FontStyle.Bold);
                //Start Number 
                this.sysTxtStartNum.Text = f_xmlCtrl.ChildNodes[0].Attributes[XMLDoc.m_strAttribValue].Value.ToString();
                // The position choices are the children of the first DateStamp element in the
                // shared settings document. The same names go to the master list and to both
                // combos.
                XmlNodeList xnlDateStamp = XMLDoc.m_xmlDoc.GetElementsByTagName("DateStamp");
                XmlNode xn_DateStamp = xnlDateStamp[0];
                //Position
                foreach (XmlNode node in xn_DateStamp)
                {
                    m_strPossition.Add(node.Attributes[XMLDoc.m_strAttribDisplayName].Value.ToString());
                    sysCmbNumericPosition.Items.Add(node.Attributes[XMLDoc.m_strAttribDisplayName].Value.ToString());
                    sysCmbDatePosition.Items.Add(node.Attributes[XMLDoc.m_strAttribDisplayName].Value.ToString());
                }
                // Setting Text selects the matching item if one exists; otherwise SelectedIndex
                // stays -1, and the Validated call at the end then picks index 0.
                this.sysCmbNumericPosition.Text = f_xmlCtrl.ChildNodes[1].Attributes[XMLDoc.m_strAttribValue].Value.ToString();
              
               

                //Increment By
                this.NumUpDownBatesIncrementBy.Value = decimal.Parse(f_xmlCtrl.ChildNodes[2].Attributes[XMLDoc.m_strAttribValue].Value.ToString());
                // When this value changes, the digit-count handler sets the start-number box's
                // MaxLength.
                this.numUpDownBatesNoOfDigit.Value = decimal.Parse(f_xmlCtrl.ChildNodes[3].Attributes[XMLDoc.m_strAttribValue].Value.ToString());
                this.sysTxtBxBatesPrefix.Text = f_xmlCtrl.ChildNodes[4].Attributes[XMLDoc.m_strAttribValue].Value.ToString();
                this.sysTxtBxBatesSuffix.Text = f_xmlCtrl.ChildNodes[5].Attributes[XMLDoc.m_strAttribValue].Value.ToString();
                this.checkBox_acrossPDF.Checked = Boolean.Parse(f_xmlCtrl.ChildNodes[6].Attributes[XMLDoc.m_strAttribValue].Value);
                numUpDwnFontSize.Value = decimal.Parse(f_xmlCtrl.ChildNodes[7].Attributes[XMLDoc.m_strAttribValue].Value.ToString());
                XmlNodeList xnlBatesFontTypelist = XMLDoc.m_xmlDoc.GetElementsByTagName("BatesFontTypelist");
                XmlNode xn_NodesSeg = xnlBatesFontTypelist[0];
                sysComboBoxBatesFont.Items.Clear();
                foreach (XmlNode node in xn_NodesSeg)
                {
                    sysComboBoxBatesFont.Items.Add(node.Attributes[XMLDoc.m_strAttribName].Value.ToString());
                }
                sysComboBoxBatesFont.SelectedItem = f_xmlCtrl.ChildNodes[8].Attributes[XMLDoc.m_strAttribValue].Value.ToString();

                #region batesNumbers color
                // An inner try so that a missing or malformed color node falls back to black
                // instead of aborting the rest of the load.
                try
                {
                    // Known colors are stored by name in DisplayValue. Other colors are stored in
                    // Value as a single packed ARGB integer, read by Color.FromArgb(int).
                    if (bool.Parse(f_xmlCtrl.ChildNodes[9].Attributes["IsKnownColor"].Value))
                    {
                        this.cmbx_batescolor.BackColor = Color.FromName(f_xmlCtrl.ChildNodes[9].Attributes[XMLDoc.m_strAttribDisplayValue].Value.ToString());
                    }
                    else
                        this.cmbx_batescolor.BackColor = Color.FromArgb(int.Parse(f_xmlCtrl.ChildNodes[9].Attributes[XMLDoc.m_strAttribValue].Value.ToString()));
                }
                catch
                {
                    try
                    {
                        Color color = Color.FromName("Black");
                        this.cmbx_batescolor.BackColor = color;
                    }
                    catch { }
                }
                // The label shows the color's Name. For a custom color, .NET gives its ARGB hex
                // string rather than a word.
                sysLblFontColor.Text = this.cmbx_batescolor.BackColor.Name;
                this.cmbx_batescolor.BackColor = this.cmbx_batescolor.BackColor;
                #endregion

                //Date Stamp
                foreach (XmlNode node in f_ParentXmlCtrl.ChildNodes)
                {
                    if (node.Attributes[XMLDoc.m_strAttribName].Value == "DateStamp")
                    {
                        // Reassigns the parameter, so the lines below read the date-stamp node. If
                        // no child is named "DateStamp", they read the Bates node's attributes and
                        // children instead.
                        f_xmlCtrl = node;
                        break;
                    }
                }
                this.sysChkDateStamp.Text = f_xmlCtrl.Attributes[XMLDoc.m_strAttribDisplayName].Value.ToString();
                this.sysChkDateStamp.Checked = bool.Parse(f_xmlCtrl.Attributes[XMLDoc.m_strAttribValue].Value.ToString());
                // The handler ignores its sender. This re-applies the Bates checkbox state, which
                // in turn re-runs the date-stamp handler with the freshly loaded Checked value.
                sysChkBatesNumber_CheckedChanged(sysChkDateStamp, new EventArgs());
                //Format
                xnlDateStamp = XMLDoc.m_xmlDoc.GetElementsByTagName("DateFormat");
                xn_DateStamp = xnlDateStamp[0];
                foreach (XmlNode node in xn_DateStamp)
                {
                    this.sysCmbDateFormat.Items.Add(node.Attributes[XMLDoc.m_strAttribDisplayName].Value.ToString());
                }
               

               
                //Position
                this.sysCmbDatePosition.Text = f_xmlCtrl.ChildNodes[0].Attributes[XMLDoc.m_strAttribValue].Value.ToString();
            
                
                this.sysCmbDateFormat.Text = f_xmlCtrl.ChildNodes[1].Attributes[XMLDoc.m_strAttribValue].Value.ToString();
                // Order matters: the date pass first removes the date choice from the numeric
                // list. If the numeric combo then has no selection, the next call picks index 0 of
                // that already-pruned list, so it cannot take the date's position.
                sysCmbDatePosition_Validated(sysCmbDatePosition, new EventArgs());
                sysCmbNumericPosition_Validated(sysCmbNumericPosition, new EventArgs());
            }
            catch(Exception ex)
            {
                // Logged, not rethrown, so the control still appears with whatever settings loaded
                // before the failure.
                m_objLogFile.LogDebug("BatesNumberControl","LiveExchange", ex);
            }
            // Runs after the XML load, so resource captions replace the display names read from
            // XML for both checkboxes.
            InitializeControlLblFromResourseFile();
        }

        #region Control Event
        /// <summary>
        /// Toggles every Bates option together. The date-stamp handler is called after the date
        /// checkbox's Enabled changes, so the date combos follow it.
        /// </summary>
        private void sysChkBatesNumber_CheckedChanged(object sender, EventArgs e)
        {
            if (sysChkBatesNumber.Checked)
            {
                this.sysCmbNumericPosition.Enabled = true;
                this.NumUpDownBatesIncrementBy.Enabled = true;
                this.sysTxtStartNum.Enabled = true;
                this.sysChkDateStamp.Enabled = true;
                this.sysChkDateStamp_CheckedChanged(sysChkDateStamp, new EventArgs());
                this.checkBox_acrossPDF.Enabled = true;
                this.sysTxtBxBatesPrefix.Enabled = true;
                this.numUpDownBatesNoOfDigit.Enabled = true;
                this.sysTxtBxBatesSuffix.Enabled = true;
                sysComboBoxBatesFont.Enabled = true;
                this.numUpDwnFontSize.Enabled = true;
                this.cmbx_batescolor.Enabled = true;
            }
            else
            {
                // Only the unchecked branch writes this shared setting; checking the box leaves it
                // as it was.
                DefalutPDFSettings.f_usePDFBatesNumbering = false;
                this.sysCmbNumericPosition.Enabled = false;
                this.NumUpDownBatesIncrementBy.Enabled = false;
                this.sysTxtStartNum.Enabled = false;
                this.sysChkDateStamp.Enabled = false;
                this.sysChkDateStamp_CheckedChanged(sysChkDateStamp, new EventArgs());
                this.checkBox_acrossPDF.Enabled = false;
                this.sysTxtBxBatesPrefix.Enabled = false;
                this.numUpDownBatesNoOfDigit.Enabled = false;
                this.sysTxtBxBatesSuffix.Enabled = false;
                sysComboBoxBatesFont.Enabled = false;
                this.numUpDwnFontSize.Enabled = false;
                this.cmbx_batescolor.Enabled = false;
            }
        }

        

        
        private void sysChkDateStamp_CheckedChanged(object sender, EventArgs e)
        {
            // Both conditions are needed: with Bates numbering off, the date checkbox is disabled,
            // so the date combos stay off even if date stamp is checked.
            if (this.sysChkDateStamp.Checked && sysChkDateStamp.Enabled)
            {
                this.sysCmbDateFormat.Enabled = true;
                this.sysCmbDatePosition.Enabled = true;                
            }
            else
            {
                this.sysCmbDateFormat.Enabled = false;
                this.sysCmbDatePosition.Enabled = false;                
            }
        }

        /// <summary>
        /// Digit-only entry for the start number. Control characters such as backspace and paste
        /// pass through the first test.
        /// </summary>
        private void sysTxtNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsControl(e.KeyChar)) && !(Char.IsDigit(e.KeyChar)))
            {
                e.Handled = true;
            }
            
            // Once the text is longer than 9 characters, further keys other than backspace (code
            // 8) are blocked unless text is selected, so a selected range can still be typed over.
            // This sits alongside the MaxLength set from the digit count.
            if ((sysTxtStartNum.Text.Length > 9) && e.KeyChar != 8)
            {
                if (sysTxtStartNum.SelectionLength > 0)
                    return;
 
                if (sysTxtStartNum.Text.Length != sysTxtStartNum.SelectionLength)
                    e.Handled = true;

            }
        }
    /// <summary>
    /// Normalizes the start number on leaving the box: empty text or any value of 2147483647
    /// (int.MaxValue) or more becomes "1". Non-numeric text, such as pasted letters, throws a
    /// FormatException, which is logged, and the text is left as is.
    /// </summary>
    private void sysTxtNumber_Validated(object sender, EventArgs e)
    {
        try
        {
            if (String.IsNullOrEmpty(this.sysTxtStartNum.Text))
            {
                this.sysTxtStartNum.Text = "1";
            }
            else if (!(Convert.ToInt64(this.sysTxtStartNum.Text) < 2147483647))
            {
                this.sysTxtStartNum.Text = "1";
            }
        }
        catch (Exception ex)
        {
            m_objLogFile.LogDebug("BatesNumberControl", "sysTxtNumber_Validated", ex);
        }
        
    }

    /// <summary>
    /// With no selection, the first item is chosen. Otherwise the date choice is removed from the
    /// numeric list, and every other master position missing from that list is added back. For
    /// example, positions A, B and C with date B leave the numeric list holding A and C.
    /// </summary>
    private void sysCmbDatePosition_Validated(object sender, EventArgs e)
    {
        if (sysCmbDatePosition.SelectedIndex == -1)
        {
            sysCmbDatePosition.SelectedIndex = 0;
        }
        else
        {
            try
            {
                foreach (string possition in m_strPossition)
                {
                    // The casts to object make these reference comparisons, not text comparisons.
                    // Re-added items still land in alphabetical order because the combo is Sorted.
                    if ((object)possition != sysCmbDatePosition.SelectedItem && !sysCmbNumericPosition.Items.Contains(possition))
                    {
                        if (!sysCmbNumericPosition.Items.Contains(possition))
                            sysCmbNumericPosition.Items.Add(possition);
                    }
                    else if ((object)possition == sysCmbDatePosition.SelectedItem)
                    {
                        sysCmbNumericPosition.Items.Remove(possition);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Mirror of the date-position handler: removes the numeric choice from the date list and
    /// restores the other positions there.
    /// </summary>
    private void sysCmbNumericPosition_Validated(object sender, EventArgs e)
    {
        
        if (sysCmbNumericPosition.SelectedIndex == -1)
        {
            sysCmbNumericPosition.SelectedIndex = 0;
        }
        else
        {
            try
            {
                foreach (string possition in m_strPossition)
                {
                    if ((object)possition != sysCmbNumericPosition.SelectedItem && !sysCmbDatePosition.Items.Contains(possition))
                    {
                        if (!sysCmbDatePosition.Items.Contains(possition))
                            sysCmbDatePosition.Items.Add(possition);
                    }
                    else if ((object)possition == sysCmbNumericPosition.SelectedItem)
                    {

                        sysCmbDatePosition.Items.Remove(possition);
                    }
                }
            }
            catch (Exception)
            {
            }
        } 
     }

    /// <summary>
    /// Falls back to the first format whenever the typed text matched no list entry.
    /// </summary>
    private void sysCmbDateFormat_Validated(object sender, EventArgs e)
    {
        if (sysCmbDateFormat.SelectedIndex == -1)
        {
            sysCmbDateFormat.SelectedIndex = 0;
        }    
    }

    /// <summary>
    /// Restores "1" when the spin box's text has been cleared.
    /// </summary>
    private void IncrementBy_Validated(object sender, EventArgs e)
    {
        if (String.IsNullOrEmpty(this.NumUpDownBatesIncrementBy.Text))
        {
            this.NumUpDownBatesIncrementBy.Text = "1";
        }
     }

    /// <summary>
    /// Wired in the designer; has no effect.
    /// </summary>
    private void checkBox_acrossPDF_CheckedChanged(object sender, EventArgs e)
    {
    }
    #endregion Control Event

    /// <summary>
    /// Wired in the designer; has no effect.
    /// </summary>
    private void sysTxtStartNum_TextChanged(object sender, EventArgs e)
    {
        
    }

    /// <summary>
    /// Caps the start number's length at the chosen digit count; for example, a count of 4 limits
    /// the box to 4 characters.
    /// </summary>
    private void numUpDownBatesNoOfDigit_ValueChanged(object sender, EventArgs e)
    {
        sysTxtStartNum.MaxLength =decimal.ToInt32( numUpDownBatesNoOfDigit.Value);
    }

    /// <summary>
    /// Wired in the designer; has no effect.
    /// </summary>
    private void cmbx_batescolor_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
    /// <summary>
    /// The combo's BackColor serves as the color swatch. Cancelling the dialog leaves both the
    /// swatch and the label unchanged.
    /// </summary>
    private void cmbx_batescolor_Click(object sender, EventArgs e)
    {
        //Bates Numbers Font color
        ColorDialog objColorDialog =null;
        try
        {
            objColorDialog = new ColorDialog();
            if (objColorDialog.ShowDialog() != DialogResult.OK)
                return;
            sysLblFontColor.Text = objColorDialog.Color.Name;
            cmbx_batescolor.BackColor = objColorDialog.Color;
        }
        catch (Exception ex)
        {
            // Logs through the export settings' logger rather than this control's static one.
            ExportSettings.m_objLogFile.LogError("BatesNumberControl", " ==> comboBox_color_Click ", ex);
        }
    }

    /// <summary>
    /// Creates the shared resource manager only if none exists yet. Its base name joins this type's
    /// namespace and ".ExportModule", for example "ExportModule.UserControls.ExportModule", and it
    /// loads from the ExportOptionView assembly.
    /// </summary>
    private void InitializeControlLblFromResourseFile()
    {
        if(ClassObjects.ResourceStrManager == null) ClassObjects.ResourceStrManager = new SysLibResourceManager

                                                       (GetType().Namespace + ".ExportModule",

                                                       typeof(ExportOptionView).Assembly);

        // Each caption is looked up in the current application language. The font-color label gets
        // no resource caption and keeps the color name.
        sysLabel8Text = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSLABEL8", Strings.AppLanguage);

        label_acrossFileNoteText = ClassObjects.ResourceStrManager.GetString("BATESNUBER_LABEL_ACROSSFILENOTE", Strings.AppLanguage);

        checkBox_acrossPDFText = ClassObjects.ResourceStrManager.GetString("BATESNUBER_CHECKBOX_ACROSSPDF", Strings.AppLanguage);

        sysLabel7Text = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSLABEL7", Strings.AppLanguage);

        sysLabel6Text = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSLABEL6", Strings.AppLanguage);

        sysLabel5Text = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSLABEL5", Strings.AppLanguage);

        sysLabel4Text = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSLABEL4", Strings.AppLanguage);

        sysChkDateStampText = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSCHKDATESTAMP", Strings.AppLanguage);

        syslblDateFormatText = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSLBLDATEFORMAT", Strings.AppLanguage);

        sysLabel3Text = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSLABEL3", Strings.AppLanguage);

        syslblDatePositionText = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSLBLDATEPOSITION", Strings.AppLanguage);

        sysLabel2Text = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSLABEL2", Strings.AppLanguage);

        sysLabel1Text = ClassObjects.ResourceStrManager.GetString("BATESNUBER_SYSLABEL1", Strings.AppLanguage);

        sysChkBatesNumberText = ClassObjects.ResourceStrManager.GetString("BATESNUMBERCONTROL_SYSCHKBATESNUMBER", Strings.AppLanguage);
    }

    /// <summary>
    /// Wired in the designer; has no effect.
    /// </summary>
    private void sysGrpNumericBates_Enter(object sender, EventArgs e)
    {

    }

    }
}
