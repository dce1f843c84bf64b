/*
 * Holds two trunk lists, one SIP and one IAX, both starting empty. Each getter returns a new list
 * holding the same items, so adding to it leaves the stored list unchanged, while each setter
 * stores the given list itself.
 */
using System.Collections.Generic;

namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    public class TrunksConfig
    {
        List<SipTrunk> _sipTrunks;
        List<IaxTrunk> _iaxTrunks;

        #region Properties

        public List<SipTrunk> SipTrunks
        {
            get { return new List<SipTrunk>(_sipTrunks); }
            set { _sipTrunks = value; }
        }

        public List<IaxTrunk> IaxTrunks
        {
            get { return new List<IaxTrunk>(_iaxTrunks); }
            set { _iaxTrunks = value; }
        }

        #endregion

        #region Constructors
        public TrunksConfig()
        {
            _sipTrunks = new List<SipTrunk>();
            _iaxTrunks = new List<IaxTrunk>();
        }
        #endregion
    }
}
