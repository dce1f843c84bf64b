/*
 * Typed record container for the redirect table; the constructor passes the record count on to
 * TTableData.
 */
using System;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Записи таблицы переадресаций (TATSData.TRedirect.userArray).
    /// </summary>
    [Serializable]
    public class TRedirectTableData : TTableData<TATSData.TRedirect.TUserStruct>
    {
        public TRedirectTableData(int length)
            : base(length)
        {
        }
    }
}
