/*
 * Serializable record of a service's environment that adds to VaultServiceVersionBase strings for
 * build, .NET runtime, database engine, operating system caption, version and service pack, and
 * time zone. Each property reads or writes its field with no checks.
 */
using System;

namespace VaultLib
{
	[Serializable()]
	public class VaultServiceVersion : VaultServiceVersionBase {
		protected string _strBuildVersion;
		protected string _strDotNetVersion;
		protected string _strDBMSVersion;
		protected string _strOSVersionCaption;
		protected string _strOSVersionVersion;
		protected string _strOSVersionServicePack;
		protected string _strTimeZone;

		/// <summary>
		/// Nothing is set here and the fields have no initializers, so every string property
		/// returns null until assigned.
		/// </summary>
		public VaultServiceVersion() 
		{
		}
		
		public string BuildVersion 
		{
			get 
			{
				return _strBuildVersion;
			}
			set 
			{
				_strBuildVersion=value;
			}
		}

		public string DotNetVersion 
		{
			get 
			{
				return _strDotNetVersion;
			}
			set 
			{
				_strDotNetVersion=value;
			}
		}

		public string DBMSVersion 
		{
			get 
			{
				return _strDBMSVersion;
			}
			set 
			{
				_strDBMSVersion=value;
			}
		}

		public string OSVersionCaption 
		{
			get 
			{
				return _strOSVersionCaption;
			}
			set 
			{
				_strOSVersionCaption=value;
			}
		}

		public string OSVersionVersion 
		{
			get 
			{
				return _strOSVersionVersion;
			}
			set 
			{
				_strOSVersionVersion=value;
			}
		}

		public string OSVersionServicePack 
		{
			get 
			{
				return _strOSVersionServicePack;
			}
			set 
			{
				_strOSVersionServicePack=value;
			}
		}

		/// <summary>
		/// Stored as given; no format is imposed on the zone text.
		/// </summary>
		public string TimeZone 
		{
			get 
			{
				return _strTimeZone;
			}
			set 
			{
				_strTimeZone=value;
			}
		}

	}
}
