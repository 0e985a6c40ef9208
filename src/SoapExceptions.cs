using System;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml.Serialization;


namespace VaultLib
{
	/// <summary>
	/// Helper UI to translate soap exceptions into meaningful string messages
	/// for the UI.
	/// </summary>
	public class SoapExceptions
	{
		/// <summary>
		/// Any message without a parsable code ends up as code -1 and the generic text.
		/// </summary>
		static public string GetSoapExceptionMessage( Exception e )
		{
			int nStatusCode = GetSoapExceptionStatusCodeInt(e);
			return GetSoapExceptionMessage( nStatusCode );
		}

        static public string GetSoapExceptionMessage( int statusCode )
        {
            // GetString returns null when no resource matches the code; an empty string is treated
            // the same way.
            string detailUserErrorMsg = Resources.SoapExceptionStrings.GetString(statusCode.ToString()); 
            if ((detailUserErrorMsg != null) && (detailUserErrorMsg != string.Empty))
            {
                return detailUserErrorMsg;
            }

            //if no user message, alert them with the raw status value
            return String.Format(Resources.SoapExceptionStrings.GetString("-1"), statusCode.ToString());
		}

        /// <summary>
        /// Parses out the error code from a SOAP exception.
        /// </summary>
        /// <param name="e">The SOAP exception</param>
        /// <returns>an int if the error code is present, and "-1" otherwise</returns>
        static public Int32 GetSoapExceptionStatusCodeInt(Exception e)
        {
            // Tries the text before the first ':' first. If Int32.Parse fails, it tries the second
            // field, and returns -1 when both fail. For example, "500: ..." gives 500.
            try
            {
                return Int32.Parse(GetSoapExceptionStatusCodeString(e));
            }
            catch
            {
                //The 'debug' server echoes a slightly different error message,
                //so try the second field of the message as well
                try
                {
                    return Int32.Parse(GetSoapExceptionStatusCodeStringFromDebugServer(e));
                }
                catch
                {
                    return -1;
                }
            }
        }
        /// <summary>
        /// Parses out the error code from a SOAP exception.
        /// </summary>
        /// <param name="e">The SOAP exception</param>
        /// <returns>The error code if present, else "-1"</returns>
        static private string GetSoapExceptionStatusCodeString( Exception e )
        {
           
            string statusCode = "";
            try
            {
                // Split always returns at least one element, so the catch below is not reached for
                // index 0.
                statusCode = e.Message.Split(':')[0];
            }
            catch
            {	// pattern probably off - return generic code...
                statusCode = "-1";
            }

            return statusCode;
        }

        /// <summary>
        /// Parses out the error code from a SOAP exception.
        /// </summary>
        /// <param name="e">The SOAP exception</param>
        /// <returns>The error code if present, else "-1"</returns>
        static private string GetSoapExceptionStatusCodeStringFromDebugServer(Exception e)
        {
            
            string statusCode = "";
            try
            {
                // With no ':' in the message, index 1 is out of range; the catch then returns
                // "-1", which parses to -1.
                statusCode = e.Message.Split(':')[1];
            }
            catch
            {	// pattern probably off - return generic code...
                statusCode = "-1";
            }

            return statusCode;
        }



        /// <summary>
        /// Parses out a generalized SOAP error message from an exception.
        /// </summary>
        /// <param name="e">The SOAP exception</param>
        /// <returns>The 'FAILURE' string if no message, otherwise the message until the hex code</returns>
        static public string GetSoapExceptionErrorMessage( Exception e )
        {
            // Returns empty for a null exception, "Failure" when no ":<digits>:" pattern is
            // present, and otherwise the text that follows it.
            string ret = string.Empty;
            if ( e != null && e.Message != null )
            {
                ret = "Failure";
                Match m = Regex.Match(e.Message, @":\s*\d*:");
                if ( m.Success )
                {
                    // Searching from m.Index + 1 skips the match's opening colon and lands on its
                    // closing colon. The branch below always runs once the regex has matched.
                    int nSoapMsgStart = e.Message.IndexOf(':', m.Index + 1);
                    if (nSoapMsgStart >= 0)
                    {
                        nSoapMsgStart++;
                        int nSoapMsgEnd = e.Message.IndexOf('\n', nSoapMsgStart);
                        // The result stops at the first newline, or at the end of the message when
                        // there is none. For example, "X: 42: Disk full\nat ..." gives "Disk
                        // full".
                        ret = e.Message.Substring(nSoapMsgStart, nSoapMsgEnd >= 0 ? nSoapMsgEnd - nSoapMsgStart : e.Message.Length - nSoapMsgStart).TrimStart();
                    }
                }
            }
            return ret;
        }
	}
}
