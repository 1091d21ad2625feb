/*
 * Bundles a mail item, its folder and export settings into one object so they can be passed
 * together as a single value.
 */
using TORTEZA.MailExaminerCommon;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Class to define params for excritp eml thrad
    /// </summary>
    class ExportEmlThrad
    {
        internal TORTEZA.SysMessagingItems.Mail f_objMail;
        internal TORTEZA.SysMessagingItems.Folder f_objFolder;
        internal Common.ExportInfo f_objExportInfo;

        /// <summary>
        /// Stores each argument as given, with no null checks.
        /// </summary>
        public ExportEmlThrad(TORTEZA.SysMessagingItems.Mail p_objMail, TORTEZA.SysMessagingItems.Folder p_objFolder,
            Common.ExportInfo p_objExportInfo)
        {
            f_objMail = p_objMail;
            f_objFolder = p_objFolder;
            f_objExportInfo = p_objExportInfo;
        }
    }
}
