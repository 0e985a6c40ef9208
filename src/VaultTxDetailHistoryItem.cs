using System;

namespace VaultLib
{
    [Serializable]
    public class VaultTxDetailHistoryItem : VaultHistoryItemBase
    {
        protected int           _nTxItem    = 0;
        protected int           _nRequestType = 0;
        protected ushort        _nObjectType = 0;
        protected long _nOtherObjID   = 0;
        protected long _nOtherObjVersion  = 0;
        protected long _nOtherObjVerID    = 0;
        /// <summary>
        /// Each Clear call takes a fresh value from EmptyDate rather than sharing one stored
        /// instance.
        /// </summary>
        protected VaultDateTime _dtModDate  = VaultDate.EmptyDate();
        protected int           _nMergeable = -1;
        protected int           _nEOL       = 1;
        protected string        _strItemPath1 = string.Empty;
        protected string        _strItemPath2 = string.Empty;
        /// <summary>
        /// Left null until it is assigned; the setter stores the caller's array reference, not a
        /// copy.
        /// </summary>
        protected VaultTxHistoryItem[] _histItems;

        /// <summary>
        /// The transaction number this item belongs to
        /// </summary>
        public int TxItem
        { 
            get { return _nTxItem; }
            set { _nTxItem = value; }
        }
        /// <summary>
        /// Request Type
        /// </summary>
        public int RequestType
        {
            get { return _nRequestType; }
            set { _nRequestType = value; }
        }
        /// <summary>
        /// The object type 
        /// </summary>
        public ushort ObjectType
        {
            get { return _nObjectType; }
            set { _nObjectType = value; }
        }
        /// <summary>
        /// The other object's id
        /// </summary>
        public long OtherID
        {
            get { return _nOtherObjID; }
            set { _nOtherObjID = value; }
        }
        /// <summary>
        /// The other object's version
        /// </summary>
        public long OtherVersion
        {
            get { return _nOtherObjVersion; }
            set { _nOtherObjVersion = value; }
        }
        /// <summary>
        /// The other object's verid
        /// </summary>
        public long OtherObjVerID
        {
            get { return _nOtherObjVerID; }
            set { _nOtherObjVerID = value; }
        }
        /// <summary>
        /// The date this transaction executed
        /// </summary>
        public VaultDateTime ModDate
        {
            get { return _dtModDate; }
            set { _dtModDate = value; }
        }
        /// <summary>
        /// Whether the item is mergeable
        /// </summary>
        public int Mergeable
        {
            get { return _nMergeable; }
            set { _nMergeable = value; }
        }
        /// <summary>
        /// End of Line
        /// </summary>
        public int EOL
        {
            get { return _nEOL; }
            set { _nEOL = value; }
        }
        /// <summary>
        /// the physical path of item 1
        /// </summary>
        public string ItemPath1
        {
            get { return _strItemPath1; }
            set { _strItemPath1 = value;}
        }
        /// <summary>
        /// The physical path of the item 2
        /// </summary>
        public string ItemPath2
        {
            get { return _strItemPath2; }
            set { _strItemPath2 = value;}
        }
        /// <summary>
        /// Subtransactions
        /// </summary>
        public VaultTxHistoryItem[] HistoryItems
        {
            get { return _histItems; }
            set { _histItems = value;}
        }
        /// <summary>
        /// Reset to be empty
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            // The base fields are reset first, then every field declared here is set back to its
            // initializer value, so a cleared object equals a freshly built one.
            _nRequestType = _nTxItem = 0;
            _strItemPath1 = _strItemPath2 = string.Empty;
            _nObjectType = 0;
            _nOtherObjID = _nOtherObjVersion = _nOtherObjVerID = 0;
            _dtModDate = VaultDate.EmptyDate();
            // Mergeable starts at -1, not 0, so the default differs from an explicit zero value;
            // Clear restores the same -1 the field initializer uses.
            _nMergeable = -1;
            // EOL defaults to 1, not 0; Clear must keep this in step with the field initializer so
            // a cleared item matches a new one.
            _nEOL = 1;
            // Cleared to null, not to an empty array, so callers of HistoryItems must check for
            // null both after Clear and on a new object.
            _histItems = null;
        }
    } //class VaultTxDetailHistoryItem
}
