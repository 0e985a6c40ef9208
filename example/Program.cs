using System;
using System.IO;
using System.Text.RegularExpressions;
using VaultLib;

namespace Example
{
	/// <summary>
	/// Frames a file with a stream header, copies it with a running CRC-32, reads the header
	/// back and matches the file's name against a wildcard.
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			string strFile = args[0];
			string strName = Path.GetFileName(strFile);
			MemoryStream s = new MemoryStream();
			UInt32 nCRC = 0;

			using (FileStream sIn = File.OpenRead(strFile))
			{
				new VaultStreamHeader(sIn.Length, strName, 1, 1).WriteToStream(s);
				VaultStreamCopy.CopyStream(sIn, s, 4096, new RunningCRC32(), ref nCRC);
			}

			s.Position = 0;
			VaultStreamHeader header = new VaultStreamHeader();
			header.ReadFromStream(s);
			Console.WriteLine("token: {0}", header.FileToken);
			Console.WriteLine("size: {0}", header.DataSizeBytes);
			Console.WriteLine("part: {0} of {1}", header.PartNumber, header.TotalParts);
			Console.WriteLine("crc: {0:X8}", nCRC);

			string strRegex = new Wildcard(args[1]).ToRegex(true);
			Console.WriteLine("regex: {0}", strRegex);
			Console.WriteLine("matches: {0}", Regex.IsMatch(strName, strRegex));
		}
	}
}
