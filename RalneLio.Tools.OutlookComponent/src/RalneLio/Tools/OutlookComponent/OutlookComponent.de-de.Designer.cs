namespace RalneLio.Tools.OutlookComponent {
    public partial class OutlookComponent_de_de___Copy {
        
        public static string EXPORTASMSG {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTASMSG", resourceCulture);
            }
        }
        
        public static string EXPORTASPDF {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTASPDF", resourceCulture);
            }
        }
        
        public static string EXPORTASPST {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTASPST", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_BTN_PDFSETTING {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_BTN_PDFSETTING", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_BUTTON_VALIDATE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_BUTTON_VALIDATE", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_CHECKBOX_SPLIPST {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_CHECKBOX_SPLIPST", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_GROUPBOX_DEST {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_GROUPBOX_DEST", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_GROUPBOX_EXPORT_AS {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_GROUPBOX_EXPORT_AS", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_GROUPBOX_MAILFILTER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_GROUPBOX_MAILFILTER", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_GROUPBOX_NAM_CONV {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_GROUPBOX_NAM_CONV", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_GROUPBOX_PSTOPTIONS {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_GROUPBOX_PSTOPTIONS", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_GRPBOX_FOLDER_TREE_EXPORT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_GRPBOX_FOLDER_TREE_EXPORT", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_BACK {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_BACK", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_EML_INFO {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_EML_INFO", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_EMLDESC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_EMLDESC", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_EMLMSG {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_EMLMSG", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_EXCHNAGEDESC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_EXCHNAGEDESC", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_EXCHSERVERNAME {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_EXCHSERVERNAME", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_GROUPBOX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_GROUPBOX", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_GROUPBOX_OFFICE365 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_GROUPBOX_OFFICE365", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_MSGDESC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_MSGDESC", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_PDFDESC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_PDFDESC", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_PSTDESC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_PSTDESC", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_SAMACCOUNTNAME {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_SAMACCOUNTNAME", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_SAMACCOUNTNAME_OFFICE365 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_SAMACCOUNTNAME_OFFICE365", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_SAMACT_DESC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_SAMACT_DESC", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_SPLITDESC {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_SPLITDESC", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LABEL_TITLE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LABEL_TITLE", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LBL_FROMDATE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LBL_FROMDATE", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LBL_GB {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LBL_GB", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LBL_MAINTAINHIERARCHY {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LBL_MAINTAINHIERARCHY", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_LBL_TODATE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_LBL_TODATE", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_RADIO_EML {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_RADIO_EML", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_RADIO_EXCHANGE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_RADIO_EXCHANGE", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_RADIO_MSG {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_RADIO_MSG", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_RADIO_PDF {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_RADIO_PDF", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_RADIO_PST {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_RADIO_PST", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_SELECT_DEST_FOLDER_MSG {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_MSG", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_SELECT_DEST_FOLDER_PDF {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_SELECT_DEST_FOLDER_PDF", resourceCulture);
            }
        }
        
        public static string EXPORTOPTION_SELECT_DEST_PST_MSG {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTION_SELECT_DEST_PST_MSG", resourceCulture);
            }
        }
        
        public static string EXPORTOPTIONS_CAPTION_FORMHEADER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTIONS_CAPTION_FORMHEADER", resourceCulture);
            }
        }
        
        public static string EXPORTOPTIONS_GROUPBOX_DESTINATION {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTIONS_GROUPBOX_DESTINATION", resourceCulture);
            }
        }
        
        public static string EXPORTOPTIONS_GROUPBOX_NAMINGCONVENTION {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTIONS_GROUPBOX_NAMINGCONVENTION", resourceCulture);
            }
        }
        
        public static string EXPORTOPTIONS_RDOBTN_HEADER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTIONS_RDOBTN_HEADER", resourceCulture);
            }
        }
        
        public static string EXPORTOPTIONS_RDOBTN_MESSAGE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTOPTIONS_RDOBTN_MESSAGE", resourceCulture);
            }
        }
        
        public static string EXPORTPROGRESS_CAPTION_FORMHEADER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPROGRESS_CAPTION_FORMHEADER", resourceCulture);
            }
        }
        
        public static string EXPORTPROGRESS_LABEL_DESTNATIONFOLDER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPROGRESS_LABEL_DESTNATIONFOLDER", resourceCulture);
            }
        }
        
        public static string EXPORTPROGRESS_LABEL_DESTPATH {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPROGRESS_LABEL_DESTPATH", resourceCulture);
            }
        }
        
        public static string EXPORTPROGRESS_LABEL_DESTPATH1 {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPROGRESS_LABEL_DESTPATH1", resourceCulture);
            }
        }
        
        public static string EXPORTPROGRESS_LABEL_EXPORTCOUNT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPROGRESS_LABEL_EXPORTCOUNT", resourceCulture);
            }
        }
        
        public static string EXPORTPROGRESS_LABEL_FOLDER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPROGRESS_LABEL_FOLDER", resourceCulture);
            }
        }
        
        public static string EXPORTPROGRESS_LABEL_HEADER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPROGRESS_LABEL_HEADER", resourceCulture);
            }
        }
        
        public static string EXPORTPROGRESS_LABEL_ITMCNT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPROGRESS_LABEL_ITMCNT", resourceCulture);
            }
        }
        
        public static string EXPORTPROGRESS_LABEL_STOP {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPROGRESS_LABEL_STOP", resourceCulture);
            }
        }
        
        public static string EXPORTPST_DEMOVERSION_LIMITATION {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPST_DEMOVERSION_LIMITATION", resourceCulture);
            }
        }
        
        public static string EXPORTPST_DEMOVERSION_LIMITATION_ASPOSE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTPST_DEMOVERSION_LIMITATION_ASPOSE", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_BUTTON_BACK {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_BUTTON_BACK", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_BUTTON_CANCEL {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_BUTTON_CANCEL", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_BUTTON_SAVE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_BUTTON_SAVE", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_CANCEL_CONFIRMATION {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_CANCEL_CONFIRMATION", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_CAPTION_FORMHEADER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_CAPTION_FORMHEADER", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_EXCHANGE_HEADERTEXT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_EXCHANGE_HEADERTEXT", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_LABEL_FAILDCOUNT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_LABEL_FAILDCOUNT", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_LABEL_HEADER {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_LABEL_HEADER", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_LABEL_SUCCESSCOUNT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_LABEL_SUCCESSCOUNT", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_LABEL_TOTALITEM {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_LABEL_TOTALITEM", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_OTHERS_HEADERTEXT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_OTHERS_HEADERTEXT", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_PST_HEADERTEXT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_PST_HEADERTEXT", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_SOURCE_HEADERTEXT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_SOURCE_HEADERTEXT", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_SOURCE_HEADERTEXT_CHANGEDFILE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_SOURCE_HEADERTEXT_CHANGEDFILE", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_SOURCE_HEADERTEXT_FOLDERVIEW {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_SOURCE_HEADERTEXT_FOLDERVIEW", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_SOURCE_HEADERTEXT_ORIGINALFILE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_SOURCE_HEADERTEXT_ORIGINALFILE", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_SOURCE_NOTE_TEXT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_SOURCE_NOTE_TEXT", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_SOURCE_TABCHANGEDFILENAMEREPORT_TEXT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_SOURCE_TABCHANGEDFILENAMEREPORT_TEXT", resourceCulture);
            }
        }
        
        public static string EXPORTREPORT_SOURCE_TABEXPORTREPORT_TEXT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXPORTREPORT_SOURCE_TABEXPORTREPORT_TEXT", resourceCulture);
            }
        }
        
        public static string EXTRACTION_COMPLETE_SAVE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXTRACTION_COMPLETE_SAVE", resourceCulture);
            }
        }
        
        public static string EXTRACTION_COMPLETED {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXTRACTION_COMPLETED", resourceCulture);
            }
        }
        
        public static string EXTRACTION_REPORT_BTN_OK {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXTRACTION_REPORT_BTN_OK", resourceCulture);
            }
        }
        
        public static string EXTRACTION_REPORT_BTN_SAVE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXTRACTION_REPORT_BTN_SAVE", resourceCulture);
            }
        }
        
        public static string EXTRACTION_REPORT_BTN_SAVE_TOOLTIP {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXTRACTION_REPORT_BTN_SAVE_TOOLTIP", resourceCulture);
            }
        }
        
        public static string EXTRACTION_REPORT_LBL_TITLE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXTRACTION_REPORT_LBL_TITLE", resourceCulture);
            }
        }
        
        public static string EXTRACTIONREPORT_TITLE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("EXTRACTIONREPORT_TITLE", resourceCulture);
            }
        }
        
        public static string FILE_ACCESS_ISSUE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FILE_ACCESS_ISSUE", resourceCulture);
            }
        }
        
        public static string FILE_ALREADY_ADDED {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FILE_ALREADY_ADDED", resourceCulture);
            }
        }
        
        public static string FILE_IN_USE_PASS_PROTECTED {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FILE_IN_USE_PASS_PROTECTED", resourceCulture);
            }
        }
        
        public static string FILE_LOAD_SUCCESSFULLY {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FILE_LOAD_SUCCESSFULLY", resourceCulture);
            }
        }
        
        public static string FILEPATHISNOTPRESENT {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FILEPATHISNOTPRESENT", resourceCulture);
            }
        }
        
        public static string FOLDER_ALREADY_ADDED {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FOLDER_ALREADY_ADDED", resourceCulture);
            }
        }
        
        public static string FOLDER_SELECT_COMPLETE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FOLDER_SELECT_COMPLETE", resourceCulture);
            }
        }
        
        public static string FREE_UP_DRIVE_SPACE_AND_CONTINUE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FREE_UP_DRIVE_SPACE_AND_CONTINUE", resourceCulture);
            }
        }
        
        public static string FULL_EXPIRED {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FULL_EXPIRED", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_BUSINESS_FAX {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GRID_COLUMN_BUSINESS_FAX", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_BUSINESS_PHONE {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GRID_COLUMN_BUSINESS_PHONE", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_CALENDER_ID {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GRID_COLUMN_CALENDER_ID", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_CATEGORIES {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GRID_COLUMN_CATEGORIES", resourceCulture);
            }
        }
        
        public static string GRID_COLUMN_COMPANY {
            [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GRID_COLUMN_COMPANY", resourceCulture);
            }
        }
    }
}
