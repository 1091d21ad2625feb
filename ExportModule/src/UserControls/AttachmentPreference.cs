/*
 * Lets the user choose how mail attachments are handled during export, and keeps the shared export
 * settings in step with that choice. Three radio buttons pick one mode: attachment as pin,
 * appended as pages, or saved to disk. Their CheckedChanged handlers set the three matching flags
 * in Settings.GeneralSettings and show either the naming-convention panel or the file-type group
 * box, which sit at the same place on the form. AttachmentNamingConvention and AttachmentFileType
 * style and fill those two areas from XML setting nodes, and both use the objColor and f_colorCode
 * fields as scratch space. A filter checkbox unlocks 24 file-type checkboxes, and the Validated
 * handler and the shared checkbox handler raise and clear an invalid-settings state kept in both
 * m_bInvalidSettings and Settings.Constant.m_IsInvalidSettings.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using static ExportModule.Classes.Commons;


namespace ExportModule.UserControls
{
    public partial class AttachmentPreference : UserControl
    {

        #region Constructor 

        /// <summary>
        /// Builds the designer controls and then replaces their captions with localized strings.
        /// The localization call must come after InitializeComponent, because it writes into the
        /// controls that call creates.
        /// </summary>
        public AttachmentPreference()
        {
            // Creates every child control with designer defaults: all 24 file-type boxes checked
            // but disabled, the filter box unchecked, and both the naming panel and the type group
            // box hidden.
            InitializeComponent();
            // Fetches the shared resource manager, creating it on first use, so later instances
            // reuse the same one.
            InitializeAttachmentPreferenceControlLabelsFromResourceFile();
         }

        /// <summary>
        /// Builds only the designer controls and reads no resource strings, so captions keep the
        /// designer text until InitializeAttachmentPreferenceControlLabelsFromResourceFile is
        /// called.
        /// </summary>
        public AttachmentPreference(XmlNode xmlNode)
        {
            InitializeComponent();
        }

        #endregion 


        #region public method
        /// <summary>
        /// Styles the naming-convention panel from xmlNode and fills the combo box with the names
        /// it can choose from. xmlNode must carry the back colour, font, fore colour, display name
        /// and value attributes named in Settings.XMLDoc. If one is missing, the attribute lookup
        /// returns null and the access throws. The catch below swallows that exception and every
        /// later step is skipped, so the panel can end up half styled and the combo only partly
        /// filled.
        /// </summary>
        public void AttachmentNamingConvention(XmlNode xmlNode)
        {
            try
            {
                // The back colour comes in two forms. A comma-separated triple such as "255,128,0"
                // becomes Color.FromArgb(255, 128, 0); anything else, such as "White", goes to
                // Color.FromName. Only the first three parts are read, so "10,20,30,40" gives (10,
                // 20, 30). Fewer than three parts, or non-numeric text, throws and ends the method
                // here.
                if (xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Contains(","))
                {
                    f_colorCode = xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Split(',');
                    objColor = Color.FromArgb(Int32.Parse(f_colorCode[0]), Int32.Parse(f_colorCode[1]), Int32.Parse(f_colorCode[2]));

                }
                else
                {
                    objColor = Color.FromName(
                        xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString());
                }
                // The colour applies to the whole table panel, including the combo row and the
                // create-folder row.
                this.tblPanelAttachNamingConv.BackColor = objColor;

                // Only the font family is configurable; the size is fixed at 8.25 points and the
                // style at bold.
                this.tblPanelAttachNamingConv.Font = new System.Drawing.Font(
                    xmlNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                    System.Drawing.FontStyle.Bold);

                // The fore colour is read only as a colour name; the comma-triple form is handled
                // only for the back colour.
                objColor = Color.FromName(
                    xmlNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                this.tblPanelAttachNamingConv.ForeColor = objColor;

                this.tblPanelAttachNamingConv.Text = xmlNode.Attributes[Settings.XMLDoc.m_strAttribDisplayName].Value.ToString();
                // With child nodes, the choices come from the node itself. Without them, they are
                // gathered from every AttachmentNamingConvention element in the whole settings
                // document.
                if (xmlNode.HasChildNodes)
                {
                    // Clearing first means a repeated call replaces the list instead of adding the
                    // same names again.
                    this.cmbAttachNamingConvention.Items.Clear();
                    // nIndex is the position of the item just added, so a child flagged as default
                    // can be selected by index.
                    int nIndex = 0;
                    foreach (XmlNode childNode in xmlNode.ChildNodes)
                    {
                        this.cmbAttachNamingConvention.Items.Add(childNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString());
                        // The value attribute marks the default choice. Convert.ToBoolean accepts
                        // "True" or "False" in any letter case; any other text throws and stops
                        // the fill. When several children are flagged true, each one overwrites
                        // SelectedIndex, so the last one wins: for children A=false, B=true,
                        // C=true the index ends at 2.
                        if (Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString()))
                        {
                            this.cmbAttachNamingConvention.SelectedIndex = nIndex;
                        }
                        nIndex++;
                    }
                }
                else
                {
                    // In this fallback path GetElementsByTagName searches the entire document in
                    // Settings.XMLDoc.m_xmlDoc. If it holds several such elements, all their
                    // children are added in document order, repeats included. No item is selected
                    // inside this branch.
                    XmlNodeList xmlNodeList = null;
                    this.cmbAttachNamingConvention.Items.Clear();

                    xmlNodeList = Settings.XMLDoc.m_xmlDoc.GetElementsByTagName("AttachmentNamingConvention");
                    foreach (XmlNode chanelDoc in xmlNodeList)
                    {
                        // Iterating an XmlNode walks its child nodes; each one must have the name
                        // attribute or the lookup throws.
                        foreach (XmlNode childNode in chanelDoc)
                        {
                            this.cmbAttachNamingConvention.Items.Add(childNode.Attributes[Settings.XMLDoc.m_strAttribName].Value.ToString());
                        }
                    }
                }
                // The node's own value attribute is matched against the listed names by exact
                // string comparison. When it equals one of them, that item becomes selected and
                // replaces the choice made from the children's flags.
                this.cmbAttachNamingConvention.SelectedItem = xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString();

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Styles the file-type group box and the filter checkbox from xmlNode. It then sets font,
        /// colour, visibility and checked state of each type checkbox from its attachmenttype
        /// child. Unlike AttachmentNamingConvention, the colour, font and filter steps run outside
        /// the try block, so a missing attribute or a malformed colour there reaches the caller.
        /// Only failures inside the child loop are swallowed.
        /// </summary>
        public void AttachmentFileType(XmlNode xmlNode)
        {
            // Same colour rule as the naming panel: "R,G,B" goes through Color.FromArgb, anything
            // else through Color.FromName.
            if (xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Contains(","))
            {
                f_colorCode = xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString().Split(',');
                objColor = Color.FromArgb(Int32.Parse(f_colorCode[0]), Int32.Parse(f_colorCode[1]), Int32.Parse(f_colorCode[2]));

            }
            else
            {
                objColor = Color.FromName(
                    xmlNode.Attributes[Settings.XMLDoc.m_strAttribBackColor].Value.ToString());
            }
            // The back colour goes to the group box; the font and fore colour read next go to the
            // filter checkbox only.
            this.sysAttachmentgroupBox.BackColor = objColor;

            this.sysAttachfilter.Font = new System.Drawing.Font(
                xmlNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                System.Drawing.FontStyle.Bold);

            objColor = Color.FromName(
                xmlNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
            this.sysAttachfilter.ForeColor = objColor;

            // bool.Parse accepts only "True" or "False", ignoring case and surrounding white
            // space; anything else throws to the caller. Changing Checked raises
            // sysAttachfilter_CheckedChanged, which enables or disables the type boxes, may
            // re-check them, and may run validation. All of this happens before the per-type
            // states further down are applied.
            this.sysAttachfilter.Checked = bool.Parse(xmlNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
            // Stores the loaded filter state in the shared settings. The filter's CheckedChanged
            // handler in this class does not write this flag.
            Settings.GeneralSettings.m_bApplyAttachmentFilter = sysAttachfilter.Checked;

            try
            {
                // Only children whose name is "attachmenttype", in any letter case, are used;
                // other children are skipped.
                if (xmlNode.HasChildNodes)
                {
                    foreach (XmlNode childNode in xmlNode.ChildNodes)
                    {
                        if (childNode.Name.ToLower() == "attachmenttype")
                        {
                            // The key is the value of the child's first attribute by position, not
                            // by name, lowercased, so "PDF" and "pdf" select the same checkbox. A
                            // key with no matching case, such as "txt", changes nothing.
                            switch (childNode.Attributes[0].Value.ToString().ToLower())

                            {
                                // Every case follows the same four steps for its checkbox: a
                                // regular 8.25-point font in the configured family, a named fore
                                // colour, Visible from the visibility attribute, and Checked from
                                // the value attribute. A child needs all four attributes; if one
                                // is missing, the exception ends the loop and later types keep
                                // their previous state.
                                case "pdf":
                                    this.syspdfcheck.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.syspdfcheck.ForeColor = objColor;
                                    this.syspdfcheck.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    // Changing Checked raises syspdfcheck_CheckedChanged, so
                                    // loading a checked type also hides an error label that is
                                    // showing.
                                    this.syspdfcheck.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;

                                case "xls":
                                    this.sysCheckXls.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckXls.ForeColor = objColor;
                                    this.sysCheckXls.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckXls.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "xlsx":
                                    this.sysCheckXlsx.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckXlsx.ForeColor = objColor;
                                    this.sysCheckXlsx.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckXlsx.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "doc":
                                    this.sysDocCheck.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysDocCheck.ForeColor = objColor;
                                    this.sysDocCheck.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysDocCheck.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "docx":
                                    this.sysCheckDocx.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckDocx.ForeColor = objColor;
                                    this.sysCheckDocx.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckDocx.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "rtf":
                                    this.sysCheckRtf.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckRtf.ForeColor = objColor;
                                    this.sysCheckRtf.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckRtf.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                // The key for the TXT checkbox is "text", not the file extension.
                                case "text":
                                    this.sysTextCheck.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysTextCheck.ForeColor = objColor;
                                    this.sysTextCheck.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysTextCheck.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "jpg":
                                    this.sysCheckJpg.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckJpg.ForeColor = objColor;
                                    this.sysCheckJpg.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckJpg.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "jpeg":
                                    this.sysCheckJpeg.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckJpeg.ForeColor = objColor;
                                    this.sysCheckJpeg.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckJpeg.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "gif":
                                    this.sysCheckGif.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckGif.ForeColor = objColor;
                                    this.sysCheckGif.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckGif.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "png":
                                    this.sysCheckPng.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckPng.ForeColor = objColor;
                                    this.sysCheckPng.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckPng.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "bmp":
                                    this.sysCheckBmp.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckBmp.ForeColor = objColor;
                                    this.sysCheckBmp.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckBmp.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                // "tif" and "tiff" are separate keys driving separate checkboxes,
                                // as are "jpg"/"jpeg" and "htm"/"html".
                                case "tif":
                                    this.sysChecktif.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysChecktif.ForeColor = objColor;
                                    this.sysChecktif.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysChecktif.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "tiff":
                                    this.sysCheckTiff.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckTiff.ForeColor = objColor;
                                    this.sysCheckTiff.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckTiff.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "dib":
                                    this.sysCheckDib.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckDib.ForeColor = objColor;
                                    this.sysCheckDib.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckDib.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "ppt":
                                    this.sysPptCheck.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysPptCheck.ForeColor = objColor;
                                    this.sysPptCheck.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysPptCheck.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "pptx":
                                    this.sysCheckPptx.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckPptx.ForeColor = objColor;
                                    this.sysCheckPptx.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckPptx.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "html":
                                    this.sysHtmlCheck.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysHtmlCheck.ForeColor = objColor;
                                    this.sysHtmlCheck.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysHtmlCheck.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "htm":
                                    this.sysCheckHtm.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckHtm.ForeColor = objColor;
                                    this.sysCheckHtm.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckHtm.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "mdb":
                                    this.sysCheckMdb.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckMdb.ForeColor = objColor;
                                    this.sysCheckMdb.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckMdb.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "accdb":
                                    this.sysCheckAccdb.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckAccdb.ForeColor = objColor;
                                    this.sysCheckAccdb.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckAccdb.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "eml":
                                    this.sysEmlCheck.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysEmlCheck.ForeColor = objColor;
                                    this.sysEmlCheck.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysEmlCheck.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "msg":
                                    this.sysMsgCheck.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysMsgCheck.ForeColor = objColor;
                                    this.sysMsgCheck.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysMsgCheck.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                                case "csv":
                                    this.sysCheckCsv.Font = new System.Drawing.Font(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribFont].Value.ToString(), 8.25F,
                                        System.Drawing.FontStyle.Regular);

                                    objColor = Color.FromName(
                                        childNode.Attributes[Settings.XMLDoc.m_strAttribForeColor].Value.ToString());
                                    this.sysCheckCsv.ForeColor = objColor;
                                    this.sysCheckCsv.Visible = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strVisibility].Value.ToString());
                                    this.sysCheckCsv.Checked = Convert.ToBoolean(childNode.Attributes[Settings.XMLDoc.m_strAttribValue].Value.ToString());
                                    break;
                
                            }

                        }
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// The write-only properties from here on let the localization method set one control
        /// caption each. They have no getter, so the current text must be read from the control
        /// itself.
        /// </summary>
        internal string grbMargineText
        {
            set { this.grbMargine.Text = value; }
        }

        internal string sysLabel1Text
        {
            set { this.sysLabel1.Text = value; }
        }

        internal string chbx_CreateAttachFolderText
        {
            set { this.chbx_CreateAttachFolder.Text = value; }
        }

        internal string rdb_AttachmentAsPinText
        {
            set { this.rdb_AttachmentAsPin.Text = value; }
        }

        internal string sysLblEmbedAttText
        {
            set { this.sysLblEmbedAtt.Text = value; }
        }

        internal string rdb_SaveOnDiskText
        {
            set { this.rdb_SaveOnDisk.Text = value; }
        }

        internal string rdb_AppendAttText
        {
            set { this.rdb_AppendAtt.Text = value; }
        }

        internal string sysLblAppendAttText
        {
            set { this.sysLblAppendAtt.Text = value; }
        }

        internal string sysLblSaveAttText
        {
            set { this.sysLblSaveAtt.Text = value; }
        }

        internal string sysLblErrorText
        {
            set { this.sysLblError.Text = value; }
        }

        /// <summary>
        /// The filter checkbox has no designer text, so until this is set it shows only the box.
        /// </summary>
        internal string sysChkAttachmentFilterText
        {
            set { this.sysAttachfilter.Text = value; }
        }

        internal string sysChkbxPdf
        {
            set { this.syspdfcheck.Text = value; }
        }

        internal string sysChkbxXls
        {
            set { this.sysCheckXls.Text = value; }
        }

        internal string sysChkbxXlsx
        {
            set { this.sysCheckXlsx.Text = value; }
        }

        internal string sysChkbxDoc
        {
            set { this.sysDocCheck.Text = value; }
        }

        internal string sysChkbxDocx
        {
            set { this.sysCheckDocx.Text = value; }
        }

        internal string sysChkbxRtf
        {
            set { this.sysCheckRtf.Text = value; }
        }

        internal string sysChkbxTxt
        {
            set { this.sysTextCheck.Text = value; }
        }

        internal string sysChkbxJpg
        {
            set { this.sysCheckJpg.Text = value; }
        }

        internal string sysChkbxJpeg
        {
            set { this.sysCheckJpeg.Text = value; }
        }

        internal string sysChkbxGif
        {
            set { this.sysCheckGif.Text = value; }
        }

        internal string sysChkbxPng
        {
            set { this.sysCheckPng.Text = value; }
        }

        internal string sysChkbxBmp
        {
            set { this.sysCheckBmp.Text = value; }
        }

        /// <summary>
        /// The TIF and TIFF checkboxes receive separate captions from separate resource keys.
        /// </summary>
        internal string sysChkbxTif
        {
            set { this.sysChecktif.Text = value; }
        }

        internal string sysChkbxTiff
        {
            set { this.sysCheckTiff.Text = value; }
        }

        internal string sysChkbxDib
        {
            set { this.sysCheckDib.Text = value; }
        }

        internal string sysChkbxPpt
        {
            set { this.sysPptCheck.Text = value; }
        }

        internal string sysChkbxPptx
        {
            set { this.sysCheckPptx.Text = value; }
        }

        internal string sysChkbxHtml
        {
            set { this.sysHtmlCheck.Text = value; }
        }

        internal string sysChkbxHtm
        {
            set { this.sysCheckHtm.Text = value; }
        }

        internal string sysChkbxMdb
        {
            set { this.sysCheckMdb.Text = value; }
        }

        internal string sysChkbxAccdb
        {
            set { this.sysCheckAccdb.Text = value; }
        }

        internal string sysChkbxMsg
        {
            set { this.sysMsgCheck.Text = value; }
        }

        internal string sysChkbxEml
        {
            set { this.sysEmlCheck.Text = value; }
        }

        internal string sysChkbxCsv
        {
            set { this.sysCheckCsv.Text = value; }
        }

        #endregion
        /// <summary>
        /// Scratch fields shared by AttachmentNamingConvention and AttachmentFileType. Each colour
        /// read overwrites them, so they carry no meaning between calls.
        /// </summary>
        private Color objColor;
        /// <summary>
        /// Holds the parts of the last comma-separated back colour that was split.
        /// </summary>
        private string[] f_colorCode;
        /// <summary>
        /// Runs when Save Attachment is checked or unchecked. The three mode radio buttons share
        /// tableLayoutPanel1, so checking one unchecks the previously checked one and both handlers
        /// run.
        /// </summary>
        private void rdb_SaveOnDisk_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdb_SaveOnDisk.Checked)
            {
                // The naming panel and the file-type group box share the same location. Only this
                // mode shows the naming choice; the append mode shows the type filter in that
                // spot.
                tblPanelAttachNamingConv.Visible = true;
                tblPanelAttachNamingConv.Enabled = true;
                // Each time this mode is picked, the create-folder box is checked again, replacing
                // any earlier manual choice.
                chbx_CreateAttachFolder.Checked = true;

                // All three flags are written so exactly one is true. The other buttons' handlers
                // write the same trio when their button becomes checked, so the flags match the
                // most recently checked button.
                Settings.GeneralSettings.m_bAsSaveOnAppend = false;
                Settings.GeneralSettings.m_bAsSaveOnPin = false;
                Settings.GeneralSettings.m_bAsSaveOnDisk = true;
            }
            else
            {
                // Leaving this mode only hides and disables the panel. The flags are left for the
                // newly checked button's handler to set.
                tblPanelAttachNamingConv.Visible = false;
                tblPanelAttachNamingConv.Enabled = false;
            }
        }

        /// <summary>
        /// Pin mode shows no extra panel. It relies on the other two handlers hiding their panels
        /// when their buttons are unchecked.
        /// </summary>
        private void rdb_AttachmentAsPin_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdb_AttachmentAsPin.Checked)
            {
                Settings.GeneralSettings.m_bAsSaveOnAppend = false;
                Settings.GeneralSettings.m_bAsSaveOnPin = true;
                Settings.GeneralSettings.m_bAsSaveOnDisk = false;
            }
        }

        /// <summary>
        /// Append mode is the only mode whose display also depends on the chosen export type.
        /// </summary>
        private void rdb_AppendAtt_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rdb_AppendAtt.Checked)
            {
                // The type-filter group box appears only when the selected export type equals
                // "PDF" exactly. For other export types the append flags below are still set, but
                // the filter stays hidden.
                if (Settings.GeneralSettings.m_strSelectedExportType == "PDF")
                    this.sysAttachmentgroupBox.Visible = true;

                Settings.GeneralSettings.m_bAsSaveOnAppend = true;
                Settings.GeneralSettings.m_bAsSaveOnPin = false;
                Settings.GeneralSettings.m_bAsSaveOnDisk = false;
            }
            else
            {
                // Hiding the group box when leaving append mode keeps it from covering the naming
                // panel that Save Attachment shows in the same place.
                this.sysAttachmentgroupBox.Visible = false;
            }
        }

        /// <summary>
        /// Replaces every caption with the string for Strings.AppLanguage from the resource
        /// manager. Calling it again re-reads every string in the language current at that time.
        /// </summary>
        public void InitializeAttachmentPreferenceControlLabelsFromResourceFile()
        {
            // The resource manager is shared static state, created once on first need. For this
            // class the base name is the namespace "ExportModule.UserControls" plus
            // ".ExportModule", looked up in the assembly that contains ExportOptionView.
            if (ClassObjects.ResourceStrManager == null)
                ClassObjects.ResourceStrManager = new SYSLocalLibrary.ClassResourceManager(this.GetType().Namespace + ".ExportModule", typeof(ExportModule.ExportOptionView).Assembly);

            // An exception from any lookup stops the remaining assignments and is swallowed.
            // Captions set before it are localized; the rest keep their previous text.
            try
            {
                // Each key is ATTACHMENTPREFERENCE_ followed by the control name in capitals. A
                // new control needs a property above, a key in the resource and a line here.
                this.grbMargineText = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_GRBMARGINE", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysLabel1Text = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSLABEL1", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.chbx_CreateAttachFolderText = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_CHBX_CREATEATTACHFOLDER", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.rdb_AttachmentAsPinText = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_RDB_ATTACHMENTASPIN", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysLblEmbedAttText = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSLBLEMBEDATT", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.rdb_SaveOnDiskText = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_RDB_SAVEONDISK", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.rdb_AppendAttText = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_RDB_APPENDATT", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysLblAppendAttText = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSLBLAPPENDATT", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysLblSaveAttText = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSLBLSAVEATT", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysLblErrorText = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSLBLERROR", ExportModule.Classes.Commons.Strings.AppLanguage);
                // The filter box caption uses a key ending in SYSCHKFILTERATTACHMENT rather than
                // one built from the property name.
                this.sysChkAttachmentFilterText = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKFILTERATTACHMENT", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxPdf = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXPDF", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxXls = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXXLS", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxXlsx = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXXLSX", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxDoc = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXDOC", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxDocx = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXDOCX", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxRtf = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXRTF", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxTxt = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXTXT", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxJpg = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXJPG", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxJpeg = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXJPEG", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxGif = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXGIF", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxPng = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXPNG", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxBmp = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXBPM", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxTif = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXTIF", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxTiff = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXTIFF", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxDib = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXDIB", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxPpt = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXPPT", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxPptx = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXPPTX", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxHtml = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXHTML", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxHtm = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXHTM", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxMdb = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXMDB", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxAccdb = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXACCDB", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxMsg = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXMSG", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxEml = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXEML", ExportModule.Classes.Commons.Strings.AppLanguage);
                this.sysChkbxCsv = ClassObjects.ResourceStrManager.GetString("ATTACHMENTPREFERENCE_SYSCHKBXCSV", ExportModule.Classes.Commons.Strings.AppLanguage);

              
            }
            catch (Exception)
            { }
        }



        /// <summary>
        /// Turning the filter on unlocks the 24 type checkboxes and validates at once. Turning it
        /// off locks them, checks all of them and clears the invalid state, so the next time the
        /// filter is turned on it starts with every type selected.
        /// </summary>
        private void sysAttachfilter_CheckedChanged(object sender, EventArgs e)
        {
            if (sysAttachfilter.Checked)
            {
                syspdfcheck.Enabled = true;
                sysCheckXls.Enabled = true;
                sysCheckXlsx.Enabled = true;
                sysDocCheck.Enabled = true;
                sysCheckDocx.Enabled = true;
                sysCheckRtf.Enabled = true;
                sysHtmlCheck.Enabled = true;
                sysCheckHtm.Enabled = true;
                sysEmlCheck.Enabled = true;
                sysCheckJpg.Enabled = true;
                sysCheckJpeg.Enabled = true;
                sysCheckGif.Enabled = true;
                sysCheckPng.Enabled = true;
                sysCheckBmp.Enabled = true;
                sysChecktif.Enabled = true;
                sysCheckTiff.Enabled = true;
                sysCheckDib.Enabled = true;
                sysPptCheck.Enabled = true;
                sysCheckPptx.Enabled = true;
                sysTextCheck.Enabled = true;
                sysCheckAccdb.Enabled = true;
                sysCheckMdb.Enabled = true;
                sysMsgCheck.Enabled = true;
                sysCheckCsv.Enabled = true;

                // The Validated handler is called directly because enabling the boxes does not
                // move focus, so the group box's Validated event would not fire here. If at least
                // one box is checked, as after a turn-off, the call finds nothing and leaves the
                // flags alone.
                this.sysAttachmentgroupBox_Validated(sysAttachmentgroupBox, new EventArgs());


            }
            else
            {
                syspdfcheck.Enabled = false;
                sysCheckXls.Enabled = false;
                sysCheckXlsx.Enabled = false;
                sysDocCheck.Enabled = false;
                sysCheckDocx.Enabled = false;
                sysCheckRtf.Enabled = false;
                sysHtmlCheck.Enabled = false;
                sysCheckHtm.Enabled = false;
                sysEmlCheck.Enabled = false;
                sysCheckJpg.Enabled = false;
                sysCheckJpeg.Enabled = false;
                sysCheckGif.Enabled = false;
                sysCheckPng.Enabled = false;
                sysCheckBmp.Enabled = false;
                sysChecktif.Enabled = false;
                sysCheckTiff.Enabled = false;
                sysCheckDib.Enabled = false;
                sysPptCheck.Enabled = false;
                sysCheckPptx.Enabled = false;
                sysTextCheck.Enabled = false;
                sysCheckAccdb.Enabled = false;
                sysCheckMdb.Enabled = false;
                sysMsgCheck.Enabled = false;
                sysCheckCsv.Enabled = false;


                // Each box that goes from unchecked to checked raises syspdfcheck_CheckedChanged,
                // which may already clear the error. The explicit reset below still runs, because
                // that handler clears the flags only while the label is visible.
                this.syspdfcheck.Checked = true;
                this.sysCheckXls.Checked = true;
                this.sysCheckXlsx.Checked = true;
                this.sysDocCheck.Checked = true;
                this.sysCheckDocx.Checked = true;
                this.sysCheckRtf.Checked = true;
                this.sysHtmlCheck.Checked = true;
                this.sysCheckHtm.Checked = true;
                this.sysEmlCheck.Checked = true;
                this.sysCheckJpg.Checked = true;
                this.sysCheckJpeg.Checked = true;
                this.sysCheckGif.Checked = true;
                this.sysCheckPng.Checked = true;
                this.sysCheckBmp.Checked = true;
                this.sysChecktif.Checked = true;
                this.sysCheckTiff.Checked = true;
                this.sysCheckDib.Checked = true;
                this.sysPptCheck.Checked = true;
                this.sysCheckPptx.Checked = true;
                this.sysTextCheck.Checked = true;
                this.sysCheckAccdb.Checked = true;
                this.sysCheckMdb.Checked = true;
                this.sysMsgCheck.Checked = true;
                this.sysCheckCsv.Checked = true;

                // The shared flag and the field are always set and cleared as a pair in this
                // class, as are they here.
                Settings.Constant.m_IsInvalidSettings = false;
                this.m_bInvalidSettings = false;
                this.sysLblError.Visible = false;
            }
        }

        /// <summary>
        /// Public mirror of Settings.Constant.m_IsInvalidSettings for callers holding this control.
        /// The Validated handler sets it when the filter is on and no type box is checked. It is
        /// cleared when a box is checked again or the filter is turned off.
        /// </summary>
        public bool m_bInvalidSettings = false;
        /// <summary>
        /// Runs when focus leaves the group box and when the filter handler calls it. It only
        /// raises the invalid state and never clears it; clearing is left to
        /// syspdfcheck_CheckedChanged and the filter handler.
        /// </summary>
        private void sysAttachmentgroupBox_Validated(object sender, EventArgs e)
        {
            if (sysAttachfilter.Checked)
            {
                // All 24 type boxes must be unchecked for the settings to count as invalid. A
                // single checked box makes them valid, even one hidden through the visibility
                // attribute loaded in AttachmentFileType.
                if (!syspdfcheck.Checked && !sysCheckXls.Checked && !sysCheckXlsx.Checked && !sysDocCheck.Checked && !sysCheckDocx.Checked && !sysCheckRtf.Checked
            && !sysCheckHtm.Checked && !sysHtmlCheck.Checked && !sysCheckDib.Checked && !sysCheckPptx.Checked && !sysEmlCheck.Checked && !sysCheckJpg.Checked
                && !sysCheckJpeg.Checked && !sysCheckGif.Checked && !sysCheckPng.Checked
            && !sysCheckBmp.Checked && !sysChecktif.Checked && !sysCheckTiff.Checked && !sysPptCheck.Checked && !sysTextCheck.Checked && !sysCheckAccdb.Checked && !sysCheckMdb.Checked && !sysMsgCheck.Checked && !sysCheckCsv.Checked)
                {
                    Settings.Constant.m_IsInvalidSettings = true;
                    this.m_bInvalidSettings = true;
                    sysLblError.Visible = true;

                }
            }
        }

        /// <summary>
        /// Shared CheckedChanged handler wired to all 24 type checkboxes, despite its name. The
        /// sender is cast to CheckBox, so it must only be attached to controls derived from
        /// CheckBox.
        /// </summary>
        private void syspdfcheck_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // Only a box becoming checked can clear the error; unchecking does nothing here, and
            // the invalid state is raised later by the Validated handler. For example, with the
            // filter on, the user clears every box and leaves the group, and the error appears.
            // Ticking JPG then hides it and resets both flags.
            if (chk.Checked)
            {
                // Testing the label first leaves the flags untouched when no error is showing.
                if (this.sysLblError.Visible)
                {
                    sysLblError.Visible = false;
                    this.m_bInvalidSettings = false;
                    Settings.Constant.m_IsInvalidSettings = false;
                }
            }

        }
    }
}
