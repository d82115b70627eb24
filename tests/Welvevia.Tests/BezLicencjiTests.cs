using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Welvevia.Tests
{
    /// <summary>The window as FormMain_Load leaves it without a licence, which here is always.</summary>
    public class BezLicencjiTests
    {
        private static Form_Main OpenUnlicensed()
        {
            Assert.False(Konfiguracja.Ok);
            var form = new Form_Main();
            // FormMain_Load opens the activation dialog by itself; the person closes it.
            TestApp.Answer<FormActivation>(f => f.Close());
            form.Show();
            Application.DoEvents();
            TestApp.AssertAllAnswered();
            Assert.Null(form.connection);
            return form;
        }

        [Fact]
        public void WindowOpensAndItsMenusKeepItUp()
        {
            using (var form = OpenUnlicensed())
            {
                // Konfiguracja > Filtry wyświetlania: the chosen filter is saved, nothing to reload
                string filtr = Konfiguracja.getString("filtr osoby datagrid");
                TestApp.Answer<FormFiltry>(f =>
                {
                    var archiwalne = TestApp.Get<CheckBox>(f, "daneArchiwalneCheckBox");
                    archiwalne.CheckState = archiwalne.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    TestApp.Click(TestApp.Get<Control>(f, "OKButton"));
                });
                TestApp.Click(form, "filtryWyświetlaniaToolStripMenuItem_Click");
                Assert.NotEqual(filtr, Konfiguracja.getString("filtr osoby datagrid"));
                Konfiguracja.setval("filtr osoby datagrid", filtr);

                // Konfiguracja > Auto szerokość kolumn: the choice is kept
                TestApp.AnswerMessageBox(DialogResult.Yes);
                TestApp.Click(form, "autoSzerokośćKolumnToolStripMenuItem_Click");
                Assert.True(Konfiguracja.getBool("Ręczna szerokość kolumn"));
                Konfiguracja.setval("Ręczna szerokość kolumn", false);

                // Left and Right keys with no grids to cycle through
                TestApp.Call(form, "FormMain_KeyDown", form, new KeyEventArgs(Keys.Right));
                TestApp.Call(form, "FormMain_KeyDown", form, new KeyEventArgs(Keys.Left));

                // Plik > Kopia bezpieczeństwa > Zapisz and Przywróć
                string kopia = Path.Combine(Path.GetTempPath(), "bezlicencji.kbk");
                File.Delete(kopia);
                TestApp.AnswerFileDialog(kopia);
                TestApp.Click(form, "zapiszToolStripMenuItem_Click");
                Assert.True(File.Exists(kopia));
                TestApp.AnswerFileDialog(kopia);
                // the program restarts after a restore; under the test host that is refused
                Assert.Throws<NotSupportedException>(() => TestApp.Click(form, "przywróćToolStripMenuItem_Click"));
                TestApp.AssertAllAnswered();
                Assert.True(form.Visible);
                Assert.True(Konfiguracja.VerifyDB(Konfiguracja.DbConnectionString, allowEmptyDB: true));
            }
        }
    }
}
