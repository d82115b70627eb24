using System;
using System.Windows.Forms;

namespace Welvevia
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Main());
            // ustawienia zmienione przez setval trafiają do rejestru tylko tutaj
            Konfiguracja.finalize();
        }
    }
}
