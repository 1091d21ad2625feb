/*
 * Numeric codes 1 to 7 naming the failure causes NSFWriterException reports.
 */
namespace TORTEZA.NSFWriter
{
    public enum NSFErrorCode
    {
        SessionNull = 1,
        DatabaseNull = 2,
        DocumentNull = 3,
        VersionNull = 4,
        PathNull = 5,
        ObjectNull = 6,
        NoMatchFound = 7,
    }
}
