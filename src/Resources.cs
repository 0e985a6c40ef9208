/*
 * Gathers shared definitions for the library: two resource managers for localized message text, a
 * year-1850 marker meaning "no date", integer and flag constants for transactions, permissions,
 * history query filters and sorting, server header strings, shadow folder status codes, registry
 * names for stored crypto settings, a few small enums, and exception types. Apart from the two
 * static resource managers, every member is a constant, an enum or an exception type, so nothing
 * here needs calling in any order. Each Vault exception forwards a numeric status code to
 * VaultClientException, while the three MD5 conversion exceptions derive straight from Exception.
 */
using System;
using System.Web.Services;
using System.Xml.XPath;
using System.Resources;
using System.Reflection;
using System.Security.Cryptography;
using Security = System.Security.Cryptography;
using System.IO;


namespace VaultLib
{
	#region Mini Classes & Constants
	public class Resources
	{
		/// <summary>
		/// Both managers name an embedded resource in this assembly; the resource is loaded on the
		/// first string lookup, so a wrong name fails at that lookup rather than at startup.
		/// </summary>
		public static ResourceManager HistoryStrings =
			new ResourceManager("VaultLib.StringResources.HistoryStrings", Assembly.GetExecutingAssembly());
		
		public static ResourceManager SoapExceptionStrings =
			new ResourceManager("VaultLib.StringResources.SoapExceptionStrings", Assembly.GetExecutingAssembly());
	}
	
	
	/// <summary>
	/// Year 1850 serves as the empty-date marker: both builders use 1850, while IsEmptyDate tests
	/// only the year, so any 1850 date, for example 31 December 1850, also counts as empty.
	/// </summary>
	public class VaultDate
	{
		public static VaultDateTime EmptyDate()
		{
			return new VaultDateTime(1850, 7, 1);
		}
			
		public static DateTime EmptyDateTime()
		{
			return new DateTime(1850, 7, 1);
		}
			
		public static bool IsEmptyDate(DateTime dt)
		{
			return dt.Year == 1850;
		}
			
		public static bool IsEmptyDate(VaultDateTime dt)
		{
			return dt.Year == 1850;
		}
	}
		
		
	public class VaultTxAction
	{
		public const int Abort = 0;
		public const int Commit = 1;
	}
		
	
	public class VaultPermissions
	{
		/// <summary>
		/// Each right is a single bit, so rights combine with | and are tested with &amp;; for
		/// example Read|Add is 0x5 and (0x5 &amp; CheckOut) is 0.
		/// </summary>
		public const uint Read			= 0x1;
		public const uint CheckOut		= 0x2;
		public const uint Add			= 0x4;
			
		/// <summary>
		/// Uses only the top four bits, which never overlap the low right bits, so it can be masked
		/// apart from them.
		/// </summary>
		public const uint ReadSubRight	= 0xf0000000;
	}

	public class VaultQueryRequestDates
	{
		public const int DoNotFilter		= 0;
		public const int HistoryBefore		= 1;
		public const int HistoryAfter		= 2;
	}

	public class VaultQueryRequestDateTypes
	{
		public const int DoNotFilter		= 0;
		public const int ExcludeAfter		= 1;
		public const int ExcludeBefore		= 2;
		public const int IncludeRange		= 3;
		public const int IncludePastDays	= 4;
	}

	public class VaultQueryRequestLabelTypes
	{
		public const int DoNotFilter		= 0;
		public const int SinceLabel			= 1;
		public const int BeforeLabel		= 2;
		public const int IncludeRange		= 3;
	}

	public class VaultQueryRequestSubstrings
	{
		public const int DoNotFilter	= 0;
		public const int FileFolderNames= 1;
		public const int FileExtensions = 2;
	}

	public class VaultQueryRequestComments
	{
		public const int DoNotFilter	= 0;
		public const int AnyComment		= 1;
		public const int FilteredComment= 2;
		public const int ExcludedComment= 3;
	}

	public class VaultQueryRequestSort
	{
		public const uint DoNotSort			= 0;
		public const uint NameSort			= 1;
		public const uint UserSort			= 2;
		public const uint DateSort			= 3;
		public const uint VersionSort		= 4;
		public const uint ActionSort		= 5;
		public const uint CommentSort		= 6;

