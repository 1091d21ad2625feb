using Logger;
using Microsoft.Win32;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    public class NK2PathReader : IPathReader
    {

        private static ExceptionLogger LogObj;
        private OutlookCompCommonStructures m_objCommonStruct;

        /// <summary>
        /// The logger field is static, so each new reader replaces the logger that every instance
        /// shares.
        /// </summary>
        public NK2PathReader()
        {
            m_objCommonStruct = OutlookCompCommonStructures.GetInstance();
            LogObj = m_objCommonStruct.GetLoggerInstance();
        }
    }


}
