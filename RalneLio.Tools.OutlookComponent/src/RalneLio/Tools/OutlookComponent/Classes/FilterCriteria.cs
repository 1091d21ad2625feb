using System;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    /// <summary>
    /// One search filter read from the indexing fields XML: its name, field type (date, boolean,
    /// text), display name and item type.
    /// </summary>
    [Serializable]
    public class FilterCriteria
    {
        public string Name { get; set; }
        public string FieldType { get; set; }
        public string Display_name { get; set; }
        public MessagingItemType ItemType { get; set; }
        /// <summary>
        /// Marks a filter that already has an entry in the tool strip.
        /// </summary>
        public bool isAddedInToolStrip { get; set; }
    }
}
