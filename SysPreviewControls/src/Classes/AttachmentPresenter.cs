using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using TORTEZA.SysMessagingItems;

namespace SysPreviewControls.Classes
{
    /// <summary>
    /// Shows the attachments of an item as buttons on a tool strip. A click asks the host for the
    /// attachment's bytes by its ID and saves them where the user chooses.
    /// </summary>
    public class AttachmentPresenter
    {
        public delegate byte[] GetAttachmentData(object SelectedAttachmentID);

        public event GetAttachmentData EventGetSelectedAttachmentData;

        private string CLASS_NAME = "AttachmentPresenter";

        /// <summary>
        /// Replaces the buttons of p_objToolStrip with one button for each Attachment in
        /// p_arrAttachments; entries of another type are skipped.
        /// </summary>
        public void AddAttachments(ArrayList p_arrAttachments, ref ToolStrip p_objToolStrip)
        {
            ToolStripButton l_objButton = null;
            try
            {
                p_objToolStrip.Items.Clear();
                if (p_arrAttachments != null)
                {
                    foreach (object l_objEntry in p_arrAttachments)
                    {
                        Attachment l_objAttachment = l_objEntry as Attachment;
                        if (l_objAttachment != null)
                        {
                            l_objButton = new ToolStripButton(GetAttachmentName(l_objAttachment));
                            l_objButton.DisplayStyle = ToolStripItemDisplayStyle.Text;
                            l_objButton.Tag = l_objAttachment.Attachment_ID;
                            l_objButton.Click += new EventHandler(AttachmentButton_Click);
                            p_objToolStrip.Items.Add(l_objButton);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "AddAttachments", ex);
            }
        }

        /// <summary>
        /// The long file name, else the file name, else the display name of the attachment.
        /// </summary>
        private string GetAttachmentName(Attachment p_objAttachment)
        {
            if (!string.IsNullOrEmpty(p_objAttachment.FileNameLong))
                return p_objAttachment.FileNameLong;
            if (!string.IsNullOrEmpty(p_objAttachment.FileName))
                return p_objAttachment.FileName;
            return p_objAttachment.DisplayName;
        }

        private void AttachmentButton_Click(object sender, EventArgs e)
        {
            ToolStripButton l_objButton = (ToolStripButton)sender;
            byte[] l_arrBytes = null;
            try
            {
                if (EventGetSelectedAttachmentData != null)
                {
                    l_arrBytes = EventGetSelectedAttachmentData(l_objButton.Tag);
                }
                if (l_arrBytes != null)
                {
                    using (SaveFileDialog l_objDialog = new SaveFileDialog())
                    {
                        l_objDialog.FileName = l_objButton.Text;
                        if (l_objDialog.ShowDialog() == DialogResult.OK)
                        {
                            File.WriteAllBytes(l_objDialog.FileName, l_arrBytes);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageClass.m_objLogFile.LogError(CLASS_NAME, "AttachmentButton_Click", ex);
            }
        }
    }
}
