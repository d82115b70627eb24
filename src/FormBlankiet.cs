using System.Windows.Forms;
namespace Welvevia { public class FormBlankiet : Form_Base { public long blankietID; public string NrBlankietu, partia, rodzaj; public FormBlankiet(DataGridViewRow legitRow, string rodzaj) {} } }
