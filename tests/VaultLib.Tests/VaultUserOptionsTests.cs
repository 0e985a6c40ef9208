/*
 * Checks that options keep names and values paired by position: SetOption replaces an existing
 * value in place, Remove shifts later entries down, and lookups of missing names return -1 or an
 * empty string.
 */
using Xunit;

namespace VaultLib.Tests
{
	public class VaultUserOptionsTests
	{
		[Fact]
		public void OptionsStayPaired()
		{
			VaultUserOptions options = new VaultUserOptions();
			options.Add("size", "10");
			options.Add("middle", "x");
			options.SetOption("flag", "False");
			options.SetOption("size", "42");
			options.SetOption("flag", "true");

			Assert.Equal(3, options.Count);
			Assert.Equal("size", options.GetNameAt(0));
			Assert.Equal(42, options.GetOptionAsInt("size"));
			Assert.True(options.GetOptionAsBool("flag"));
			Assert.Equal(-1, options.GetOptionAsInt("missing"));
			Assert.Equal("", options.GetOption("missing"));

			options.Remove("middle");
			Assert.False(options.HasOption("middle"));
			Assert.Equal("flag", options.GetNameAt(1));
			Assert.Equal("true", options.GetValueAt(1));
			// An index past the end is ignored, not thrown, and the count stays at 2.
			options.RemoveAt(5);
			Assert.Equal(2, options.Count);
		}
	}
}
