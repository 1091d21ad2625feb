/*
 * Defines an internal enum of naming options whose members get consecutive integer values from 0
 * to 23.
 */
namespace RalneLio.Tools.OutlookComponent
{
    enum NamingConvention
    {
        /// <summary>
        /// Subject is 0, so it is also the value of an unset field of this type; each later member
        /// is one more than the previous, e.g. AutoIncrement is 7 and SHA256 is 23.
        /// </summary>
        Subject=0,
        Subject_Date_DD_MM_YYYY,
        From_Subject_Date_YYYY_MM_DD,
        Date_DD_MM_YYYY_From_Subject,
        Date_YYYY_MM_DD_From_Subject,
        Date_MM_DD_YYYY_Subject_From,
        Date_YYYY_MM_DD_Subject,
        AutoIncrement,
        Subject_Date_DD_MM_YYYY_HH_MM_SS,
        From_Subject_Date_YYYY_MM_DD_HH_MM_SS,
        Date_DD_MM_YYYY_HH_MM_SS_From_Subject,
        Date_YYYY_MM_DD_HH_MM_SS_From_Subject,
        Date_MM_DD_YYYY_HH_MM_SS_Subject_From,
        Date_YYYY_MM_DD_HH_MM_SS_Subject,
        /// <summary>
        /// Inserting or reordering members shifts the numbers of all members after that point.
        /// </summary>
        From_To_CC,
        MD5,
        Same_as_Source_File,
        Date_YYYY_MM_DD_HH_MM_SS_To,
        Date_YYYY_MM_DD_HH_MM_SS_From,
        Date_YYYY_MM_DD_HH_MM_SS_CC,
        Date_YYYY_MM_DD_HH_MM_SS,
        Date_YYYY_MM_DD_HH_MM_SS_From_To_CC,
        SHA1,
        SHA256
}
}
