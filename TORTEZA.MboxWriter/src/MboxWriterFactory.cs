using System;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;

namespace TORTEZA.MboxWriter
{
    /// <summary>
    /// Creates the MBOX writer that WriterManager loads by this class name.
    /// </summary>
    public class MboxWriterFactory : IWriterFactory
    {
        /// <summary>
        /// Builds an MboxWriterExecution writing beside the path in the create parameters; its
        /// constructor logs its own errors.
        /// </summary>
        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            return new MboxWriterExecution(p_objCreateParam);
        }
    }
}
