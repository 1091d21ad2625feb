namespace SelriVel.Search.FastSearch.Properties
{
    /// <summary>
    /// The search UI's pictures, read from its resources.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("SelriVel.Search.FastSearch.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap search_criteria
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("search_criteria"))); }
        }

        internal static System.Drawing.Bitmap Mail_Open
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Mail_Open"))); }
        }

        internal static System.Drawing.Bitmap DELETE
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("DELETE"))); }
        }

        internal static System.Drawing.Bitmap Export_2
        {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Export_2"))); }
        }
    }
}
