/*
 * Fixed-length table of port list records, sized by the length given to the constructor.
 */
using System;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Группы ГГС (TATSData.TGGS.userArray).
    /// </summary>
    [Serializable]
    public class TGGSData : TTableData<TPortListRecord>
    {
        public TGGSData(int length)
            : base(length)
        {
        }
    }
}
