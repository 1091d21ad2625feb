using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Logger;

namespace RalneLio.Tools.OutlookComponent
{
    /// <summary>
    /// Turns a serializable object into a string and back, so that it can be handed to a scan
    /// through ViewManager.m_CmdArgs.
    /// </summary>
    internal class ObjectConverter
    {
        private ExceptionLogger LogObj = new ExceptionLogger("ObjectConverter");

        /// <summary>
        /// Base64 text of the binary-serialized object; null when it cannot be serialized.
        /// </summary>
        /// <param name="p_strSourcePath">Source file the object belongs to (named in the log)</param>
        /// <param name="p_obj">Object to convert</param>
        internal string ObjectToString(string p_strSourcePath, object p_obj)
        {
            try
            {
                using (MemoryStream l_Stream = new MemoryStream())
                {
                    new BinaryFormatter().Serialize(l_Stream, p_obj);
                    return Convert.ToBase64String(l_Stream.ToArray());
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError("ObjectConverter", "ObjectToString " + p_strSourcePath, f_ex);
            }
            return null;
        }

        /// <summary>
        /// Object back from the text of ObjectToString; null for an empty or bad text.
        /// </summary>
        internal object StringToObject(string p_strObject)
        {
            try
            {
                if (!string.IsNullOrEmpty(p_strObject))
                {
                    using (MemoryStream l_Stream = new MemoryStream(Convert.FromBase64String(p_strObject)))
                    {
                        return new BinaryFormatter().Deserialize(l_Stream);
                    }
                }
            }
            catch (Exception f_ex)
            {
                LogObj.LogError("ObjectConverter", "StringToObject", f_ex);
            }
            return null;
        }
    }
}
