/*
 * Keeps named string options in two parallel arrays, where the name at each index pairs with the
 * value at the same index. Add and RemoveAt build new arrays one longer or shorter and copy
 * entries across, so both arrays stay equal in length only if callers who set nameList or
 * valueList directly keep them so. Lookups take the first match of a name through Array.IndexOf,
 * and the typed getters parse the stored string.
 */
namespace VaultLib {
	using System;

	// VaultUserOptions - this object is based on two arrays and allows the easy removal of an option pair
	public class VaultUserOptions
	{
		public string[] nameList = new string[0];
		public string[] valueList = new string[0];

		public VaultUserOptions()
		{
		}

		/// <summary>
		/// Appends without checking for an existing name, so a name can appear twice. Returns the
		/// new pair's index, for example 2 when two pairs were already present.
		/// </summary>
		public int Add(string optionName,string optionValue)
		{
			string[] sTemp = new string[nameList.Length + 1];
			nameList.CopyTo(sTemp,0);			

			sTemp.SetValue(optionName,nameList.Length);

			nameList = sTemp;

			
			sTemp = new string[valueList.Length + 1];
			valueList.CopyTo(sTemp,0);

			sTemp.SetValue(optionValue,valueList.Length);

			valueList = sTemp;

			return valueList.Length-1;
		}

		public int Count 
		{
			get
			{
				return nameList.Length;
			}
			set
			{
			}
		}

		public void Remove(string optionName)
		{
			int index = Array.IndexOf(nameList,optionName);

			if(index >= 0)
			{
				RemoveAt(index);
			}
		}

		public string GetNameAt(int index)
		{
			return (string) nameList.GetValue(index);
		}

		public string GetValueAt(int index)
		{
			return (string) valueList.GetValue(index);
		}

		public int GetValueAtAsInt(int index)
		{
			// Throws if the stored value is not an integer string or the index is out of range.
			return int.Parse((string) valueList.GetValue(index));
		}

		public bool GetValueAtAsBool(int index)
		{
			return bool.Parse((string) valueList.GetValue(index));
		}

		public void RemoveAt(int index)
		{
			// Out-of-range indexes are ignored. Example: removing index 1 of 3 copies element 0,
			// then shifts element 2 down to index 1.
			if(index < nameList.Length && index >= 0)
			{
				string[] sTemp = new string[nameList.Length-1];
				Array.Copy(nameList,0,sTemp,0,index);
				Array.Copy(nameList,index+1,sTemp,index,nameList.Length-index-1);
				nameList = sTemp;
				
				sTemp = new string[valueList.Length-1];
				Array.Copy(valueList,0,sTemp,0,index);
				Array.Copy(valueList,index+1,sTemp,index,valueList.Length-index-1);
				valueList = sTemp;
			}
		}


		public string GetOption(string optionName)
		{
			int index = Array.IndexOf(nameList,optionName);

			if(index != -1)
			{
				return (string) valueList.GetValue(index);
			}
			else
			{
				return "";
			}
		}

		public int GetOptionAsInt(string optionName)
		{
			int index = Array.IndexOf(nameList,optionName);

			if(index != -1)
			{
				return int.Parse((string) valueList.GetValue(index));
			}
			else
			{
				// A missing option gives -1, which looks the same as a stored value of -1.
				return -1;
			}
		}

		public bool HasOption(string optionName)
		{
			int index = Array.IndexOf(nameList,optionName);

			if(index != -1)
			{
				return true;
			}
			else
			{
				return false;
			}

		}
		
		public bool GetOptionAsBool(string optionName)
		{
			int index = Array.IndexOf(nameList,optionName);
			
			if(index != -1)
			{
				return bool.Parse((string) valueList.GetValue(index));
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Replaces the value of the first pair with this name, or appends a new pair if none
		/// exists.
		/// </summary>
		public void SetOption(string optionName,string optionValue)
		{
			int index = Array.IndexOf(nameList,optionName);

			if(index == -1)
			{
				Add(optionName,optionValue);
			}
			else
			{
				nameList.SetValue(optionName,index);

				valueList.SetValue(optionValue,index);
			}
		}

	}
}
