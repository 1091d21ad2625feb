using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalneVan.Tools
{
    /// <summary>
    /// Buttons an alert offers. The differently written names are the same choice.
    /// </summary>
    public enum Choice
    {
        NULL,

        YESNO,

        YES,

        NO,

        OK,

        Ok = OK,

        ok = OK,

        IDOK = OK,

        YesNo = YESNO
    }

    /// <summary>
    /// Icon an alert shows. The differently written names are the same icon.
    /// </summary>
    public enum IconType
    {
        ERROR,

        WARNING,

        INFORMATION,

        QUESTION,

        NONE,

        Error = ERROR,

        Stop = ERROR,

        critical = ERROR,

        Warning = WARNING,

        Exclamation = WARNING,

        Information = INFORMATION,

        Info = INFORMATION,

        Asterisk = INFORMATION,

        Success = INFORMATION,

        Question = QUESTION
    }

    /// <summary>
    /// Shows the suite's alerts.
    /// </summary>
    public static class SysUtil
    {
        /// <summary>
        /// Shows a modal alert with the caption as its title and returns the button that was pressed.
        /// </summary>
        public static DialogResult ShowAlert(string p_strCaption, string p_strMessage, Choice p_objChoice, IconType p_IconType)
        {
            using (AlertForm l_objAlert = new AlertForm(p_strCaption, p_strMessage, p_objChoice, p_IconType))
            {
                return l_objAlert.ShowDialog();
            }
        }

        /// <summary>
        /// Shows a modal alert without an icon.
        /// </summary>
        public static DialogResult ShowAlert(string p_strCaption, string p_strMessage, Choice p_objChoice)
        {
            return ShowAlert(p_strCaption, p_strMessage, p_objChoice, IconType.NONE);
        }

        /// <summary>
        /// Shows a modal alert of a company's product; the product line is the title.
        /// </summary>
        public static DialogResult ShowAlert(string p_strCompany, string p_strProduct, string p_strMessage, Choice p_objChoice, IconType p_IconType)
        {
            return ShowAlert(p_strProduct, p_strMessage, p_objChoice, p_IconType);
        }
    }

    /// <summary>
    /// Plain alert form: an icon, the message and the buttons of the choice.
    /// </summary>
    internal class AlertForm : Form
    {
        internal readonly SysButton.SysLabel m_lblMessage = new SysButton.SysLabel();
        internal readonly SysPictureBox.SysPictureBox m_picIcon = new SysPictureBox.SysPictureBox();
        internal readonly FlowLayoutPanel m_pnlButtons = new FlowLayoutPanel();

        internal AlertForm(string p_strCaption, string p_strMessage, Choice p_objChoice, IconType p_IconType)
        {
            this.Text = p_strCaption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Padding = new Padding(12);

            m_picIcon.Size = new Size(32, 32);
            m_picIcon.Location = new Point(12, 12);
            m_picIcon.Image = GetIcon(p_IconType);

            m_lblMessage.AutoSize = true;
            m_lblMessage.MaximumSize = new Size(420, 0);
            m_lblMessage.Location = new Point(56, 12);
            m_lblMessage.Text = p_strMessage;

            m_pnlButtons.FlowDirection = FlowDirection.RightToLeft;
            m_pnlButtons.AutoSize = true;
            // Placed below the icon and the message (a docked panel is laid over them under Mono).
            m_pnlButtons.Location = new Point(12, Math.Max(m_picIcon.Bottom, m_lblMessage.Top + m_lblMessage.PreferredSize.Height) + 12);
            switch (p_objChoice)
            {
                case Choice.YESNO:
                    AddButton("No", DialogResult.No);
                    AddButton("Yes", DialogResult.Yes);
                    break;
                case Choice.YES:
                    AddButton("Yes", DialogResult.Yes);
                    break;
                case Choice.NO:
                    AddButton("No", DialogResult.No);
                    break;
                default:
                    AddButton("Ok", DialogResult.OK);
                    break;
            }

            this.Controls.Add(m_picIcon);
            this.Controls.Add(m_lblMessage);
            this.Controls.Add(m_pnlButtons);
        }

        private void AddButton(string p_strText, DialogResult p_Result)
        {
            SysButton.SysButton l_btn = new SysButton.SysButton();
            l_btn.Text = p_strText;
            l_btn.DialogResult = p_Result;
            m_pnlButtons.Controls.Add(l_btn);
            // The first button added is the right-most one: Ok, No or the single choice closes on Escape.
            if (this.CancelButton == null)
            {
                this.CancelButton = l_btn;
            }
            this.AcceptButton = l_btn;
        }

        private static Image GetIcon(IconType p_IconType)
        {
            switch (p_IconType)
            {
                case IconType.ERROR:
                    return SystemIcons.Error.ToBitmap();
                case IconType.WARNING:
                    return SystemIcons.Warning.ToBitmap();
                case IconType.INFORMATION:
                    return SystemIcons.Information.ToBitmap();
                case IconType.QUESTION:
                    return SystemIcons.Question.ToBitmap();
            }
            return null;
        }
    }
}
