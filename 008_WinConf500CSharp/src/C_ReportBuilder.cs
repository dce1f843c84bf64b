/*
 * Renders an image's data as one HTML document through C_HTMLCreator. It writes the banner, body
 * start and title, a status table and the cabinet layout, then a heading followed by one table per
 * present table, then body end. Every table passes through AddTable, which copies rows into the
 * cell grid GetTable takes. Tables that are null or have no user data are left out. The
 * StringBuilder is returned unwritten, so saving it is up to the caller.
 */
using System.Collections.Generic;
using System.Text;
using Types;

namespace WinConf500_CSharp
{
    /// <summary>
    /// HTML-отчёт об образе АТС: статус, состав АТС и основные строки имеющихся таблиц (порты,
    /// АЛ, СЛ, группы СЛ, таблицы наведения, общая записная книжка).
    /// </summary>
    public class C_ReportBuilder
    {
        /// <summary>
        /// Indexed by cabinet. The first dimension of plates must not exceed three, and dPlates,
        /// listed from index 1, must not exceed two entries, or the lookup throws.
        /// </summary>
        static readonly string[] BOX_NAMES = { "Ведущий", "Ведомый 1", "Ведомый 2" };

        private TATSData image;

        public C_ReportBuilder(TATSData image_)
        {
            image = image_;
        }

        public StringBuilder BuildReport()
        {
            // The same title, including the station name, feeds both the banner and the H1
            // heading.
            string title = "Конфигурация АТС " + image.status.atsName;
            StringBuilder report = C_HTMLCreator.GetBanner(title);
            report.AppendLine(C_HTMLCreator.GetBodyStart());
            report.AppendLine(C_HTMLCreator.GetHeader(title, E_HEADER_SIZE.H1));

            report.AppendLine(C_HTMLCreator.GetHeader("Статус и состав АТС", E_HEADER_SIZE.H2));
            AddTable(report, image.status.tName, new[] { "Параметр", "Значение" }, new List<string[]>
            {
                new[] { "Имя АТС", image.status.atsName },
                new[] { "Версия ПО", image.status.GetFullSoftVersion() },
                new[] { "Комментарий", image.comment },
            });
            AddStructure(report);

            report.AppendLine(C_HTMLCreator.GetHeader("Таблицы", E_HEADER_SIZE.H2));
            AddTables(report);
            report.AppendLine(C_HTMLCreator.GetBodyEnd());
            return report;
        }

        private void AddStructure(StringBuilder report)
        {
            TATSStructureData data = image.atsStructure.userArray;
            // Without structure data this section is skipped and no table is written.
            if (data == null)
                return;
            List<string[]> rows = new List<string[]>();
            for (int box = 0; box < data.plates.GetLength(0); box++)
                for (int slot = 0; slot < data.plates.GetLength(1); slot++)
                    if (data.plates[box, slot] != PlateType.Empty)
                        rows.Add(new[] { BOX_NAMES[box], slot.ToString(), TATSStructure.PlateName(data.plates[box, slot]) });
            // D plates start at the second cabinet: dPlates[0] is listed under BOX_NAMES[1] with
            // place D1.
            for (int i = 0; i < data.dPlates.Length; i++)
                if (data.dPlates[i] != PlateType.Empty)
                    rows.Add(new[] { BOX_NAMES[i + 1], "D" + (i + 1), TATSStructure.PlateName(data.dPlates[i]) });
            AddTable(report, image.atsStructure.tName, new[] { "Шкаф", "Место", "Плата" }, rows);
        }

        private void AddTables(StringBuilder report)
        {
            List<string[]> rows;
            if (Present(image.prgNum))
            {
                // Names are optional. Without that table, the name column is left empty.
                bool names = Present(image.names);
                rows = new List<string[]>();
                for (int i = 0; i < image.prgNum.userArray.Count; i++)
                {
                    TPort port = image.prgNum.userArray[i].port;
                    rows.Add(new[] { port.appNum, port.prgNum, names ? image.names.GetRName(port.appNum) : "" });
                }
                AddTable(report, image.prgNum.tName, new[] { "Порт", "Программный номер", "Имя" }, rows);
            }
            if (Present(image.al))
            {
                rows = new List<string[]>();
                for (int i = 0; i < image.al.userArray.Length; i++)
                    rows.Add(new[] { image.al.userArray[i].thisPort.appNum, (image.al.userArray[i].group + 10).ToString(), image.al.userArray[i].autoDial });
                AddTable(report, image.al.tName, new[] { "Порт", "Группа АЛ", "Автонабор" }, rows);
            }
            if (Present(image.sl))
            {
                rows = new List<string[]>();
                for (int i = 0; i < image.sl.userList.Count; i++)
                    rows.Add(new[] { image.sl.userList[i].thisSL.SLAppNum, image.sl.userList[i].autoDial });
                AddTable(report, image.sl.tName, new[] { "СЛ", "Автонабор" }, rows);
            }
            if (Present(image.slGroup))
            {
                rows = new List<string[]>();
                for (int i = 0; i < image.slGroup.userArray.Length; i++)
                    if (image.slGroup.userArray[i].slList.Count > 0)
                        rows.Add(new[] { (i + 10).ToString(), image.slGroup.userArray[i].name, Ports(image.slGroup.userArray[i].slList) });
                AddTable(report, image.slGroup.tName, new[] { "Группа", "Номер направления", "СЛ" }, rows);
            }
            if (Present(image.directionsTable))
            {
                rows = new List<string[]>();
                for (int i = 0; i < image.directionsTable.userArray.Length; i++)
                    if (image.directionsTable.userArray[i].portArray.Count > 0)
                        rows.Add(new[] { (i + 1).ToString(), image.tableNames.GetDirectionTableName(i), Ports(image.directionsTable.userArray[i].portArray) });
                AddTable(report, image.directionsTable.tName, new[] { "Таблица", "Имя", "Порты" }, rows);
            }
            if (Present(image.globalPhBook))
            {
                rows = new List<string[]>();
                for (int i = 0; i < image.globalPhBook.extNums.Length; i++)
                    if (image.globalPhBook.extNums[i] != "")
                        rows.Add(new[] { "0" + (700 + i), image.globalPhBook.extNums[i] });
                AddTable(report, image.globalPhBook.tName, new[] { "Номер книжки", "Номер" }, rows);
            }
        }

        static bool Present(TAbstractATSTable table)
        {
            // A null table and a table without user data are both treated as absent.
            return table != null && table.IsUserDataPresent();
        }

        static string Ports(TPortList ports)
        {
            string[] names = new string[ports.Count];
            for (int i = 0; i < ports.Count; i++)
                names[i] = ports[i].ToString();
            // Each port appears as its ToString, joined by a comma and a space, so three ports
            // read "a, b, c".
            return string.Join(", ", names);
        }

        static void AddTable(StringBuilder report, string caption, string[] titles, List<string[]> rows)
        {
            // Each row must have at least as many entries as there are titles. Extra entries are
            // ignored, and a shorter row throws.
            string[,] cells = new string[rows.Count, titles.Length];
            for (int i = 0; i < rows.Count; i++)
                for (int j = 0; j < titles.Length; j++)
                    cells[i, j] = rows[i][j];
            report.Append(C_HTMLCreator.GetTable(caption, titles, cells, E_HorizontalAlign.LEFT));
            // A line break separates consecutive tables.
            report.AppendLine(C_HTMLCreator.GetBR(1));
        }
    }
}
