using TATSData.TIPSettings;

namespace WinConf500_CSharp.VoIP.Controls
{
    /// <summary>
    /// A page of the VoIP board window (TVoIPBoardForm). The window sets VoipUserStruct (the
    /// board's record) and calls LoadData; on OK it calls CheckFields ("" when the fields are
    /// right, else the message to show) and then Apply, which writes the page into the record.
    /// Changed tells whether the user edited the page since LoadData or Apply; ResetFormParams makes
    /// the shown values the unedited ones.
    /// </summary>
    public interface IVoipPanel
    {
        TUserStruct VoipUserStruct { get; set; }
        void BringToFront();
        bool Changed();
        void ResetFormParams();
        void LoadData();
        string CheckFields();
        void Apply();
    }
}
