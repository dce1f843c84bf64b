/*
 * Holds the settings of one MXM trunk: an id, control and data device names, an extension, an
 * incoming context, an echo-cancellation flag and a group. An instance comes from the
 * parameterless constructor, from explicit values, or from a regex match whose named groups are
 * listed in FileConst. ToString writes part of it back as a bracketed section, and Clone builds a
 * new instance from the current values.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace WinConf500_CSharp.VoIP.MXMTrunks
{
    public class MXMTrunk
    {
        /// <summary>
        /// The Match constructor reads groups by these names, so the pattern that produced the
        /// match must define groups named exactly so.
        /// </summary>
        public static class FileConst
        {
            public const string ID_GR = @"id";
            public const string ECHO_CANCELLATION_GROUP = @"echo_cancellation";
            public const string CTL_DEV_NAME_GR = @"ctl_dev_name";
            public const string DATA_DEV_NAME_GR = @"data_dev_name";
            public const string EXTENSION_GR = @"extension";
            public const string CONTEXT_GR = @"context";
        }
        private string _id;
        private bool _echocancellation ;
        private string _ctl_dev_name;
        private string _data_dev_name;
        private string _extension;
        private Asterisk.NumberPlane.InContext _inContext;
        private string _group;

        /// <summary>
        /// Chains to the int constructor, so a new trunk starts with echo cancellation on and every
        /// other field null.
        /// </summary>
        public MXMTrunk() : this( 7070 ) { }
        public MXMTrunk( int rtp )
        {
            //при создании всегда равно true
            _echocancellation = true;
        }

        public string ID
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        public bool EchoCancellation
        {
            get
            {
                return _echocancellation;
            }
            set
            {
                _echocancellation = value;
            }
        }

        public string CTL_DEV_NAME
        {
            get
            {
                return _ctl_dev_name;
            }
            set
            {
                _ctl_dev_name = value;
            }
        }

        public string DATA_DEV_NAME
        {
            get
            {
                return _data_dev_name;
            }
            set
            {
                _data_dev_name = value;
            }
        }

        public string EXTENSION
        {
            get
            {
                return _extension;
            }
            set
            {
                _extension = value;
            }
        }

        public WinConf500_CSharp.VoIP.Asterisk.NumberPlane.InContext InContext
        {
            get
            {
                return _inContext;
            }
            set
            {
                _inContext = value;
            }
        }
        public string Group
        {
            get
            {
                return _group;
            }
            set
            {
                _group = value;
            }
        }
        //#REGION КОНСТРУКТОР
        public MXMTrunk(string id, string c, string d, string e, Asterisk.NumberPlane.InContext inContext, bool _ec, string _gr)
        {
            // Stores the arguments without checks; nulls stay null.
            _id = id;
            _ctl_dev_name = c;
            _data_dev_name = d;
            _extension = e;
            _inContext = inContext;
            _echocancellation = _ec;
            _group = _gr;
        }
        //#END_REGION

        //#REGION Конструктор, который формирует объект из строки файла
        public MXMTrunk(Match match)
        {
            // A group name the pattern lacks gives an empty string rather than an error; the group
            // field is not read from the match and stays null.
            _id = match.Groups[FileConst.ID_GR].Value;
            _ctl_dev_name = match.Groups[FileConst.CTL_DEV_NAME_GR].Value;
            _data_dev_name = match.Groups[FileConst.DATA_DEV_NAME_GR].Value;
            _extension = match.Groups[FileConst.EXTENSION_GR].Value;
            // The context is a new InContext that holds only the captured name.
            _inContext = new Asterisk.NumberPlane.InContext();
            _inContext.Name = match.Groups[FileConst.CONTEXT_GR].Value;
            string stEC = match.Groups[FileConst.ECHO_CANCELLATION_GROUP].Value;
            // Only the exact text yes turns echo cancellation on; no, an empty capture or any
            // other text turns it off.
            _echocancellation = (stEC == "yes" ? true : false);
        }
        //#END_REGION

        public object Clone()
        {
            // The copy shares this trunk's InContext object, so a later change to its name shows
            // in both; the strings need no copying since they are immutable.
            MXMTrunk mxmTrunk = new MXMTrunk(ID, CTL_DEV_NAME, DATA_DEV_NAME,
                EXTENSION, InContext, EchoCancellation, Group);
            return mxmTrunk;
        }

        public override string ToString()
        {
            string mxmTrunk = "";
            // Only the id and the two device names are written, each line ending in CRLF and the
            // section closed by a blank line; id 1 with ctl0 and data0 gives
            // "[1]\r\nctl_dev_name=ctl0\r\ndata_dev_name=data0\r\n\r\n".
            mxmTrunk = "[" + _id + "]\r\n";
            mxmTrunk += "ctl_dev_name=" + _ctl_dev_name + "\r\n";
            mxmTrunk += "data_dev_name=" + _data_dev_name + "\r\n";
            mxmTrunk += "\r\n";
            return mxmTrunk;
        }

        //#REGION Private Methods
        public string DeleteCaret(string text)
        {
            // Removes carriage returns at byte level the same way as in RTP: byte 13 is skipped
            // and the array shrunk to the bytes kept.
            byte[] byteSource = Encoding.UTF8.GetBytes(text);
            byte[] byteDest = new byte[byteSource.Length];
            int j = 0;
            for (int i = 0; i < byteSource.Length; i++)
                if (byteSource[i] != 13)
                {
                    byteDest[j] = byteSource[i];
                    j++;
                }
            Array.Resize(ref byteDest, j);
            string str = Encoding.UTF8.GetString(byteDest);
            return str;
        }
        //#END_REGION
    }
}
