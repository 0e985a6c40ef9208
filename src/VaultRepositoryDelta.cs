/*
 * Pairs a base and a target revision number and name with a root folder delta and an array of
 * longs named Shares, as a serializable container. It has no logic: every property reads or writes
 * its field directly, and Root and Shares stay null until assigned.
 */
namespace VaultLib
{
	using System;

	[Serializable]
	public class VaultRepositoryDelta
	{
		protected long _nBaseRevision;
		protected long _nTargetRevision;
		protected string _strBaseName;
		protected string _strTargetName;
		protected VaultFolderDelta _fdRoot = null;
		protected long[] _alShares = null;
		

		public VaultRepositoryDelta()
		{
		}

		public long BaseRevision
		{
			get {return _nBaseRevision;}
			set {_nBaseRevision = value;}
		}

		public long TargetRevision
		{
			get {return _nTargetRevision;}
			set {_nTargetRevision = value;}
		}

		public string BaseName
		{
			get {return _strBaseName;}
			set {_strBaseName = value;}
		}

		public string TargetName
		{
			get {return _strTargetName;}
			set {_strTargetName = value;}
		}

		public VaultFolderDelta Root
		{
			get {return _fdRoot;}
			set {_fdRoot = value;}
		}

		public long[] Shares
		{
			get {return _alShares;}
			set {_alShares = value;}
		}
	}
}