		/// <summary>
		/// AscSort is zero and DescSort sets bits 16 to 30, which never overlap the field codes 0
		/// to 6, so a direction can be or-ed onto a field: NameSort|DescSort gives 0x7FFF0001 and
		/// NameSort|AscSort stays 1.
		/// </summary>
		public const uint AscSort			= 0x00000000;
		public const uint DescSort			= 0x7FFF0000;
	}
		
		
	public class VaultServiceHeaders
	{
		public const string VaultError = "VaultError";
	}


	public class VaultServiceHeaderValues
	{
		public const string UploadRequestTooBig = "UploadRequestTooBig";
		public const string FailDeltaApply = "FailDeltaApply";
		public const string FailFileInvalidCheckSum = "FailFileInvalidCheckSum";
	}



	/// <summary>
	/// Success is 0 and generic Failure is 1, while the config failures sit at 101 and 102 and the
	/// destination failure at 201, so the ranges stay apart.
	/// </summary>
	public class VaultShadowFolderStatusCode
	{
		public const int	Success	= 0;
		public const int	Failure	= 1;
		public const int	ConfigFileFailure = 101;
		public const int	ConfigRegisterFailure = 102;
		public const int	InvalidShadowFolderDest = 201;
	}


	#endregion

	/// <summary>
	/// Holds a registry subkey path starting with Software plus two value names under it; the
	/// private constructor and the sealed modifier block instances and subclasses, leaving only the
	/// constants.
	/// </summary>
	public sealed class VaultRegistryEntries
	{
		public const string RegistrySystemKey		="Software\\DorlaRen\\Vault Server";
		public const string RegistryCryptoInitVector="CryptoInitVector";
		public const string RegsitryCryptoKey		="CryptoKey";

		private VaultRegistryEntries() {}
	}

	public enum VaultUserType : short
	{
		RegularUser =0,
		WebOnlyUser = 1
	}

	/// <summary>
	/// Each value is a character code, so members cast to and from char: (char)FullAdmin is 'F' and
	/// (VaultRepositoryAccess)'N' is None.
	/// </summary>
	public enum VaultRepositoryAccess
	{
		None	= 'N',
		Access	= 'U',
		FullAdmin = 'F'
	}

	public enum VaultWatcherType
	{
		AllChanges = 0,
		NextLockReleaseOnly = 1
	}

	#region VaultClientExceptions

	/// <summary>
	/// These exception types add no logic of their own; they forward a status code, and sometimes a
	/// message or inner exception, to VaultClientException, so callers can catch by type and read
	/// the detail from the code.
	/// </summary>
	public class VaultAddSCCItemException : VaultClientException
	{
		public VaultAddSCCItemException(int nStatusCode) : base(nStatusCode) { }
	}


	public class VaultRollbackSCCItemException : VaultClientException
	{
		public VaultRollbackSCCItemException(int nStatusCode) : base(nStatusCode) { }
	}

	
	public class VaultInvalidSCCItem : VaultClientException
	{
		public VaultInvalidSCCItem(int nStatusCode) : base(nStatusCode) { }
	}


	public class VaultDbException : VaultClientException
	{
		public VaultDbException (int nStatusCode) : base (nStatusCode) {}
		/// <summary>
		/// This overload also keeps the underlying exception as the cause.
		/// </summary>
		public VaultDbException (int nStatusCode, Exception e) : base (nStatusCode, e) {}
	}


	public class VaultAuthException : VaultClientException
	{
		public VaultAuthException(int nStatusCode) : base(nStatusCode) {}
	}
		
		
	public class VaultAdminException : VaultClientException
	{
		public VaultAdminException(int nStatusCode) : base(nStatusCode) {}
	}


	public class VaultSecurityException : VaultClientException
	{
		public VaultSecurityException(int nStatusCode) : base(nStatusCode) {}
	}


	public class VaultDownLoadException : VaultClientException
	{
		public VaultDownLoadException(int nStatusCode) : base(nStatusCode) {}
	}


	public class VaultParseException : VaultClientException
	{
		/// <summary>
		/// Set by the constructor; the public setter lets code replace the path after the exception
		/// has been built.
		/// </summary>
		protected string _strPath;
			
		public string Path
		{
			get { return _strPath; }
			set { _strPath= value; }
		}

