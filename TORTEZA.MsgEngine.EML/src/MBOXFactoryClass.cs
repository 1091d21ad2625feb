using System;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.MailExaminerCommon;

namespace TORTEZA.MsgEngine
{
	/// <summary>
	/// Factory of the MBOX reader, built as the EML one: a saved session path wins, else the
	/// source and destination make a new reader.
	/// </summary>
	public class MBOXFactoryClass : IReaderFactory2
	{
		public override IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strFileType, string p_strkey)
		{
			return new MBOXReader(p_strSourcePath, p_strFileType, p_strDestFolderPath, p_strkey);
		}

		public override IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strkey)
		{
			return new MBOXReader(p_strSourcePath, null, p_strDestFolderPath, p_strkey);
		}

		public override IReader CreateInstance(DeSerialiseParams p_objDeSerialiseParams, string p_strkey)
		{
			return new MBOXReader(p_objDeSerialiseParams, p_strkey);
		}

		public override IReader2 CreateInstance(CreateParam p_objCreateInstanceParams, string p_strkey)
		{
			if (!string.IsNullOrEmpty(p_objCreateInstanceParams.m_strDeSerialiseFilePath))
			{
				DeSerialiseParams p_objDeSerialiseParams = default(DeSerialiseParams);
				p_objDeSerialiseParams.m_strDeserialiseFilePath = p_objCreateInstanceParams.m_strDeSerialiseFilePath;
				p_objDeSerialiseParams.m_strSourcePath = p_objCreateInstanceParams.m_strSourcePath;
				p_objDeSerialiseParams.m_strDestinationPath = p_objCreateInstanceParams.m_strDestinationPath;
				p_objDeSerialiseParams.m_strType = p_objCreateInstanceParams.m_strFileType;
				return new MBOXReader(p_objDeSerialiseParams, p_strkey);
			}
			// A mailbox file is read into the destination folder, so both are needed.
			if (string.IsNullOrEmpty(p_objCreateInstanceParams.m_strSourcePath) || string.IsNullOrEmpty(p_objCreateInstanceParams.m_strDestinationPath))
			{
				return null;
			}
			return new MBOXReader(p_objCreateInstanceParams.m_strSourcePath, p_objCreateInstanceParams.m_strFileType, p_objCreateInstanceParams.m_strDestinationPath, p_strkey);
		}

		/// <summary>
		/// MBOX readers keep no session between readers, so there is none to hand out.
		/// </summary>
		public override object InitialiseSession()
		{
			return null;
		}
	}
}
