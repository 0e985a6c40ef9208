using System;
using System.IO;

namespace VaultLib
{
    /// <summary>
    /// An object at a local path
    /// </summary>
    public class ItemAtLocalPath : VaultHistoryItemBase
    {
        /// <summary>
        /// Unlike the transaction record below, this class is not marked Serializable, so it cannot
        /// go through binary serialization as one of its members.
        /// </summary>
        public string LocalPath;   /// the local path
        public string Caption;  /// the caption
        public long VaultID;    /// the vault id
        public string VaultPath;    /// the physical vault path
    }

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
