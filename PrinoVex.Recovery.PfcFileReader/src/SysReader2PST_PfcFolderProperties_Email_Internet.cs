namespace PrinoVex.Recovery.PfcFileReader
{
    /// <summary>
    /// Node identifiers of a PFC mail's first ("AOLH") block, as readFirstNodeRSBlock reads
    /// them; the values are the ones its cases name.
    /// </summary>
    internal enum SysReader2PST_PfcFolderProperties_Email_Internet : short
    {
        PACKED_CONTENTS_HEADER_OF_MAIL = 1,
        NUMBER_OF_SUBRECORDS = 2,
        HOLDS_SAME_MagicPattern_AS_ENVELOP = 3,
        DATE_TIME = 5,
        FROM = 6,
        TO = 7,
        CC = 8,
        BCC = 9,
        SUBJECT = 10,
        PGP_RELATED_15 = 15,
        REPLY_TO = 16,
        RECEIPENTS = 17,
        INFO_ABOUT_MESSAGE = 18,
        COUNT_TO = 19,
        COUNT_CC = 20,
        EMBEDDED_PICTURE = 22,
        DATE_TIME_OF_MAIL = 24
    }
}
