using System;

namespace VaultLib
{
	/// <summary>
	/// CRC-32 (reflected polynomial 0xEDB88320) folded onto a running value, so that from 0,
	/// chained calls over the parts of a stream give the CRC of the whole.
	/// </summary>
	public class RunningCRC32
	{
		static UInt32[] _table = MakeTable();

		static UInt32[] MakeTable()
		{
			UInt32[] table = new UInt32[256];
			for ( UInt32 n = 0; n < 256; n++ )
			{
				UInt32 c = n;
				for ( int k = 0; k < 8; k++ )
				{
					c = ( c & 1 ) != 0 ? 0xEDB88320 ^ ( c >> 1 ) : c >> 1;
				}
				table[n] = c;
			}
			return table;
		}

		/// <summary>
		/// Folds count bytes of buf, from offset on, into crc.
		/// </summary>
		public void Compute( byte[] buf, UInt64 offset, UInt64 count, ref UInt32 crc )
		{
			UInt32 c = ~crc;
			for ( UInt64 i = offset; i < offset + count; i++ )
			{
				c = _table[( c ^ buf[i] ) & 0xFF] ^ ( c >> 8 );
			}
			crc = ~c;
		}
	}
}
