namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// Kinds of marker the map settings file names an image for.
    /// </summary>
    public enum Node
    {
        Image_Anonymous_Proxy,
        Image_Hop_Server,
        Image_Source_IP,
        Image_Destination_IP
    }

    /// <summary>
    /// A marker of the map settings file: its name and the image it shows.
    /// </summary>
    public class MAPNode
    {
        public string Name;
        public string Image_Name;
    }

    /// <summary>
    /// One entry of the map settings file: the marker kind and its node.
    /// </summary>
    public class MAPSettings
    {
        public Node Key;
        public MAPNode node;
    }
}
