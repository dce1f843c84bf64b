using System.Windows.Forms;

namespace BmpAnimation
{
    public partial class STALightMode_List : UserControl
    {
    }
}
