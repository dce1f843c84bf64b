/*
 * Holds TATSData.TDf.TUserStruct records through the generic serializable TTableData base.
 */
using System;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Домофоны (TATSData.TDf.userArray).
    /// </summary>
    [Serializable]
    public class TDfData : TTableData<TATSData.TDf.TUserStruct>
    {
        public TDfData(int length)
            : base(length)
        {
        }
    }
}
