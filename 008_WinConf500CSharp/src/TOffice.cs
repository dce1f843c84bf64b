/*
 * An ATS table type that adds no members and only passes its name, status and structure to the
 * base constructor.
 */
using TATSData;
using System.Data.Common;
using System.Windows.Forms;
using WinConf500_CSharp.VoIP.MXMTrunks;

namespace WinConf500_CSharp
{
    public class TOffice : TAbstractATSTable
    {
        public TOffice(string tName, TStatus status_, TATSStructure atsStructure_ )
            : base(tName, status_, atsStructure_)
        {
        }
    }
}
