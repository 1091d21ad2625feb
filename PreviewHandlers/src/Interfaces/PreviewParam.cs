/*
 * Payload for IPreview.Preview(PreviewParam); a new instance has an empty path, a null object and
 * a null extension.
 */
namespace PreviewHandlers.Interfaces
{
    public class PreviewParam
    {
        public string m_Preview_path;

        public object m_Preview_object;

        public string m_preview_extension;

        public PreviewParam()
        {
            m_Preview_path = string.Empty;
            m_Preview_object = null;
            m_preview_extension = null;
        }
    }



}
