namespace RalneLio.Tools.OutlookComponent.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalneLio.Tools.OutlookComponent.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap Attachment {
            get {
                object obj = ResourceManager.GetObject("Attachment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap MailUnRead {
            get {
                object obj = ResourceManager.GetObject("MailUnRead", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap MailRead {
            get {
                object obj = ResourceManager.GetObject("MailRead", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap calendar16 {
            get {
                object obj = ResourceManager.GetObject("calendar16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap contact16 {
            get {
                object obj = ResourceManager.GetObject("contact16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap DistList {
            get {
                object obj = ResourceManager.GetObject("DistList", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap notes16 {
            get {
                object obj = ResourceManager.GetObject("notes16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap tasks16 {
            get {
                object obj = ResourceManager.GetObject("tasks16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap journal16 {
            get {
                object obj = ResourceManager.GetObject("journal16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Close {
            get {
                object obj = ResourceManager.GetObject("Close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap information {
            get {
                object obj = ResourceManager.GetObject("information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap question {
            get {
                object obj = ResourceManager.GetObject("question", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap warning {
            get {
                object obj = ResourceManager.GetObject("warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap TitleBack {
            get {
                object obj = ResourceManager.GetObject("TitleBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap back3 {
            get {
                object obj = ResourceManager.GetObject("back3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap _350__1_ {
            get {
                object obj = ResourceManager.GetObject("_350__1_", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static System.Drawing.Bitmap Processing2 {
            get {
                object obj = ResourceManager.GetObject("Processing2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        internal static string PSTFilter {
            get {
                return ResourceManager.GetString("PSTFilter", resourceCulture);
            }
        }
        internal static string OSTFilter {
            get {
                return ResourceManager.GetString("OSTFilter", resourceCulture);
            }
        }
        internal static string OLMFilter {
            get {
                return ResourceManager.GetString("OLMFilter", resourceCulture);
            }
        }
        internal static string EDBFilter {
            get {
                return ResourceManager.GetString("EDBFilter", resourceCulture);
            }
        }
        internal static string BATFilter {
            get {
                return ResourceManager.GetString("BATFilter", resourceCulture);
            }
        }
        internal static string MBOXFilter {
            get {
                return ResourceManager.GetString("MBOXFilter", resourceCulture);
            }
        }
        internal static string INCREDIMAILFilter {
            get {
                return ResourceManager.GetString("INCREDIMAILFilter", resourceCulture);
            }
        }
        internal static string LotusNotesFilter {
            get {
                return ResourceManager.GetString("LotusNotesFilter", resourceCulture);
            }
        }
        internal static string MSGFilter {
            get {
                return ResourceManager.GetString("MSGFilter", resourceCulture);
            }
        }
        internal static string VHDFilter {
            get {
                return ResourceManager.GetString("VHDFilter", resourceCulture);
            }
        }
        internal static string VMDKFilter {
            get {
                return ResourceManager.GetString("VMDKFilter", resourceCulture);
            }
        }
        internal static string VHDExt {
            get {
                return ResourceManager.GetString("VHDExt", resourceCulture);
            }
        }
        internal static string VMDKExt {
            get {
                return ResourceManager.GetString("VMDKExt", resourceCulture);
            }
        }
    }
}
