/*
 * Builds MSGReader instances for the reader framework through four CreateInstance overloads. They
 * take direct source, destination and type strings, deserialisation parameters, or a CreateParam
 * bundle that is routed to one of those shapes. Each overload hands the key to MSGReader
 * unchanged, and InitialiseSession returns null.
 */
using System;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.MailExaminerCommon;


namespace TORTEZA.MsgEngine
{
	public class MSGFactoryClass : IReaderFactory2
	{
		public override IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strFileType, string p_strkey)
		{
			// MSGReader takes the file type before the destination, so the arguments are reordered
			// here.
			return new MSGReader(p_strSourcePath, p_strFileType, p_strDestFolderPath, p_strkey);
		}

		public override IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strkey)
		{
			// This is the same as the four-argument path, with a null file type.
			return new MSGReader(p_strSourcePath, null, p_strDestFolderPath, p_strkey);
		}

		public override IReader CreateInstance(DeSerialiseParams p_objDeSerialiseParams, string p_strkey)
		{
			return new MSGReader(p_objDeSerialiseParams, p_strkey);
		}

		public override IReader2 CreateInstance(CreateParam p_objCreateInstanceParams, string p_strkey)
		{
			// A non-empty deserialise path takes priority: its fields are copied into a
			// DeSerialiseParams, and the other checks are skipped.
			if (!string.IsNullOrEmpty(p_objCreateInstanceParams.m_strDeSerialiseFilePath))
			{
				DeSerialiseParams p_objDeSerialiseParams = default(DeSerialiseParams);
				p_objDeSerialiseParams.m_strDeserialiseFilePath = p_objCreateInstanceParams.m_strDeSerialiseFilePath;
				p_objDeSerialiseParams.m_strSourcePath = p_objCreateInstanceParams.m_strSourcePath;
				p_objDeSerialiseParams.m_strDestinationPath = p_objCreateInstanceParams.m_strDestinationPath;
				p_objDeSerialiseParams.m_strType = p_objCreateInstanceParams.m_strFileType;
				return new MSGReader(p_objDeSerialiseParams, p_strkey);
			}
			// For a named type other than "Folder Explorer", both paths must be present or null is
			// returned; an empty type or "Folder Explorer" skips that check and may pass empty
			// paths on.
			if (!string.IsNullOrEmpty(p_objCreateInstanceParams.m_strFileType) && !p_objCreateInstanceParams.m_strFileType.Equals("Folder Explorer"))
			{
				if (string.IsNullOrEmpty(p_objCreateInstanceParams.m_strSourcePath) || string.IsNullOrEmpty(p_objCreateInstanceParams.m_strDestinationPath))
				{
					return null;
				}
				return new MSGReader(p_objCreateInstanceParams.m_strSourcePath, p_objCreateInstanceParams.m_strFileType, p_objCreateInstanceParams.m_strDestinationPath, p_strkey);
			}
			else
			{
				return new MSGReader(p_objCreateInstanceParams.m_strSourcePath, p_objCreateInstanceParams.m_strFileType, p_objCreateInstanceParams.m_strDestinationPath, p_strkey);
			}
		}

		public override object InitialiseSession()
		{
			return null;
		}
	}
}
