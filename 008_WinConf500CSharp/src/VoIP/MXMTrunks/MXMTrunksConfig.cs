/*
 * Converts between in-memory trunk and user lists and the text of an Asterisk-style MXM
 * configuration file. CreateMXMFile writes a fixed [general] section, then the text of trunks
 * whose ID starts with "SLtrunk", then the text of every user. DeshiferMXMFile parses such text
 * back with regular expressions and replaces both lists. Parsing looks up contexts and group
 * numbers in NumPlane, so the number plane should be loaded first.
 */
using System;
using System.Text;
using System.Collections.Generic;
using WinConf500_CSharp.VoIP.Asterisk.Accounts;
using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;

namespace WinConf500_CSharp.VoIP.MXMTrunks
{
    public class MXMTrunksConfig
    {
        private List<MXMTrunk> _mxmTrunks;
        private List<MXMUser> _mxmUsers;
        /// <summary>
        /// Number plane used to look up incoming contexts and MXM groups when a file is parsed.
        /// </summary>
        private NumPlane _numPlane;

        public List<MXMTrunk> MXMTrunks
        {
            get
            {
                return _mxmTrunks;
            }
            set
            {
                _mxmTrunks = value;
            }
        }
        public List<MXMUser> MXMUsers
        {
            get
            {
                return _mxmUsers;
            }
            set
            {
                _mxmUsers = value;
            }
        }
        public NumPlane NumPlane
        {
            get
            {
                return _numPlane;
            }
            set
            {
                _numPlane = value;
            }
        }

        public MXMTrunksConfig()
        {
            this._mxmTrunks = new List<MXMTrunk>(20);
            for (int q = 0; q < this._mxmTrunks.Count; q++)
            {
                this._mxmTrunks[q] = new MXMTrunk(7070 + q);
            }
            this._numPlane = new NumPlane();
            this._mxmUsers = new List<MXMUser>();
        }
        
        public byte[] CreateMXMFile()
        {
            // Lines are built with CRLF, but DeleteCaret strips every CR at the end, so
            // "[general]\r\n" is written as "[general]\n".
            StringBuilder res_ = new StringBuilder("");
            string text_ = "";
            text_ += "[general]\r\n";
            text_ += "language=en\r\n";
            text_ += "mohinterpret=default\r\n";
            text_ += "\r\n";

            res_.Append(text_ + "\r\n");

            // Only trunks whose ID begins with "SLtrunk" are written; the others stay in memory
            // but are left out of the file.
            MXMTrunks.FindAll(item => item.ID.StartsWith("SLtrunk")).ForEach(item => res_.Append(item.ToString()));
            foreach (MXMUser item in MXMUsers)
            {
                res_.Append(item.ToString());
            }

            return Encoding.UTF8.GetBytes(DeleteCaret(res_.ToString()));
        }
        public bool DeshiferMXMFile(byte[] file)
        {
            List<MXMTrunk> mxm_Trunks_ = new List<MXMTrunk>();
            List<MXMUser> mxm_Users_ = new List<MXMUser>();

            try
            {
                string text_ = Encoding.UTF8.GetString(file);
                // The whole-file pattern must match first; if it does not, false is returned and
                // both lists stay unchanged.
                if (!System.Text.RegularExpressions.Regex.Match(
                        text_,
                        DeleteCaret(VoIPConstants.AsteriskFiles.MxmFile.PATTERN),
                        System.Text.RegularExpressions.RegexOptions.ExplicitCapture).Success)
                {
                    return false;
                }
                // Each match of the user pattern becomes an MXMTrunk; ExplicitCapture keeps only
                // named groups.
                System.Text.RegularExpressions.MatchCollection matches = System.Text.RegularExpressions.Regex.Matches(
                    text_,
                    DeleteCaret(VoIPConstants.AsteriskFiles.MxmFile.User.PATTERN),
                    System.Text.RegularExpressions.RegexOptions.ExplicitCapture);
                foreach (System.Text.RegularExpressions.Match item in matches)
                {
                    MXMTrunk mxmTrunk__ = new MXMTrunk(item);
                    InContext inc_;
                    // If the number plane has no context of that name, the trunk keeps the context
                    // it built from the match.
                    if (this._numPlane.Contexts.TryFindContext<InContext>(mxmTrunk__.InContext.Name, out inc_))
                    {
                        mxmTrunk__.InContext = inc_;
                    }
                    // Every group is checked, so a trunk listed in several groups gets the number
                    // of the last one; a member entry is the trunk ID followed by "-".
                    foreach (MXMGroup mxmgr_ in this._numPlane.MXMGroups)
                    {
                        if (mxmgr_.Members.Contains((mxmTrunk__.ID + "-")))
                        {
                            mxmTrunk__.Group = mxmgr_.Number;
                        }
                    }
                    mxm_Trunks_.Add(mxmTrunk__);
                }
                // Trunks are replaced before users are parsed, so an exception while reading users
                // leaves the new trunks with the old users and returns false.
                this.MXMTrunks = mxm_Trunks_;

                matches = System.Text.RegularExpressions.Regex.Matches(
                    text_,
                    DeleteCaret(VoIPConstants.AsteriskFiles.MxmFile.MXMUser.PATTERN),
                    System.Text.RegularExpressions.RegexOptions.ExplicitCapture);
                foreach (System.Text.RegularExpressions.Match item in matches)
                {
                    MXMUser mxmUser__ = new MXMUser(item);
                    mxm_Users_.Add(mxmUser__);
                }
                this.MXMUsers = mxm_Users_;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Removes each byte 13 from the UTF-8 form of the text; UTF-8 multibyte sequences never
        /// contain that byte, so other characters survive. For "a\r\nb", bytes 61 0D 0A 62 become
        /// 61 0A 62, giving "a\nb".
        /// </summary>
        public string DeleteCaret(string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            byte[] resBytes = new byte[bytes.Length];
            int indRes = 0;
            for (int i = 0; i < bytes.Length; i++)
            {
                if (bytes[i] != 13)//конец строки
                {
                    resBytes[indRes] = bytes[i];
                    indRes++;
                }
            }

            Array.Resize(ref resBytes, indRes);

            string res = Encoding.UTF8.GetString(resBytes);
            return res;
        }
    }
}
