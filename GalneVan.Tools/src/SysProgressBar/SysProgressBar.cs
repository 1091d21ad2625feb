using System.Windows.Forms;
using System.Timers;
using System.Drawing.Text;

namespace GalneVan.Tools.SysProgressBar
{
    /// <summary>
    /// Adds no behaviour of its own, so it acts exactly like the standard ProgressBar.
    /// </summary>
    public class SysProgressBar : ProgressBar
    {

        #region Constructor
        /// <summary>
        /// This is the default constructor for the SysProgressBar class
        /// </summary>
        public SysProgressBar()
        {

        }
        #endregion
    }
}