		public VaultParseException(int nStatusCode, string strPath) : base(nStatusCode) 
		{
			_strPath = strPath;
		}
	}


	public class VaultUpLoadException : VaultClientException
	{
		public VaultUpLoadException(int nStatusCode) : base(nStatusCode) {}
	}


	public class VaultTxException : VaultClientException
	{
		public VaultTxException(int nStatusCode) : base(nStatusCode) {}
	}


	public class VaultBuildTreeException : VaultClientException
	{
		public VaultBuildTreeException(int nStatusCode) : base(nStatusCode) {}
	}


	public class VaultRSAKeyException : VaultClientException
	{
		public VaultRSAKeyException (int nStatusCode) : base(nStatusCode) { }
	}
		
		
	public class VaultNotImplementedException : VaultClientException
	{
		/// <summary>
		/// Always reports status code 2 through the base constructor.
		/// </summary>
		public VaultNotImplementedException () : base(2) { }
	}


	public class VaultRepositoryException : VaultClientException
	{
		public VaultRepositoryException (int nStatusCode) : base(nStatusCode) { }
	}


	public class VaultRefCopyException : VaultClientException
	{
		/// <summary>
		/// The parameterless and message-only overloads both default the status code to 1222; the
		/// other two take it from the caller.
		/// </summary>
		public VaultRefCopyException() : base (1222) { }
		public VaultRefCopyException(string message, int nStatusCode) : base(message, nStatusCode) { }
		public VaultRefCopyException(string message) : base(message, 1222) { }
		public VaultRefCopyException(int nStatusCode) : base(nStatusCode) { }
	}


	public class VaultServerFileCacheException : VaultClientException
	{
		public VaultServerFileCacheException(string strMessage, int nStatusCode) : base(strMessage, nStatusCode) { }
	}

	#endregion

	#region ErrorHandlingExceptions

	public class String2MD5ConversionException : Exception
	{
		/// <summary>
		/// Starts empty, but both constructors overwrite it with their argument, which may be null.
		/// </summary>
		private string _str = string.Empty;

		/// <summary>
		/// Passes no message, so the default message from Exception applies.
		/// </summary>
		public String2MD5ConversionException(string strToConvert)
		{
			_str = strToConvert;
		}

		/// <summary>
		/// Uses the fixed message "VaultException" and keeps the cause as InnerException.
		/// </summary>
		public String2MD5ConversionException(string strToConvert, Exception innerException) : base ("VaultException", innerException)
		{
			this._str = strToConvert;
		}

		public string String2Convert
		{
			get { return this._str; }
		}
	}


	public class MD52StringConversionException : Exception
	{

		public MD52StringConversionException(string strMessage) : base (strMessage) {}
		public MD52StringConversionException(string strMessage, Exception innerException) : base (strMessage,innerException) {}
		/// <summary>
		/// With only an inner exception the message is fixed to "VaultException";
		/// MD52Int64ConversionException repeats this pattern.
		/// </summary>
		public MD52StringConversionException(Exception innerException) : base ("VaultException", innerException) {}
	}


	public class MD52Int64ConversionException  : Exception
	{

		public MD52Int64ConversionException(string strMessage) : base (strMessage) {}
		public MD52Int64ConversionException(string strMessage, Exception innerException) : base (strMessage,innerException) {}
		public MD52Int64ConversionException(Exception innerException) : base ("VaultException", innerException) {}
	}


	#endregion
	#region NOTES

	// ----------------------------------------------------------------------
	/// <summary>
	/// Specifies the which file version of the version order
	/// </summary>
	// ----------------------------------------------------------------------
	public enum NDX 
	{
		/// <summary>
		/// -1 lies outside the 0 to 2 index range, so it cannot be mistaken for a real version
		/// slot.
		/// </summary>
		NDX_UNSPECIFIED		= -1,
		NDX_ORIGINAL		= 0,
		NDX_MODIFIED		= 1,
		NDX_LATEST			= 2
	}

	/// <summary>
	/// Specifies the merge result.
	/// </summary>
	public enum SGD_MergeResult
	{
		SGD_MergeResult_Identical	= 0,

		SGD_MergeResult_Differences	= 1,

		SGD_MergeResult_Conflicts	= 2,

		SGD_MergeResult_Error		= 3
	}

	#endregion
}
