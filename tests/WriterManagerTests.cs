/*
 * Checks that GetWriter returns null rather than throwing when the writer DLL file does not exist.
 */
using System.IO;
using Xunit;

namespace Tests
{
    public class WriterManagerTests
    {
        [Fact]
        public void GetWriter_MissingDll_GivesNull()
        {
            var manager = new TORTEZA.WriterManager.WriterManager();
            Assert.Null(manager.GetWriter(Path.Combine(Path.GetTempPath(), "NoSuchWriter.dll"), "NoFactory", new object[0]));
        }
    }
}
