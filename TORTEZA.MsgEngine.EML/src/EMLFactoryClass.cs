/*
 * Builds EMLReader instances for the reader framework from whichever parameters a caller holds.
 * The path and DeSerialiseParams overloads pass their arguments straight to the matching EMLReader
 * constructor. The CreateParam overload chooses between rebuilding a deserialised reader and
 * opening a source path. Callers of that overload must handle a null result when a file type is
 * given but a path is missing.
 */
using System;
using TORTEZA.Reader;
using TORTEZA.Reader.Reader2;
using TORTEZA.MailExaminerCommon;

namespace TORTEZA.MsgEngine
{
	public class EMLFactoryClass : IReaderFactory2
	{
		public override IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strFileType, string p_strkey)
		{
			// The constructor takes the file type before the destination, so the arguments are
			// reordered here.
			return new EMLReader(p_strSourcePath, p_strFileType, p_strDestFolderPath, p_strkey);
		}

		public override IReader CreateInstance(string p_strSourcePath, string p_strDestFolderPath, string p_strkey)
		{
			// This overload has no file type, so the reader gets null for it.
			return new EMLReader(p_strSourcePath, null, p_strDestFolderPath, p_strkey);
		}

		public override IReader CreateInstance(DeSerialiseParams p_objDeSerialiseParams, string p_strkey)
		{
			return new EMLReader(p_objDeSerialiseParams, p_strkey);
		}

		public override IReader2 CreateInstance(CreateParam p_objCreateInstanceParams, string p_strkey)
		{
			// A deserialise path takes precedence over every other field, whose values are copied
			// into DeSerialiseParams.
			if (!string.IsNullOrEmpty(p_objCreateInstanceParams.m_strDeSerialiseFilePath))
			{
				DeSerialiseParams p_objDeSerialiseParams = default(DeSerialiseParams);
				p_objDeSerialiseParams.m_strDeserialiseFilePath = p_objCreateInstanceParams.m_strDeSerialiseFilePath;
				p_objDeSerialiseParams.m_strSourcePath = p_objCreateInstanceParams.m_strSourcePath;
				p_objDeSerialiseParams.m_strDestinationPath = p_objCreateInstanceParams.m_strDestinationPath;
				p_objDeSerialiseParams.m_strType = p_objCreateInstanceParams.m_strFileType;
				return new EMLReader(p_objDeSerialiseParams, p_strkey);
			}
			// An empty type or "Folder Explorer" skips the path checks and falls through to the
			// last return.
			if (!string.IsNullOrEmpty(p_objCreateInstanceParams.m_strFileType) && !p_objCreateInstanceParams.m_strFileType.Equals("Folder Explorer"))
			{
				if (!string.IsNullOrEmpty(p_objCreateInstanceParams.m_strSourcePath) && !string.IsNullOrEmpty(p_objCreateInstanceParams.m_strDestinationPath))
				{
					return new EMLReader(p_objCreateInstanceParams.m_strSourcePath, p_objCreateInstanceParams.m_strFileType, p_objCreateInstanceParams.m_strDestinationPath, p_strkey);
				}
				return null;
			}
			return new EMLReader(p_objCreateInstanceParams.m_strSourcePath, p_objCreateInstanceParams.m_strFileType, p_objCreateInstanceParams.m_strDestinationPath, p_strkey);
		}

		/// <summary>
		/// EML readers keep no session between readers, so there is none to hand out.
		/// </summary>
		public override object InitialiseSession()
		{
			return null;
		}
	}
}
