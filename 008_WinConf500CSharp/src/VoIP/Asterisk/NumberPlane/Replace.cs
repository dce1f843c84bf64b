/*
 * Represents one caller ID substitution rule: an original number, a replacement number and a
 * replacement name. The values come from named regex groups or from the properties, and are
 * written back as a block of Asterisk dialplan text. That block compares the incoming caller
 * number with the original number, sets the new number and name, logs the number before and after,
 * and jumps to the label end.
 */
#region Using directives

using System.Windows.Forms;
using System.Text.RegularExpressions;
using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;
#endregion

namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    public class Replace
    {
        public static class FileConst
        {
            /// <summary>
            /// Group names that a match is read through; a name the pattern does not capture gives
            /// an empty Value, so that field ends up empty.
            /// </summary>
            public const string ORIGNUMBER_GR = "orignumber";
            public const string REPLNUMBER_GR = "replnumber";
            public const string REPLNAME_GR = "replname";

        }

        #region Private members

        private string _origNumber, _replNumber, _replName;
        #endregion

        #region Properties

        /// <summary>  Получить/установить оригинальный номер  </summary>
        public string OrigNumber
        {
            get { return _origNumber; }
            set { _origNumber = value; }
        }

        /// <summary>  Получить/установить номер для замены  </summary>
        public string ReplNumber
        {
            get { return _replNumber; }
            set { _replNumber = value; }
        }

        /// <summary>  Получить/установить имя для замены  </summary>
        public string ReplName
        {
            get { return _replName; }
            set { _replName = value; }
        }

        #endregion

        #region Public methods and Constructor

        /// <summary>Constructor of Replace</summary>
        public Replace()
        {
            _origNumber = string.Empty;
            _replNumber = string.Empty;
            _replName = string.Empty;
        }

        /// <summary>
        /// Runs the default constructor first, then overwrites all three fields from the match
        /// groups.
        /// </summary>
        public Replace(Match match)
            : this()
        {
            _origNumber = match.Groups[FileConst.ORIGNUMBER_GR].Value;
            _replNumber = match.Groups[FileConst.REPLNUMBER_GR].Value;
            _replName = match.Groups[FileConst.REPLNAME_GR].Value;
        }

        public override string ToString()
        {
            // Example: original 100, replacement 200 and name Bob give a block that compares the
            // number with "100" and then calls Set(CALLERID(number)=200) and
            // Set(CALLERID(name)=Bob). The if line has one tab of indent, inner lines have two,
            // and every line ends in CRLF.
            string body = "\t" + "if(\"${CALLERID(number)}\" == \"" + _origNumber + "\") {" + "\r\n";

            body += "\t\tVerbose(Replace CID ${CALLERID(number)});" + "\r\n";
            body += "\t\tSet(CALLERID(number)=" + _replNumber + ");" + "\r\n";
            body += "\t\tSet(CALLERID(name)=" + _replName + ");" + "\r\n";
            body += "\t\tVerbose(to ${CALLERID(number)});" + "\r\n";
            // Jumps to the end label that ReplaceMacro writes after all its rules, so the first
            // rule whose number matches is the only one applied.
            body += "\t\tgoto end;" + "\r\n";
            body += "\t};" + "\r\n";

            return body;
        }

        /// <summary>
        /// Returns a separate Replace holding the same three strings; strings cannot be changed in
        /// place, so the copy and this object share nothing that can change.
        /// </summary>
        public object Clone()
        {
            Replace repl = new Replace();
            repl.OrigNumber = OrigNumber;
            repl.ReplNumber = ReplNumber;
            repl.ReplName = ReplName;
            return repl;
        }

        #endregion
    }
}
