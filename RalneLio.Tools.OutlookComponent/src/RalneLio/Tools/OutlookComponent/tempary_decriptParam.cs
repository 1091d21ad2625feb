namespace RalneLio.Tools.OutlookComponent
{/// <summary>
/// Class to handle temporary decript params
/// </summary>
    class tempary_decriptParam
    {
        /// <summary>
        /// The key file path or password is used depending on this value.
        /// </summary>
        internal TORTEZA.MailExaminerCommon.EncryptionMethods m_EncryptionType;
        internal string m_KeyFilePath;
        internal string m_Password;

    }
}
