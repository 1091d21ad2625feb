namespace PreviewHandlers.Interfaces
{
    /// <summary>
    /// A preview control: shows a file by its path, or an item handed in PreviewParam.
    /// </summary>
    public interface IPreview
    {
        void Preview(string path);

        void Preview(PreviewParam pParam);
    }
}
