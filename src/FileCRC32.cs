using System;

namespace VaultLib
{
	/// <summary>
	/// The CRC-32 of a whole buffer.
	/// </summary>
	public class FileCRC32 : RunningCRC32
	{
		public UInt32 GetCRC( byte[] buf )
		{
			UInt32 crc = 0;
			Compute( buf, 0, (UInt64)buf.Length, ref crc );
			return crc;
		}
	}
}
