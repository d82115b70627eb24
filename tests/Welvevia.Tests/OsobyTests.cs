/*
 * Drives the main person-list window and its dialogs through their own event handlers, then checks
 * the outcome in the database, the photo folder, the saved settings and the grid. Each test
 * follows one order: Reset clears the saved grid filter, the manual-width flag and the database,
 * rows are seeded with TestApp.AddOsoba or raw SQL, and the main form is opened. A test registers
 * each expected dialog or message box answer before invoking the handler that shows it, then calls
 * AssertAllAnswered. The helpers at the end fill the add-person dialog, run the filter dialog
 * alone, find a grid row by id and produce JPEG bytes.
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
    /// <summary>
    /// Fact tests share one database, the Konfiguracja settings and the image folder. This is why
    /// most tests start with Reset, and why the filter test resets the stored filter to null when
    /// it finishes.
    /// </summary>
    public class OsobyTests
    {
        // ---- jobs, each through Form_Main's own handler

        [Fact]
        public void DodajInsertsSelectsAndColoursTheNewPerson()
        {
            // Reset runs first so that leftover rows or a saved filter from an earlier test cannot
            // change the row count or the selection.
            Reset();
            TestApp.AddOsoba("Jan", "Kowalski");
            using (var form = TestApp.OpenMain())
            {
                // The answer is registered before dodajButton_Click runs, because that handler
                // shows FormDodajOsobe itself and the lambda is what fills and confirms it.
                TestApp.Answer<FormDodajOsobe>(f =>
                {
                    Fill(f, "Anna", "Nowak", "02345678901", new DateTime(2011, 3, 4));
                    // Index 0 of the blank combo is expected to be stored as rodzaj 'N' in the
                    // query below.
                    TestApp.Get<ComboBox>(f, "blankietComboBox").SelectedIndex = 0;
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.Click(form, "dodajButton_Click");
                TestApp.AssertAllAnswered();

                // The LIKE pattern lets data_urodz carry any time part after the date;
                // archiwalna=0 checks that a new person starts active.
                var id = TestApp.Sql("select id from osoby where imie='Anna' and nazwisko='Nowak' and pesel='02345678901' and rodzaj='N' and data_urodz like '2011-03-04%' and archiwalna=0");
                Assert.NotNull(id);
                var grid = TestApp.Grid(form, "osobyDataGridView");
                // Exactly one row may be selected after the insert, and it must be the new id.
                // Assert.Single fails on zero rows or on two.
                var row = Assert.Single(grid.SelectedRows.Cast<DataGridViewRow>());
                Assert.Equal(id, row.Cells["osoba_id"].Value);
                // The new person has no photo, and the row is expected in the colour configured
                // for Kolor.Zdjecia.
                Assert.Equal(Konfiguracja.GetColor(Kolor.Zdjecia), row.DefaultCellStyle.BackColor);
            }
        }

        [Fact]
        public void EdytujSavesTheChangesAndShowsAnArchivedPersonReadOnly()
        {
            Reset();
            var id = TestApp.AddOsoba("Jan", "Kowalski");
            // An archived person is seeded next to the active one, so the second half can check
            // that the same dialog opens read-only.
            var arch = TestApp.AddOsoba("Ewa", "Archiwalna", archiwalna: true);
            using (var form = TestApp.OpenMain())
            {
                var grid = TestApp.Grid(form, "osobyDataGridView");

                TestApp.Select(grid, "osoba_id", id);
                TestApp.Answer<FormDodajOsobe>(f =>
                {
                    // The dialog must open prefilled with the selected person's surname before
                    // Fill overwrites it.
                    Assert.Equal("Kowalski", TestApp.Get<TextBox>(f, "nazwiskoTextBox").Text);
                    Fill(f, "Janusz", "Kowal", "11111111111", new DateTime(2009, 12, 31));
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.Click(form, "edytujButton_Click");

                // For the archived person the dialog is only cancelled, because its OK button is
                // expected to be hidden.
                TestApp.Select(grid, "osoba_id", arch);
                TestApp.Answer<FormDodajOsobe>(f =>
                {
                    Assert.True(TestApp.Get<TextBox>(f, "nazwiskoTextBox").ReadOnly);
                    Assert.False(TestApp.Get<Control>(f, "okButton").Visible);
                    TestApp.Click(TestApp.Get<Control>(f, "anulujButton"));
                });
                TestApp.Click(form, "edytujButton_Click");
                TestApp.AssertAllAnswered();

                // The blank combo is never touched in this test, yet rodzaj is expected as 'U1'.
                // Unlike the add test, data_urodz is compared exactly.
                Assert.Equal(1L, TestApp.Count("osoby", "id=@p0 and imie='Janusz' and nazwisko='Kowal' and pesel='11111111111' and rodzaj='U1' and data_urodz='2009-12-31'", id));
                // The grid row must show the new surname without a reload, so the edit handler
                // refreshes the row in place.
                Assert.Equal("Kowal", Row(grid, id).Cells["Nazwisko"].Value);
            }
        }

        [Fact]
        public void ZdjecieSavesANewJpegShowsItAndDeletesTheOldFile()
        {
            Reset();
            // A real JPEG named stare.jpg is placed in the image folder so the test can later
            // prove the old file was deleted.
            File.WriteAllBytes(Path.Combine(Konfiguracja.ImgPath, "stare.jpg"), Jpeg());
            var id = TestApp.AddOsoba("Jan", "Kowalski", zdjecie: "stare.jpg");
            string src = Path.Combine(Path.GetTempPath(), "osoby-test.png");
            // A 30x40 PNG in the temp folder is the chosen source. The assertions below expect it
            // stored as JPEG, which shows the dialog re-encodes it.
            using (var bmp = new Bitmap(30, 40)) bmp.Save(src, ImageFormat.Png);
            using (var form = TestApp.OpenMain())
            {
                var grid = TestApp.Grid(form, "osobyDataGridView");

                TestApp.Select(grid, "osoba_id", id);
                TestApp.Answer<FormZdjecie>(f =>
                {
                    // The dialog must already show the old photo before a new one is chosen.
                    Assert.NotNull(TestApp.Get<PictureBox>(f, "zdjeciePictureBox").Image);
                    // The file-dialog answer is queued before wybierzButton is clicked, because
                    // that click opens the file picker.
                    TestApp.AnswerFileDialog(src);
                    TestApp.Click(TestApp.Get<Control>(f, "wybierzButton"));
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.Click(form, "zdjecieButton_Click");
                TestApp.AssertAllAnswered();

                var nowe = (string)TestApp.Sql("select zdjecie from osoby where id=@p0", id);
                // The stored name must change, so a new file name is generated instead of
                // overwriting stare.jpg.
                Assert.NotEqual("stare.jpg", nowe);
                Assert.False(File.Exists(Path.Combine(Konfiguracja.ImgPath, "stare.jpg")));
                // Image.FromFile inside using releases the file lock; RawFormat shows the encoding
                // actually written, not the extension.
                using (var img = Image.FromFile(Path.Combine(Konfiguracja.ImgPath, nowe)))
                    Assert.Equal(ImageFormat.Jpeg, img.RawFormat);
                // The main form's own picture box must show the new photo after the dialog closes.
                Assert.NotNull(TestApp.Get<PictureBox>(form, "zdjeciePictureBox").Image);
            }
        }

        [Fact]
        public void ArchiwizujArchivesTheSelectedAndRemovesTheirPhotos()
        {
            Reset();
            // Two persons are archived together; each has a photo, a card and a card photo. inny
            // is the control case that must stay untouched.
            var ids = new[] { TestApp.AddOsoba("Jan", "Kowalski", zdjecie: "a.jpg"), TestApp.AddOsoba("Anna", "Nowak", zdjecie: "b.jpg") };
            var inny = TestApp.AddOsoba("Piotr", "Inny", zdjecie: "c.jpg");
            foreach (var id in ids)
            {
                // Both selected persons get the same card number '1/2024'. This is fine here
                // because nothing reads it back.
                TestApp.Sql("insert into legitymacje (nr_legit, osoba_id) values ('1/2024', @p0)", id);
                // select max(id) links the details row to the card inserted just before it, which
                // holds only while the two inserts stay paired in this loop.
                TestApp.Sql("insert into legitymacje_details (legit_id, zdjecie) values ((select max(id) from legitymacje), @p0)", "l" + id + ".jpg");
            }
            // Files for all five photo names are written, so the directory check can show exactly
            // which ones archiving removed.
            foreach (var f in new[] { "a.jpg", "b.jpg", "c.jpg", "l" + ids[0] + ".jpg", "l" + ids[1] + ".jpg" })
                File.WriteAllBytes(Path.Combine(Konfiguracja.ImgPath, f), Jpeg());
            // the archived leave a grid filtered to active persons
            Konfiguracja.setval("filtr osoby datagrid", " AND o.archiwalna = FALSE");
            using (var form = TestApp.OpenMain())
            {
                var grid = TestApp.Grid(form, "osobyDataGridView");

                TestApp.Select(grid, "osoba_id", ids[0], ids[1]);
                // The Yes answer confirms the archive question that archiwizujButton_Click asks.
                TestApp.AnswerMessageBox(DialogResult.Yes);
                TestApp.Click(form, "archiwizujButton_Click");
                TestApp.AssertAllAnswered();

                // Both persons must be archived and have zdjecie cleared, not just have their
                // files deleted.
                Assert.Equal(2L, TestApp.Count("osoby", "archiwalna and zdjecie is null and id in (@p0, @p1)", ids[0], ids[1]));
                // Every details row belongs to an archived person, so no card photo may remain.
                Assert.Equal(0L, TestApp.Count("legitymacje_details", "zdjecie is not null"));
                // Only c.jpg may remain. This also requires the image folder to hold no other
                // files when the test starts.
                Assert.Equal(new[] { "c.jpg" }, Directory.GetFiles(Konfiguracja.ImgPath).Select(Path.GetFileName));
                Assert.Equal(0L, TestApp.Count("osoby", "archiwalna and id=@p0", inny));
                // With the active-only filter the archived rows leave the grid, so only inny is
                // left.
                Assert.Equal(new object[] { inny }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["osoba_id"].Value));
            }
        }

        [Fact]
        public void UsunDeletesTheSelectedFromDatabaseAndGrid()
        {
            Reset();
            var a = TestApp.AddOsoba("Jan", "Kowalski");
            var b = TestApp.AddOsoba("Anna", "Nowak");
            var c = TestApp.AddOsoba("Piotr", "Inny");
            using (var form = TestApp.OpenMain())
            {
                var grid = TestApp.Grid(form, "osobyDataGridView");

                // a and c are selected and b is skipped, so the result shows that deletion follows
                // the selection, not the row order.
                TestApp.Select(grid, "osoba_id", a, c);
                TestApp.AnswerMessageBox(DialogResult.Yes);
                TestApp.Click(form, "usunOsobeButton_Click");
                TestApp.AssertAllAnswered();

                // b must survive and be the only row left, both in the table and in the grid.
                Assert.Equal(1L, TestApp.Count("osoby", "id=@p0", b));
                Assert.Equal(1L, TestApp.Count("osoby"));
                Assert.Equal(new object[] { b }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["osoba_id"].Value));
            }
        }

        [Fact]
        public void FiltrySavesTheFilterReloadsTheGridAndShowsTheSameChoicesAgain()
        {
            Reset();
            var aktywna = TestApp.AddOsoba("Jan", "Kowalski");
            TestApp.AddOsoba("Ewa", "Archiwalna", archiwalna: true);
            using (var form = TestApp.OpenMain())
            {
                TestApp.Answer<FormFiltry>(f =>
                {
                    // Unchecking the archive box is expected to produce the filter text " AND
                    // o.archiwalna = FALSE", the same text other tests set directly.
                    TestApp.Get<CheckBox>(f, "daneArchiwalneCheckBox").CheckState = CheckState.Unchecked;
                    TestApp.Click(TestApp.Get<Control>(f, "OKButton"));
                });
                TestApp.Click(form, "filterButton_Click");
                // The second opening is only read and then cancelled, so the saved filter must
                // still hold the first dialog's result.
                TestApp.Answer<FormFiltry>(f =>
                {
                    Assert.Equal(CheckState.Unchecked, TestApp.Get<CheckBox>(f, "daneArchiwalneCheckBox").CheckState);
                    TestApp.Click(TestApp.Get<Control>(f, "cancelButton"));
                });
                TestApp.Click(form, "filterButton_Click");
                TestApp.AssertAllAnswered();

                // The filter is stored under the "filtr osoby datagrid" setting, which is also the
                // key Reset clears.
                Assert.Equal(" AND o.archiwalna = FALSE", Konfiguracja.getString("filtr osoby datagrid"));
                var grid = TestApp.Grid(form, "osobyDataGridView");
                Assert.Equal(new object[] { aktywna }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["osoba_id"].Value));
                // Besides reloading the rows, the filter sets which columns are visible; these
                // five, in this order, are expected.
                Assert.Equal(new[] { "Nr legit.", "Imię", "Nazwisko", "PESEL", "Data ważności" },
                    grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name));
            }
        }

        [Fact]
        public void SearchAsYouTypeAndSmartActionOnDoubleClickAndEnter()
        {
            Reset();
            // The PESEL values are chosen so that each search text below matches exactly one
            // person.
            var kowalski = TestApp.AddOsoba("Jan", "Kowalski", pesel: "01234567890");
            var nowak = TestApp.AddOsoba("Anna", "Nowak", pesel: "99887766554");
            TestApp.Sql("insert into legitymacje (nr_legit, osoba_id) values ('12/2024', @p0)", nowak);
            using (var form = TestApp.OpenMain())
            {
                var grid = TestApp.Grid(form, "osobyDataGridView");
                var filter = TestApp.Get<TextBox>(form, "filterTextBox");

                // the first key pressed on the grid starts the search, the rest is typed into the box; Escape clears it
                foreach (var (key, rest, expected) in new[] { (Keys.K, "owal", kowalski), (Keys.D9, "988", nowak), (Keys.D1, "2/", nowak) })
                {
                    // The key goes to the form's KeyDown handler, as if pressed on the grid; it
                    // must move focus to the search box with that character typed.
                    TestApp.Call(form, "FormMain_KeyDown", form, new KeyEventArgs(key));
                    // SelectedText inserts at the caret, so "owal" after K makes "Kowal", and
                    // "988" after 9 makes "9988", found only in PESEL 99887766554.
                    filter.SelectedText = rest; // typed at the caret
                    Assert.EndsWith(rest, filter.Text);
                    // "12" alone would also match PESEL 01234567890, so the typed "2/" after 1
                    // gives "12/", which only Nowak's card number '12/2024' contains.
                    Assert.Equal(new object[] { expected }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["osoba_id"].Value));
                    // Escape must clear the search, bringing back both rows before the next case
                    // starts.
                    TestApp.Call(form, "FormMain_KeyDown", form, new KeyEventArgs(Keys.Escape));
                    Assert.Equal(2, grid.Rows.Count);
                }

                // the person has no photo, so the smart action opens the photo dialog
                TestApp.Select(grid, "osoba_id", kowalski);
                // RefreshOsobaRelatedViews with -1 updates the side views for the selected person,
                // so the smart action has the current state to work from.
                TestApp.Call(form, "RefreshOsobaRelatedViews", -1);
                // with a licence DisableControlsByLicence leaves the photo button as the person's state sets it
                TestApp.Call(form, "SwitchIndywidualPersonControls", grid.SelectedRows[0].Cells, null, null);
                // Two cancel answers are queued, one for the double-click and one for Enter,
                // because each must open the photo dialog once.
                TestApp.Answer<FormZdjecie>(f => TestApp.Click(TestApp.Get<Control>(f, "anulujButton")));
                // Column 1 of the selected row is double-clicked.
                TestApp.Call(form, "osobyDataGridView_CellDoubleClick", grid, new DataGridViewCellEventArgs(1, grid.SelectedRows[0].Index));
                TestApp.Answer<FormZdjecie>(f => TestApp.Click(TestApp.Get<Control>(f, "anulujButton")));
                TestApp.Call(form, "osobyDataGridView_KeyDown", grid, new KeyEventArgs(Keys.Return));
                TestApp.AssertAllAnswered();
            }
        }

        [Fact]
        public void AutoSzerokoscKolumnSwitchesToRememberedWidths()
        {
            Reset();
            TestApp.AddOsoba("Jan", "Kowalski");
            using (var form = TestApp.OpenMain())
            {
                var grid = TestApp.Grid(form, "osobyDataGridView");
                // Yes switches to remembered, manually set widths. The setting and the column's
                // Resizable flag must both follow.
                TestApp.AnswerMessageBox(DialogResult.Yes);
                TestApp.Click(form, "autoSzerokośćKolumnToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();
                Assert.True(Konfiguracja.getBool("Ręczna szerokość kolumn"));
                Assert.True(grid.Columns["Nazwisko"].Resizable == DataGridViewTriState.True);

                // The width is set by hand so that the closing handler has a non-default value to
                // save.
                grid.Columns["Nazwisko"].Width = 155;
                // FormClosing is called directly; it must store the column widths for the next
                // start.
                TestApp.Call(form, "Form_Main_FormClosing", form, new FormClosingEventArgs(CloseReason.UserClosing, false));
                using (var next = TestApp.OpenMain())
                {
                    // as FormMain_Load reads it on the next start
                    TestApp.Set(next, "recznaSzerokoscKolumn", Konfiguracja.getBool("Ręczna szerokość kolumn"));
                    // UstawKolumnyOsob(true) lays out the columns again and must restore the saved
                    // 155.
                    TestApp.Call(next, "UstawKolumnyOsob", true);
                    Assert.Equal(155, TestApp.Grid(next, "osobyDataGridView").Columns["Nazwisko"].Width);
                }

                // No switches back to automatic widths, so the column must stop being resizable.
                TestApp.AnswerMessageBox(DialogResult.No);
                TestApp.Click(form, "autoSzerokośćKolumnToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();
                Assert.False(Konfiguracja.getBool("Ręczna szerokość kolumn"));
                Assert.True(grid.Columns["Nazwisko"].Resizable == DataGridViewTriState.False);
            }
        }

        // ---- rules the jobs rest on

        [Fact]
        public void FiltryWritesEachChoiceAsSqlAndReadsItBack()
        {
            // All six check boxes are set, three checked and three unchecked, so both states of
            // each are covered across them.
            var choices = new Dictionary<string, CheckState>
            {
                { "daneArchiwalneCheckBox", CheckState.Checked }, { "koniecWaznosciCheckBox", CheckState.Unchecked },
                { "niewaznaCheckBox", CheckState.Checked }, { "naSerwerzeCheckBox", CheckState.Unchecked },
                { "brakZdjeciaCheckBox", CheckState.Checked }, { "brakLegitymacjiCheckBox", CheckState.Unchecked },
            };
            // Filtry starts from an empty filter, and the lambda ticks blank types 1 and 3 in the
            // list.
            string text = Filtry("", f =>
            {
                foreach (var c in choices) TestApp.Get<CheckBox>(f, c.Key).CheckState = c.Value;
                TestApp.Get<CheckedListBox>(f, "blankietyCheckedListBox").SetItemChecked(1, true);
                TestApp.Get<CheckedListBox>(f, "blankietyCheckedListBox").SetItemChecked(3, true);
            });
            // Seven AND clauses are expected: one for each of the six boxes, and one for the
            // ticked list items, whose indices 1 and 3 become rodzaj in ('U1', 'U3').
            // brakBlankietuCheckBox is left untouched and adds no clause.
            Assert.Equal(" AND o.archiwalna = TRUE AND (h.pula<DATETIME('now') OR h.pula>DATETIME('now', '+30 days'))" +
                " AND (h.pula is NULL OR h.pula<DATETIME('now'))  AND l.outsourcing_id IS NULL  AND l.id IS NOT NULL" +
                "  AND o.zdjecie IS NULL AND o.rodzaj in ('U1', 'U3') ", text);

            // reopened with that text the dialog shows the same choices and gives the same text back
            Assert.Equal(text, Filtry(text, f =>
            {
                foreach (var c in choices) Assert.Equal(c.Value, TestApp.Get<CheckBox>(f, c.Key).CheckState);
                // brakBlankietuCheckBox was never set, and it must read back as Indeterminate.
                Assert.Equal(CheckState.Indeterminate, TestApp.Get<CheckBox>(f, "brakBlankietuCheckBox").CheckState);
                // The parsed text must tick list items 1 and 3 again, so writing and reading the
                // filter text match.
                Assert.Equal(new[] { 1, 3 }, TestApp.Get<CheckedListBox>(f, "blankietyCheckedListBox").CheckedIndices.Cast<int>());
            }));
        }

        [Fact]
        public void OsobaMenuOffersUsunAndArchiwizujAsTheButtonsDo()
        {
            Reset();
            var bezLegitymacji = TestApp.AddOsoba("Jan", "Kowalski");
            var zLegitymacja = TestApp.AddOsoba("Anna", "Nowak");
            TestApp.Sql("insert into legitymacje (nr_legit, osoba_id) values ('1/2026', @p0)", zLegitymacja);
            // The blank linked to the card gives the second person the state in which archiving,
            // not deleting, is offered.
            TestApp.Sql("insert into blankiety (nr, legit_id) values ('123', (select max(id) from legitymacje))");
            using (var form = TestApp.OpenMain())
            {
                // A person without a card may only be deleted, and one with a card and blank may
                // only be archived; the tuples hold the expected Enabled pair.
                foreach (var (osoba, usun, archiwizuj) in new[] { (bezLegitymacji, true, false), (zLegitymacja, false, true) })
                {
                    TestApp.Select(TestApp.Grid(form, "osobyDataGridView"), "osoba_id", osoba);
                    // The menu items follow the person only after RefreshOsobaRelatedViews runs
                    // for the new selection.
                    TestApp.Call(form, "RefreshOsobaRelatedViews", -1);
                    Assert.Equal((usun, archiwizuj), (TestApp.Get<ToolStripMenuItem>(form, "usuńToolStripMenuItem").Enabled, TestApp.Get<ToolStripMenuItem>(form, "archiwizujToolStripMenuItem").Enabled));
                }
            }
        }

        [Fact]
        public void CardValidForLessThan30DaysNeedsExtension()
        {
            Reset();
            using (var form = TestApp.OpenMain())
            {
                // A hologram valid for 10 days falls inside the 30-day window and must set both
                // flags; one valid for 365 days must leave both clear.
                foreach (var (dni, flaga) in new[] { (10, CheckState.Checked), (365, CheckState.Unchecked) })
                {
                    var osoba = TestApp.AddOsoba("Jan", "Kowalski" + dni);
                    TestApp.Sql("insert into legitymacje (nr_legit, osoba_id) values (@p0, @p1)", dni + "/2026", osoba);
                    // The hologram's pula is today plus the case's days, and wydany is today.
                    TestApp.Sql("insert into hologramy (pula, legit_id, wydany) values (@p0, (select max(id) from legitymacje), @p1)", DateTime.Today.AddDays(dni), DateTime.Today);
                    // The person is added after the form opened, so the grid is reloaded before
                    // the row can be selected.
                    TestApp.Call(form, "ReloadOsobyFromDB");
                    TestApp.Select(TestApp.Grid(form, "osobyDataGridView"), "osoba_id", osoba);
                    TestApp.Call(form, "RefreshOsobaRelatedViews", -1);
                    Assert.Equal(flaga, TestApp.Get<CheckBox>(form, "koniecWaznosciCheckBox").CheckState);
                    Assert.Equal(flaga, TestApp.Get<CheckBox>(form, "fixWymagaPrzedluzeniaCheckBox").CheckState);
                }
            }
        }

        [Fact]
        public void CheckMultiSelectOsobaStateSummarisesActivePrintedAndBlanks()
        {
            Reset();
            var nowa = TestApp.AddOsoba("Jan", "Kowalski");
            var wydrukowana = TestApp.AddOsoba("Anna", "Nowak");
            // Only the second person gets a print date and a blank, so the three seeded persons
            // differ in activity, printing and blanks.
            TestApp.Sql("insert into legitymacje (nr_legit, osoba_id, data_druku) values ('1/2024', @p0, '2024-09-01')", wydrukowana);
            TestApp.Sql("insert into blankiety (nr, legit_id) values ('123', (select max(id) from legitymacje))");
            var archiwalna = TestApp.AddOsoba("Ewa", "Archiwalna", archiwalna: true);
            using (var form = TestApp.OpenMain())
            {
                var grid = TestApp.Grid(form, "osobyDataGridView");
                // Each case pairs a selection with the three expected results. A slot is null
                // where the selected persons disagree.
                foreach (var (ids, akt, print, blank) in new (long[], bool?, bool?, bool?)[]
                {
                    (new[] { nowa, wydrukowana }, true, null, null),
                    (new[] { nowa, archiwalna }, null, true, false),
                    (new[] { wydrukowana }, true, false, true),
                })
                {
                    // Select takes the ids as object params, so the long array is boxed element by
                    // element.
                    TestApp.Select(grid, "osoba_id", ids.Cast<object>().ToArray());
                    // outs is passed as the whole argument array, so the reflection call writes
                    // the method's three out values into it.
                    var outs = new object[3];
                    TestApp.Call(form, "CheckMultiSelectOsobaState", outs);
                    // For nowa with archiwalna: the persons disagree on activity, giving null;
                    // neither has a print date, giving true; neither has a blank, giving false.
                    Assert.Equal(new object[] { akt, print, blank }, outs);
                }

                // a selection with an archived person is not archived
                TestApp.Select(grid, "osoba_id", nowa, archiwalna);
                // No message box answer is queued. Only the already archived person must be
                // archived afterwards, so nothing is archived.
                TestApp.Click(form, "archiwizujButton_Click");
                Assert.Equal(1L, TestApp.Count("osoby", "archiwalna"));
            }
        }

        [Fact]
        public void DBOsobaMatchSqlFilterTellsWhetherThePersonPassesTheFilter()
        {
            Reset();
            var aktywna = TestApp.AddOsoba("Jan", "Kowalski");
            var archiwalna = TestApp.AddOsoba("Ewa", "Archiwalna", archiwalna: true);
            using (var form = TestApp.OpenMain())
            {
                // The stored filter decides the result. An active person passes " AND o.archiwalna
                // = FALSE" and an archived one does not.
                Konfiguracja.setval("filtr osoby datagrid", " AND o.archiwalna = FALSE");
                Assert.True(form.DBOsobaMatchSqlFilter(aktywna.ToString()));
                Assert.False(form.DBOsobaMatchSqlFilter(archiwalna.ToString()));
                // A filter naming a column that does not exist makes the query fail, and the
                // method is expected to return null, not throw.
                Konfiguracja.setval("filtr osoby datagrid", " AND brak_kolumny");
                Assert.Null(form.DBOsobaMatchSqlFilter(aktywna.ToString()));
                // The filter is cleared again, because other tests such as the filter round trip
                // do not call Reset.
                Konfiguracja.setval("filtr osoby datagrid", (string)null);
            }
        }

        [Fact]
        public void DialogsRefuseAnEmptySurnameNoChosenImageAndAFileThatIsNoImage()
        {
            Reset();
            var id = TestApp.AddOsoba("Jan", "Kowalski", zdjecie: "stare.jpg");
            string tekst = Path.Combine(Path.GetTempPath(), "osoby-test.txt");
            File.WriteAllText(tekst, "to nie jest zdjęcie");
            // seen collects the text of each message box, in the order they appear.
            var seen = new List<string>();
            using (var form = TestApp.OpenMain())
            {
                TestApp.Answer<FormDodajOsobe>(f =>
                {
                    // The surname is left empty, which must be refused with a message before
                    // anything is inserted.
                    Fill(f, "Anna", "", "", DateTime.Today);
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                // After the refusal the add dialog is answered again, with Cancel, so the test
                // ends without a new person.
                TestApp.Answer<FormDodajOsobe>(f => TestApp.Click(TestApp.Get<Control>(f, "anulujButton")));
                TestApp.Click(form, "dodajButton_Click");

                TestApp.Select(TestApp.Grid(form, "osobyDataGridView"), "osoba_id", id);
                // OK without choosing a file must be refused with the second message, and then the
                // dialog is cancelled.
                TestApp.Answer<FormZdjecie>(f => TestApp.Click(TestApp.Get<Control>(f, "okButton")));
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                TestApp.Answer<FormZdjecie>(f => TestApp.Click(TestApp.Get<Control>(f, "anulujButton")));
                TestApp.Click(form, "zdjecieButton_Click");

                // a file that is no image makes the dialog abort
                FormZdjecie abort = null;
                TestApp.Answer<FormZdjecie>(f =>
                {
                    abort = f;
                    TestApp.AnswerFileDialog(tekst);
                    TestApp.Click(TestApp.Get<Control>(f, "wybierzButton"));
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.Click(form, "zdjecieButton_Click");
                TestApp.AssertAllAnswered();

                // Exactly two messages appear, in this order; the non-image file produces no
                // message box.
                Assert.Equal(new[] { "Nie podano imienia lub nazwiska!", "Nie wybrano pliku ze zdjęciem!" }, seen);
                Assert.Equal(DialogResult.Abort, abort.DialogResult);
                // On abort the reason is left in info instead of a message box.
                Assert.False(string.IsNullOrEmpty(abort.info));
                Assert.Equal(1L, TestApp.Count("osoby"));
                // Every refusal leaves the stored photo name unchanged.
                Assert.Equal(1L, TestApp.Count("osoby", "zdjecie='stare.jpg'"));
                // stare.jpg was never written as a file, and the aborted import must not leave a
                // copy in the image folder either.
                Assert.Empty(Directory.GetFiles(Konfiguracja.ImgPath));
            }
        }

        // ---- helpers

        /// <summary>FormFiltry opened on <paramref name="filter"/>, set by <paramref name="set"/> and confirmed; its text.</summary>
        private static string Filtry(string filter, Action<FormFiltry> set)
        {
            // The dialog is built directly with the starting filter text, without the main form.
            using (var f = new FormFiltry(filter))
            {
                // The answer is registered before ShowDialog, which blocks until the lambda clicks
                // OKButton.
                TestApp.Answer<FormFiltry>(d =>
                {
                    set(d);
                    TestApp.Click(TestApp.Get<Control>(d, "OKButton"));
                });
                f.ShowDialog();
                TestApp.AssertAllAnswered();
                // outFilters is read after the dialog closes but inside the using block, while the
                // form still exists.
                return f.outFilters;
            }
        }

        /// <summary>
        /// Clears both persisted settings before the database, so a test starts with no filter and
        /// with automatic column widths.
        /// </summary>
        private static void Reset()
        {
            Konfiguracja.setval("filtr osoby datagrid", (string)null);
            Konfiguracja.setval("Ręczna szerokość kolumn", false);
            TestApp.ResetDb();
        }

        /// <summary>
        /// Single throws when the id is missing from the grid or appears twice. Equals compares the
        /// boxed cell value with the long id.
        /// </summary>
        private static DataGridViewRow Row(DataGridView grid, long id) =>
            grid.Rows.Cast<DataGridViewRow>().Single(r => Equals(r.Cells["osoba_id"].Value, id));

        /// <summary>
        /// Sets the four person fields. The blank-type combo is left to the caller.
        /// </summary>
        private static void Fill(FormDodajOsobe f, string imie, string nazwisko, string pesel, DateTime urodz)
        {
            TestApp.Get<TextBox>(f, "imieTextBox").Text = imie;
            TestApp.Get<TextBox>(f, "nazwiskoTextBox").Text = nazwisko;
            TestApp.Get<TextBox>(f, "peselTextBox").Text = pesel;
            TestApp.Get<DateTimePicker>(f, "dataUrodzDateTimePicker").Value = urodz;
        }

        /// <summary>
        /// A 4x4 bitmap encoded as JPEG gives each seeded photo file valid image content.
        /// </summary>
        private static byte[] Jpeg()
        {
            using (var bmp = new Bitmap(4, 4))
            using (var ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Jpeg);
                return ms.ToArray();
            }
        }
    }
}
