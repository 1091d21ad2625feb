using System.Windows.Forms;
using Logger;

namespace GalneVan.Tools.SysForm
{
    /// <summary>
    /// Base form of the dialogs; holds the logger that the derived forms share.
    /// </summary>
    public class SysForm : Form
    {
        /// <summary>
        /// Logger shared by the forms; a form may replace it with one named after itself.
        /// </summary>
        public static ExceptionLogger m_objLogFile = new ExceptionLogger("SysForm");

        public SysForm()
        {
        }
    }
}
