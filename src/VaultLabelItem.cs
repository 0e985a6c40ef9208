/*
 * An empty record marked Serializable, with only a parameterless constructor.
 */
using System;

namespace VaultLib
{
	[Serializable]
	public class VaultLabelItem
	{
		public VaultLabelItem()
		{
		}
	}
}
