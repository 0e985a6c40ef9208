using System;
using System.IO;

namespace VaultLib
{
	/// <summary>
	/// A little library to copy streams in effective buffer sizes.  No need to
	/// copy the whole file into memory...
	/// </summary>
	public class VaultStreamCopy
	{
		public VaultStreamCopy()
		{
		}

		/// <summary>
		/// Copies until Read returns 0, folding each chunk into nCRC before writing it. nCRC is
		/// carried in and out by ref, so several calls can chain one checksum across parts. An
		/// empty input returns 0 and leaves nCRC unchanged.
		/// </summary>
		static public long CopyStream(
			Stream sIn, 
			Stream sOut,
			byte[] buf,
			int nBufSize,
			RunningCRC32 crc,
			ref UInt32 nCRC)
		{

			long lOut = 0;
			int nRead;

			// Checked before the first Read, so a null crc fails without consuming any input.
			if (crc == null)
			{
				throw new ArgumentNullException(
				    "crc",
				    "crc must refer to a valid RunningCRC32 object." );
			}

			// nBufSize must not exceed buf.Length, or Read throws. Only the first nRead bytes of
			// buf are valid on each pass.
			for( nRead = sIn.Read(
			    buf,
			    0,
			    nBufSize );
			     nRead > 0;
			     nRead = sIn.Read(
				 buf,
				 0,
				 nBufSize ) )
			{
				// As we are reading, update the crc for the data we have.
                                crc.Compute( buf, 0, (UInt64)nRead, ref nCRC );
				sOut.Write(buf, 0, nRead); 
				lOut += nRead;
			}
			return lOut;
		}

		/// <summary>
		/// Copy an incoming input stream to an output stream, using a buffer of the 
		/// specified size.  Return the total number of bytes copied.
		/// </summary>
		/// <param name="sIn">Stream to copy from.</param>
		/// <param name="sOut">Stream to write</param>
		/// <param name="nBuf">Buffer size to use for copying.</param>
		static public long CopyStream(
			Stream sIn, 
			Stream sOut,
			int nBuf,
			RunningCRC32 crc,
			ref UInt32 nCRC)
		{
			// A fresh buffer on every call; the overloads taking buf let callers reuse one
			// instead.
			byte[] buf = new byte[nBuf];
			return CopyStream( sIn, sOut, buf, nBuf, crc, ref nCRC );
		}

		/// <summary>
		/// Same loop without a checksum; returns the total bytes written, 0 for an empty input.
		/// </summary>
		static public long CopyStream(
			Stream sIn, 
			Stream sOut,
			byte[] buf,
			int nBufSize
		)
		{

			long lOut = 0;
			int nRead;

			for( nRead = sIn.Read( buf, 0, nBufSize );
			     nRead > 0;
			     nRead = sIn.Read( buf, 0, nBufSize ) )
			{
				sOut.Write( buf, 0, nRead ); 
				lOut += nRead;
			}
			return lOut;
		}

		/// <summary>
		/// Copy an incoming input stream to an output stream, using a buffer of the 
		/// specified size.  Return the total number of bytes copied.
		/// </summary>
		/// <param name="sIn">Stream to copy from.</param>
		/// <param name="sOut">Stream to write</param>
		/// <param name="nBuf">Buffer size to use for copying.</param>
		static public long CopyStream(
			Stream sIn, 
			Stream sOut,
			int nBuf
		)
		{
			byte[] buf = new byte[nBuf];
			return CopyStream( sIn, sOut, buf, nBuf );
		}
	}
}
