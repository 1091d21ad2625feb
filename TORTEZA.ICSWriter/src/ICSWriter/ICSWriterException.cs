/*
 * Exception that carries its own message text and numeric code, exposed through WriterMessage and
 * ErrorCode, since neither constructor passes the text to the base Exception. One constructor
 * takes free text, and the other maps an ICSErrorCode to fixed text and that enum's integer value.
 */
using System;

namespace ICSWriter
{
    internal class ICSWriterException : Exception
    {
        private string f_Message;
        private int f_ErrorCode;
        public string WriterMessage
        {
            get
            {
                return f_Message;
            }
        }
        public int ErrorCode
        {
            get
            {
                return f_ErrorCode;
            }
        }
        internal ICSWriterException(string p_Message)
        {
            f_Message = null;
            f_ErrorCode = 0;
            // ErrorCode stays 0 for exceptions built from free text.
            f_Message = p_Message;
        }
        internal ICSWriterException(ICSErrorCode p_objErrorCode)
        {
            f_Message = null;
            f_ErrorCode = 0;
            switch (p_objErrorCode)
            {
                case ICSErrorCode.PathNull:
                    f_Message = "Path is Null";
                    f_ErrorCode = (int)ICSErrorCode.PathNull;
                    break;
                case ICSErrorCode.ObjectNull:
                    f_Message = "Object is Null";
                    f_ErrorCode = (int)ICSErrorCode.ObjectNull;
                    break;
                case ICSErrorCode.FileNotSaved:
                    f_Message = "File Not Saved";
                    f_ErrorCode = (int)ICSErrorCode.FileNotSaved;
                    break;
                // Any other ICSErrorCode value leaves WriterMessage null and ErrorCode 0.
                default:
                    break;
            }
        }
    }
}
