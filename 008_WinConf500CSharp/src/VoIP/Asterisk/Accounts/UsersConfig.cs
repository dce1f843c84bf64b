/*
 * Holds two account lists, SIP/IAX and H323, and starts each one empty. Each getter hands out a
 * new list copied from the stored one, so adding to or removing from the returned list leaves the
 * stored list unchanged. Each setter stores the caller's list itself.
 */
using System.Collections.Generic;

namespace WinConf500_CSharp.VoIP.Asterisk.Accounts
{
    public class UsersConfig
    {
        #region Private members

        private List<SipIaxUser> _sipIaxUsers;
        private List<H323User> _h323Users;

        #endregion

        #region Properties

        /// <summary>  Получить/Установить SIP IAX пользователей  </summary>
        public List<SipIaxUser> SipIaxUsers
        {
            get { return new List<SipIaxUser>(_sipIaxUsers); }
            set { _sipIaxUsers = value; }
        }

        /// <summary>  Получить/Установить H323 пользователей  </summary>
        public List<H323User> H323Users
        {
            get { return new List<H323User>(_h323Users); }
            set { _h323Users = value; }
        }

        #endregion

        #region Public methods and Constructor

        public UsersConfig()
        {
            _sipIaxUsers = new List<SipIaxUser>();
            _h323Users = new List<H323User>();
        }

        #endregion
    }
}
