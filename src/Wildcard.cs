/*
 * Translates a glob-style pattern, where * matches any run of characters and ? matches one
 * character, into an anchored regular expression string. ToRegex reads the stored pattern in one
 * left-to-right pass and tracks whether a backslash escape is pending. Case-insensitive matching
 * is built into the pattern itself with bracket pairs, not left to regex options.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace VaultLib
{
  public class Wildcard
  {
    /// <summary>
    /// Pattern as given to the constructor; it may be null, and ToRegex then returns an empty
    /// string.
    /// </summary>
    private string strWildcard;
    
    public Wildcard(string str)
    {
      strWildcard = str;
    }

    /// <summary>
    /// Convert the wildcard to a regular expression
    /// </summary>
    public string ToRegex(bool bCaseInsensitive)
    {
      StringBuilder strBuilder = new StringBuilder();

      if(strWildcard != null)
      {
        // A single backslash sets bEscape, which applies only to the next character; a trailing
        // backslash produces no output.
        bool bEscape = false;
        bool bChar = false;
        char c, cAltCase;

        // The anchors make the regex match the whole input, so "a?.txt" with case-insensitivity
        // becomes ^[aA].\.[tT][xX][tT]$.
        strBuilder.Append("^");

        for(int nLoop = 0; nLoop < strWildcard.Length; nLoop++)
        {
          c = strWildcard[nLoop];

          switch(c)
          {
            case '*':
              if(bEscape)
              {
                strBuilder.Append("\\*");
                bEscape = false; 
              }
              else
                strBuilder.Append(".*");
              break;
            // A dot is always literal and clears any pending escape, so "\." also yields \. in the
            // regex.
            case '.': 
              strBuilder.Append("\\.");
              bEscape=false;
              break;
            case '?':
              if(bEscape)
              {
                strBuilder.Append("\\?");
                bEscape = false;
              }
              else
                strBuilder.Append('.');
              break;
            case '\\':
              if(bEscape)
              {
                strBuilder.Append("\\\\");
                bEscape=false;
              }
              else
                bEscape = true;
              break;
            // Any other character also clears a pending escape, so "\a" produces the same output
            // as "a".
            default:
              cAltCase = c;
              
              // char CompareTo compares ordinally, so only the ASCII letters a-z and A-Z count as
              // letters here.
              if(c.CompareTo('a') >= 0 && c.CompareTo('z') <= 0)
              {
                bChar = true;
                cAltCase = cAltCase.ToString().ToUpper()[0];
              }
              else if(c.CompareTo('A') >= 0 && c.CompareTo('Z') <= 0)
              {
                bChar = true;
                cAltCase = cAltCase.ToString().ToLower()[0];
              }
              else
                bChar = false;
              
              if(bChar)
              {
                // Only ASCII letters get a bracket pair, e.g. 'a' becomes "[aA]"; other characters
                // are escaped, so they match only themselves.
                if(bCaseInsensitive)
                  strBuilder.AppendFormat("[{0}{1}]", c, cAltCase);
                else
                  strBuilder.Append(c);
              }
              else
                strBuilder.Append(Regex.Escape(c.ToString()));

              bEscape=false;
              break;
          }
        }
        
        strBuilder.Append("$");
      }

      return strBuilder.ToString();
    }
  }
}
