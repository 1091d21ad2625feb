/*
 * A WinForms control for paper layout settings: orientation, page size, header and footer text,
 * and the font size, colour and family. Both constructors build the designer controls first and
 * then swap their captions for localized resource strings. The XML constructor then restores saved
 * values from one settings node, and fills the page-size and font lists from the shared settings
 * document held in Settings.XMLDoc. Clicking the font-colour box opens a colour dialog and accepts
 * only named colours. The colour chosen is kept as the box's BackColor and its name is shown in
 * the label beside it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalneVan.Tools;
using Settings = ExportModule.Settings;
using static ExportModule.Classes.Commons;
using System.Text.RegularExpressions;
using System.Xml;
using System.Drawing.Text;

namespace ExportModule.UserControls
{
    public partial class PaperPreference : System.Windows.Forms.UserControl
    {
        #region Constructor

        /// <summary>
        /// Builds the controls and applies the localized captions only, so the page-size and font
        /// lists get no items on this path.
        /// </summary>
        public PaperPreference()
        { 
            InitializeComponent();
            InitializePaperPreferenceControlLabelsFromResourceFile();
        }
        /// <summary>
        /// Write-only caption setters for the private designer controls;
        /// InitializePaperPreferenceControlLabelsFromResourceFile fills them from the resource
        /// strings.
        /// </summary>
        internal string groupBox1Text
        {
            set { this.groupBox1.Text = value; }
        }
        internal string sysLblFontColorText
        {
            set { this.sysLblFontColor.Text = value; }
        }
        internal string sysLabel8Text
        {
            set { this.sysLabel8.Text = value; }
        }
        internal string sysLabel7Text
        {
            set { this.sysLabel7.Text = value; }
        }
        internal string grbMargineText
        {
            set { this.grbMargine.Text = value; }
        }
        internal string grbPageFormatText
        {
            set { this.grbPageFormat.Text = value; }
        }
        internal string rdbLandscapeText
        {
            set { this.rdbLandscape.Text = value; }
        }
        internal string rdbPortraitText
        {
            set { this.rdbPortrait.Text = value; }
        }
        internal string grbPageSizeText
        {
            set { this.grbPageSize.Text = value; }
        }
        internal string sysLblHeaderText
        {
            set { this.sysLblHeader.Text = value; }
        }
        internal string sysLblFooterText
        {
            set { this.sysLblFooter.Text = value; }
        }
        /// <summary>
        /// Captions are applied before the XML is read. Any exception in the try block ends loading
        /// at that point, and every later step is skipped.
        /// </summary>
        public PaperPreference(XmlNode xmlNode)
        {
            InitializeComponent();
            InitializePaperPreferenceControlLabelsFromResourceFile();
            Color _bColor;
            string[] arr=null;
            try
            {
                // The back colour attribute is either "r,g,b" or a colour name, e.g. "240,240,240"
                // gives Color.FromArgb(240, 240, 240), while "Control" goes through
                // Color.FromName.
                if(xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Contains(","))
                {
                arr = xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Split(',');
                    _bColor= Color.FromArgb(int.Parse(arr[0]),int.Parse(arr[1]), int.Parse(arr[2]));
                }
                else
                {
                    _bColor = Color.FromName(xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString());
                }
                   
                this.grbPageSize.BackColor = _bColor;
                this.grbPageFormat.BackColor = _bColor;

                
                if (xmlNode.HasChildNodes)
                {
                    foreach (XmlNode child in xmlNode.ChildNodes)
                    {
                        // Each child carries Name and Value attributes, and Value is compared in
                        // lower case, so "True" also checks the button. The two radio buttons
                        // share one group box, so checking one clears the other.
                        if (child.Attributes[Settings.XMLDoc.m_strAttribName].Value == "Landscape" && child.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString().ToLower() == "true")
                            this.rdbLandscape.Checked = true;
                        else if (child.Attributes[Settings.XMLDoc.m_strAttribName].Value == "Portrait" && child.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString().ToLower() == "true")
                            this.rdbPortrait.Checked = true;
                        else if (child.Attributes[Settings.XMLDoc.m_strAttribName].Value == "FontSize")
                            this.PageFontSize.Value = decimal.Parse(child.Attributes[Settings.XMLDoc.m_strAttribValue].Value);
                        else if (child.Attributes[Settings.XMLDoc.m_strAttribName].Value == "FontColor")
                        {
                            // With IsKnownColor true the colour is looked up by name from
                            // DisplayValue. Otherwise Value holds a 32-bit ARGB integer, e.g.
                            // -16777216 (0xFF000000) gives opaque black.
                            if(bool.Parse(child.Attributes["IsKnownColor"].Value))
                            {
                                this.cmbx_pdf_fontcolor.BackColor = Color.FromName(child.Attributes[Settings.XMLDoc.m_strAttribDisplayValue].Value.ToString());
                                // For a colour built from ARGB, Color.Name is its hex form, e.g.
                                // "ff000000", so the label may show hex rather than a word.
                                this.sysLblFontColor.Text = this.cmbx_pdf_fontcolor.BackColor.Name.ToString();
                            }
                            else
                            {
                                this.cmbx_pdf_fontcolor.BackColor = Color.FromArgb(int.Parse(child.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString()));
                                this.sysLblFontColor.Text = this.cmbx_pdf_fontcolor.BackColor.Name.ToString();
                             
                            }
                        }

                    }
                    
                    // Landscape is the fallback when no child marked either orientation as true.
                    if (rdbLandscape.Checked == false && rdbPortrait.Checked == false)
                    {
                        rdbLandscape.Checked = true;
                    }
                }


                XmlNodeList pageSettingsList = null;
                // Every PageSettings element in the whole document adds its children's display
                // names, and items are appended to the list without clearing it first.
                pageSettingsList = Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("PageSettings");
                foreach (XmlNode settings in pageSettingsList)
                {
                    foreach (XmlNode listnode in settings)
                    {
                        this.cmBoxPageSize.Items.Add(listnode.Attributes[Settings.XMLDoc.m_strAttribDisplayName].Value.ToString());
                    }
                }
                // Only the first PdfFontTypelist element is read, and the font list is cleared
                // first, so it holds exactly that element's entries.
                XmlNodeList fontdata = Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("PdfFontTypelist");
                XmlNode fontlisttag = fontdata[0];              
                this.SysCmbBoxPdfFont.Items.Clear(); 
                foreach (XmlNode fontlist in fontlisttag)
                {
                    this.SysCmbBoxPdfFont.Items.Add(fontlist.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString());                                    
                }
                // The saved font is taken from the fifth child (index 4) by position, not by its
                // Name attribute.
                this.SysCmbBoxPdfFont.SelectedItem = xmlNode.ChildNodes[4].Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
                // The selection is set after the list is filled, since the stored value can only
                // be selected once it is among the items.
                this.cmBoxPageSize.SelectedItem = xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();
            }
            catch (Exception)
            {
            }
        }
        #endregion
        private void sysTxtBxHeaderText_TextChanged(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// The resource manager is created once and shared through ClassObjects. Its base name is
        /// this namespace plus ".ExportModule", i.e. "ExportModule.UserControls.ExportModule",
        /// loaded from ExportOptionView's assembly.
        /// </summary>
        public void InitializePaperPreferenceControlLabelsFromResourceFile()
        {
            if (ClassObjects.ResourceStrManager == null)
                ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(GetType().Namespace + ".ExportModule", typeof(ExportOptionView).Assembly);
            try
            {
                // Strings.AppLanguage picks the culture. A failing lookup drops to the catch, and
                // the remaining controls keep their designer captions.
                groupBox1Text = ClassObjects.ResourceStrManager.GetString("PAPERPREFERENCE_GROUPBOX1", Strings.AppLanguage);
                sysLabel7Text = ClassObjects.ResourceStrManager.GetString("PAPERPREFERENCE_SYSLABEL7", Strings.AppLanguage);
                sysLabel8Text = ClassObjects.ResourceStrManager.GetString("PAPERPREFERENCE_SYSLABEL8", Strings.AppLanguage);
                grbMargineText = ClassObjects.ResourceStrManager.GetString("PAPERPREFERENCE_GRBMARGINE", Strings.AppLanguage);
                grbPageFormatText = ClassObjects.ResourceStrManager.GetString("PAPERPREFERENCE_GRBPAGEFORMAT", Strings.AppLanguage);
                rdbLandscapeText = ClassObjects.ResourceStrManager.GetString("PAPERPREFERENCE_RDBLANDSCAPE",Strings.AppLanguage);
                rdbPortraitText = ClassObjects.ResourceStrManager.GetString("PAPERPREFERENCE_RDBPORTRAIT", Strings.AppLanguage);
                grbPageSizeText = ClassObjects.ResourceStrManager.GetString("PAPERPREFERENCE_GRBPAGESIZE",Strings.AppLanguage);
                sysLblHeaderText = ClassObjects.ResourceStrManager.GetString("PAPERPREFERENCE_SYSLBLHEADER",Strings.AppLanguage);
                sysLblFooterText = ClassObjects.ResourceStrManager.GetString("PAPERPREFERENCE_SYSLBLFOOTER",Strings.AppLanguage);
                this.SysGrpbxFontFamily.Text = ClassObjects.ResourceStrManager.GetString("FONT_FAMILY", Strings.AppLanguage);
            }
            catch (Exception)
            {
            }
        }
        private void cmbx_pdf_fontcolor_SelectedIndexChanged(object sender, EventArgs e)
        {
          
        }
        /// <summary>
        /// Runs on a click on the colour box rather than on a selection change, so the colour
        /// always comes from the dialog.
        /// </summary>
        private void cmbx_pdf_fontcolor_Click(object sender, EventArgs e)
        {
            ColorDialog colorDialog = null;
            try
            {
                
                // Matches strings of 3, 4, 6 or 8 hex digits. That is the form Color.Name takes
                // for a colour with no known name, e.g. "ff8000ff", while a named pick such as
                // "Red" does not match.
                Regex checkColorType = new Regex(@"^(?:[0-9a-fA-F]{3,4}){1,2}$");
                colorDialog = new ColorDialog();
                // With AllowFullOpen and AnyColor both false, the dialog offers only its basic
                // palette and no custom colour section.
                colorDialog.AllowFullOpen = false;
                colorDialog.AnyColor = false;
                colorDialog.SolidColorOnly = false;
                // A cancelled dialog keeps the current font colour.
                if (colorDialog.ShowDialog() != DialogResult.OK)
                    return;
                if (checkColorType.IsMatch(colorDialog.Color.Name) == true)
                {
                    SysUtil.ShowAlert("PrinoVex ", Settings.Constant.m_Product, "Note:- Only Black, Red, Green, Blue, Yellow, Aqua, Fuchsia Lime, Teal, Grey, Maroon, Purple, Navy, White, Silver and Olive colors are supported.", Choice.OK, IconType.Information);
                    return;
                }
                
                    // The name goes to the label, and the colour itself is kept as the box's
                    // BackColor, which is where the XML constructor also stores a restored colour.
                    this.sysLblFontColor.Text = colorDialog.Color.Name;
                    this.cmbx_pdf_fontcolor.BackColor = colorDialog.Color;
                
            }
            catch (Exception)
            {
                
            }
         }

        private void SysCmbBoxPdfFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is DropDownList, so Text is always one of the items, and this sets the
            // selection to the item already shown.
            this.SysCmbBoxPdfFont.SelectedItem = this.SysCmbBoxPdfFont.Text.ToString();
        }
      
       
    }
}
