using System;

namespace TORTEZA.MailExaminerCommon
{
    /// <summary>
    /// Parameters of IReaderFactory2.CreateInstance; a set m_strDeSerialiseFilePath restores a
    /// saved reader instead of opening m_strSourcePath.
    /// </summary>
    public struct CreateParam
    {
        public string m_strSourcePath;
        public string m_strDestinationPath;
        public string m_strFileType;
        public string m_strDeSerialiseFilePath;
    }

    /// <summary>
    /// Parameters of the factory overload that rebuilds a reader from the file its Serialize wrote.
    /// </summary>
    public struct DeSerialiseParams
    {
        public string m_strDeserialiseFilePath;
        public string m_strSourcePath;
        public string m_strDestinationPath;
        public string m_strType;
    }

    /// <summary>
    /// Details of the custodian of the searched file, handed to a writer with CreateParams.
    /// </summary>
    [Serializable]
    public class CustodianDetails
    {
    }

    /// <summary>
    /// Folder where the readers put the temporary mail, item and attachment files; one static
    /// value for the process, null until a reader sets it.
    /// </summary>
    public class MessageClass
    {
        private static string tempMailPath;

        public static string TempMailPath
        {
            get
            {
                return tempMailPath;
            }
            set
            {
                tempMailPath = value;
            }
        }
    }
}
