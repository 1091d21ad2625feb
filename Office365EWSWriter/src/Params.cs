using System;
using Microsoft.Exchange.WebServices.Data;
using TORTEZA.SysMessagingItems;

namespace Office365EWSWriter
{
    /// <summary>
    /// One of the writer's two work slots: the service it writes with and the folder and item
    /// handed to the thread pool.
    /// </summary>
    public class ThreadParams
    {
        public ExchangeService f_objExchangeService;
        public TORTEZA.SysMessagingItems.Folder f_Folder;
        public TORTEZA.Writer.CreateParams f_objCreateParams;
        public bool IsProcessing;
    }

    /// <summary>
    /// A failed item kept on disk (binary serialized) for a later retry: the item, its folder
    /// and the bytes of its temporary EML file.
    /// </summary>
    [Serializable]
    public class SerializeParams
    {
        public GenericMessageItem GenericMessageItem;
        public TORTEZA.SysMessagingItems.Folder SysFolderObj;
        public byte[] TempEmlBytes;
    }
}
