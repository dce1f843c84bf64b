/*
 * Lists the AL, STA and STA_D ports of the current image, checking those whose serial number is in
 * out_ports. On OK, out_ports is replaced by the checked serials, which become OutPorts of line
 * str_ix in parentForm. The caller must set atsList, out_ports, parentForm, str_ix, num and
 * tableNum before the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Types;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Абоненты, которым разрешён исходящий номер строки str_ix таблицы исходящих номеров
    /// потока tableNum. out_ports - копия портов строки (серийные номера); по OK выбранные порты
    /// становятся портами строки parentForm.
    /// </summary>
    public partial class TE1_AddOutComingForm : Form
    {
        public int tableNum;
        public TATSList atsList;
        public string num;
        public int str_ix;
        public TE1_OutCommingForm_v2 parentForm;
        public List<ushort> out_ports;

        public TE1_AddOutComingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tag keeps the serial number, so OK reads it back without parsing the displayed text.
        /// </summary>
        void AddPort(TPort port)
        {
            TATSData image = atsList.currentATSData;
            ListViewItem lvi = new ListViewItem(new string[] { port.appNum, image.prgNum.GetPrgNum(port.appNum), image.names.GetRName(port.serialNum) });
            lvi.Tag = port.serialNum;
            lvi.Checked = out_ports.Contains(port.serialNum);
            portsListView.Items.Add(lvi);
        }

        private void TE1_AddOutComingForm_Load(object sender, EventArgs e)
        {
            // Each board has two streams: for example, tableNum 3 gives board 2, stream 2.
            Text = "Исходящий номер " + num + ". Плата" + (tableNum / 2 + 1) + " Поток" + (tableNum % 2 + 1);
            TPortList ports = atsList.currentATSData.atsStructure.GetPortList(PortType.AL, PortType.STA, PortType.STA_D);
            for (int i = 0; i < ports.Count; i++)
                AddPort(ports[i]);
            // Порты строки, которых в составе АТС нет, тоже видны и остаются выбранными.
            foreach (ushort serial in out_ports)
                if (ports.GetPort(serial) == null)
                    AddPort(new TPort { serialNum = serial });
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // A new list leaves the caller's list unchanged. Its order follows the list view:
            // image ports first, then absent ones.
            out_ports = new List<ushort>();
            foreach (ListViewItem lvi in portsListView.Items)
                if (lvi.Checked)
                    out_ports.Add((ushort)lvi.Tag);
            parentForm.Lines[str_ix].OutPorts = out_ports;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
