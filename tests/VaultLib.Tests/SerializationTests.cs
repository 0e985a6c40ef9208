/*
 * Round-trips library records through BinaryFormatter and checks that field values, arrays, nested
 * objects and an enum survive; any type in the graph that is not marked Serializable would make
 * Serialize throw.
 */
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace VaultLib.Tests
{
	public class SerializationTests
	{
		/// <summary>
		/// Serializes the value into memory, rewinds and deserializes, so the result is a separate
		/// object built only from the serialized bytes.
		/// </summary>
		static T RoundTrip<T>(T value)
		{
			BinaryFormatter formatter = new BinaryFormatter();
			MemoryStream s = new MemoryStream();
			formatter.Serialize(s, value);
			s.Position = 0;
			return (T)formatter.Deserialize(s);
		}

		[Fact]
		public void RecordsGoThroughBinarySerialization()
		{
			VaultReplaceLabelItem label = new VaultReplaceLabelItem();
			label.LabelID = 7;
			Assert.Equal(7, RoundTrip(label).LabelID);

			VaultRepositoryDelta delta = new VaultRepositoryDelta();
			delta.Root = new VaultFolderDelta();
			delta.Shares = new long[] { 1, 2 };
			VaultRepositoryDelta deltaCopy = RoundTrip(delta);
			Assert.NotNull(deltaCopy.Root);
			Assert.Equal(delta.Shares, deltaCopy.Shares);

			VaultServiceVersion version = new VaultServiceVersion();
			version.BuildVersion = "1.0";
			Assert.Equal("1.0", RoundTrip(version).BuildVersion);

			VaultRepositoryInfo info = new VaultRepositoryInfo(1, "u", "repo", 2, false, true, false, 3, VaultRepositoryAccess.Access);
			Assert.Equal(VaultRepositoryAccess.Access, RoundTrip(info).DefaultRepositoryAccess);

			// 5u is unsigned, so CRC is compared as a UInt32.
			Assert.Equal(5u, RoundTrip(new VaultVersionByCRCRequest("$/a", 4, 5)).CRC);
			Assert.Equal("c", RoundTrip(new KeywordFile("c", "/*", "*/")).Extension);

			VaultTxDetailHistoryItem detail = new VaultTxDetailHistoryItem();
			detail.Name = "file";
			detail.HistoryItems = new VaultTxHistoryItem[] { new VaultTxHistoryItem() };
			VaultTxDetailHistoryItem copy = RoundTrip(detail);
			Assert.Equal("file", copy.Name);
			Assert.Single(copy.HistoryItems);
			// A detail item created with new has an empty ModDate, and the copy keeps it.
			Assert.True(VaultDate.IsEmptyDate(copy.ModDate));
		}
	}
}
