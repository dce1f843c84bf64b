using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Записи таблицы tableObject (СЛ, АЛ, группы, подтаблицы...) с отметками записи в АТС. У
    /// таблиц одна отметка на всю таблицу (GetGlobalFlag, SetAllChanges), поэтому записи
    /// отмечены все или ни одной, а OK отмечает таблицу для записи, если отмечена хоть одна
    /// запись, и снимает отметку, если не отмечено ни одной.
    /// </summary>
    public partial class TChangedTablesForm : Form
    {
        /// <summary>
        /// Таблица образа (TAbstractATSTable); null - таблицы нет.
        /// </summary>
        public object tableObject;

        public TChangedTablesForm()
        {
            InitializeComponent();
        }

        private void TChangedTablesForm_Load(object sender, EventArgs e)
        {
            TAbstractATSTable table = tableObject as TAbstractATSTable;
            if (table == null || !table.IsUserDataPresent())
                return;
            bool flag = table.GetGlobalFlag();
            foreach (string entry in GetEntries())
                entriesCheckedListBox.Items.Add(entry, flag);
        }

        /// <summary>
        /// Подписи записей таблицы, по одной на запись или подтаблицу.
        /// </summary>
        private IEnumerable<string> GetEntries()
        {
            switch (tableObject)
            {
                case TATSData.TSL sl:
                    return sl.userList.Select(r => "СЛ " + r.thisSL.SLAppNum);
                case TATSData.TAL al:
                    return al.userArray.Select(r => "Порт " + r.thisPort.appNum);
                case TATSData.TGroupAL groupAL:
                    return Enumerable.Range(0, groupAL.userArray.Length).Select(i => "Группа АЛ " + (i + 10));
                case TATSData.TDirectionsTable directions:
                    return Enumerable.Range(0, directions.userArray.Length).Select(i => "Таблица наведения " + (i + 1));
                case TATSData.TNames names:
                    return names.userArray.Select(p => "Плата, порты " + p.namesArray[0].port.appNum + " - " + p.namesArray[p.namesArray.Length - 1].port.appNum);
                case TATSData.TSLGroup slGroup:
                    return Enumerable.Range(0, slGroup.userArray.Length).Select(i => "Группа СЛ " + (i + 10));
                case TATSData.TGlobalPhBook phBook:
                    int n = OtherFunc.TCONST.MAX_NUMBER_IN_SUB_TABLE;
                    return Enumerable.Range(0, phBook.extNums.Length / n).Select(i => "Подтаблица " + (i + 1) + " (0" + (700 + i * n) + " - 0" + (700 + i * n + n - 1) + ")");
                case TATSData.TSTAKeys staKeys:
                    return staKeys.userArray.Select(r => "СТА " + r.port.appNum);
                case TATSData.TIPSettingsTable ipSettings:
                    return Enumerable.Range(0, ipSettings.userArray.Length).Select(i => "Плата VoIP " + (i + 1));
                default:
                    return new string[0];
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            IChangedTables table = tableObject as IChangedTables;
            if (table != null)
                table.SetAllChanges(entriesCheckedListBox.CheckedItems.Count > 0, false);
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
