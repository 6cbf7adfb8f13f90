using System.Windows.Forms;

namespace PlainEditNET
{
    public partial class SciEdit
    {
    }
}
