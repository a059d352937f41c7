using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Belvarel.Utils
{
    public static class TextHelper
    {
        /// <summary>
        /// Pads with spaces to length, with endText at the end. Example: "ab", 6, "x" gives "ab
        /// x". Input already at or over length is returned unchanged.
        /// </summary>
        public static string TextWithTabs(this string inputText, int length, string endText = null)
        {
            if (inputText.Length < length)
            {
                if (!string.IsNullOrEmpty(endText))
                {
                    while (inputText.Length + endText.Length < length) inputText += " ";
                    inputText += endText;
                }
                else while (inputText.Length < length) inputText += " ";
            }

            return inputText;
        }

        public static string RemoveWhiteSpace(string input)
        {
            return new string(input.ToCharArray()
                .Where(c => !Char.IsWhiteSpace(c))
                .ToArray());
        }

        /// <summary>
        /// Accepts names of word chars, dots and hyphens, and domains ending in one or more parts of
        /// 2 or more word chars. Null or blank input is invalid, and regex errors are treated as invalid.
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            if (string.IsNullOrWhiteSpace(email))
                return false;

            try
            {
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"^([\w\.\-]+)@([\w\-]+)((\.(\w){2,})+)$");
                System.Text.RegularExpressions.Match match = regex.Match(email);
                if (match.Success)
                    return true;
                else
                    return false;
            }
            catch (System.Text.RegularExpressions.RegexMatchTimeoutException )
            {
                return false;
            }
            catch (ArgumentException ) 
            {
                return false;            
            }
        }
    }
}
