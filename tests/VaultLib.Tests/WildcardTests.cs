/*
 * Checks that wildcard regexes match whole names only, follow the case flag, treat
 * backslash-escaped * and ? as literals, and escape regex metacharacters such as +, [ and (.
 */
using Xunit;

namespace VaultLib.Tests
{
	public class WildcardTests
	{
		[Fact]
		public void WildcardMatchesWholeNames()
		{
			string insensitive = new Wildcard("a*.t?t").ToRegex(true);
			Assert.Matches(insensitive, "ABC.TXT");
			// The dot is literal, so x cannot stand in for it.
			Assert.DoesNotMatch(insensitive, "abcxtxt");
			Assert.DoesNotMatch(insensitive, "abc.txt.bak");

			string sensitive = new Wildcard("a*.t?t").ToRegex(false);
			Assert.Matches(sensitive, "abc.tat");
			Assert.DoesNotMatch(sensitive, "ABC.TXT");

			string escaped = new Wildcard(@"a\*\?").ToRegex(false);
			Assert.Matches(escaped, "a*?");
			Assert.DoesNotMatch(escaped, "abc");

			string literal = new Wildcard("c++ [1] (2).txt").ToRegex(true);
			Assert.Matches(literal, "C++ [1] (2).TXT");
			Assert.DoesNotMatch(literal, "cc 1 2.txt");
		}
	}
}
