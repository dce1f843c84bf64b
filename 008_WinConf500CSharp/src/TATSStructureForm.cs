/*
 * Shows the current image's station composition, read-only. On Load the form takes the structure
 * table of atsList.currentATSData, fetches all its ports in one call, and adds one row per box and
 * slot with the plate name and its range of hardware numbers, then rows for D1 and D2. atsList
 * must be set before the form loads, because Load reads it directly.
 */
using System;
using System.Windows.Forms;
using Types;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Состав АТС текущего образа (только просмотр): плата в каждом месте каждого шкафа с
    /// аппаратными номерами её портов и платы D1 и D2.
    /// </summary>
    public partial class TATSStructureForm : Form
    {
        public TATSList atsList;

        public TATSStructureForm()
        {
            InitializeComponent();
        }

        private void TATSStructureForm_Load(object sender, EventArgs e)
        {
            TATSStructure atsStructure = atsList.currentATSData.atsStructure;
            TATSStructureData data = atsStructure.userArray;
            // Every port type is requested so that each plate with ports gets a range; a plate
            // type without ports gets an empty cell.
            TPortList ports = atsStructure.GetPortList(PortType.AL, PortType.SL, PortType.STA, PortType.STA_D);
            structureListView.BeginUpdate();
            structureListView.Items.Clear();
            for (int box = 0; box < data.plates.GetLength(0); box++)
                for (int slot = 0; slot < data.plates.GetLength(1); slot++)
                {
                    string first = "", last = "";
                    // GetPortList returns ports in box, slot and port order, so the first match on
                    // this plate is its port 0 and the last its highest port (port 7 for AP62,
                    // which has 8 ports).
                    for (int i = 0; i < ports.Count; i++)
                        if (ports[i].boxNum == box && ports[i].plateNum == slot)
                        {
                            if (first == "")
                                first = ports[i].appNum;
                            last = ports[i].appNum;
                        }
                    AddRow(box.ToString(), slot.ToString(), data.plates[box, slot],
                        first == "" ? "" : first + " - " + last);
                }
            // D1 and D2 have no box or slot of their own, and the ports column stays empty for
            // them.
            AddRow("", "D1", data.dPlates[0], "");
            AddRow("", "D2", data.dPlates[1], "");
            structureListView.EndUpdate();
        }

        private void AddRow(string box, string slot, PlateType plate, string ports)
        {
            ListViewItem item = new ListViewItem(box);
            item.SubItems.Add(slot);
            item.SubItems.Add(TATSStructure.PlateName(plate));
            item.SubItems.Add(ports);
            structureListView.Items.Add(item);
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
