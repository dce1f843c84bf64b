/*
 * Holds global dialplan variables as name-to-value pairs and prints them as a "globals{...};"
 * block. Pairs come from a regex match whose "var" and "value" groups capture repeatedly; the i-th
 * captures of the two groups form one pair.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Text.RegularExpressions;

using WinConf500_CSharp.VoIP.Asterisk.Accounts;

namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    public class GlobalsDictionary : Dictionary<string, string>
    {
        public static class FileConst
        {
            public const string VAR_GR = "var";
            public const string VALUE_GR = "value";
        }

        public GlobalsDictionary() : base()
        {
        }

        public GlobalsDictionary(System.Text.RegularExpressions.Match match)
            : this()
        {
            // Assumes "value" has at least as many captures as "var"; otherwise Captures[i]
            // throws.
            int countOfVar = match.Groups[FileConst.VAR_GR].Captures.Count;

            for (int i = 0; i < countOfVar; i++)
            {
                string var = match.Groups[FileConst.VAR_GR].Captures[i].Value;
                string value = match.Groups[FileConst.VALUE_GR].Captures[i].Value;
                // Add throws on a duplicate variable name, so a repeated variable aborts
                // construction.
                Add(var, value);
            }
        }

        public override string ToString()
        {
            StringBuilder res = new StringBuilder("globals{\r\n");
            foreach (KeyValuePair<string, string> v in this)
            {
                res.Append('\t' + v.Key + '=');
                // The pattern also matches the empty string, so "42" and "" are written bare while
                // "abc" is written as "abc" in quotes.
                bool isDigit = Regex.Match(v.Value, @"^\d*$").Success;
                res.Append(isDigit ? v.Value + ";\r\n" : ("\"" + v.Value + "\";\r\n"));
            }
            res.Append("};\r\n\r\n");
            return res.ToString();
        }

    }
}
