/*
 * Shows the entries of an ATS image table as checkboxes, each initially checked from the table's
 * changes flags, and on OK writes the checkbox states back into changes. GetEntries builds the
 * labels, and both Load and okButton_Click pair list item i with changes[i], so the labels must
 * come in the same order as changes and be no more numerous. When tableObject is not a
 * TAbstractATSTable or has no user data, the list stays empty and OK writes nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Записи таблицы tableObject (СЛ, АЛ, группы, подтаблицы...) с отметками записи в АТС
    /// (changes таблицы): окно показывает отмеченные записи, OK отмечает записи по флажкам.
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
            // The `as` cast yields null for a null or foreign tableObject, which the check below
            // turns into an empty list instead of an exception.
            TAbstractATSTable table = tableObject as TAbstractATSTable;
            if (table == null || !table.IsUserDataPresent())
                return;
            // GetEntries is called only after the check above, because its fallback branch casts
            // tableObject to TAbstractATSTable directly.
            List<string> entries = GetEntries();
            for (int i = 0; i < entries.Count; i++)
                entriesCheckedListBox.Items.Add(entries[i], table.changes[i]);
        }

        /// <summary>
        /// Подписи записей таблицы, по одной на запись или подтаблицу.
        /// </summary>
        private List<string> GetEntries()
        {
            // Record-based tables give one label per user record; any other table gives one label
            // per changes element, by index.
            List<string> entries = new List<string>();
            if (tableObject is TATSData.TSL)
                foreach (TATSData.TSL.TUserStruct r in ((TATSData.TSL)tableObject).userList)
                    entries.Add("СЛ " + r.thisSL.SLAppNum);
            else if (tableObject is TATSData.TAL)
                foreach (TATSData.TAL.TUserStruct r in ((TATSData.TAL)tableObject).userArray)
                    entries.Add("Порт " + r.thisPort.appNum);
            else if (tableObject is TATSData.TNames)
                foreach (TATSData.TNames.TUserStruct p in ((TATSData.TNames)tableObject).userArray)
                    entries.Add("Плата, порты " + p.namesArray[0].port.appNum + " - " + p.namesArray[p.namesArray.Length - 1].port.appNum);
            else if (tableObject is TATSData.TSTAKeys)
                foreach (TATSData.TSTAKeys.TUserStruct r in ((TATSData.TSTAKeys)tableObject).userArray)
                    entries.Add("СТА " + r.port.appNum);
            else
            {
                // For the phone book, sub-table i spans n numbers starting at 0(700 + i*n): for
                // example, i = 2 covers 0(700+2n) to 0(700+3n-1). Group labels start at 10 (index
                // 0 gives "Группа АЛ 10"), while direction tables and VoIP boards start at 1.
                int n = OtherFunc.TCONST.MAX_NUMBER_IN_SUB_TABLE;
                bool[] changes = ((TAbstractATSTable)tableObject).changes;
                for (int i = 0; i < changes.Length; i++)
                    if (tableObject is TATSData.TGroupAL)
                        entries.Add("Группа АЛ " + (i + 10));
                    else if (tableObject is TATSData.TDirectionsTable)
                        entries.Add("Таблица наведения " + (i + 1));
                    else if (tableObject is TATSData.TSLGroup)
                        entries.Add("Группа СЛ " + (i + 10));
                    else if (tableObject is TATSData.TGlobalPhBook)
                        entries.Add("Подтаблица " + (i + 1) + " (0" + (700 + i * n) + " - 0" + (700 + i * n + n - 1) + ")");
                    else
                        entries.Add("Плата VoIP " + (i + 1));
            }
            return entries;
        }

        /// <summary>
        /// Only the first Items.Count flags are overwritten. Cancel keeps every changes flag as it
        /// was.
        /// </summary>
        private void okButton_Click(object sender, EventArgs e)
        {
            TAbstractATSTable table = tableObject as TAbstractATSTable;
            if (table != null && table.IsUserDataPresent())
                for (int i = 0; i < entriesCheckedListBox.Items.Count; i++)
                    table.changes[i] = entriesCheckedListBox.GetItemChecked(i);
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
