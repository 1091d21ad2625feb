using System;
using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;

namespace PrinoVex.Recovery.PfcFileReader
{
    /// <summary>
    /// Makes the AOL PFC reader, <see cref="PFCReader" />, for a .pfc file.
    /// </summary>
    public class PFCFactoryClass : IReaderFactory2
    {
        public override IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strFileType, string p_strkey)
        {
            return new PFCReader(p_strkey, p_strSourcePath, p_strDestFolderPath);
        }

        public override IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strkey)
        {
            return new PFCReader(p_strkey, p_strSourcePath, p_strDestFolderPath);
        }

        /// <summary>
        /// The PFC reader keeps no saved session (its DeSerialize is not supported), so the file is
        /// read again from its source path.
        /// </summary>
        public override IReader CreateInstance(DeSerialiseParams p_objDeSerialiseParams, string p_strkey)
        {
            return new PFCReader(p_strkey, p_objDeSerialiseParams.m_strSourcePath, p_objDeSerialiseParams.m_strDestinationPath);
        }

        public override IReader2 CreateInstance(CreateParam p_objCreateInstanceParams, string p_strkey)
        {
            return new PFCReader(p_strkey, p_objCreateInstanceParams.m_strSourcePath, p_objCreateInstanceParams.m_strDestinationPath);
        }

        /// <summary>
        /// PFC readers keep no session between readers, so there is none to hand out.
        /// </summary>
        public override object InitialiseSession()
        {
            return null;
        }
    }
}
