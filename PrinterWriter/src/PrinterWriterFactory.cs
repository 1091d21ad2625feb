/*
 * Factory returning a new Printer built with its parameterless constructor, so printer settings
 * arrive later through AddItem. A constructor exception yields null instead of propagating.
 */
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using System;

namespace PrinterWriter
{
    /// <summary>
    /// This factory class creates an instance of PrinterWriter.
    /// </summary>
    internal class PrinterWriterFactory : IWriterFactory
    {
        #region IWriterFactory Members

        public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
        {
            Printer objPrinter = null;
            try
            {
               
                objPrinter = new Printer();
            }
            catch (Exception)
            {

            }
            return objPrinter;
        }

        #endregion
    }
}
