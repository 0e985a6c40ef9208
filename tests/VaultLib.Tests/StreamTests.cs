/*
 * Tests stream headers and buffered copying: a written header reads back its values, a damaged or
 * short header fails, and copies reproduce their input while folding it into a CRC-32 that can be
 * chained across calls.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace VaultLib.Tests
{
	public class StreamTests
	{
		[Fact]
		public void HeaderReadsBackWhatWasWritten()
		{
			MemoryStream s = new MemoryStream();
			new VaultStreamHeader(12345, "token", 2, 3).WriteToStream(s);
			// This header takes 84 bytes, so the 82-byte stream below is cut short.
			Assert.Equal(84, s.Length);

			s.Position = 0;
			VaultStreamHeader h = new VaultStreamHeader();
			h.ReadFromStream(s);
			Assert.Equal(12345, h.DataSizeBytes);
			Assert.Equal("token", h.FileToken);
			Assert.Equal(2, h.PartNumber);
			Assert.Equal(3, h.TotalParts);
		}

		[Fact]
		public void DamagedOrShortHeaderThrows()
		{
			MemoryStream s = new MemoryStream();
			new VaultStreamHeader(12345, "token", 2, 3).WriteToStream(s);
			byte[] bytes = s.ToArray();
			// A single flipped bit at offset 20 is enough for ReadFromStream to reject the header.
			bytes[20] ^= 1;
			Exception e = Assert.Throws<Exception>(() => new VaultStreamHeader().ReadFromStream(new MemoryStream(bytes)));
			Assert.Contains("does not match", e.Message);

			Assert.Throws<EndOfStreamException>(() => new VaultStreamHeader().ReadFromStream(new MemoryStream(bytes, 0, 82)));
		}

		[Fact]
		public void CopyFoldsBytesIntoChainedCRC()
		{
			byte[] data = Encoding.ASCII.GetBytes("123456789");
			MemoryStream sOut = new MemoryStream();
			UInt32 nCRC = 0;
			Assert.Equal(9, VaultStreamCopy.CopyStream(new MemoryStream(data), sOut, 4, new RunningCRC32(), ref nCRC));
			Assert.Equal(data, sOut.ToArray());
			// 0xCBF43926 is the standard CRC-32 check value for the ASCII text 123456789, reached
			// here through reads of 4, 4 and 1 bytes.
			Assert.Equal(0xCBF43926u, nCRC);

			nCRC = 0;
			byte[] buf = new byte[16];
			// Folding bytes 0-4 and then 5-8 into the same nCRC gives the one-pass value, because
			// Compute continues from the running CRC.
			VaultStreamCopy.CopyStream(new MemoryStream(data, 0, 5), Stream.Null, buf, 16, new RunningCRC32(), ref nCRC);
			VaultStreamCopy.CopyStream(new MemoryStream(data, 5, 4), Stream.Null, buf, 16, new RunningCRC32(), ref nCRC);
			Assert.Equal(0xCBF43926u, nCRC);
		}

		[Fact]
		public void CopyWithoutCRCCopiesEveryByte()
		{
			byte[] data = Encoding.ASCII.GetBytes("123456789");
			MemoryStream sOut = new MemoryStream();
			Assert.Equal(9, VaultStreamCopy.CopyStream(new MemoryStream(data), sOut, 4));
			Assert.Equal(data, sOut.ToArray());
		}

		[Fact]
		public void CopyWithNullCRCThrowsBeforeReading()
		{
			MemoryStream sIn = new MemoryStream(new byte[9]);
			UInt32 nCRC = 0;
			Assert.Throws<ArgumentNullException>(() => VaultStreamCopy.CopyStream(sIn, Stream.Null, 4, null, ref nCRC));
			Assert.Equal(0, sIn.Position);
		}
	}
}
