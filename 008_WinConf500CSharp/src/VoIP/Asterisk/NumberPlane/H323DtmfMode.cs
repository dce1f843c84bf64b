namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    /// <summary>
    /// DTMF mode of the H.323 channel and its users ("dtmfmode=rfc2833"); Default writes no
    /// dtmfmode line.
    /// </summary>
    public enum H323DtmfMode
    {
        Default,
        rfc2833,
        inband,
        q931keypad,
        h245alphanumeric,
        h245signal
    }
}
