using System.Drawing;
using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Сохранение и восстановление места окна (положение и размер) в параметрах программы;
    /// окна различаются по имени формы (Name).
    /// </summary>
    public class TRecoveryFormsParam
    {
        private TATSList atsList;
        private Form form;

        public TRecoveryFormsParam(TATSList atsList_, Form form_)
        {
            atsList = atsList_;
            form = form_;
        }

        /// <summary>
        /// Ставит окно на сохранённое место, если оно было сохранено.
        /// </summary>
        public void LoadParam()
        {
            Rectangle bounds;
            if (!atsList.options.formsBounds.TryGetValue(form.Name, out bounds))
                return;

            form.StartPosition = FormStartPosition.Manual;
            form.Location = bounds.Location;
            form.Size = bounds.Size;
        }

        /// <summary>
        /// Запоминает место окна в параметрах программы и записывает их в файл.
        /// </summary>
        public void SaveParam()
        {
            // Свёрнутое или развёрнутое окно запоминается в обычном положении.
            if (form.WindowState == FormWindowState.Normal)
                atsList.options.formsBounds[form.Name] = form.Bounds;
            else
                atsList.options.formsBounds[form.Name] = form.RestoreBounds;
            atsList.options.SaveParam();
        }
    }
}
