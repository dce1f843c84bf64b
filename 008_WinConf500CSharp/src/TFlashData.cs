using System;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Длительности флеша по типам портов (TATSData.TFlash.userArray).
    /// </summary>
    [Serializable]
    public class TFlashData : TTableData<TATSData.TFlash.TUserStruct>
    {
        public TFlashData(int length)
            : base(length)
        {
        }
    }
}
