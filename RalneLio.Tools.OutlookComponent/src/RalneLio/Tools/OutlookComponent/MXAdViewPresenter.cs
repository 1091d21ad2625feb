/*
 * Fills an MXAdView's button, radio-button and label texts with localized strings, looked up by
 * key for the language in Strings.AppLanguage. The view passed to the constructor receives the
 * strings. The logger comes from the shared OutlookCompCommonStructures instance, and any failure
 * while loading is logged rather than thrown.
 */
using Logger;
using static RalneLio.Tools.OutlookComponent.Common;
using SYSLocalLibrary;

namespace RalneLio.Tools.OutlookComponent
{
    class MXAdViewPresenter
    {
        /// <summary>
        /// Only the constructor that takes a view sets this field, and ReadLabelsFromResourceFile
        /// needs it to be non-null.
        /// </summary>
        private MXAdView m_objMXAdView;
        private ExceptionLogger LogObj;
        private Classes.OutlookCompCommonStructures m_objCommonStruct;

        internal MXAdViewPresenter()
        {
            m_objCommonStruct = Classes.OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }

        internal MXAdViewPresenter(MXAdView p_objMXAdView)
        {
            m_objMXAdView = p_objMXAdView;
            m_objCommonStruct = Classes.OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }

        /// <summary>
        /// Method to read labels from resource file
        /// </summary>
        internal void ReadLabelsFromResourceFile()
        {
            try
            {
                // Overwrites the shared ClassObjects.ResourceStrManager before reading from it.
                // The base name resolves to "RalneLio.Tools.OutlookComponent.OutlookComponent"
                // inside the view's assembly.
                ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(MXAdView).Assembly);

                m_objMXAdView.BtnOKText = ClassObjects.ResourceStrManager.GetString("MXADVIEW_BTN_OK", Strings.AppLanguage);
                m_objMXAdView.RBtnArchive = ClassObjects.ResourceStrManager.GetString("MXADVIEW_RBTN_ARCHIVE", Strings.AppLanguage);
                m_objMXAdView.RBtnForensics = ClassObjects.ResourceStrManager.GetString("MXADVIEW_RBTN_FORENSICS", Strings.AppLanguage);
                m_objMXAdView.LblTitle = ClassObjects.ResourceStrManager.GetString("MXADVIEW_LBL_TITLE", Strings.AppLanguage);
                // LblTitle and Label_Title read different keys, and the title bar text goes to
                // Label_Title.
                m_objMXAdView.Label_Title = ClassObjects.ResourceStrManager.GetString("MXADVIEW_LBL_TITLEBAR", Strings.AppLanguage);
                m_objMXAdView.LblArchiveInfoText = ClassObjects.ResourceStrManager.GetString("MXADVIEW_LBL_ARCHIVEINFO", Strings.AppLanguage);
                m_objMXAdView.LblForensicsInfoText = ClassObjects.ResourceStrManager.GetString("MXADVIEW_LBL_FORENSICSINFO", Strings.AppLanguage);

            }
            catch (System.Exception ex)
            {
                // The exception is logged and swallowed, so texts assigned before the failure stay
                // set and the rest keep their earlier values.
                LogObj.LogError("MXAdViewPresenter", "ReadLabelsFromResourceFile", ex);
            }
        }

    }

}
