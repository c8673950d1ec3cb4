using System;

namespace Got.Libraries
{
    public static class TextUtil
    {
        /// <summary>
        /// True when text equals one of the list's entries, without regard to case (file names and
        /// extensions).
        /// </summary>
        public static bool IsTextInList(string text, string[] list)
        {
            foreach (string item in list)
            {
                if (string.Equals(text, item, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// True when text starts with one of the list's entries, for example a comment prefix.
        /// </summary>
        public static bool TextStartsWithList(string text, string[] list)
        {
            foreach (string item in list)
            {
                if (text.StartsWith(item, StringComparison.Ordinal))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
