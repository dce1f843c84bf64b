using System;
using System.Collections.Generic;
using OtherFunc;
using Types;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Списки портов в таблицах АТС (группы СЛ, таблицы наведения, группы ГГС): списки подряд,
    /// каждый - серийные номера портов по 2 байта (младший первым) и 0xFFFF в конце.
    /// </summary>
    static class TPortListsCodec
    {
        public static byte[] ToBytes(TPortList[] lists)
        {
            List<byte> arr = new List<byte>();
            foreach (TPortList list in lists)
            {
                for (int i = 0; i < list.Count; i++)
                    arr.AddRange(TOtherFunc.Get2ByteFromWord(list[i].serialNum));
                arr.Add(0xFF);
                arr.Add(0xFF);
            }
            return arr.ToArray();
        }

        /// <summary>
        /// count списков из arr; портам задаётся тип type. Исключение, если списков в arr не
        /// count.
        /// </summary>
        public static TPortList[] FromBytes(byte[] arr, int count, PortType type, string tName)
        {
            TPortList[] lists = new TPortList[count];
            int n = 0, start = 0;
            for (int i = 0; i + 1 < arr.Length && n < count; i += 2)
            {
                if (TOtherFunc.GetWord(arr[i], arr[i + 1]) != 0xFFFF)
                    continue;
                byte[] one = new byte[i + 2 - start];
                Array.Copy(arr, start, one, 0, one.Length);
                lists[n] = new TPortList();
                foreach (TPort port in TOtherFunc.GetTPortArrFromByteArrWithoutFFFF(one))
                {
                    port.portType = type;
                    lists[n].Add(port);
                }
                n++;
                start = i + 2;
            }
            if (n != count || start != arr.Length)
                throw new ApplicationException("Неверная длина таблицы \"" + tName + "\"");
            return lists;
        }
    }

    /// <summary>
    /// Запись таблицы из списков портов: список портов.
    /// </summary>
    [Serializable]
    public class TPortListRecord
    {
        public TPortList portArray = new TPortList();
    }

    /// <summary>
    /// Таблица АТС из списков портов подряд (TPortListsCodec): таблицы наведения, карта ГГС.
    /// </summary>
    [Serializable]
    public abstract class TPortListsTable<TData> : TAbstractATSTable where TData : TTableData<TPortListRecord>
    {
        readonly ushort code1, code2;

        /// <summary>
        /// исключение, пока данных нет.
        /// </summary>
        public TData userArray { get { return Data(data); } set { data = value; } }
        TData data;

        protected TPortListsTable(string tName, TStatus status_, TATSStructure atsStructure_, ushort code1_, ushort code2_)
            : base(tName, status_, atsStructure_)
        {
            code1 = code1_;
            code2 = code2_;
        }

        /// <summary>
        /// Пустые записи в числе, которое у АТС этого статуса.
        /// </summary>
        protected abstract TData CreateData();

        public override bool IsUserDataPresent()
        {
            return data != null;
        }

        public override void FillDefaultData()
        {
            userArray = CreateData();
            for (int i = 0; i < userArray.Length; i++)
                userArray[i] = new TPortListRecord();
            changes = new bool[userArray.Length];
        }

        /// <summary>
        /// Читает таблицу из АТС; таблицу, которую в АТС ещё не записывали, - заводскую.
        /// </summary>
        public override void ReadATS()
        {
            byte[] arr = ReadTable(code1, code2);
            FillDefaultData();
            if (arr.Length == 0)
                return;
            TPortList[] lists = TPortListsCodec.FromBytes(arr, userArray.Length, PortType.AL, tName);
            for (int i = 0; i < userArray.Length; i++)
                userArray[i].portArray = lists[i];
        }

        public override void WriteATS()
        {
            TPortList[] lists = new TPortList[userArray.Length];
            TData pbx = ((TPortListsTable<TData>)Unmarked()).userArray;
            for (int i = 0; i < userArray.Length; i++)
                lists[i] = (changes[i] ? userArray[i] : pbx[i]).portArray;
            WriteTable(code1, code2, TPortListsCodec.ToBytes(lists));
            SetAllChanges(false, false);
        }
    }
}
