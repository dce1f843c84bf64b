using System.Collections.Generic;

namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    /// <summary>
    /// A group of the PBX's SL trunks under one group number. Members holds the trunk channel names
    /// each followed by "-" ("SLtrunk1-"), as MXMTrunksConfig looks them up.
    /// </summary>
    public class MXMGroup
    {
        public string Number { get; set; }
        public List<string> Members { get; set; }

        public MXMGroup()
        {
            Number = string.Empty;
            Members = new List<string>();
        }
    }
}
