/*
 * Checks that the factory's provider round-trips data through OAEP encryption for both flag and
 * key-size pairs given.
 */
using System.Security.Cryptography;
using Xunit;

namespace VaultLib.Tests
{
	public class VaultRSACryptoFactoryTests
	{
		[Theory]
		[InlineData(false, -1)]
		[InlineData(true, 1024)]
		public void ProviderEncryptsAndDecrypts(bool bCreateFullRSA, int nKeySize)
		{
			using (RSACryptoServiceProvider rsa = VaultRSACryptoFactory.CreateRSACryptoServiceProvider(bCreateFullRSA, nKeySize))
			{
				byte[] data = { 1, 2, 3, 4 };
				Assert.Equal(data, rsa.Decrypt(rsa.Encrypt(data, true), true));
			}
		}
	}
}
