/*
 * Collects the full paths of Outlook nickname (.nk2) files in the Microsoft\Outlook folder under
 * the user's roaming AppData, as named in the Explorer Shell Folders registry key. A missing key,
 * value or folder yields an empty list, and an exception is logged and also leaves the list empty.
 */
using Logger;
using Microsoft.Win32;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    public class NK2PathReader : IPathReader
    {

        /// <summary>
        /// Static, so each new instance replaces the logger shared by all instances with the one
        /// from the common-structures singleton.
        /// </summary>
        private static ExceptionLogger LogObj;
        private OutlookCompCommonStructures m_objCommonStruct;

        public NK2PathReader()
        {
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }

        /// <summary>
        /// Lists the Outlook nickname (.nk2) files of the user: they lie in Microsoft\Outlook under
        /// the AppData folder that the registry names for the user.
        /// </summary>
        public override System.Object GetPathFromRegistry()
        {
            System.Collections.ArrayList objList = new System.Collections.ArrayList();
            try
            {
                using (RegistryKey objKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders"))
                {
                    if (objKey != null)
                    {
                        string strAppData = objKey.GetValue("AppData") as string;
                        if (!string.IsNullOrEmpty(strAppData))
                        {
                            string strOutlookPath = strAppData + "\\Microsoft\\Outlook";
                            if (System.IO.Directory.Exists(strOutlookPath))
                            {
                                // GetFiles searches only the top folder, not subfolders, and the
                                // list receives full paths as strings.
                                objList.AddRange(System.IO.Directory.GetFiles(strOutlookPath, "*.nk2"));
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                LogObj.LogError("NK2PathReader", "GetPathFromRegistry", ex);
            }
            return objList;
        }
    }


}
