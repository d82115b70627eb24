using System.Windows.Forms;
namespace Welvevia { public class FormRaportTest : Form_Base { public FormRaportTest(DataGridViewRow legitRow, string rodzaj) {} } }
