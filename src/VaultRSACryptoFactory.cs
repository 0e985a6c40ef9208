/*
 * Builds an RSA provider that either holds a throwaway key or is bound to one named container in
 * the machine key store.
 */
namespace VaultLib
{
	using System;
	using System.Security.Cryptography;

	#region class VaultRSACryptoFactory
	public class VaultRSACryptoFactory
	{
        public static RSACryptoServiceProvider CreateRSACryptoServiceProvider(bool bCreateFullRSA, int nKeySize)
		{
			RSACryptoServiceProvider rsaResult = null;
			if (!bCreateFullRSA)
			{
                // A key size of -1 selects the provider's default size.
                rsaResult = nKeySize != -1 ? new RSACryptoServiceProvider(nKeySize) : new RSACryptoServiceProvider();
			}
			else
			{
				CspParameters cspParams = new CspParameters(1); // type is PROV_RSA_FULL
				// A fixed container name in the machine store means every caller opens the same
				// stored key pair.
				cspParams.KeyContainerName = "VaultContainerName";
				cspParams.Flags = CspProviderFlags.UseMachineKeyStore;
			    rsaResult = nKeySize != -1 ? new RSACryptoServiceProvider(nKeySize, cspParams) : new RSACryptoServiceProvider(cspParams);
			}
			return rsaResult;

		}
		
	}
	#endregion // class VaultRSACryptoFactory
}
