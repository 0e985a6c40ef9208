using System;
using System.IO;

namespace VaultLib
{
	/// <summary>
	/// The fields that every history entry shares.
	/// </summary>
	[Serializable]
	public class VaultHistoryItemBase
	{
		protected long _nID = 0;
		protected string _strName = string.Empty;
		protected long _nVersion = 0;
		protected long _nTxID = 0;
		protected DateTime _dtTxDate = VaultDate.EmptyDateTime();
		protected string _strUserLogin = string.Empty;
		protected string _strComment = string.Empty;

		public long ID
		{
			get { return _nID; }
			set { _nID = value; }
		}

		public string Name
		{
			get { return _strName; }
			set { _strName = value; }
		}

		public long Version
		{
			get { return _nVersion; }
			set { _nVersion = value; }
		}

		public long TxID
		{
			get { return _nTxID; }
			set { _nTxID = value; }
		}

		public DateTime TxDate
		{
			get { return _dtTxDate; }
			set { _dtTxDate = value; }
		}

		public string UserLogin
		{
			get { return _strUserLogin; }
			set { _strUserLogin = value; }
		}

		public string Comment
		{
			get { return _strComment; }
			set { _strComment = value; }
		}

		/// <summary>
		/// Reset to be empty
		/// </summary>
		public virtual void Clear()
		{
			_nID = _nVersion = _nTxID = 0;
			_strName = _strUserLogin = _strComment = string.Empty;
			_dtTxDate = VaultDate.EmptyDateTime();
		}

		/// <summary>
		/// Reads ID, Name, Version, TxID, TxDate (as Int64 ticks), UserLogin and Comment, in that
		/// order; longs as Int64 and strings as BinaryReader strings.
		/// </summary>
		/// <param name="br">source binaryreader</param>
		public void Read(BinaryReader br)
		{
			_nID = br.ReadInt64();
			_strName = br.ReadString();
			_nVersion = br.ReadInt64();
			_nTxID = br.ReadInt64();
			_dtTxDate = new DateTime(br.ReadInt64());
			_strUserLogin = br.ReadString();
			_strComment = br.ReadString();
		}
	}
}
