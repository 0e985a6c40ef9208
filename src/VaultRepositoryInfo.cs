/*
 * Holds summary data for one repository: identifiers, current revision, folder and file counts,
 * sizes, deletion counts, policy flags, status and a default access value, all exposed as plain
 * get/set properties with no validation. Three constructors fill different subsets of the fields,
 * and any field a constructor skips keeps its default of zero, false or null until a setter
 * assigns it.
 */
namespace VaultLib
{
	using System;

	#region Class VaultRepositoryInfo
	/// <summary>
	/// The attribute lets the runtime's serializers copy every protected field, so the type of the
	/// default access field must also be serializable for that to succeed.
	/// </summary>
	[Serializable]
	public class VaultRepositoryInfo
	{
		protected int _nRepID;
		protected string _strRepName;
		protected long _nRevID;
		protected int _nFolderCount;
		protected int _nFileCount;
		protected long _nTreeSize;
		protected long _nDbSize;
		protected int _nDeletedFolderCount;
		protected int _nDeletedFileCount;
		protected bool _bFolderSecurityEnabled;
		/// <summary>
		/// Only the two longer constructors and the setter assign this; it stays zero after the
		/// shorter ones.
		/// </summary>
		protected int _nStatus;
		protected bool _bReqCheckinComments;
		protected bool _bReqExcLocks;
		protected string _strUniqueRepID;
		/// <summary>
		/// Every constructor except the empty one assigns this.
		/// </summary>
		protected long _nRootVersion;
		protected VaultRepositoryAccess _repDefaultAccess;

		/// <summary>
		/// Leaves all fields at their defaults; the object is then filled through the setters.
		/// </summary>
		public VaultRepositoryInfo()
		{
		}

		/// <summary>
		/// Sets identity, revision, policy flags, root version and default access only; folder and
		/// file counts, both sizes, deleted counts and status stay zero.
		/// </summary>
		public VaultRepositoryInfo(int nID, string strUniqueRepID,
			string strName, long nRevID, bool bFolderSecEnabled,
			bool bReqCheckinComments, bool bReqExclusiveLocks,
			long nRootVersion, VaultRepositoryAccess repDefaultAccess)
		{
			_nRepID = nID;
			_strUniqueRepID = strUniqueRepID;
			_strRepName = strName;
			_nRevID = nRevID;
			_bFolderSecurityEnabled = bFolderSecEnabled;
			_bReqCheckinComments = bReqCheckinComments;
			_bReqExcLocks = bReqExclusiveLocks;
			_nRootVersion = nRootVersion;
			_repDefaultAccess = repDefaultAccess;
		}

		/// <summary>
		/// Fills every field. DbSize precedes TreeSize in the parameter list although the fields
		/// are declared the other way round, so callers must pass the database size first.
		/// </summary>
		public VaultRepositoryInfo(int nID, string strUniqueRepID,
			string	strName, long nRevID, int nFolderCount,
			int nFileCount, long nDbSize, long nTreeSize, int nDeletedFolderCount,
			int nDeletedFileCount, bool bFolderSecEnabled,
			bool bReqCheckinComments, bool bReqExclusiveLocks,
			int nStatus, long nRootVersion, VaultRepositoryAccess repDefaultAccess)
		{
			_nRepID = nID;
			_strUniqueRepID = strUniqueRepID;
			_strRepName = strName;
			_nRevID = nRevID;
			_nFolderCount = nFolderCount;
			_nFileCount = nFileCount;
			_bFolderSecurityEnabled = bFolderSecEnabled;
			_bReqCheckinComments = bReqCheckinComments;
			_bReqExcLocks = bReqExclusiveLocks;
			_nStatus = nStatus;
			_nRootVersion = nRootVersion;
			_nDbSize = nDbSize;
			_nTreeSize = nTreeSize;
			_nDeletedFolderCount = nDeletedFolderCount;
			_nDeletedFileCount = nDeletedFileCount;
			_repDefaultAccess = repDefaultAccess;
		}

		/// <summary>
		/// Differs from the full constructor by omitting tree size and deleted counts, so TreeSize,
		/// DeletedFolderCount and DeletedFileCount stay zero while DbSize is set.
		/// </summary>
		public VaultRepositoryInfo(int nID, string strUniqueRepID,
			string strName, long nRevID, int nFolderCount,
			int nFileCount, long nDbSize, bool bFolderSecEnabled,
			bool bReqCheckinComments, bool bReqExclusiveLocks,
			int nStatus, long nRootVersion, VaultRepositoryAccess repDefaultAccess)
		{
			_nRepID = nID;
			_strUniqueRepID = strUniqueRepID;
			_strRepName = strName;
			_nRevID = nRevID;
			_nFolderCount = nFolderCount;
			_nFileCount = nFileCount;
			_nDbSize = nDbSize;
			_bFolderSecurityEnabled = bFolderSecEnabled;
			_bReqCheckinComments = bReqCheckinComments;
			_bReqExcLocks = bReqExclusiveLocks;
			_nStatus = nStatus;
			_nRootVersion = nRootVersion;
			_repDefaultAccess = repDefaultAccess;

		}

		public int RepID
		{
			get { return _nRepID; }
			set { _nRepID = value; }
		}

		public string UniqueRepID
		{
			get { return _strUniqueRepID; }
			set { _strUniqueRepID = value; }
		}

		public string RepName
		{
			get { return _strRepName; }
			set { _strRepName = value; }
		}

		public long RevID
		{
			get { return _nRevID; }
			set { _nRevID = value; }
		}

		public int FolderCount
		{
			get { return _nFolderCount; }
			set { _nFolderCount = value; }
		}

		public int FileCount
		{
			get { return _nFileCount; }
			set { _nFileCount = value; }
		}

		public long TreeSize
		{
			get { return _nTreeSize; }
			set { _nTreeSize = value; }
		}

		public long DbSize
		{
			get { return _nDbSize; }
			set { _nDbSize = value; }
		}

		public int DeletedFileCount
		{
			get { return _nDeletedFileCount; }
			set { _nDeletedFileCount = value; }
		}

		public int DeletedFolderCount
		{
			get { return _nDeletedFolderCount; }
			set { _nDeletedFolderCount = value; }
		}

		public bool FolderSecurityEnabled
		{
			get { return _bFolderSecurityEnabled; }
			set { _bFolderSecurityEnabled = value; }
		}

		public bool RequireCheckInComments
		{
			get { return _bReqCheckinComments; }
			set { _bReqCheckinComments = value; }
		}

		public bool RequireExclusiveLocks
		{
			get { return _bReqExcLocks; }
			set { _bReqExcLocks = value; }
		}

		public int Status
		{
			get { return _nStatus; }
			set { _nStatus = value; }
		}

		public long RootVersion
		{
			get { return _nRootVersion; }
			set { _nRootVersion = value; }
		}

		public VaultRepositoryAccess DefaultRepositoryAccess
		{
			get { return _repDefaultAccess; }
			set { _repDefaultAccess = value; }
		}
	}
	#endregion
}
