using System;

namespace SysLicensGeneration
{
    /// <summary>
    /// Static logging for this library, handed on to the suite's Logger.ExceptionLogger.
    /// </summary>
    internal static class ExceptionLogger
    {
        private static Logger.ExceptionLogger m_objLogFile = new Logger.ExceptionLogger("SysLicensGeneration");

        public static void LogError(string p_ClassName, string p_MethodName, Exception p_ExObj)
        {
            m_objLogFile.LogError(p_ClassName, p_MethodName, p_ExObj);
        }

        public static void LogInformation(string p_Info)
        {
            m_objLogFile.LogInformation(p_Info);
        }
    }
}
