/*
 * Checks which classes WriterManager accepts as writer factories. The DLL path it is given is this
 * test assembly, so the nested classes here are the candidates. The theory's data shows the rules:
 * a factory reached through an abstract base loads. A subclass of a concrete factory does not
 * load. A class with a matching CreateInstance but no factory base does not load, and a name in
 * the wrong case does not load. A Guid passed through CreateWriterParams comes back from
 * GetWriterID, which proves the parameters reach CreateInstance.
 */
using System;
using TORTEZA.SysMessagingItems;
using TORTEZA.Writer;
using TORTEZA.Writer.SysWriterCommon;
using Xunit;

namespace Tests
{
    /// <summary>
    /// WriterManager loading writer factories, by this test DLL's own path and a class name, through
    /// 012's IWriterFactory.
    /// </summary>
    public class WriterPlumbingTests
    {
        /// <summary>
        /// A writer whose id is the Guid given in CreateWriterParams.p_strPath.
        /// </summary>
        public class PlumbWriter : IWriter
        {
            /// <summary>
            /// Set from the Guid in CreateWriterParams.p_strPath. GetWriterID returns it so the
            /// test can tell which parameters reached CreateInstance.
            /// </summary>
            private readonly Guid m_id;
            public PlumbWriter(Guid p_id) { m_id = p_id; }
            public event ExportSuccess OnExportSuccess;
            public event ExportFailure OnExportFailure;
            public event ExportDriveFull OnExportDriveFull;
            public event ExportFileNameChanged onExportFileNameChanged;
            public void RaiseOnExportSuccess(ItemInfo p_Info) { }
            public void RaiseOnExportFailure(ItemInfo p_Info) { }
            public void RaiseOnExportDriveFull() { }
            public void RaiseOnFileNameChanged(ExportFileInfo p_objEptFileInfo) { }
            public bool AddFolder(Folder p_objFolder) { return true; }
            public bool DiskFullContinue { get; set; }
            public bool AddFolderItems(Folder p_objFolder, GenericMessageItem[] p_objItems) { return true; }
            public bool AddItem(Folder p_objFolder, CreateParams p_objParams) { return true; }
            public bool AddFolderItems(Folder p_objFolder, CreateParams[] p_objParams) { return true; }
            public Guid GetWriterID() { return m_id; }
            public void Release() { }
        }

        /// <summary>
        /// IWriterFactory is a base class here, since CreateInstance is overridden.
        /// </summary>
        public class PlumbFactory : IWriterFactory
        {
            public override IWriter CreateInstance(CreateWriterParams p_objCreateParam)
            {
                // This parses the Guid text written by ToString in GetWriter. For example, Guid
                // "a1…" becomes "a1…-…", and that text becomes the same Guid again.
                return new PlumbWriter(new Guid(p_objCreateParam.p_strPath));
            }
        }

        /// <summary>Derives from the factory base through an abstract class of its own.</summary>
        public abstract class PlumbAbstractBase : IWriterFactory { }
        /// <summary>
        /// The factory base is reached only through PlumbAbstractBase. The theory expects this
        /// class to load.
        /// </summary>
        public class PlumbIndirectFactory : PlumbAbstractBase
        {
            public override IWriter CreateInstance(CreateWriterParams p_objCreateParam) { return new PlumbWriter(Guid.NewGuid()); }
        }

        /// <summary>Derives from a factory that is not abstract.</summary>
        public class PlumbConcreteChild : PlumbFactory { }

        /// <summary>Has CreateInstance but no factory base.</summary>
        public class PlumbNoBase
        {
            public IWriter CreateInstance(CreateWriterParams p_objCreateParam) { return new PlumbWriter(Guid.NewGuid()); }
        }

        /// <summary>
        /// The class name is passed without namespace or outer class, for example "PlumbFactory".
        /// GetWriter returns null for names the theory expects to be rejected.
        /// </summary>
        private static object GetWriter(string p_strClassName, Guid p_id)
        {
            CreateWriterParams l_params = new CreateWriterParams();
            l_params.p_strPath = p_id.ToString();
            return new TORTEZA.WriterManager.WriterManager().GetWriter(
                typeof(WriterPlumbingTests).Assembly.Location, p_strClassName, new object[] { l_params });
        }

        [Fact]
        public void GetWriter_FactoryByName_HandsParamsToCreateInstance()
        {
            Guid l_id = Guid.NewGuid();
            IWriter l_writer = Assert.IsAssignableFrom<IWriter>(GetWriter("PlumbFactory", l_id));
            Assert.Equal(l_id, l_writer.GetWriterID());
        }

        /// <summary>
        /// "plumbfactory" differs from a loadable class only in case. Its expected null shows that
        /// the lookup is case-sensitive.
        /// </summary>
        [Theory]
        [InlineData("PlumbIndirectFactory", true)]
        [InlineData("PlumbConcreteChild", false)]
        [InlineData("PlumbNoBase", false)]
        [InlineData("plumbfactory", false)]
        public void GetWriter_BaseTypeRules(string p_strClassName, bool p_blnLoads)
        {
            // A non-null result means the manager created a writer from that class.
            Assert.Equal(p_blnLoads, GetWriter(p_strClassName, Guid.NewGuid()) != null);
        }
    }
}
