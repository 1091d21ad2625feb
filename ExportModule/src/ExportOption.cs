/*
 * Adds a click-callback delegate to the export form, a static logger created once before the form
 * type is first used, and a user name and password holder.
 */
using System;

namespace ExportModule
{
    public partial class ExportOptionView : System.Windows.Forms.Form
    {
        public delegate void ExportBtnClick(bool BtnClick);

        static ExportOptionView()
        {
            m_objLogFile = new Logger.ExceptionLogger("");
        }
    }

    public class UserCredentials
    {
        public String UserName;
        public String UserPass;
    }
}
