using System;
using System.Collections.Generic;
using System.Text;
using COMM500;
using Types;

namespace WinConf500_CSharp
{
    public partial class TATSData
    {
        /// <summary>
        /// Быстрые конференции (таблица АТС QUICK_CONF): номер конференции и её участники. В АТС
        /// две подтаблицы (второе слово кода): 0 - номера конференций подряд, по 8 байт ASCII с
        /// нулями в конце; 1 - списки участников конференций подряд, каждый - серийные номера по
        /// 2 байта и 0xFFFF в конце.
        /// </summary>
        [Serializable]
        public class TQuickConf : TAbstractATSTable
        {
            const int NUM_LEN = 8;

            [Serializable]
            public class TUserStruct
            {
                public string num = "";
                public TPortList portList = new TPortList();
            }

            /// <summary>
            /// null, пока данных таблицы нет.
            /// </summary>
            public List<TUserStruct> userList;

            public TQuickConf(string tName, TStatus status_, TATSStructure atsStructure_)
                : base(tName, status_, atsStructure_)
            {
            }

            public override bool IsUserDataPresent()
            {
                return userList != null;
            }

            public override void FillDefaultData()
            {
                userList = new List<TUserStruct>();
            }

            /// <summary>
            /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую
            /// (пустую).
            /// </summary>
            public override void ReadATS()
            {
                byte[] nums = ReadTable(TCOMM500.QUICK_CONF, 0);
                byte[] lists = ReadTable(TCOMM500.QUICK_CONF, 1);
                FillDefaultData();
                if (nums.Length % NUM_LEN != 0)
                    throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
                TPortList[] l = TPortListsCodec.FromBytes(lists, nums.Length / NUM_LEN, PortType.AL, tName);
                for (int i = 0; i < l.Length; i++)
                {
                    TUserStruct rec = new TUserStruct();
                    rec.num = Encoding.ASCII.GetString(nums, i * NUM_LEN, NUM_LEN).TrimEnd('\0');
                    rec.portList = l[i];
                    userList.Add(rec);
                }
            }

            public override void WriteATS()
            {
                byte[] nums = new byte[userList.Count * NUM_LEN];
                TPortList[] lists = new TPortList[userList.Count];
                for (int i = 0; i < userList.Count; i++)
                {
                    Encoding.ASCII.GetBytes(userList[i].num).CopyTo(nums, i * NUM_LEN);
                    lists[i] = userList[i].portList;
                }
                WriteTable(TCOMM500.QUICK_CONF, 0, nums);
                WriteTable(TCOMM500.QUICK_CONF, 1, TPortListsCodec.ToBytes(lists));
                globalFlag = false;
            }
        }
    }
}
