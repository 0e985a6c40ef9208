using System;

namespace VaultLib
{
	/// <summary>
	/// Base of the typed client exceptions; carries the server's status code. Without a message of
	/// its own, the message is the user text for that code.
	/// </summary>
	public class VaultClientException : Exception
	{
		protected int _nStatusCode;

		public VaultClientException(int nStatusCode) : base(SoapExceptions.GetSoapExceptionMessage(nStatusCode))
		{
			_nStatusCode = nStatusCode;
		}

		public VaultClientException(int nStatusCode, Exception e) : base(SoapExceptions.GetSoapExceptionMessage(nStatusCode), e)
		{
			_nStatusCode = nStatusCode;
		}

		public VaultClientException(string message, int nStatusCode) : base(message)
		{
			_nStatusCode = nStatusCode;
		}

		public int StatusCode
		{
			get { return _nStatusCode; }
		}
	}
}
