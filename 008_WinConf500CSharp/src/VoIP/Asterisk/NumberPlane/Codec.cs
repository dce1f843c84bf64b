namespace WinConf500_CSharp.VoIP.Asterisk.NumberPlane
{
    /// <summary>
    /// Codec of an account or protocol; written into the config texts by name ("allow=ulaw"), so
    /// every codec is spelled as its Asterisk keyword. "_" (IAX) and "Unknow" (SIP) mean "no codec"
    /// and are left out of the allow lists after the first entry.
    /// </summary>
    public enum Codec
    {
        _,
        Unknow,
        ulaw,
        alaw,
        gsm,
        g729,
        g723,
        g726,
        g722,
        ilbc,
        speex
    }
}
