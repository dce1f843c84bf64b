using System.Windows.Forms;

namespace WinConf500_CSharp
{
    /// <summary>
    /// Небольшое окно ожидания без кнопок; текст сообщения - в метке Controls[0].
    /// </summary>
    public partial class TMessageForm : Form
    {
        public TMessageForm()
        {
            InitializeComponent();
        }
    }
}
