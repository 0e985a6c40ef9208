using System;

namespace VaultLib
{
	/// <summary>
	/// A calendar date as exchanged with the server.
	/// </summary>
	[Serializable]
	public class VaultDateTime
	{
		protected DateTime _dt;

		public VaultDateTime(int year, int month, int day)
		{
			_dt = new DateTime(year, month, day);
		}

		public int Year
		{
			get { return _dt.Year; }
		}
	}
}
