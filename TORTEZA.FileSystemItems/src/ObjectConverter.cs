/*
 * Turns an object into one line of text and back. ObjectToString binary-serializes the object and
 * writes "path,typename,hex". StringToObject reads only the hex after the last comma, decodes it
 * with HexStringToByteArray and deserializes it through AllowedTypesBinder. GetSourceFilePath
 * returns the path before the first comma. Empty input gives null or an empty string, and the
 * first two methods swallow errors and return null.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace TORTEZA.FileSystemItems
{
    public class ObjectConverter
    {
        #region Exposed Methods...
        /// <summary>
        /// Converts an object in to a string format.
        /// </summary>
        /// <param name="p_strSourceFilePath"></param>
        /// <param name="p_Object"></param>
        /// <returns></returns>
        public string ObjectToString(string p_strSourceFilePath, object p_Object)
        {
            string strRetString = null;
            string strClassName = null;
            string strTemp = null;
            MemoryStream objMStream = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter objBFormat = null;
            byte[] arrByte = null;
            if (p_Object == null || string.IsNullOrEmpty(p_strSourceFilePath))
                return strRetString;
            try
            {
                // Spaces become %20 so that GetSourceFilePath can restore them: "C:\My
                // Files\a.edb" is stored as "C:\My%20Files\a.edb".
                p_strSourceFilePath = p_strSourceFilePath.Replace(" ", "%20");
                // The lowered full type name is informational only; StringToObject ignores this
                // middle field.
                strClassName = p_Object.GetType().ToString().ToLower();

                objMStream = new MemoryStream();
                objBFormat = new BinaryFormatter();
                objBFormat.Serialize(objMStream, p_Object);
                objMStream.Position = 0;
                arrByte = new byte[objMStream.Length];
                objMStream.Read(arrByte, 0, (int)objMStream.Length);
                // BitConverter.ToString gives pairs such as "0A-FF", and dropping the dashes
                // leaves "0AFF". Hex digits hold no comma, so the last comma always marks where
                // they start.
                strTemp = BitConverter.ToString(arrByte).Replace("-", string.Empty);
                strRetString = p_strSourceFilePath + "," + strClassName + "," + strTemp;
            }
            catch (Exception)
            {

            }
            // Stays null when any step above threw, for example when the object graph holds a type
            // not marked serializable.
            return strRetString;
        }

        /// <summary>
        /// Converts a string in to an object format!
        /// The strinng should be obtained by using the ObjectToString fucntion 
        /// </summary>
        /// <param name="p_String"></param>
        /// <returns></returns>
        public object StringToObject(string p_String)
        {
            string strTemp = null;
            MemoryStream objMStream = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter objBFormat = null;
            byte[] arrByte = null;
            object objRet = null;
            if (string.IsNullOrEmpty(p_String))
                return objRet;
            try
            {
                strTemp = p_String.Substring(p_String.LastIndexOf(",") + 1);
                arrByte = HexStringToByteArray(strTemp);
                objMStream = new MemoryStream(arrByte);
                objBFormat = new BinaryFormatter();
                // The binder checks every type named in the stream before it is created. A
                // rejected type throws, and the catch below returns null.
                objBFormat.Binder = new AllowedTypesBinder();
                objRet = objBFormat.Deserialize(objMStream);
            }
            catch (Exception)
            {
            }
            return objRet;
        }

        /// <summary>
        /// Gets the source file path which can be used to restore the serialized object.  
        /// </summary>
        /// <param name="p_String"></param>
        /// <returns></returns>
        public string GetSourceFilePath(string p_String)
        {
            if (string.IsNullOrEmpty(p_String))
                return string.Empty;
            return p_String.Substring(0, p_String.IndexOf(",")).Replace("%20", " "); ;
        } 
        #endregion

        #region Private methods...
        /// <summary>
        /// Converts a hex string to a byte array
        /// </summary>
        /// <param name="Hex"></param>
        /// <returns></returns>
        private byte[] HexStringToByteArray(string Hex)
        {
            byte[] bytes = new byte[Hex.Length / 2];
            // The table is indexed by the upper-cased character minus '0'. '0' to '9' map to 0 to
            // 9, the seven characters between '9' and 'A' map to zero, and 'A' to 'F' (indexes 17
            // to 22) map to 10 to 15.
            int[] hexValue = new int[] { 0x00, 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07,
                                    0x08, 0x09, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00,
                                    0x00, 0x0A, 0x0B, 0x0C, 0x0D, 0x0E, 0x0F };

            try
            {
                int byteIndex = 0, i = 0;
                for (i = 0; (i < Hex.Length); i += 2)
                {
                    // For "3F", '3' gives index 3 and 'F' gives index 22 and value 15, so (3 << 4)
                    // | 15 = 63. A character outside the table, or an odd trailing one, throws,
                    // and the catch returns the bytes decoded so far with the rest left zero.
                    bytes[byteIndex] = (byte)((hexValue[Char.ToUpper(Hex[i + 0]) - '0'] << 4) |
                                            hexValue[Char.ToUpper(Hex[i + 1]) - '0']);
                    byteIndex++;
                }
            }
            catch { }
            return bytes;
        }
        #endregion

        #region Private classes...
        /// <summary>
        /// Restricts deserialization to the file system item types and simple values.
        /// </summary>
        private sealed class AllowedTypesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolves the exact type named in the stream without throwing when it is not
                // found. An unknown or disallowed type stops deserialization with
                // SerializationException.
                Type objType = Type.GetType(typeName + ", " + assemblyName, false);
                if (objType == null || !IsAllowed(objType))
                    throw new SerializationException("Type is not allowed: " + typeName);
                return objType;
            }

            /// <summary>
            /// Accepts arrays and List&lt;T&gt; only when their element types pass, plus
            /// primitives, enums, string, DateTime, object and any type in SysFile's namespace.
            /// List&lt;long&gt; passes through List&lt;&gt; and long, while Dictionary&lt;string,
            /// long&gt; fails on its generic definition.
            /// </summary>
            private static bool IsAllowed(Type p_Type)
            {
                if (p_Type.IsArray)
                    return IsAllowed(p_Type.GetElementType());
                if (p_Type.IsGenericType)
                {
                    if (p_Type.GetGenericTypeDefinition() != typeof(List<>))
                        return false;
                    foreach (Type objArg in p_Type.GetGenericArguments())
                    {
                        if (!IsAllowed(objArg))
                            return false;
                    }
                    return true;
                }
                if (p_Type.IsPrimitive || p_Type.IsEnum || p_Type == typeof(string) ||
                    p_Type == typeof(DateTime) || p_Type == typeof(object))
                    return true;
                return p_Type.Namespace == typeof(SysFile).Namespace;
            }
        }
        #endregion
    }
}
