/*
 * An empty Serializable record with only a parameterless constructor.
 */
using System;

namespace VaultLib
{
	[Serializable]
	public class VaultServiceVersionBase
	{
		public VaultServiceVersionBase()
		{
		}
	}
}
