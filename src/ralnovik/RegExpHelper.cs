/*
 * Replaces each listed punctuation character or space with an underscore and lowercases the
 * result, so "My Space/A" becomes "my_space_a". Null stays null.
 */
using System;
using System.Text.RegularExpressions;

namespace ralnovik
{
    public class RegExpHelper
    {
        public static string toRegexFriendlyName(string name)
        {
            if (name == null)
            {
                return null;
            }
            Regex rgx = new Regex("[/|&;$%@\"<>#()+, ]");
            return rgx.Replace(name, "_").ToLower();
        }
    }
}
