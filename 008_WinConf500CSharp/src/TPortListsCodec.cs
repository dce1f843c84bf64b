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
}
