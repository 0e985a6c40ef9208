/*
 * An empty record marked Serializable, so binary serialization can carry it.
 */
using System;

namespace VaultLib
{
	[Serializable]
	public class VaultFolderDelta
	{
		public VaultFolderDelta()
		{
		}
	}
}
