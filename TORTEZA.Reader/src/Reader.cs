/*
 * Declares an abstract factory whose subclasses build IReader instances from a source path and
 * destination folder, or from deserialisation parameters, with every overload also taking a key
 * string.
 */
using TORTEZA.MailExaminerCommon;

namespace TORTEZA.Reader
{
    public abstract class IReaderFactory
    {
        //Methods.
        public abstract IReader CreateInstance(
            string p_strSourcePath
            , string p_strDestFolderPath
            , string p_strFileType
            , string p_strKey);
        /// <summary>
        /// Same inputs as the overload above, minus the file type argument.
        /// </summary>
        public abstract IReader CreateInstance(
            string p_strSourcePath
            , string p_strDestFolderPath
            , string p_strKey);

        //Deserialise.
        public abstract IReader CreateInstance(DeSerialiseParams p_objDeSerialiseParams, string p_strKey);
    }
    public sealed class Message
    {
        public const string CHECK = "{01B5D572-D8B6-4ae0-95A2-01AA812F54B4}";
    }
}
