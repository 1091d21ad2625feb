/*
 * Bundles the file type, the container and a payload for Preview.DoActionParam; the payload must
 * be a PreviewParam.
 */
namespace PreviewHandlers.Interfaces
{
    public class ActionParam
    {
        public object _PreviewParams;
        public FileType _parFileType;
        public System.Windows.Forms.Control _Preview_Container;

        public ActionParam()
        {
            _PreviewParams = null;
        }
    }
}
