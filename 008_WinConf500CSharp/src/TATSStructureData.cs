using System;
using Types;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Состав АТС: плата в каждом из 16 мест каждого шкафа (0 - ведущий, 1 и 2 - ведомые) и платы
    /// D1 и D2 ведомых шкафов.
    /// </summary>
    [Serializable]
    public class TATSStructureData
    {
        public PlateType[,] plates = new PlateType[3, OtherFunc.TCONST.MAX_PLATE_QUANTITY_IN_BOX];
        public PlateType[] dPlates = new PlateType[2];
    }
}
