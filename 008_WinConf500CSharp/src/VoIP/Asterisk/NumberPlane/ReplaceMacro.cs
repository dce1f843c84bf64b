/*
 * A dialplan macro that holds an ordered list of caller ID replacement rules. When built from a
 * match, the base class fills in the name, body and comment; then the body is scanned for every
 * rule pattern, and each hit becomes a Replace. ToString writes the macro header, the optional
 * comment, each rule in list order and a closing end label with return, which is where each rule's
 * goto leads.
 */
#region Using directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;

#endregion

namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    public class ReplaceMacro : Macro
    {
        #region Private members

        private List<Replace> _replaceList;

        #endregion

        #region Properties

        /// <summary>  Получить/установить список замен  </summary>
        public List<Replace> ReplaceList
        {
            get { return _replaceList; }
            set { _replaceList = value; }
        }

        #endregion

        #region Public methods and Constructor

        /// <summary>Constructor of ReplaceMacro</summary>
        public ReplaceMacro()
        {
            _replaceList = new List<Replace>();
        }

        public ReplaceMacro(Match match) : base(match)
        {
            // Any exception is swallowed, and the list keeps whatever rules were added before it.
            try
            {
                _replaceList = new List<Replace>();

                // ExplicitCapture keeps only named groups, which Replace reads by name.
                MatchCollection mc = Regex.Matches(Body, VoIPConstants.AsteriskFiles.ExtensionsFile.Replace.PATTERN, RegexOptions.ExplicitCapture);

                Replace repl;
                foreach (Match m in mc)
                {
                    repl = new Replace(m);
                    _replaceList.Add(repl);
                }
            }
            catch (Exception) { }
        }

        public override string ToString()
        {
            // The parentheses are always written empty, so the macro declares no parameters.
            string body = "macro" + ' ' + Name + '(';

            body += "){";


            body += Comment == string.Empty ? "\r\n" : "//" + Comment + "\r\n";

            foreach (Replace repl in _replaceList)
                body += repl.ToString();

            body += "end:\r\n\treturn;\r\n";
            body += "};\r\n\r\n";
            return body;
        }

        public object Clone()
        {
            ReplaceMacro macro = new ReplaceMacro();
            macro.Name = Name;
            macro.Body = Body;
            macro.Comment = Comment;
            // The clone gets its own list of copied entries, so its edits do not reach this macro.
            foreach (Replace repl in ReplaceList)
                macro.ReplaceList.Add((Replace)repl.Clone());
            return macro;
        }

        #endregion
    }
}
