// Stand-in for Aspose.Email (Storage.Pst.MapiImportance): no PST type is called in the code base
// beside this enum; it holds the PR_IMPORTANCE values of the MAPI format.
namespace Aspose.Email.Storage.Pst
{
    /// <summary>
    /// Values of the PR_IMPORTANCE property.
    /// </summary>
    public enum MapiImportance
    {
        Low = 0,
        Normal = 1,
        High = 2
    }
}
