using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace VaultLib
{
	/// <summary>
	/// This class encapsulates a small header written to a stream as
	/// a protocol for serializing instances.
	/// </summary>
	public class VaultStreamHeader
	{
		static FileCRC32 _crc = new FileCRC32();

		long _dataSizeBytes;
		string _fileToken = String.Empty;
		int _partNumber;
		int _totalParts;

		/// <summary>
		/// Computed once and cached. 8 + 4 + 4 + 64 + 4 = 84 bytes: an 80-byte body followed by a
		/// 4-byte CRC.
		/// </summary>
		int HeaderSize
		{
			get
			{
				if ( _headerSize == -1 )
				{
					_headerSize = _size_dataSizeBytes +
						_size_partNumber +
						_size_totalParts +
						_size_fileToken +
						_size_crc;
				}
				return _headerSize;
			}
		}

		int _size_dataSizeBytes = Marshal.SizeOf( typeof( long ) );
		int _size_partNumber = Marshal.SizeOf( typeof( int ) );
		int _size_totalParts = Marshal.SizeOf( typeof( int ) );
		/// <summary>
		/// Fixed width of the token field. Shorter tokens are space-padded; a token longer than 64
		/// ASCII bytes makes GetBytes throw when writing.
		/// </summary>
		int _size_fileToken = 64;
		int _size_crc = Marshal.SizeOf( typeof( UInt32 ) );
		int _headerSize = -1;

		//
		// Constructors

		public VaultStreamHeader()
		{
		}

		public VaultStreamHeader( long dataSizeBytes, string fileToken, int nPartNumber, int nTotalParts )
		{
			_dataSizeBytes = dataSizeBytes;
			_fileToken = fileToken;
			_partNumber = nPartNumber;
			_totalParts = nTotalParts;
		}

		public long DataSizeBytes
		{
			get
			{
				return _dataSizeBytes;
			}

			set
			{
				_dataSizeBytes = value;
			}
		}

		public int PartNumber
		{
			get
			{
				return _partNumber;
			}

			set
			{
				_partNumber = value;
			}
		}

		public int TotalParts
		{
			get
			{
				return _totalParts;
			}

			set
			{
				_totalParts = value;
			}
		}

		public string FileToken
		{
			get
			{
				return _fileToken;
			}

			set
			{
				_fileToken = value;
			}
		}

		/// <summary>
		/// Read precisely the specified number of bytes, as from a socket connection - you
		/// might or might not get what you are looking for...
		/// </summary>
		/// <param name="s">A stream to read from...</param>
		/// <param name="buffer">Buffer to store the bytes read into.</param>
		/// <param name="offset">Offset into the buffer to begin storing the read bytes.</param>
		/// <param name="count">Number of bytes to read into the buffer.</param>
		/// <returns>Total number of bytes read from the stream, should equal count or an
		/// exception is thrown.</returns>
		private int ReadBytes( Stream s, byte[] buffer, int offset, int count )
		{
			int totalRead = 0;
			int numRead = 0;

			do
			{
				numRead = s.Read( buffer, offset + totalRead, count - totalRead );
				if ( numRead <= 0 )
				{
					throw new EndOfStreamException();
				}
				totalRead += numRead;
			} while ( totalRead < count );
			return totalRead;
		}

		/// <summary>
		/// Writes the 80-byte body (size, part, total, token), then the CRC of exactly those bytes.
		/// ReadFromStream relies on this field order and on BinaryWriter's little-endian layout.
		/// </summary>
		public void WriteToStream( Stream s )
		{
			byte[] buf = null;
			//
			// Streams are forward only worth a damn,  so we're going to write the
			// entire header to a byte stream, then write it out again to this target
			// stream...
			MemoryStream headerMem = new MemoryStream();
			BinaryWriter headerWrite = new BinaryWriter( headerMem );
			headerWrite.Write( _dataSizeBytes );
			headerWrite.Write( _partNumber );
			headerWrite.Write( _totalParts );

			buf = new byte[_size_fileToken];
			// Pre-fill with spaces (32) so unused token bytes are padding that ReadFromStream
			// trims off.
			for ( int j = 0; j < buf.Length; j++ )
			{
				buf[j] = 32;
			}

			// Characters outside ASCII are encoded as '?', so such a token does not read back the
			// same.
			Encoding.ASCII.GetBytes( _fileToken, 0, _fileToken.Length, buf, 0 );
			headerWrite.Write( buf );

			headerMem.Seek( 0, SeekOrigin.Begin );
			buf = new byte[headerMem.Length];
			// The flush must happen before the Read below, or bytes still buffered in the writer
			// would be missing from buf.
			headerWrite.Flush();
			headerMem.Read( buf, 0, (int)headerMem.Length );

			s.Write( buf, 0, buf.Length );

			//
			// -- we've got the header clear buffer - compute the CRC for it, and store that as well...

			UInt32 bufCRC = _crc.GetCRC( buf );	
			// The CRC goes out as its own 4 bytes after the body and is not itself covered by the
			// checksum.
			buf = new byte[_size_crc];
			MemoryStream crcStrm = new MemoryStream();
			BinaryWriter bwCRC = new BinaryWriter( crcStrm );
			bwCRC.Write( bufCRC );
			bwCRC.Flush();
	
			crcStrm.Seek( 0, SeekOrigin.Begin );
			crcStrm.Read( buf, 0, _size_crc );

			s.Write( buf, 0, _size_crc );
		}

		public void ReadFromStream( Stream s )
		{
			// Reads only the 80-byte body first, so the CRC can be computed over the same bytes
			// the writer hashed.
			byte[] buf = new byte[HeaderSize - _size_crc];

			ReadBytes( s, buf, 0, HeaderSize - _size_crc );
	
			//
			// --  blit the header portion into the header...

			MemoryStream headerMem = new MemoryStream( buf );
			BinaryReader headerRead = new BinaryReader( headerMem );

			_dataSizeBytes = headerRead.ReadInt64();
			_partNumber = headerRead.ReadInt32();
			_totalParts = headerRead.ReadInt32();

			byte[] tmp = headerRead.ReadBytes( _size_fileToken );
			// Trim removes the space padding, along with any leading or trailing spaces in the
			// token itself.
			_fileToken = Encoding.ASCII.GetString( tmp, 0, _size_fileToken ) .Trim();

			
			//
			// -- read the CRC value stored after the header.
			UInt32 bufCRC = 0;
			byte[] crcBuf = new byte[_size_crc]; 
			ReadBytes( s, crcBuf, 0, _size_crc );
			MemoryStream crcStrm = new MemoryStream(crcBuf);
			BinaryReader brCRC = new BinaryReader( crcStrm );
			bufCRC = brCRC.ReadUInt32();

			//
			// -- We've got our fields populated, recompute the CRC for the header,
			// and check it against the value we just recovered from the stream...
			UInt32 headerCRC = _crc.GetCRC( buf );
			// A mismatch throws only after the fields have been assigned, so this instance is left
			// holding the unverified values.
			if ( bufCRC != headerCRC )
			{
				string sExcept = string.Format( "CRC value in header {0} does not match computed CRC value {1}!",
				     bufCRC, headerCRC );
				throw new System.Exception( sExcept );
			}
		}
	}
}
