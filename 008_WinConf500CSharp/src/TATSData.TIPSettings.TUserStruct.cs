using System;
using WinConf500_CSharp.VoIP.Other;
using WinConf500_CSharp.VoIP.SipTrunks;

// The global namespace TATSData exists through this namespace ("using TATSData.TIPSettings;" in
// VoIP/Controls/*). Code outside namespace WinConf500_CSharp that names the class TATSData imports
// WinConf500_CSharp inside its own namespace block, where it comes before this namespace.
namespace TATSData.TIPSettings
{
    /// <summary>
    /// Установки одной платы VoIP (запись таблицы TATSData.TIPSettingsTable).
    /// </summary>
    [Serializable]
    public class TUserStruct
    {
        public OtherSettings OtherSettings = new OtherSettings();
        public SipTrunksConfig SipTrunksConf = new SipTrunksConfig();
    }
}
