/*
 * Typed record container for SL groups; the constructor passes the group count on to TTableData.
 */
using System;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Группы СЛ (TATSData.TSLGroup.userArray).
    /// </summary>
    [Serializable]
    public class TSLGroupData : TTableData<TATSData.TSLGroup.TUserStruct>
    {
        public TSLGroupData(int length)
            : base(length)
        {
        }
    }
}
