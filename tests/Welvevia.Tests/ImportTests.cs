/*
 * Tests the data-import dialog end to end against a freshly reset database. Each test writes a
 * CSV, and sometimes JPEG photos, into its own temporary folder and points the file and folder
 * dialogs there. It then runs Import and inspects the dialog's output boxes, the main grid and the
 * database tables. Dialog answers are queued through TestApp before the click that opens the
 * dialog, and AssertAllAnswered checks that all of them were used. The folder is created in the
 * constructor and deleted in Dispose, which xUnit calls after each test.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welvevia.Tests
{
    public class ImportTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, and the GUID in "N" format gives each
        /// instance a separate folder, so leftover files never mix between tests.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "welvevia-import-" + Guid.NewGuid().ToString("N"));

        public ImportTests()
        {
            // The database is reset first so that the zero and exact counts asserted later start
            // from empty tables.
            TestApp.ResetDb();
            Directory.CreateDirectory(dir);
        }

        /// <summary>
        /// The recursive delete removes the CSV and the photos together with the folder.
        /// </summary>
        public void Dispose() => Directory.Delete(dir, true);

        [Fact]
        public void ImportFromDialogAddsPeopleWithPhotosAndCardsToGrid()
        {
            // The school name and principal are stored before the import because the test expects
            // both to be copied into each imported card's details row.
            TestApp.Sql("insert into szkola (name, value) values ('nazwa', 'Szkoła Podstawowa nr 1'), ('dyrektor', 'Anna Dyrektor')");
            // The rows use two date formats, ISO and day.month.year, and the test expects both
            // rows to be imported.
            string csv = Csv("imie;nazwisko;pesel;data_urodz;zdjecie;nr_legit;wydana",
                "Jan;Kowalski;10210112345;2010-01-01;jan.jpg;1/2025;2025-09-01",
                "Ewa;Nowak;11220254321;02.02.2011;ewa.jpg;2/2025;2025-09-02");
            Photo("jan.jpg");
            Photo("ewa.jpg");
            string stdout = null, stderr = null;
            using (var form = TestApp.OpenMain())
            {
                // The queued answer chooses the U1 card type, automatic cards, a file source and
                // strict photo checking, then clicks Import. It reads both output boxes before OK
                // closes the dialog, because the asserts run after the dialog is gone.
                TestApp.Answer<FormImportDanych>(f =>
                {
                    TestApp.Get<ListBox>(f, "BlankietylistBox").SelectedItem = Konfiguracja.GetBlankietOpis(BlankietType.U1);
                    TestApp.Get<CheckBox>(f, "legitkiCheckBox").Checked = true;
                    TestApp.Get<RadioButton>(f, "rbFile").Checked = true;
                    TestApp.Get<CheckBox>(f, "checkBoxIgnoreMissing").Checked = false;
                    TestApp.Click(TestApp.Get<Control>(f, "importButton"));
                    stdout = TestApp.Get<TextBox>(f, "stdouttextBox").Text;
                    stderr = TestApp.Get<TextBox>(f, "stderrTextBox").Text;
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                // These answers serve the file and folder dialogs that the import opens for the
                // CSV and its folder.
                AnswerFileDialogs(csv);
                TestApp.Click(form, "importujDaneToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();

                Assert.Contains("Jan Kowalski", stdout);
                Assert.Contains("Ewa Nowak", stdout);
                Assert.Equal("", stderr);
                var rows = TestApp.Grid(form, "osobyDataGridView").Rows.Cast<DataGridViewRow>().ToList();
                // Row order in the grid is not fixed by the test, so the card numbers are sorted
                // before they are compared.
                Assert.Equal(new[] { "1/2025", "2/2025" }, rows.Select(r => r.Cells["Nr legit."].Value).OrderBy(v => v));
                Assert.All(rows, r => Assert.Equal("U1", r.Cells["rodzaj"].Value));
                // The stored photo name of each row must point to a file that now exists in the
                // program's image folder, so the photos were copied there.
                Assert.All(rows, r => Assert.True(File.Exists(Path.Combine(Konfiguracja.ImgPath, (string)r.Cells["zdjecie"].Value))));
                // Both cards must carry the school data, the U1 blank type and a photo in their
                // details rows.
                Assert.Equal(2, TestApp.Count("legitymacje_details", "dyrektor = 'Anna Dyrektor' and nazwa_szkoly = 'Szkoła Podstawowa nr 1' and blankiet = 'U1' and zdjecie is not null"));
                // date() drops the time part, so only the issue day taken from the wydana column
                // is compared.
                Assert.Equal(1, TestApp.Count("legitymacje", "nr_legit = '2/2025' and date(wydana) = '2025-09-02'"));
                // The dialog's choices are saved to configuration under these keys, and the test
                // checks them after the dialog has closed.
                Assert.True(Konfiguracja.getBool("import - autolegit") && Konfiguracja.getBool("import - rbFile") && !Konfiguracja.getBool("import - ignoruj zdj"));
            }
        }

        [Fact]
        public void MissingPhotoRejectsRowUnlessIgnored()
        {
            // This file is comma-separated, and no photo named brak.jpg is ever written.
            string csv = Csv("imie,nazwisko,pesel,data_urodz,zdjecie", "Piotr,Zielony,12230311111,2012-03-03,brak.jpg");
            // With strict checking the row is reported by its number (the header counts as row 1)
            // and by the person's name, and nothing is stored.
            using (var f = Import(csv, ignoreMissing: false))
            {
                Assert.Contains("Wiersz 2 (Piotr Zielony): brak zdj", TestApp.Get<TextBox>(f, "stderrTextBox").Text);
                Assert.False(f.dataModified);
                Assert.Equal(0, TestApp.Count("osoby"));
            }
            // The same file with missing photos ignored stores the person with a null photo and
            // the chosen type U1.
            using (var f = Import(csv, ignoreMissing: true))
            {
                Assert.Contains("Piotr Zielony", TestApp.Get<TextBox>(f, "stdouttextBox").Text);
                Assert.True(f.dataModified);
                Assert.Equal(1, TestApp.Count("osoby", "nazwisko = 'Zielony' and zdjecie is null and rodzaj = 'U1'"));
            }
            // more rejected rows than the error pipe holds while standard output is read
            csv = Csv(new[] { "imie,nazwisko,pesel,data_urodz,zdjecie" }.Concat(Enumerable.Range(1, 1500).Select(i => "Adam,Nowy" + i + ",12230311111,2012-03-03,brak.jpg")).ToArray());
            // Row 1501 is the last data row, so finding its message shows that the whole error
            // stream reached the box.
            using (var f = Import(csv, ignoreMissing: false))
                Assert.Contains("Wiersz 1501 (Adam Nowy1500): brak zdj", TestApp.Get<TextBox>(f, "stderrTextBox").Text);
        }

        [Fact]
        public void FileOfAnotherFormatIsRefused()
        {
            // The content is plain text, and the .xlsx name is enough for the dialog to report the
            // file's format by name and store nothing.
            string xlsx = Path.Combine(dir, "dane.xlsx");
            File.WriteAllText(xlsx, "imie;nazwisko");
            using (var f = Import(xlsx, ignoreMissing: true))
            {
                Assert.Contains("format pliku: dane.xlsx", TestApp.Get<TextBox>(f, "stderrTextBox").Text);
                Assert.False(f.dataModified);
                Assert.Equal(0, TestApp.Count("osoby"));
            }
            // no card type chosen: the person is asked for one
            using (var f = new FormImportDanych())
            {
                f.Show();
                // Index -1 clears the card type, so Import must stop and ask for one before it
                // reads any file.
                TestApp.Get<ListBox>(f, "BlankietylistBox").SelectedIndex = -1;
                var seen = new List<string>();
                AnswerFileDialogs(xlsx);
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                TestApp.Click(f, "importButton_Click");
                TestApp.AssertAllAnswered();
                // The single message asks for a card type, and the error box stays empty because
                // no import ran.
                Assert.Equal(new[] { "Wybierz typ legitymacji importowanych osób." }, seen);
                Assert.Equal("", TestApp.Get<TextBox>(f, "stderrTextBox").Text);
            }
        }

        /// <summary>The import dialog opened, its Import run on the file (photos beside it) without cards.</summary>
        private static FormImportDanych Import(string file, bool ignoreMissing)
        {
            var f = new FormImportDanych();
            f.Show();
            TestApp.Get<ListBox>(f, "BlankietylistBox").SelectedItem = Konfiguracja.GetBlankietOpis(BlankietType.U1);
            // Card creation is off, so callers check only people rows and the output boxes.
            TestApp.Get<CheckBox>(f, "legitkiCheckBox").Checked = false;
            TestApp.Get<CheckBox>(f, "checkBoxIgnoreMissing").Checked = ignoreMissing;
            AnswerFileDialogs(file);
            TestApp.Click(f, "importButton_Click");
            TestApp.AssertAllAnswered();
            return f;
        }

        /// <summary>The file typed into the file dialog, then the folder dialog (preset to the file's folder) confirmed.</summary>
        private static void AnswerFileDialogs(string file)
        {
            TestApp.AnswerFileDialog(file);
            // The folder dialog is confirmed with OK on the preset folder, which is the CSV's
            // folder.
            TestApp.Answer<Form>(d => TestApp.Click(TestApp.Get<Button>(TestApp.Get<FolderBrowserDialog>(d, "owner"), "okButton")));
        }

        private string Csv(params string[] lines)
        {
            // Each call overwrites dane.csv in the test folder, so it sits beside the photos that
            // Photo writes.
            string path = Path.Combine(dir, "dane.csv");
            File.WriteAllLines(path, lines);
            return path;
        }

        private void Photo(string name)
        {
            // A blank 30×40 bitmap saved as JPEG gives a real image file with the name the CSV
            // refers to.
            using (var bmp = new Bitmap(30, 40))
                bmp.Save(Path.Combine(dir, name), ImageFormat.Jpeg);
        }
    }
}
