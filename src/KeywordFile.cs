/*
 * Serializable record pairing a file extension with the comment start and end markers used for it.
 */
using System;

namespace VaultLib
{
	[Serializable]
	public class KeywordFile
	{

		public string Extension = "";
		public string CommentStart = "";
		public string CommentEnd = "";

		public KeywordFile()
		{
			Extension = "";
			CommentStart = "";
			CommentEnd = "";

		}

		public KeywordFile(string ext, string start, string end)
		{
			// A null argument leaves that field as an empty string, so after either constructor no
			// field is null.
			if (ext != null) Extension = ext;
			if (start != null) 
				CommentStart = start;
			else CommentStart = "";
			if (end != null) 
				CommentEnd = end;
			else CommentEnd = "";
		}
	}

}
