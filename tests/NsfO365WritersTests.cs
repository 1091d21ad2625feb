using System;
using System.IO;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The Lotus Notes NSF writer (043), loaded through WriterManager as the program does. No
    /// Notes client is installed here, so its error path is what runs.
    /// </summary>
    public class NsfO365WritersTests
    {
        [Fact]
        public void NsfWriter_WithoutNotesHost_GivesNoWriterAndNoFile()
        {
            string l_strFolder = Path.Combine(Path.GetTempPath(), "nsf_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(l_strFolder);
            NSFWriterParams l_objParams = new NSFWriterParams();
            l_objParams.objMode = Mode.SingleNSF;
            l_objParams.p_strPath = Path.Combine(l_strFolder, "Box");
            string l_strDll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TORTEZA.NSFWriter.dll");
            Assert.True(File.Exists(l_strDll));

            object l_objWriter = new TORTEZA.WriterManager.WriterManager().GetWriter(l_strDll, "TORTEZA.NSFWriter.NSFWriterFactory", new object[] { l_objParams });

            Assert.Null(l_objWriter);
            Assert.Empty(Directory.GetFileSystemEntries(l_strFolder));
        }
    }
}
