using System;
using TORTEZA.MailExaminerCommon;

namespace TORTEZA.Reader.Reader2
{
    /// <summary>
    /// Main factory that handles reader 2 message types (calendar, tasks, contacts, etc.).
    /// </summary>
    public abstract class IReaderFactory2 : IReaderFactory
    {
        /// <summary>
        /// Creates an instance of a IReader2 object.
        /// </summary>
        /// <param name="p_objCreateInstanceParams">Parameters for creating a reader instance.</param>
        /// <param name="p_strkey">Key used to identify an instance of this object.</param>
        /// <returns>IReader2 Object of an instance of this object specified by the key.</returns>
        public abstract IReader2 CreateInstance(CreateParam p_objCreateInstanceParams, string p_strkey);

        /// <summary>
        /// Initialises a new reader session.
        /// </summary>
        /// <returns>Object containged within this reader factory used to maintain reader session information.</returns>
        public abstract Object InitialiseSession();
    }
}
