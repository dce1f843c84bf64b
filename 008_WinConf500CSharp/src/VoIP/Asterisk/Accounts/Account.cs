/*
 * Holds what every account kind shares: an id, an incoming context and an ordered codec list.
 * These come either from given values or from a regex Match over a config section whose named
 * groups FileConst lists. Derived constructors chain here before reading their own groups.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using WinConf500_CSharp.VoIP.Asterisk.NumberPlane;

namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    public abstract class Account
    {

        private string _id;
		
		private InContext _inContext;
        private List<Codec> _codecList;

        public string ID { get { return _id; } set { _id = value; } }
		
		public InContext InContext { get { return _inContext; } set { _inContext = value; } }
        public List<Codec> CodecList { get { return _codecList; } set { _codecList = value; } }

        public Account(string id, InContext inContext)
        {
            _id = id;
			_inContext = inContext;
            _codecList = new List<Codec>();
        }

        public Account(Match match)
        {
            _codecList = new List<Codec>();
			
            _id = match.Groups[FileConst.ID_GR].Value;
			_inContext = new InContext();
			_inContext.Name = match.Groups[FileConst.CONTEXT_GR].Value;
            CaptureCollection cc = match.Groups[FileConst.CODEC_GR].Captures;
            foreach (Capture c in cc)
            {
                // Each codec capture adds one entry, in order. Enum.Parse ignores case but throws
                // on a name outside Codec, which fails the constructor.
                _codecList.Add((Codec)Enum.Parse(typeof(Codec), c.Value, true));
            }
        }

        public static class FileConst
        {
            public const string ID_GR = "id";
            public const string CONTEXT_GR = "context";
            public const string CODEC_GR = "codec";
        }
    }
}
