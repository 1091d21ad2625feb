/*
 * An abstract factory turns StorageParams into an IStorageReader, and each subclass decides which
 * reader to build.
 */
using TORTEZA.FileSystemItems;

namespace TORTEZA.Storage
{
    public abstract class IStorageFactory
    {
        #region Methods
        public abstract IStorageReader CreateInstance(StorageParams p_objStorageParams);
        #endregion
    }
}
