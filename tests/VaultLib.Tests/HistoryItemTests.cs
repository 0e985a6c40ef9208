/*
 * Checks that a transaction history item reads its fields from a BinaryReader stream in the order
 * they were written, and that Clear returns a detail history item to its new-object defaults, some
 * of which are not zero.
 */
using System;
using System.IO;
using Xunit;

namespace VaultLib.Tests
{
	public class HistoryItemTests
	{
		[Fact]
		public void TxHistoryItemReadsFieldsInOrder()
		{
			DateTime date = new DateTime(2020, 5, 6, 7, 8, 9);
			MemoryStream s = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(s);
			// The writes follow the order the assertions below check: longs as Int64, the date as
			// Int64 ticks, and strings length-prefixed by BinaryWriter.
			bw.Write(1L);
			bw.Write("name");
			bw.Write(2L);
			bw.Write(3L);
			bw.Write(date.Ticks);
			bw.Write("user");
			bw.Write("comment");
			bw.Flush();
			// Rewinds so that Read starts at the first written byte.
			s.Position = 0;

			VaultTxHistoryItem item = VaultTxHistoryItem.Read(new BinaryReader(s));
			Assert.Equal(1, item.ID);
			Assert.Equal("name", item.Name);
			Assert.Equal(2, item.Version);
			Assert.Equal(3, item.TxID);
			Assert.Equal(date, item.TxDate);
			Assert.Equal("user", item.UserLogin);
			Assert.Equal("comment", item.Comment);
		}

		[Fact]
		public void ClearResetsDetailItemToNew()
		{
			VaultTxDetailHistoryItem item = new VaultTxDetailHistoryItem();
			item.ID = item.TxID = item.OtherID = 5;
			item.Name = item.Comment = item.ItemPath1 = "x";
			item.TxDate = DateTime.Now;
			item.ModDate = new VaultDateTime(2020, 1, 1);
			item.Mergeable = item.EOL = item.TxItem = 7;
			item.HistoryItems = new VaultTxHistoryItem[1];

			item.Clear();
			Assert.True(VaultDate.IsEmptyDate(item.ModDate));
			Assert.True(VaultDate.IsEmptyDate(item.TxDate));
			// Mergeable clears to -1 and EOL clears to 1, not to zero.
			Assert.Equal(-1, item.Mergeable);
			Assert.Equal(1, item.EOL);
			Assert.Equal(0, item.TxItem);
			Assert.Equal(0, item.OtherID);
			Assert.Equal(0, item.ID + item.TxID);
			Assert.Equal(string.Empty, item.Name + item.Comment + item.ItemPath1);
			Assert.Null(item.HistoryItems);
		}
	}
}
