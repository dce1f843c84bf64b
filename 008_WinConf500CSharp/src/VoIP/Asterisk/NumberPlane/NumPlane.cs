using System.Collections.Generic;

namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    /// <summary>
    /// The number plan of the board (extensions.ael): its contexts and the groups of SL trunks.
    /// </summary>
    public class NumPlane
    {
        public ContextList Contexts { get; set; }
        public List<MXMGroup> MXMGroups { get; set; }

        public NumPlane()
        {
            Contexts = new ContextList();
            MXMGroups = new List<MXMGroup>();
        }
    }
}
