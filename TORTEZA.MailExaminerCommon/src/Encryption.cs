using System.Collections.Generic;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// How an encrypted mail is opened: an S/MIME key file or an OpenPGP key with its password.
    /// </summary>
    public enum EncryptionMethods
    {
        S_MIME,
        Open_PGP
    }

    /// <summary>
    /// The key of one encrypted file: its method, key file and password.
    /// </summary>
    public class decryptionParams
    {
        public EncryptionMethods _enum_encryptoinmethod;
        public string _string_KeyFilePath;
        public string _string_Password;
    }

    /// <summary>
    /// Counts of one export, handed to the export complete and status events.
    /// </summary>
    public class WriterExportInfo
    {
        public uint FailedExpCnt;
        public uint SuccessExpCnt;
        public uint TotalExportCnt;
    }
}
