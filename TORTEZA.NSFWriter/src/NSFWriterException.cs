/*
 * Exception carrying a writer-specific message and a numeric code for Notes export failures. One
 * constructor takes free text and leaves the code at 0. The other maps an NSFErrorCode to its text
 * from CommonMessageLiterals and to the enum's integer value.
 */
using System;

namespace TORTEZA.NSFWriter
{
    class NSFWriterException : Exception
    {
        #region Member variable
        string f_Message;
        int f_ErrorCode ;
        #endregion

        /// <summary>
        /// Returns the text set by the constructors. It is separate from the base Exception
        /// message, which these constructors never pass on.
        /// </summary>
        public string WriterMessage
        {
            get { return f_Message; }
        }
        public int ErrorCode
        {
            get { return f_ErrorCode; }
        }
        internal NSFWriterException(String p_Message)
        {
            f_Message = null;
            f_ErrorCode = 0;
            f_Message = p_Message;
        }
        internal NSFWriterException(NSFErrorCode p_objErrorCode)
        {
            f_Message = null;
            f_ErrorCode = 0;
            // Each of the seven codes sets both fields; for example, DatabaseNull gives the DBNull
            // text and code 2. A value outside the enum matches no case, so the message stays null
            // and the code stays 0.
            switch (p_objErrorCode)
            {
                case NSFErrorCode.SessionNull:
                    f_Message = CommonMessageLiterals.SessionNull;
                    f_ErrorCode = (int)NSFErrorCode.SessionNull;
                    break;
                case NSFErrorCode.DatabaseNull:
                    f_Message = CommonMessageLiterals.DBNull;
                    f_ErrorCode = (int)NSFErrorCode.DatabaseNull;
                    break;
                case NSFErrorCode.DocumentNull:
                    f_Message = CommonMessageLiterals.DocumentNull;
                    f_ErrorCode = (int)NSFErrorCode.DocumentNull;
                    break;
                case NSFErrorCode.VersionNull:
                    f_Message = CommonMessageLiterals.VersionNull;
                    f_ErrorCode = (int)NSFErrorCode.VersionNull;
                    break;
                case NSFErrorCode.PathNull:
                    f_Message = CommonMessageLiterals.PathNull;
                    f_ErrorCode = (int)NSFErrorCode.PathNull;
                    break;
                case NSFErrorCode.ObjectNull:
                    f_Message = CommonMessageLiterals.ObjectNull;
                    f_ErrorCode = (int)NSFErrorCode.ObjectNull;
                    break;
                case NSFErrorCode.NoMatchFound:
                    f_Message = CommonMessageLiterals.NoMatchFound;
                    f_ErrorCode = (int)NSFErrorCode.NoMatchFound;
                    break;
            }

        }

    }
}
