using System;
using COMM500;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Установки групп АЛ (таблица АТС GROUP_AL): MAX_NUMBER_AL_GROUP (40) групп, номер группы -
        /// индекс + 10. В АТС записи групп по GROUP_AL_TABLE_LENGTH (130) байт подряд, в них битами
        /// (младший бит первым): права (4 байта), группы ГГС (2 байта), черные списки (1 байт),
        /// белые списки (3 байта), домофоны (2 байта); остальное - нули.
        /// </summary>
        [Serializable]
        public class TGroupAL : TAbstractATSTable
        {
            const int REC_LEN = OtherFunc.TCONST.GROUP_AL_TABLE_LENGTH;
            public const int RIGHTS_QUANTITY = 28;

            [Serializable]
            public class TUserStruct
            {
                /// <summary>
                /// Права группы - флажки gr…CheckBox окна АЛ (TALForm) в порядке: DisableRedirect,
                /// DisableExpressCall, DisableSecondConnect, EnableDTMF, EnableDontWorry,
                /// DisableOrderConnect, EnableBeSnooped, DisableAutoRedial, EnableFaxMode,
                /// EnableSnooping, Disable8, Disable810, DisableCatchUndefCall, EnableGroupPhBook,
                /// EnableRusSTA, EnableShortDate, EnableTryEnterConnect, EnableInterceptConnect,
                /// EnableAllSL, DisablePulseDial, LoudEnterInSelConf, MBandTCh, AllowCheatCodes,
                /// AllowAnyCallPerTime, DisableCatchInOwnGr, DisableCatchInAnotherGr,
                /// InterruptCurrentExternalConnect, InterruptCurrentInternalConnect.
                /// </summary>
                public bool[] rights = new bool[RIGHTS_QUANTITY];
                /// <summary>
                /// Доступные группе группы ГГС, черные и белые списки, домофоны.
                /// </summary>
                public bool[] ggs = new bool[OtherFunc.TCONST.MAX_NUMBER_GGS];
                public bool[] blackLists = new bool[OtherFunc.TCONST.B_LIST_QUANTITY];
                public bool[] whiteLists = new bool[OtherFunc.TCONST.W_LIST_QUANTITY];
                public bool[] df = new bool[OtherFunc.TCONST.MAX_NUMBER_DF];

                internal bool[][] Bits()
                {
                    return new bool[][] { rights, ggs, blackLists, whiteLists, df };
                }
            }

            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public TUserStruct[] userArray;

            public TGroupAL(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userArray != null;
            }

            public override void FillDefaultData()
            {
                userArray = new TUserStruct[OtherFunc.TCONST.MAX_NUMBER_AL_GROUP];
                for (int i = 0; i < userArray.Length; i++)
                    userArray[i] = new TUserStruct();
                changes = new bool[userArray.Length];
            }

            /// <summary>
            /// Число АЛ группы groupIdx в таблице АЛ текущего образа; -1, если таблицы АЛ нет.
            /// </summary>
            public int GetALQuantityByGroup(int groupIdx, TATSList atsList)
            {
                TAL al = atsList.currentATSData.al;
                if (al == null || !al.IsUserDataPresent())
                    return -1;
                int n = 0;
                foreach (TAL.TUserStruct rec in al.userArray)
                    if (rec.group == groupIdx)
                        n++;
                return n;
            }

            public override void ReadATS()
            {
                byte[] arr = ReadTable(TCOMM500.GROUP_AL, 0);
                FillDefaultData();
                if (arr.Length == 0)
                    return;
                if (arr.Length != userArray.Length * REC_LEN)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                for (int i = 0; i < userArray.Length; i++)
                {
                    int pos = i * REC_LEN;
                    foreach (bool[] bits in userArray[i].Bits())
                    {
                        for (int j = 0; j < bits.Length; j++)
                            bits[j] = (arr[pos + j / 8] & (1 << (j % 8))) != 0;
                        pos += (bits.Length + 7) / 8;
                    }
                }
            }

            public override void WriteATS()
            {
                byte[] arr = new byte[userArray.Length * REC_LEN];
                TUserStruct[] pbx = ((TGroupAL)Unmarked()).userArray;
                for (int i = 0; i < userArray.Length; i++)
                {
                    int pos = i * REC_LEN;
                    foreach (bool[] bits in (changes[i] ? userArray[i] : pbx[i]).Bits())
                    {
                        for (int j = 0; j < bits.Length; j++)
                            if (bits[j])
                                arr[pos + j / 8] |= (byte)(1 << (j % 8));
                        pos += (bits.Length + 7) / 8;
                    }
                }
                WriteTable(TCOMM500.GROUP_AL, 0, arr);
                SetAllChanges(false, false);
            }
        }
    }
}
