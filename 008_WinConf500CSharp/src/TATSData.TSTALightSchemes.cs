using System;
using BmpAnimation;
using COMM500;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Схема подсветки клавиш СТА (таблица АТС STA_LIGHT_SCHEME): режим и цвет свечения для
        /// каждого из 60 состояний клавиши. В АТС: по 2 байта на состояние в порядке номеров -
        /// режим (En_LightMode) и цвет (En_LightColor).
        /// </summary>
        [Serializable]
        public class TSTALightSchemes : TAbstractATSTable
        {
            /// <summary>
            /// Число состояний = длина BmpAnimation.STA_LightModeNames.Names (класс внутренний в
            /// 001, поэтому число задано здесь).
            /// </summary>
            public const int STATE_QUANTITY = 60;

            /// <summary>
            /// Режим и цвет по номеру состояния (в виде, который принимают STALightMode_List.Init и
            /// Save); null, пока данных таблицы нет.
            /// </summary>
            public En_LightMode[] modes;
            public En_LightColor[] colors;

            public TSTALightSchemes(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return modes != null;
            }

            /// <summary>
            /// Заводская схема: все индикаторы погашены, цвет красный.
            /// </summary>
            public override void FillDefaultData()
            {
                modes = new En_LightMode[STATE_QUANTITY];
                colors = new En_LightColor[STATE_QUANTITY];
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
            /// </summary>
            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.STA_LIGHT_SCHEME, 0);
                FillDefaultData();
                if (arr.Length == 0)
                    return;
                if (arr.Length != 2 * STATE_QUANTITY)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                for (int i = 0; i < STATE_QUANTITY; i++)
                {
                    modes[i] = (En_LightMode)arr[2 * i];
                    colors[i] = (En_LightColor)arr[2 * i + 1];
                }
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[2 * STATE_QUANTITY];
                for (int i = 0; i < STATE_QUANTITY; i++)
                {
                    arr[2 * i] = (byte)modes[i];
                    arr[2 * i + 1] = (byte)colors[i];
                }
                WriteTable(TCOMM500.STA_LIGHT_SCHEME, 0, arr);
                globalFlag = false;
            }
        }
    }
}
