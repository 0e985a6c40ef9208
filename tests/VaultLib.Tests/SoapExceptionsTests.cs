/*
 * Checks how status codes are pulled from exception text and turned into messages, that client
 * exceptions keep their status code, and that the history strings resource loads.
 */
using System;
using System.Globalization;
using Xunit;

namespace VaultLib.Tests
{
	public class SoapExceptionsTests
	{
		[Fact]
		public void StatusCodeGivesResourceTextOrGenericText()
		{
			// The code is found both at the start of the message and after a prefix that ends in a
			// colon.
			Assert.Equal("The reference copy failed.", SoapExceptions.GetSoapExceptionMessage(new Exception("1222: copy")));
			Assert.Equal("The reference copy failed.", SoapExceptions.GetSoapExceptionMessage(new Exception("Prefix: 1222: copy")));
			// Text without a code gives -1, and an unknown code gives a generic sentence that
			// names it.
			Assert.Equal(-1, SoapExceptions.GetSoapExceptionStatusCodeInt(new Exception("no code here")));
			Assert.Equal("The server returned status code 4711.", SoapExceptions.GetSoapExceptionMessage(4711));
		}

		[Fact]
		public void ErrorMessageIsTextAfterCodeUpToNewline()
		{
			Assert.Equal("Disk full", SoapExceptions.GetSoapExceptionErrorMessage(new Exception("X: 42: Disk full\nat server")));
			Assert.Equal("Disk full", SoapExceptions.GetSoapExceptionErrorMessage(new Exception("X: 42: Disk full")));
			Assert.Equal("Failure", SoapExceptions.GetSoapExceptionErrorMessage(new Exception("no code here")));
			// A null exception gives an empty string, while text without a code gives "Failure".
			Assert.Equal(string.Empty, SoapExceptions.GetSoapExceptionErrorMessage(null));
		}

		[Fact]
		public void ClientExceptionsCarryStatusCode()
		{
			VaultClientException e = new VaultNotImplementedException();
			Assert.Equal(2, e.StatusCode);
			Assert.Equal("This operation is not implemented.", e.Message);

			e = new VaultRefCopyException("msg");
			Assert.Equal(1222, e.StatusCode);
			Assert.Equal("msg", e.Message);
		}

		[Fact]
		public void HistoryStringsResolveToEmbeddedResource()
		{
			Assert.NotNull(Resources.HistoryStrings.GetResourceSet(CultureInfo.InvariantCulture, true, false));
		}
	}
}
