/*
 * Serializable request carrying an item's path, object ID and CRC, with slots for the matching
 * object version ID and version number, which start at -1 until filled in.
 */
using System;

namespace VaultLib
{
	[Serializable()]
	public class VaultVersionByCRCRequest
	{
		protected UInt32	_crc;			/* item crc */
		protected Int64		_nObjID;		/* item id */
		/// <summary>
		/// Defaults to an empty string, but the parameterised constructor stores whatever path it
		/// receives, including null.
		/// </summary>
		protected string	_strItemPath=string.Empty;		/* item path */

		/* returned info */
		protected Int64		_nFoundObjVerID=-1;			/* objverid of item */
		protected Int64		_nFoundVersion=-1;				/* version of item */

		public VaultVersionByCRCRequest() 
		{
		}

		/// <summary>
		/// Leaves both found fields at -1.
		/// </summary>
		public VaultVersionByCRCRequest(string strItemPath,Int64 nObjID,UInt32 CRC) 
		{
			_strItemPath=strItemPath;
			_nObjID=nObjID;
			_crc=CRC;
		}

		public UInt32 CRC 
		{
			get 
			{
				return _crc;
			}
			set 
			{
				_crc=value;
			}
		}

		public string ItemPath 
		{
			get 
			{
				return _strItemPath;
			}
			set 
			{
				_strItemPath=value;
			}
		}

		public Int64 ObjID 
		{
			get 
			{
				return _nObjID;
			}
			set 
			{
				_nObjID=value;
			}
		}

		public Int64 FoundObjVerID 
		{
			get 
			{
				return _nFoundObjVerID;
			}
			set 
			{
				_nFoundObjVerID=value;
			}
		}

		public Int64 FoundVersion 
		{
			get 
			{
				return _nFoundVersion;
			}
			set 
			{
				_nFoundVersion=value;
			}
		}

	}
}
