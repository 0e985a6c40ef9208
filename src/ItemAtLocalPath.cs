namespace VaultLib
{
    /// <summary>
    /// An object at a local path
    /// </summary>
    public class ItemAtLocalPath : VaultHistoryItemBase
    {
        /// <summary>
        /// Unlike VaultTxHistoryItem, this class is not marked Serializable, so it cannot
        /// go through binary serialization as one of its members.
        /// </summary>
        public string LocalPath;   /// the local path
        public string Caption;  /// the caption
        public long VaultID;    /// the vault id
        public string VaultPath;    /// the physical vault path
    }
}
