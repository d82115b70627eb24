using System.Windows.Forms;

namespace Welvevia
{
    // wspólna klasa bazowa formularzy programu
    public class Form_Base : Form
    {
    }
}
