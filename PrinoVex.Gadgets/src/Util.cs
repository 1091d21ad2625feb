using System.Windows.Forms;

namespace PrinoVex.Gadgets
{
    /// <summary>
    /// Buttons an alert offers; each is the GalneVan.Tools choice of the same name.
    /// </summary>
    public enum Choice
    {
        NULL = GalneVan.Tools.Choice.NULL,

        YESNO = GalneVan.Tools.Choice.YESNO,

        NO = GalneVan.Tools.Choice.NO,

        OK = GalneVan.Tools.Choice.OK,

        Ok = OK
    }

    /// <summary>
    /// Icon an alert shows; each is the GalneVan.Tools icon of the same name.
    /// </summary>
    public enum IconType
    {
        Error = GalneVan.Tools.IconType.ERROR,

        Warning = GalneVan.Tools.IconType.WARNING,

        WARNING = Warning,

        Exclamation = Warning,

        Information = GalneVan.Tools.IconType.INFORMATION,

        INFORMATION = Information,

        Info = Information,

        NONE = GalneVan.Tools.IconType.NONE
    }

    /// <summary>
    /// Shows alerts through the suite's alert form.
    /// </summary>
    public static class Util
    {
        /// <summary>
        /// Shows a modal alert of a company's product and returns the button that was pressed.
        /// </summary>
        public static DialogResult ShowAlert(string p_strCompany, string p_strProduct, string p_strMessage, Choice p_objChoice, IconType p_IconType)
        {
            return GalneVan.Tools.SysUtil.ShowAlert(p_strCompany, p_strProduct, p_strMessage, (GalneVan.Tools.Choice)p_objChoice, (GalneVan.Tools.IconType)p_IconType);
        }
    }
}
