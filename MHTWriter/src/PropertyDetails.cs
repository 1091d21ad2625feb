/*
 * Holds one property's name and display label, with ShowInMHT defaulting to true.
 */
namespace MHTWriter
{
    class PropertyDetails
    {
        public string Name;
        public string DisplayName;
        public bool ShowInMHT;
        public PropertyDetails()
        {
            Name = null;
            DisplayName = null;
            ShowInMHT = true;
        }
    }
}
