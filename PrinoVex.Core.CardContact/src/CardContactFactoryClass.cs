/*
 * Creates vCard readers for the reader framework. Every path-based overload goes through
 * CreateReader, which packs source and destination into a DeSerialiseParams and also sets the new
 * manager's destination folder. The DeSerialiseParams overload instead hands the caller's
 * parameters straight to the manager.
 */
using TORTEZA.MailExaminerCommon;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;

namespace PrinoVex.Core.CardContact
{
    /// <summary>
    /// Makes the vCard reader, <see cref="CardContactManager" />, for a .vcf file.
    /// </summary>
    public class CardContactFactoryClass : IReaderFactory2
    {
        /// <summary>
        /// The file type is not read, so a vCard reader is made for any type passed.
        /// </summary>
        public override IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strFileType, string p_strkey)
        {
            return CreateReader(p_strSourcePath, p_strDestFolderPath, p_strkey);
        }

        public override IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strkey)
        {
            return CreateReader(p_strSourcePath, p_strDestFolderPath, p_strkey);
        }

        public override IReader CreateInstance(DeSerialiseParams p_objDeSerialiseParams, string p_strkey)
        {
            return new CardContactManager(p_objDeSerialiseParams, p_strkey);
        }

        public override IReader2 CreateInstance(CreateParam p_objCreateInstanceParams, string p_strkey)
        {
            // Only the source and destination paths are read from CreateParam.
            return CreateReader(p_objCreateInstanceParams.m_strSourcePath, p_objCreateInstanceParams.m_strDestinationPath, p_strkey);
        }

        /// <summary>
        /// vCard readers keep no session between readers, so there is none to hand out.
        /// </summary>
        public override object InitialiseSession()
        {
            return null;
        }

        private static CardContactManager CreateReader(string p_strSourcePath, string p_strDestFolderPath, string p_strkey)
        {
            DeSerialiseParams l_params = default(DeSerialiseParams);
            l_params.m_strSourcePath = p_strSourcePath;
            l_params.m_strDestinationPath = p_strDestFolderPath;
            CardContactManager l_reader = new CardContactManager(l_params, p_strkey);
            // Unlike readers from the DeSerialiseParams overload, readers made here also have this
            // field set directly.
            l_reader.m_strDestFolderPath = p_strDestFolderPath;
            return l_reader;
        }
    }
}
