/*
 * Drives Form_Main and its dialogs over a database that TestApp.ResetDb resets at the start of
 * each test. A dialog's handling is queued with TestApp.Answer before the click that opens it, and
 * AssertAllAnswered then checks that the dialog did open. Results are read back both from the
 * tables and from the grids the window refreshes. The setup helpers at the end write rows straight
 * to the tables: AddLegit adds a card with its details and one hologram, and AddBlanks adds one
 * pool with its numbers. Open and SelectOsoba select a person the way a click does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welvevia.Tests
{
    /// <summary>Blanks, holograms and the card actions on them: Blankiet, Unieważnij, Usuń hologram, stock and the report.</summary>
    public class BlankietyTests
    {
        [Fact]
        public void NowaPartiaBlankietowAddsTheRangeAndStanShowsIt()
        {
            TestApp.ResetDb();
            using (var form = TestApp.OpenMain())
            {
                TestApp.Answer<FormPBlank>(f =>
                {
                    TestApp.Get<ComboBox>(f, "typComboBox").SelectedIndex = 1; // U1
                    TestApp.Get<TextBox>(f, "producentTextBox").Text = "PWPW";
                    TestApp.Get<TextBox>(f, "partiaTextBox").Text = "a1";
                    // The range 0098..0102 keeps its leading zeros: the query below expects five
                    // four-digit numbers, and the batch typed as 'a1' is stored as 'A1'.
                    TestApp.Get<TextBox>(f, "odTextBox").Text = "0098";
                    TestApp.Get<TextBox>(f, "doTextBox").Text = "0102";
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.Click(form, "nowaPartiaBlankietowToolStripMenuItem_Click");
                var stan = new List<string>();
                TestApp.AnswerMessageBox(DialogResult.OK, stan);
                TestApp.Click(form, "stanBlankietowToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();

                Assert.Equal("0098,0099,0100,0101,0102", TestApp.Sql("select group_concat(b.nr) from blankiety b join pule_blankietow pb on b.pula_id = pb.id where pb.partia = 'A1' and pb.rodzaj = 'U1' and pb.producent = 'PWPW'"));
                // The report groups free blanks by their first two digits: 0098 and 0099 fall
                // under 00 (2), while 0100 to 0102 fall under 01 (3).
                Assert.Contains("Partia: A1 (U1) , nr: 00.......\tdostępnych sztuk: 2", stan[0]);
                Assert.Contains("Partia: A1 (U1) , nr: 01.......\tdostępnych sztuk: 3", stan[0]);
            }
        }

        [Fact]
        public void NowaPartiaHologramowAddsThePoolAndStanShowsIt()
        {
            TestApp.ResetDb();
            // Next year's 30 September keeps the pool date in the future whenever the test runs;
            // the report shows it with no leading zero in the month, as 30.9.
            var pula = new DateTime(DateTime.Today.Year + 1, 9, 30);
            using (var form = TestApp.OpenMain())
            {
                TestApp.Answer<FormPHolo>(f =>
                {
                    TestApp.Get<NumericUpDown>(f, "liczbaNumericUpDown").Value = 3;
                    TestApp.Get<DateTimePicker>(f, "dataDateTimePicker").Value = pula;
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.Click(form, "nowaPHoloToolStripMenuItem_Click");
                var stan = new List<string>();
                TestApp.AnswerMessageBox(DialogResult.OK, stan);
                TestApp.Click(form, "stanHoloToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();

                // All three holograms are free (legit_id null) and carry the date picked for the
                // pool.
                Assert.Equal(3L, TestApp.Count("hologramy", "legit_id is null and date(pula) = @p0", pula.ToString("yyyy-MM-dd")));
                Assert.Contains($"Data ważności: {pula.Year}r. (30.9.{pula.Year}) \t dostępnych sztuk: 3", stan[0]);
            }
        }

        [Fact]
        public void BlankietGivesTheChosenFreeBlankAndReturnsTheOldOne()
        {
            TestApp.ResetDb();
            var os = TestApp.AddOsoba("Jan", "Kowalski");
            var legit = AddLegit(os, printed: true);
            AddBlanks("U1", "A", "001", "002", "003");
            // Blank 001 is already issued to the card, so choosing 003 must swap the two.
            TestApp.Sql("update blankiety set legit_id = @p0, wydany = datetime('now') where nr = '001'", legit);
            using (var form = Open(os))
            {
                TestApp.Answer<FormBlankiet>(f =>
                {
                    TestApp.Select(TestApp.Get<DataGridView>(f, "blankietyDataGridView"), "Nr blankietu", "003");
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.Click(form, "blankietButton_Click");
                TestApp.AssertAllAnswered();

                Assert.Equal(1L, TestApp.Count("blankiety", "nr = '003' and legit_id = @p0 and wydany is not null", legit));
                // The old blank is freed in full: both its card link and its issue date are
                // cleared.
                Assert.Equal(1L, TestApp.Count("blankiety", "nr = '001' and legit_id is null and wydany is null"));
                // Both grids show the new number without reopening the window.
                Assert.Equal("003", TestApp.Grid(form, "osobyDataGridView").SelectedRows[0].Cells["nr_blankietu"].Value);
                Assert.Equal("003", TestApp.Grid(form, "legitymacjeDataGridView").Rows[0].Cells["Nr blankietu"].Value);
            }
        }

        [Fact]
        public void BlankietTakesThePersonOutOfAViewOfPeopleWithoutBlanks()
        {
            TestApp.ResetDb();
            var os = TestApp.AddOsoba("Jan", "Kowalski");
            var other = TestApp.AddOsoba("Ewa", "Nowak");
            AddLegit(os, printed: true);
            AddBlanks("U1", "A", "001");
            string filtr = Konfiguracja.getString("filtr osoby datagrid");
            // The filter is appended to the people query, so only people without a blank are
            // listed and Jan should drop out once he gets one. The setting is shared with other
            // tests, so finally restores it.
            Konfiguracja.setval("filtr osoby datagrid", " AND b.nr IS NULL");
            try
            {
                using (var form = Open(os))
                {
                    // OK with no choice made still issues a blank, as Jan leaving the list shows.
                    TestApp.Answer<FormBlankiet>(f => TestApp.Click(TestApp.Get<Control>(f, "okButton")));
                    TestApp.Click(form, "blankietButton_Click");
                    TestApp.AssertAllAnswered();
                    var grid = TestApp.Grid(form, "osobyDataGridView");
                    Assert.Equal(1, grid.Rows.Count);
                    Assert.Equal(other, grid.Rows[0].Cells["osoba_id"].Value);
                }
                // Leaving the view does not delete anyone.
                Assert.Equal(2L, TestApp.Count("osoby"));
            }
            finally
            {
                Konfiguracja.setval("filtr osoby datagrid", filtr);
            }
        }

        [Fact]
        public void UniewaznijInvalidatesTheNewestCard()
        {
            TestApp.ResetDb();
            var os = TestApp.AddOsoba("Jan", "Kowalski");
            var legit = AddLegit(os, printed: true);
            using (var form = Open(os))
            {
                // the database refuses the update: the card and the person stay as they were
                TestApp.Sql("create trigger bez_zmian before update on legitymacje begin select raise(abort, 'odmowa'); end");
                try
                {
                    TestApp.AnswerMessageBox(DialogResult.Yes);
                    TestApp.Click(form, "uniewaznijButton_Click");
                    TestApp.AssertAllAnswered();
                }
                finally { TestApp.Sql("drop trigger bez_zmian"); }
                // After the refused update, neither the card grid nor the person's row shows an
                // invalidation date.
                Assert.Equal(DBNull.Value, TestApp.Grid(form, "legitymacjeDataGridView").Rows[0].Cells["Data unieważnienia"].Value);
                Assert.Equal(DBNull.Value, TestApp.Grid(form, "osobyDataGridView").SelectedRows[0].Cells["Data unieważnienia leg."].Value);

                // With the trigger dropped, the same action succeeds and the person's row shows
                // the date as a DateTime.
                TestApp.AnswerMessageBox(DialogResult.Yes);
                TestApp.Click(form, "uniewaznijButton_Click");
                TestApp.AssertAllAnswered();

                Assert.Equal(1L, TestApp.Count("legitymacje", "id = @p0 and deactivated is not null", legit));
                Assert.IsType<DateTime>(TestApp.Grid(form, "osobyDataGridView").SelectedRows[0].Cells["Data unieważnienia leg."].Value);
            }
        }

        [Fact]
        public void UsunHologramInvalidatesTheNewestHologram()
        {
            TestApp.ResetDb();
            var os = TestApp.AddOsoba("Jan", "Kowalski");
            var legit = AddLegit(os, printed: true);
            using (var form = Open(os))
            {
                TestApp.AnswerMessageBox(DialogResult.Yes);
                TestApp.Click(form, "uniewaznijHologramButton_Click");
                TestApp.AssertAllAnswered();

                // The hologram is the one AddLegit gave the card.
                Assert.Equal(1L, TestApp.Count("hologramy", "legit_id = @p0 and deactivated is not null", legit));
                Assert.IsType<DateTime>(TestApp.Grid(form, "hologramyDataGridView").Rows[0].Cells["Data unieważnienia"].Value);
            }
        }

        [Fact]
        public void RaportBlankietyListsEachPoolAndMarksTheCardsBlank()
        {
            TestApp.ResetDb();
            var os = TestApp.AddOsoba("Jan", "Kowalski");
            var legit = AddLegit(os, printed: true);
            // Pools A and B hold U1 blanks and pool C holds an N blank; blank 002 goes to Jan's
            // card.
            AddBlanks("U1", "A", "001", "002");
            AddBlanks("U1", "B", "101");
            AddBlanks("N", "C", "201");
            TestApp.Sql("update blankiety set legit_id = @p0, wydany = datetime('now') where nr = '002'", legit);
            using (var form = Open(os))
            {
                // Raporty > Blankiety and Blankiety > Raport
                foreach (var menu in new[] { "blankietyToolStripMenuItem_Click", "raportBlankietowToolStripMenuItem_Click" })
                {
                    var rows = new List<string>();
                    var marked = new List<string>();
                    TestApp.Answer<FormRaportTest>(f =>
                    {
                        foreach (DataGridViewRow r in TestApp.Get<DataGridView>(f, "raportDataGridView").Rows)
                        {
                            // Only the first word of Pula and Stan is kept, so the rest of those
                            // texts does not enter the comparison.
                            rows.Add($"{r.Cells["Pula"].Value.ToString().Split(' ')[0]} {r.Cells["Nr blankietu"].Value} {r.Cells["Stan"].Value.ToString().Split(' ')[0]} {r.Cells["Legitymacja"].Value}");
                            // A row painted in the selected-row colour marks the blank of the
                            // selected person's card.
                            if (r.DefaultCellStyle.BackColor == Konfiguracja.GetColor(Kolor.selectedRow)) marked.Add((string)r.Cells["Nr blankietu"].Value);
                        }
                        TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                    });
                    TestApp.Click(form, menu);
                    TestApp.AssertAllAnswered();
                    // The N blank of pool C does not appear in either report, and the issued blank
                    // shows the card number and its holder.
                    Assert.Equal(new[] { "A 001 wolny ", "A 002 wydany 1/2025 - Jan Kowalski", "B 101 wolny " }, rows);
                    Assert.Equal(new[] { "002" }, marked);
                }
            }
        }

        [Fact]
        public void BatchWithNumbersAlreadyThereIsRefusedWhole()
        {
            TestApp.ResetDb();
            using (var form = TestApp.OpenMain())
            {
                // DBblankietyInsert returns the numbers already present, so an empty list means
                // the batch was stored.
                Assert.Empty(Insert(form, "A", "001", "002", "003"));
                // 003 is already in batch A, so 004 is not stored either; the same number in batch
                // B is accepted.
                Assert.Equal(new[] { "partia: A, nr: 003" }, Insert(form, "A", "003", "004"));
                Assert.Empty(Insert(form, "B", "003"));
            }
            // The refused batch left no pool behind: only A and B exist.
            Assert.Equal(2L, TestApp.Count("pule_blankietow"));
            Assert.Equal("A001,A002,A003,B003", TestApp.Sql("select group_concat(partia || nr) from (select partia, nr from blankiety b join pule_blankietow pb on b.pula_id = pb.id order by partia, nr)"));
        }

        [Fact]
        public void CardColourAndActionsFollowPrintedUnprintedAndInvalidated()
        {
            TestApp.ResetDb();
            var printed = TestApp.AddOsoba("Anna", "Drukowana");
            AddBlanks("U1", "A", "001");
            TestApp.Sql("update blankiety set legit_id = @p0, wydany = datetime('now')", AddLegit(printed, printed: true));
            var unprinted = TestApp.AddOsoba("Ewa", "Niedrukowana");
            AddLegit(unprinted, printed: false);
            var invalid = TestApp.AddOsoba("Olga", "Uniewazniona");
            AddLegit(invalid, printed: true, invalidated: true);
            using (var form = TestApp.OpenMain())
            {
                // Each case pairs a person with their card's row colour and the buttons left on: a
                // printed card can take a blank or be invalidated, an unprinted one can be printed
                // or invalidated, and an invalidated one allows none.
                var cases = new[] { (printed, Kolor.OK, "blankiet uniewaznij"), (unprinted, Kolor.Niewydrukowane, "drukuj uniewaznij"), (invalid, Kolor.Archiwalne, "") };
                foreach (var (osoba, kolor, enabled) in cases)
                {
                    SelectOsoba(form, osoba);
                    // run again: the refresh ends with the licence lock, which turns every button off here
                    TestApp.Call(form, "SwitchIndywidualLegitControls", TestApp.Grid(form, "osobyDataGridView").SelectedRows[0].Cells, 0, false, false);
                    Assert.Equal(Konfiguracja.GetColor(kolor), TestApp.Grid(form, "legitymacjeDataGridView").Rows[0].DefaultCellStyle.BackColor);
                    var on = new[] { "blankiet", "drukuj", "uniewaznij" }.Where(b => TestApp.Get<Control>(form, b + "Button").Enabled);
                    Assert.Equal(enabled, string.Join(" ", on));
                }
            }
        }

        [Fact]
        public void SelectingAPersonShowsTheirStickersAndFlags()
        {
            TestApp.ResetDb();
            var lokalna = TestApp.AddOsoba("Jan", "Kowalski");
            // Jan's card is unprinted and local; Ewa's is unprinted but linked to an outsourcing
            // row.
            AddLegit(lokalna, printed: false);
            var naSerwerze = TestApp.AddOsoba("Ewa", "Nowak");
            var legit = AddLegit(naSerwerze, printed: false);
            TestApp.Sql("insert into outsourcing default values");
            TestApp.Sql("update legitymacje set outsourcing_id = (select max(id) from outsourcing) where id = @p0", legit);
            using (var form = TestApp.OpenMain())
            {
                // This test shows the window, which runs FormMain_Load and its activation dialog;
                // the dialog is closed at once.
                TestApp.Answer<FormActivation>(f => f.Close());
                form.Show();
                Application.DoEvents();
                TestApp.AssertAllAnswered();
                SelectOsoba(form, lokalna);
                Assert.Equal(CheckState.Checked, TestApp.Get<CheckBox>(form, "niewydrukowanaCheckBox").CheckState);
                SelectOsoba(form, naSerwerze);
                // a card sent out for printing is not waiting to be printed here
                Assert.Equal(CheckState.Unchecked, TestApp.Get<CheckBox>(form, "niewydrukowanaCheckBox").CheckState);
                Assert.Equal(CheckState.Unchecked, TestApp.Get<CheckBox>(form, "fixNiewydrukowanaCheckBox").CheckState);

                // with a licence the refresh leaves the grids shown; the card's stickers stay shown once filled and painted
                TestApp.Call(form, "SwitchIndywidualPersonControls", TestApp.Grid(form, "osobyDataGridView").SelectedRows[0].Cells, null, null);
                TestApp.Call(form, "FillHologramy", (int)legit);
                var hologramy = TestApp.Grid(form, "hologramyDataGridView");
                Assert.True(hologramy.Visible);
                // The card has the one hologram AddLegit gave it.
                Assert.Equal(1, hologramy.Rows.Count);
                hologramy.Refresh();
                Assert.True(hologramy.Visible);
            }
        }

        [Fact]
        public void FormPBlankKeepsAnEmptyBatchOrAReversedRangeOpen()
        {
            TestApp.ResetDb();
            var seen = new List<string>();
            using (var form = TestApp.OpenMain())
            {
                TestApp.Answer<FormPBlank>(f =>
                {
                    // Two bad entries in turn: a batch that is only a space, then a range whose
                    // last number 5 is below the first 9. Each gets a message and the dialog stays
                    // open.
                    foreach (var (partia, od, @do) in new[] { (" ", "1", "3"), ("B", "9", "5") })
                    {
                        TestApp.Get<TextBox>(f, "partiaTextBox").Text = partia;
                        TestApp.Get<TextBox>(f, "odTextBox").Text = od;
                        TestApp.Get<TextBox>(f, "doTextBox").Text = @do;
                        TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                        seen.Add("otwarte: " + f.Visible);
                    }
                    // Anuluj closes the dialog, which ends both the Answer and the menu click.
                    TestApp.Click(TestApp.Get<Control>(f, "anulujButton"));
                });
                // Both messages are answered in advance, and their texts are collected in seen
                // between the notes on whether the dialog was open.
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                TestApp.Click(form, "nowaPartiaBlankietowToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();
            }
            Assert.Equal(new[] { "Podaj partię blankietów.", "otwarte: True", "Podaj zakres numerów seryjnych (same cyfry); ostatni numer nie może być mniejszy od pierwszego.", "otwarte: True" }, seen);
            // Neither attempt stored a pool.
            Assert.Equal(0L, TestApp.Count("pule_blankietow"));
        }

        [Fact]
        public void FormBlankietWithoutAFreeBlankOfTheTypeCannotConfirm()
        {
            TestApp.ResetDb();
            var os = TestApp.AddOsoba("Jan", "Kowalski");
            AddLegit(os, printed: true);
            // The only free blank is of type N and none is of the card's type. The dialog
            // therefore says there is none and keeps OK off, and clicking OK anyway leaves the
            // dialog open with nothing issued.
            AddBlanks("N", "A", "001");
            bool okEnabled = true, openAfterOk = false;
            string info = null;
            using (var form = Open(os))
            {
                TestApp.Answer<FormBlankiet>(f =>
                {
                    okEnabled = TestApp.Get<Control>(f, "okButton").Enabled;
                    info = TestApp.Get<Label>(f, "wyborLabel").Text;
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                    openAfterOk = f.Visible;
                    TestApp.Click(TestApp.Get<Control>(f, "anulujButton"));
                });
                TestApp.Click(form, "blankietButton_Click");
                TestApp.AssertAllAnswered();
            }
            Assert.False(okEnabled);
            Assert.True(openAfterOk);
            Assert.Equal("Brak wolnych blankietów: Uczeń", info);
            Assert.Equal(0L, TestApp.Count("blankiety", "wydany is not null"));
        }

        // ---- setup

        /// <summary>A card as Nowa legitymacja stores it (card, details) with one hologram valid for a year.</summary>
        private static long AddLegit(long osoba, bool printed, bool invalidated = false)
        {
            // printed sets data_druku to today and invalidated sets deactivated to today; every
            // card gets number 1/2025, which the report test expects.
            TestApp.Sql("insert into legitymacje (nr_legit, osoba_id, wydana, data_druku, deactivated) values ('1/2025', @p0, @p1, @p2, @p3)",
                osoba, DateTime.Today, printed ? (object)DateTime.Today : DBNull.Value, invalidated ? (object)DateTime.Today : DBNull.Value);
            var id = (long)TestApp.Sql("select max(id) from legitymacje");
            // The details copy the person's name, PESEL and birth date, and take their rodzaj as
            // the blank type.
            TestApp.Sql("insert into legitymacje_details (legit_id, imie, nazwisko, pesel, data_urodz, blankiet) select @p0, imie, nazwisko, pesel, data_urodz, rodzaj from osoby where id = @p1", id, osoba);
            // One hologram issued today, with its pool date a year ahead.
            TestApp.Sql("insert into hologramy (pula, legit_id, wydany) values (@p0, @p1, @p2)", DateTime.Today.AddYears(1), id, DateTime.Today);
            return id;
        }

        private static void AddBlanks(string rodzaj, string partia, params string[] nr)
        {
            // Each call adds a new pool from producer PWPW, and its blanks attach to it through
            // max(id), which is the pool just inserted.
            TestApp.Sql("insert into pule_blankietow (producent, partia, rodzaj) values ('PWPW', @p0, @p1)", partia, rodzaj);
            foreach (var n in nr)
                TestApp.Sql("insert into blankiety (pula_id, nr) values ((select max(id) from pule_blankietow), @p0)", n);
        }

        /// <summary>
        /// Calls the window's DBblankietyInsert by reflection with type U1 and producer PWPW; it
        /// returns the entries that clashed with existing numbers.
        /// </summary>
        private static List<string> Insert(Form_Main form, string partia, params string[] nr) =>
            (List<string>)TestApp.Call(form, "DBblankietyInsert", "U1", "PWPW", partia, nr.ToList());

        private static Form_Main Open(long osoba)
        {
            var form = TestApp.OpenMain();
            SelectOsoba(form, osoba);
            return form;
        }

        /// <summary>Selects the person's row and runs what entering the row runs, as a click on it does.</summary>
        private static void SelectOsoba(Form_Main form, long osoba)
        {
            var grid = TestApp.Grid(form, "osobyDataGridView");
            TestApp.Select(grid, "osoba_id", osoba);
            TestApp.Call(form, "osobyDataGridView_RowEnter", grid, new DataGridViewCellEventArgs(0, grid.SelectedRows[0].Index));
        }
    }
}
