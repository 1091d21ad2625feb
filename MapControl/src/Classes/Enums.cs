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
        BingHybridMapProvider =3,
        MicrosoftMap = BingMapProvider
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
    /// <summary>
    /// Marker icon; GMapControl turns each into the matching Google marker, none into yellow.
    /// </summary>
    public enum SysMarkerType
    {
        none, arrow, blue, blue_small, blue_dot, blue_pushpin, brown_small, gray_small, green, green_small,
        green_dot, green_pushpin, green_big_go, yellow, yellow_small, yellow_dot, yellow_big_pause, yellow_pushpin,
        lightblue, lightblue_dot, lightblue_pushpin, orange, orange_small, orange_dot, pink, pink_dot, pink_pushpin,
        purple, purple_small, purple_dot, purple_pushpin, red, red_small, red_dot, red_pushpin, red_big_stop,
        black_small, white_small, MarkerSizeLarge
    }

    public enum SysMarkerTooltipMode
    {
        OnMouseOver =0,
        Never =1,
        Always=2
    }
}
