/*
 * Holds one lazily created shared instance that owns the logger the presenters use, so all of them
 * log through the same ExceptionLogger.
 */
using System.Windows.Forms;
using Logger;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    internal class OutlookCompCommonStructures
    {
        private static OutlookCompCommonStructures m_objCommonStructures;

        private ExceptionLogger m_objLogger;

        private OutlookCompCommonStructures()
        {
            m_objLogger = new ExceptionLogger("OutlookCompCommonStructures");
        }

        internal static OutlookCompCommonStructures GetInstance()
        {
            // The instance is created on the first call, and later calls return that same object
            // and its logger.
            if (m_objCommonStructures == null)
                m_objCommonStructures = new OutlookCompCommonStructures();
            return m_objCommonStructures;
        }

        internal ExceptionLogger GetLoggerInstance()
        {
            return m_objLogger;
        }
    }
}
