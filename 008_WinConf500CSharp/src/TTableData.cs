using System;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Записи таблицы образа по индексу (основа типов T…Data, которыми окна проверяют, есть ли
    /// таблица).
    /// </summary>
    [Serializable]
    public class TTableData<T>
    {
        protected T[] records;

        public TTableData(int length)
        {
            records = new T[length];
        }

        public int Length
        {
            get { return records.Length; }
        }

        public T this[int index]
        {
            get { return records[index]; }
            set { records[index] = value; }
        }
    }
}
