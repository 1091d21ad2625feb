/*
 * Lists mailbox file types and export option forms; the add-file browse dialog compares FileType
 * names, ignoring case, with a stored filter string.
 */
namespace RalneLio.Tools.OutlookComponent
{
    enum FileType
    {
        NONE =0,
        PST = 1,
        OST = 2,
        OLM = 3,
        EDB = 4,
        TBB = 5,
        MBX = 6,
        IMM = 7,
        NSF = 8,
        MSG = 9,
        MBOX = 10
    }

    enum enumExportOptionForm
    {
        None = 0,
        ExportOptionView = 1,
        ExportOptionViewMSG = 2,
        ExportOptionViewPDF = 3,
        ExportOptionViewPST_MSG_EML = 4,
        ExportOptionViewPST_MSG_EML_EXCHANGE = 5,
        ExportOptionViewPST_MSG_EML_EXCHANGE_PDF = 6

    }
}
