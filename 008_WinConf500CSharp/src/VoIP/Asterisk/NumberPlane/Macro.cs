/*
 * Represents a named macro of a dialplan file with its argument names, an optional comment and a
 * raw body. It can be filled from a regex match whose name, comment, body and repeated arg groups
 * give the fields. ToString then rebuilds the "macro name(args){...};" text, so a parsed macro can
 * be written back after edits to its properties.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    //&c
    public class Macro
    {
        public static class FileConst
        {
            public const string NAME_GR = "name";
            public const string BODY_GR = "body";
            public const string ARGUMENT_GR = "arg";
        }

        #region Private Fields

        private string _name;
        private List<string> _arguments;
        private string _body;
        private string _comment;

        #endregion

        #region Public Properties

        //&a
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        //&a
        public List<string> Arguments
        {
            get { return _arguments; }
            set { _arguments = value; }
        }

        //&a
        public string Body
        {
            get { return _body; }
            set { _body = value; }
        }

        //&a
        public string Comment
        {
            get { return _comment; }
            set { _comment = value; }
        }

        #endregion

        #region Constructors

        //&c
        public Macro()
        {
            // Every field starts non-null, so ToString works on a macro that was never parsed.
            _name = string.Empty;
            _comment = string.Empty;
            _body = string.Empty;
            _arguments = new List<string>();
        }

        //&c
        public Macro(Match match)
            : this()
        {
            _name = match.Groups[FileConst.NAME_GR].Value;
            // This group name is a literal, not one of the FileConst names.
            _comment = match.Groups["comment"].Value;
            _body = match.Groups[FileConst.BODY_GR].Value;
            // A repeated group keeps one capture per repetition, so every argument is added in
            // source order, not just the last one.
            foreach (Capture item in match.Groups[FileConst.ARGUMENT_GR].Captures)
                _arguments.Add(item.Value);
        }

        #endregion

        #region Public Methods

        //&i
        public override string ToString()
        {
            // For name "dial", arguments a and b, comment "x" and body "B", the result is "macro
            // dial(a,b){//x", a line break, "B};" and a blank line.
            var text = "macro" + ' ' + _name + '(';
            if (_arguments.Count > 0)
                text += _arguments[0];
            // Starting at index 1 puts commas only between arguments; with none, the parentheses
            // stay empty.
            for (int i = 1; i < _arguments.Count; i++)
                    text += ',' + _arguments[i];
            text += "){";
            text += _comment == string.Empty ? "\r\n" : "//" + _comment + "\r\n";
            text += _body + "};\r\n\r\n";
            return text;
        }

        #endregion

    }
}
