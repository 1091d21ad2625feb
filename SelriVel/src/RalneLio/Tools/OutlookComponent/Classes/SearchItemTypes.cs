using System;

namespace RalneLio.Tools.OutlookComponent.Classes
{
    // Moved down from 045's CommonStructures.cs: 039's search UI and 045's search both use them,
    // and 045 references 039.
    [Serializable()]
    public enum MessagingItemType
    {
        MAIL, CONTACTITEM, ATTACHMENT, NONE
    }
    
    [Serializable()]
    public enum FilterType
    {
        None, Global
    }
}
