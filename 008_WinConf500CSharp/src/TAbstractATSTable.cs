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
            return globalFlag;
        }

        /// <summary>
        /// Отмечает таблицу для записи в АТС (flag) или снимает отметку. После правки (afterEdit)
        /// отметка только ставится: правка без изменений не снимает отметку прежней правки.
        /// </summary>
        public virtual void SetAllChanges(bool flag, bool afterEdit)
        {
            globalFlag = afterEdit ? globalFlag || flag : flag;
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
