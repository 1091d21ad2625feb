namespace MapControl.Classes
{
    internal class Enums
    {
    }

    /// <summary>
    /// The numeric values are fixed so that stored or compared codes keep their meaning.
    /// </summary>
    public enum OperationStatus
    {
        Successful = 0,
        Failed = 1,
        AlreadyPresent = 2,
    }
    
    /// <summary>
    /// The values are explicit, so reordering the names does not change the numbers.
    /// </summary>
    public enum SysMapProvider
    {
        GoogleMap =0,
        BingMapProvider = 1,
        OpenStreetMapQuestHybrid =2,
        BingHybridMapProvider =3
    }

    public enum SysAccessMode
    {
        ServerOnly = 0,
        ServerAndCache = 1,
        CacheOnly = 2
    }

    /// <summary>
    /// The zero value, OnMouseOver, is what an unset field holds.
    /// </summary>
    public enum SysMarkerTooltipMode
    {
        OnMouseOver =0,
        Never =1,
        Always=2
    }
}
