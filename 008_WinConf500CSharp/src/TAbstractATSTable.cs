using System;
using HiLevelIO;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Таблица образа АТС: её имя, таблицы статуса и состава АТС, от которых зависит её вид, и
    /// обмен с АТС через канал образа (hiLevelIO) под кодом таблицы (TCOMM500).
    /// </summary>
    [Serializable]
    public class TAbstractATSTable : IChangedTables
    {
        public string tName;
        public TStatus status;
        public TATSStructure atsStructure;
        /// <summary>
        /// Канал связи с АТС; его задаёт образ (TATSData), в файл образа он не входит.
        /// </summary>
        [NonSerialized]
        public CHiLevelIO hiLevelIO;
        /// <summary>
        /// Таблица отмечена для записи в АТС.
        /// </summary>
        protected bool globalFlag;
        /// <summary>
        /// Отметки записей для записи в АТС, по одной на запись или подтаблицу в порядке окна
        /// TChangedTablesForm; null у таблиц с одной отметкой на всю таблицу.
        /// </summary>
        public bool[] changes;

        public TAbstractATSTable(string tName, TStatus status_, TATSStructure atsStructure_)
        {
            this.tName = tName;
            status = status_;
            atsStructure = atsStructure_;
        }

        /// <summary>
        /// Данные таблицы прочитаны или созданы.
        /// </summary>
        public virtual bool IsUserDataPresent()
        {
            return false;
        }

        /// <summary>
        /// Таблица (хотя бы одна её запись) отмечена для записи в АТС.
        /// </summary>
        public virtual bool GetGlobalFlag()
        {
            if (changes == null)
                return globalFlag;
            return Array.IndexOf(changes, true) >= 0;
        }

        /// <summary>
        /// Отмечает таблицу (все её записи) для записи в АТС (flag) или снимает отметки. После
        /// правки (afterEdit) отметки только ставятся: правка без изменений не снимает отметку
        /// прежней правки.
        /// </summary>
        public virtual void SetAllChanges(bool flag, bool afterEdit)
        {
            globalFlag = afterEdit ? globalFlag || flag : flag;
            if (changes != null)
                for (int i = 0; i < changes.Length; i++)
                    changes[i] = afterEdit ? changes[i] || flag : flag;
        }

        /// <summary>
        /// Таблица, из которой берутся записи, не отмеченные для записи: если такие есть - копия
        /// этой таблицы с тем, что хранит АТС (читается из АТС), иначе сама таблица.
        /// </summary>
        protected TAbstractATSTable Unmarked()
        {
            if (Array.IndexOf(changes, false) < 0)
                return this;
            TAbstractATSTable pbx = (TAbstractATSTable)MemberwiseClone();
            pbx.ReadATS();
            return pbx;
        }

        /// <summary>
        /// Читает таблицу из АТС.
        /// </summary>
        public virtual void ReadATS()
        {
        }

        /// <summary>
        /// Записывает таблицу в АТС.
        /// </summary>
        public virtual void WriteATS()
        {
        }

        /// <summary>
        /// Заводские значения таблицы.
        /// </summary>
        public virtual void FillDefaultData()
        {
        }

        /// <summary>
        /// Данные таблицы data; исключение, пока их нет (таблица не прочитана и не создана).
        /// </summary>
        protected T Data<T>(T data) where T : class
        {
            if (data == null)
                throw new ApplicationException("нет данных таблицы \"" + tName + "\"");
            return data;
        }

        /// <summary>
        /// Таблица из АТС; пустой ответ означает, что таблица в АТС ещё не записывалась.
        /// </summary>
        protected byte[] ReadTable(ushort code1, ushort code2)
        {
            if (hiLevelIO == null)
                throw new ApplicationException("Нет связи с АТС для чтения таблицы \"" + tName + "\"");
            return hiLevelIO.ReadTable(code1, code2);
        }

        protected void WriteTable(ushort code1, ushort code2, byte[] data)
        {
            if (hiLevelIO == null)
                throw new ApplicationException("Нет связи с АТС для записи таблицы \"" + tName + "\"");
            hiLevelIO.WriteTable(code1, code2, data);
        }
    }
}
