/*
 * Gives the assembly one static log4net logger, created once and shared by every instance.
 */
namespace TORTEZA.VcardWriter
{
    class MessageClass
    {
        internal static log4net.ILog m_ObjLogger = log4net.LogManager.GetLogger("");

        /// <summary>
        /// Constructor.
        /// </summary>
        public MessageClass(){ }
    }
}
