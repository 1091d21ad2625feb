/*
 * Defines the button choices and icon types that are passed to alert dialogs such as
 * Util.ShowAlert.
 */
using System.Windows.Forms;

namespace RalneLio.Tools.OutlookComponent.SysControls
{
    public enum Choice
    {
        NULL,

        YESNO,

        YES,

        NO,

        OK
    }

    public enum IconType
    {
        ERROR,

        WARNING,

        INFORMATION,

        QUESTION
    }
}
