using System;
using System.IO;

namespace VaultLib
{
    /// <summary>
    /// Transaction item. 
    /// </summary>
    [Serializable]
    public class VaultTxHistoryItem : VaultHistoryItemBase
    {
        /// <summary>
        /// Read this object from input stream
        /// </summary>
        /// <param name="br">target binaryreader</param>
        public static VaultTxHistoryItem Read(BinaryReader br)
        {
            // Built empty, then filled by the base class reader, so the fields come from the
            // stream in whatever order the base Read consumes them.
            VaultTxHistoryItem txItem = new VaultTxHistoryItem();
            ((VaultHistoryItemBase)txItem).Read(br);
            return txItem;
        }
    } 

}
