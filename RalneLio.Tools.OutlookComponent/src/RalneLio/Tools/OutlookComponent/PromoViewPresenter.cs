/*
 * Fills a PromoView's skip label and title texts with localized strings for the language in
 * Strings.AppLanguage. A logger from the shared OutlookCompCommonStructures instance records any
 * failure instead of throwing it.
 */
using Logger;
using static RalneLio.Tools.OutlookComponent.Common;
using SYSLocalLibrary;

namespace RalneLio.Tools.OutlookComponent
{
    class PromoViewPresenter
    {
        private PromoView m_objPromoView;
        private ExceptionLogger LogObj;
        private Classes.OutlookCompCommonStructures m_objCommonStruct;

        internal PromoViewPresenter()
        {
            m_objCommonStruct = Classes.OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }

        /// <summary>
        /// Only this constructor sets the view that ReadLabelsFromResourceFile writes to.
        /// </summary>
        internal PromoViewPresenter(PromoView p_objPromoView)
        {
            m_objPromoView = p_objPromoView;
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
                // Uses the same base name as the MXAdView presenter,
                // "RalneLio.Tools.OutlookComponent.OutlookComponent", but resolves it in
                // PromoView's assembly, overwriting the shared manager.
                ClassObjects.ResourceStrManager = new ClassResourceManager(this.GetType().Namespace + ".OutlookComponent", typeof(PromoView).Assembly);

                m_objPromoView.lblSkipText = ClassObjects.ResourceStrManager.GetString("PROMOVIEW_BTN_SKIP", Strings.AppLanguage);
                // The title shows the brand string rather than a key specific to this view.
                m_objPromoView.sysLabel_TitleText = ClassObjects.ResourceStrManager.GetString("UTIL_SYSTOOL_BRAND", Strings.AppLanguage);
            }
            catch (System.Exception ex)
            {
                // Logging without rethrowing leaves the skip text set if only the title lookup
                // failed.
                LogObj.LogError("PromoViewPresenter", "ReadLabelsFromResourceFile", ex);
            }
        }

    }

}
