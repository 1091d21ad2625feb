/*
 * Defines a Windows Forms check box subclass that adds nothing beyond the base control.
 */
using System.Windows.Forms;

namespace GalneVan.Tools.SysCheckBox
{
    public class SysCheckBox:CheckBox
    {       
        #region Constructors
        public SysCheckBox()
            : base()
        {
        }
        #endregion
    }
}
