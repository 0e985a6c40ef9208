/*
 * Serializable label item, extending VaultLabelItem, that adds a label ID and a new object version
 * ID, both held as unchecked 64-bit fields.
 */
using System;

namespace VaultLib
{
	[Serializable()]
	public class VaultReplaceLabelItem : VaultLabelItem
	{
		protected Int64 _nLabelID;
		protected Int64 _nNewObjVerID;

		public VaultReplaceLabelItem() : base ()
		{
		}

		public Int64 LabelID 
		{
			get 
			{
				return _nLabelID;
			}
			set 
			{
				_nLabelID=value;
			}
		}

		public Int64 NewObjVerID 
		{
			get 
			{
				return _nNewObjVerID;
			}
			set 
			{
				_nNewObjVerID=value;
			}
		}
	}
}
