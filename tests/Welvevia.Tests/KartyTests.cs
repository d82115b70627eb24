/*
 * Tests the main window's card operations: issuing a new card, preview, printing, extending
 * validity with holograms, printer setup, pre-printing reverses and counting available blanks.
 * Helpers write people, photos, cards, details and blank pools straight into the database. The
 * tests then drive the forms through TestApp's queued answers and check the resulting rows.
 * Printing tests send output to a printer named PDF, read the files back with pdftotext, and use
 * -bbox output to check positions in millimetres. Configuration and the school name changed by a
 * test are put back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Welvevia.Tests
{
    /// <summary>
    /// The class has no shared setup, so each test calls ResetDb itself before it builds its data.
    /// </summary>
    public class KartyTests
    {
        // a person with a photo in the program's img folder
        private static long OsobaZeZdjeciem(string imie, string nazwisko, string rodzaj = "U1")
        {
            // The file name joins first and last name, for example "JanKowalski.jpg", and tests
            // pass that name back as the card's photo.
            string plik = imie + nazwisko + ".jpg";
            using (var bmp = new Bitmap(30, 40))
                bmp.Save(Path.Combine(Konfiguracja.ImgPath, plik), System.Drawing.Imaging.ImageFormat.Jpeg);
            return TestApp.AddOsoba(imie, nazwisko, rodzaj: rodzaj, zdjecie: plik);
        }

        // selects the people's rows and lets the grid's row-enter handler load their cards, as a click does
        private static void Wybierz(Form_Main form, params object[] osoby)
        {
            var grid = TestApp.Grid(form, "osobyDataGridView");
            TestApp.Select(grid, "osoba_id", osoby);
            TestApp.Call(form, "osobyDataGridView_RowEnter", grid, new DataGridViewCellEventArgs(0, grid.CurrentRow.Index));
        }

        // a school name too long for one line of the card
        private const string DlugaNazwaSzkoly = "Szkoła Podstawowa nr 5 im. Marii Konopnickiej, ul. Długa 1, 80-001 Testowo";

        // a card of the person with its details, straight into the database
        private static long Legitymacja(long osoba, string nr, string rodzaj = "U1", string zdjecie = null)
        {
            TestApp.Sql("insert into legitymacje (nr_legit, osoba_id) values (@p0, @p1)", nr, osoba);
            // max(id) reads the id of the row just inserted, which then keys the details row and
            // is returned.
            long id = (long)TestApp.Sql("select max(id) from legitymacje");
            // Parameters map as @p0 card id, @p1 photo, @p2 person and @p3 school name. The
            // details are copied from the person's row, coalesce keeps the person's own photo when
            // none is given, and the person's rodzaj becomes the blank type.
            TestApp.Sql("insert into legitymacje_details (legit_id, zdjecie, imie, nazwisko, pesel, data_urodz, blankiet, dyrektor, nazwa_szkoly) " +
                "select @p0, coalesce(@p1, zdjecie), imie, nazwisko, pesel, data_urodz, rodzaj, 'Anna Dyrektorka', @p3 from osoby where id = @p2", id, zdjecie, osoba, DlugaNazwaSzkoly);
            return id;
        }

        // a pool of free blanks of the type
        private static void Blankiety(string rodzaj, params string[] numery)
        {
            // Each call creates a new pool, and its numbers attach to that pool through max(id).
            TestApp.Sql("insert into pule_blankietow (producent, partia, rodzaj) values ('PWPW', 'A1', @p0)", rodzaj);
            foreach (var nr in numery)
                TestApp.Sql("insert into blankiety (pula_id, nr) values ((select max(id) from pule_blankietow), @p0)", nr);
        }

        // the texts of the PDFs cups-pdf writes to ~/PDF after 'od', waiting (bounded) until 'ile' of them hold 'znak';
        // with opcje "-bbox" each word comes with its box in points
        private static List<string> Wydruki(DateTime od, string znak, int ile, string opcje = "")
        {
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            var teksty = new List<string>();
            // Every 500 ms, for at most 60 seconds, all PDFs written since od are read again.
            // Polling stops once at least ile of them contain znak. The assert then fails on too
            // few or too many matches.
            for (var koniec = DateTime.Now.AddSeconds(60); DateTime.Now < koniec && teksty.Count < ile; System.Threading.Thread.Sleep(500))
                teksty = (Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0])
                    .Where(f => File.GetLastWriteTime(f) >= od).Select(f => PdfText(f, opcje)).Where(t => t.Contains(znak)).ToList();
            Assert.Equal(ile, teksty.Count);
            return teksty;
        }

        private static string PdfText(string pdf, string opcje)
        {
            // The "-" target sends the text to standard output, and "-bbox" turns the output into
            // word elements with coordinates.
            var psi = new System.Diagnostics.ProcessStartInfo("pdftotext", opcje + " \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var p = System.Diagnostics.Process.Start(psi))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // keep the child from exiting.
                string t = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return t;
            }
        }

        // the word's box in a "-bbox" text, in millimetres from the page's corner
        private static RectangleF Ramka(string bbox, string slowo)
        {
            // The word is escaped and must be the whole element text, and the first matching word
            // in the text is used.
            var m = System.Text.RegularExpressions.Regex.Match(bbox, "xMin=\"([0-9.]+)\" yMin=\"([0-9.]+)\" xMax=\"([0-9.]+)\" yMax=\"([0-9.]+)\">" + System.Text.RegularExpressions.Regex.Escape(slowo) + "</word>");
            Assert.True(m.Success, slowo);
            // Box values are in points and parsed with invariant culture, and multiplying by
            // 25.4/72 gives millimetres: 72 pt becomes 25.4 mm.
            Func<int, float> mm = i => float.Parse(m.Groups[i].Value, System.Globalization.CultureInfo.InvariantCulture) * 25.4f / 72;
            return RectangleF.FromLTRB(mm(1), mm(2), mm(3), mm(4));
        }

        // the school's name Konfiguracja read at start (from the database's szkola table), set for one test
        private static void NazwaSzkoly(string nazwa) =>
            typeof(Konfiguracja).GetField("<NazwaPelna>k__BackingField", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, nazwa);

        [Fact]
        public void NowaLegitymacjaStoresCardDetailsAndPhotoAndInvalidatesEarlierCard()
        {
            TestApp.ResetDb();
            long osoba = OsobaZeZdjeciem("Jan", "Kowalski");
            // The person already holds card 1/2025, which the new card must invalidate.
            long stara = Legitymacja(osoba, "1/2025");
            using (var form = TestApp.OpenMain())
            {
                Wybierz(form, osoba);
                // an edit of the card table that is still pending
                ((System.Data.DataTable)TestApp.Get<BindingSource>(form, "legitymacjeBinder").DataSource).Rows[0]["Data wydania"] = DateTime.Today;
                var seen = new List<string>();
                // refused twice, the dialog stays open: No to the question, then no number
                TestApp.Answer<FormNowaLegit>(f => TestApp.Click(TestApp.Get<Control>(f, "OKButton")));
                TestApp.AnswerMessageBox(DialogResult.No, seen);
                TestApp.Answer<FormNowaLegit>(f => TestApp.Click(TestApp.Get<Control>(f, "OKButton")));
                // On the second try, Yes passes the question, and OK then closes the message that
                // refuses the empty number. That message is seen[2].
                TestApp.AnswerMessageBox(DialogResult.Yes, seen);
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                TestApp.Answer<FormNowaLegit>(f =>
                {
                    // The third try supplies a number, and the last Yes answers the invalidation
                    // question checked below.
                    TestApp.Get<TextBox>(f, "nrTextBox").Text = "7/2026";
                    TestApp.Click(TestApp.Get<Control>(f, "OKButton"));
                });
                TestApp.AnswerMessageBox(DialogResult.Yes, seen);
                TestApp.Click(form, "nowaLegitymacjaButton_Click");
                TestApp.AssertAllAnswered();
                Assert.Contains("unieważni", seen.Last());
                Assert.Equal("Nie podano numeru legitymacji!", seen[2]);
            }
            // The old card is kept, marked deactivated and linked through nastepny to the new
            // card.
            Assert.Equal(2, TestApp.Count("legitymacje", "osoba_id = @p0", osoba));
            long nowa = (long)TestApp.Sql("select id from legitymacje where nr_legit = '7/2026' and osoba_id = @p0", osoba);
            Assert.Equal(nowa, TestApp.Sql("select nastepny from legitymacje where id = @p0", stara));
            Assert.Equal(1, TestApp.Count("legitymacje", "id = @p0 and deactivated is not null", stara));
            string zdjecie = (string)TestApp.Sql("select zdjecie from legitymacje_details where legit_id = @p0 and imie = 'Jan' and nazwisko = 'Kowalski' and blankiet = 'U1'", nowa);
            // The new details point to a copy of the photo under a different name, byte-for-byte
            // equal to the person's file.
            Assert.NotEqual("JanKowalski.jpg", zdjecie);
            Assert.Equal(File.ReadAllBytes(Path.Combine(Konfiguracja.ImgPath, "JanKowalski.jpg")), File.ReadAllBytes(Path.Combine(Konfiguracja.ImgPath, zdjecie)));
        }

        [Fact]
        public void PodgladShowsCardWithItsHolograms()
        {
            TestApp.ResetDb();
            long uczen = OsobaZeZdjeciem("Jan", "Kowalski");
            long nauczyciel = OsobaZeZdjeciem("Ewa", "Nowak", "N");
            long bezZdjecia = TestApp.AddOsoba("Adam", "Bez", rodzaj: "N");
            long lu = Legitymacja(uczen, "7/2026", zdjecie: "JanKowalski.jpg");
            long ln = Legitymacja(nauczyciel, "N/3", zdjecie: "EwaNowak.jpg");
            Legitymacja(bezZdjecia, "N/4");
            // The first hologram is deactivated (nastepny 0), and the second is valid until 2027.
            TestApp.Sql("insert into hologramy (pula, legit_id, deactivated, nastepny) values (@p0, @p1, @p0, 0)", new DateTime(2026, 9, 30), lu);
            TestApp.Sql("insert into hologramy (pula, legit_id) values (@p0, @p1)", new DateTime(2027, 9, 30), lu);
            TestApp.Sql("insert into hologramy (pula, legit_id) values (@p0, @p1)", new DateTime(2027, 9, 30), ln);
            // With large names off, the student's name keeps its case. The teacher's preview still
            // shows the surname in capitals.
            Konfiguracja.setval("blankiet - duże imie nazwisko", false);
            using (var form = TestApp.OpenMain())
            {
                string[] u = null, n = null, niekompletna = null;
                Wybierz(form, uczen);
                TestApp.Answer<FormPodglad>(f =>
                {
                    u = new[] { "imieINazwiskoLabel", "nrLabel", "hologram1Label", "hologram2Label" }.Select(c => TestApp.Get<Label>(f, c)).Select(l => l.Visible + ":" + l.Text).ToArray();
                    TestApp.Click(TestApp.Get<Control>(f, "OKButton"));
                });
                TestApp.Click(form, "podgladButton_Click");
                Wybierz(form, nauczyciel);
                TestApp.Answer<FormPodgladNA>(f =>
                {
                    n = new[] { "NANazwiskoLabel", "NANrLabel", "hologram1Label", "uniewaznionaLabel" }.Select(c => TestApp.Get<Label>(f, c)).Select(l => l.Visible + ":" + l.Text).ToArray();
                    TestApp.Click(TestApp.Get<Control>(f, "OKButton"));
                });
                TestApp.Click(form, "podgladButton_Click");
                // a teacher's card without a photo is flagged incomplete
                Wybierz(form, bezZdjecia);
                TestApp.Answer<FormPodgladNA>(f =>
                {
                    niekompletna = new[] { "NANazwiskoLabel", "uniewaznionaLabel" }.Select(c => TestApp.Get<Label>(f, c)).Select(l => l.Visible + ":" + l.Text).ToArray();
                    TestApp.Click(TestApp.Get<Control>(f, "OKButton"));
                });
                TestApp.Click(form, "podgladButton_Click");
                TestApp.AssertAllAnswered();
                // The deactivated hologram reads NIEWAŻNE and the valid one shows its year. The
                // incomplete mark is hidden for the teacher with a photo and shown for the one
                // without.
                Assert.Equal(new[] { "True:Jan Kowalski", "True:7/2026", "True:NIEWAŻNE", "True:2027" }, u);
                Assert.Equal(new[] { "True:NOWAK", "True:N/3", "True:2027", "False:NIEKOMPLETNE" }, n);
                Assert.Equal(new[] { "True:BEZ", "True:NIEKOMPLETNE" }, niekompletna);
            }
        }

        [Fact]
        public void DrukujPrintsEachSelectedCardAndStoresPrintAndIssueDates()
        {
            TestApp.ResetDb();
            long o1 = OsobaZeZdjeciem("Jan", "Kowalski");
            long o2 = OsobaZeZdjeciem("Ola", "Wiśniewska");
            long l1 = Legitymacja(o1, "11/2026", zdjecie: "JanKowalski.jpg");
            long l2 = Legitymacja(o2, "12/2026", zdjecie: "OlaWiśniewska.jpg");
            // Two free U1 blanks, one for each card printed.
            Blankiety("U1", "0001", "0002");
            Konfiguracja.setval("drukarka legitymacji", "PDF");
            Konfiguracja.setval("blankiety po wydruku", true);
            Konfiguracja.setval("blankiet - duże imie nazwisko", false);
            Konfiguracja.setval("blankiet - duże dyrektor", false);
            // the print is shifted 1.5 mm right and 2 mm down
            Konfiguracja.setval("blankiet - offset poziom uczen", 150);
            Konfiguracja.setval("blankiet - offset pion uczen", 200);
            // od is set one second back so that PDFs written during the test pass the time filter.
            var od = DateTime.Now.AddSeconds(-1);
            try
            {
                using (var form = TestApp.OpenMain())
                {
                    // Nowa legitymacja opened and cancelled first: under Mono its date picker, once
                    // painted, adds NoWrap to the shared StringFormat.GenericTypographic
                    Wybierz(form, o2);
                    TestApp.Answer<FormNowaLegit>(f =>
                    {
                        // Refresh forces the date picker to paint, which is the step the comment
                        // above depends on.
                        TestApp.Get<Control>(f, "dataWydanDateTimePicker").Refresh();
                        TestApp.Click(TestApp.Get<Control>(f, "cancelButton"));
                    });
                    TestApp.Click(form, "nowaLegitymacjaButton_Click");
                    Wybierz(form, o1, o2);
                    // Each of the two cards gets a print dialog and then a blank dialog, which is
                    // cancelled. A third print dialog follows, and all of them must be shown for
                    // AssertAllAnswered to pass.
                    for (int i = 0; i < 2; i++)
                    {
                        TestApp.Answer<FormDrukuj>(f => TestApp.Click(TestApp.Get<Control>(f, "DrukujButton")));
                        TestApp.Answer<FormBlankiet>(f => f.DialogResult = DialogResult.Cancel);
                    }
                    TestApp.Answer<FormDrukuj>(f => TestApp.Click(TestApp.Get<Control>(f, "DrukujButton")));
                    TestApp.Click(form, "drukujButton_Click");
                    TestApp.AssertAllAnswered();
                }
            }
            finally
            {
                // The offsets are set back to 0 even when the form part fails.
                Konfiguracja.setval("blankiet - offset poziom uczen", 0);
                Konfiguracja.setval("blankiet - offset pion uczen", 0);
            }
            // Both cards got a print date and an issue date equal to today's local date.
            Assert.Equal(2, TestApp.Count("legitymacje", "id in (@p0, @p1) and data_druku is not null and date(wydana) = date('now', 'localtime')", l1, l2));
            var teksty = Wydruki(od, "/2026", 2);
            Assert.Contains(teksty, t => t.Contains("Jan Kowalski") && t.Contains("11/2026") && t.Contains("01234567890") && t.Contains(DateTime.Today.ToString("dd.MM.yyyy")));
            Assert.Contains(teksty, t => t.Contains("Ola Wiśniewska") && t.Contains("12/2026") && t.Contains("Anna Dyrektorka"));
            // on each card the school name wraps inside its 57 x 11 mm box at 28 x 28 mm, with the offset
            var bboxy = Wydruki(od, "/2026", 2, "-bbox");
            foreach (var b in bboxy)
            {
                var slowa = DlugaNazwaSzkoly.Split(' ').Select(s => Ramka(b, s)).ToList();
                // More than one distinct top edge means the school name wrapped onto several
                // lines.
                Assert.True(slowa.Select(r => r.Top).Distinct().Count() > 1, "one line");
                // The box starts at 28 + 1.5 = 29.5 mm across and 28 + 2 = 30 mm down. Words must
                // stay within 57 mm wide and 11 mm high from there, with 0.5 mm of slack at left
                // and top.
                Assert.All(slowa, r => Assert.True(r.Left >= 29.5 - 0.5 && r.Right <= 29.5 + 57 && r.Top >= 30 - 0.5 && r.Bottom <= 30 + 11, r.ToString()));
            }
            // the name at 28 x 16 mm and the number at 10 x 47 mm, with the offset
            string bbox = bboxy.Single(t => t.Contains("11/2026"));
            var imie = Ramka(bbox, "Jan");
            var numer = Ramka(bbox, "11/2026");
            // The name should sit at 28 + 1.5 = 29.5 mm across and 16 + 2 = 18 mm down. The number
            // should sit at 10 + 1.5 = 11.5 mm and 47 + 2 = 49 mm, with up to 1 mm of slack
            // downward.
            Assert.InRange(imie.X, 29.5 - 0.5, 29.5 + 0.5);
            Assert.InRange(imie.Y, 18 - 0.5, 18 + 1);
            Assert.InRange(numer.X, 11.5 - 0.5, 11.5 + 0.5);
            Assert.InRange(numer.Y, 49 - 0.5, 49 + 1);
        }

        [Fact]
        public void PrzedluzIssuesOneFreeHologramOfTheChosenDateToEachSelectedCard()
        {
            TestApp.ResetDb();
            var stara = new DateTime(2026, 9, 30);
            var nowa = DateTime.Today.AddYears(1);
            var osoby = new[] { OsobaZeZdjeciem("Jan", "Kowalski"), OsobaZeZdjeciem("Ola", "Nowak") };
            var bez = TestApp.AddOsoba("Ewa", "Bezkarty");
            var legit = osoby.Select((o, i) => Legitymacja(o, i + "/2026")).ToArray();
            // Each card starts with an issued hologram dated stara.
            foreach (var l in legit)
                TestApp.Sql("insert into hologramy (pula, legit_id, wydany) values (@p0, @p1, @p0)", stara, l);
            // Three free holograms: two dated nowa, enough for both cards, and one a year later,
            // which must stay free.
            for (int i = 0; i < 3; i++)
                TestApp.Sql("insert into hologramy (pula) values (@p0)", i < 2 ? nowa : nowa.AddYears(1));
            // a view of invalid cards: the extended people leave it
            string filtr = Konfiguracja.getString("filtr osoby datagrid");
            // With this filter, people whose hologram is still valid drop out of the grid, so
            // after the extension only the person without a card remains.
            Konfiguracja.setval("filtr osoby datagrid", " AND (h.pula is NULL OR h.pula<DATETIME('now'))");
            try
            {
                using (var form = TestApp.OpenMain())
                {
                    Wybierz(form, osoby[0]);
                    Wybierz(form, osoby.Cast<object>().ToArray());
                    TestApp.Answer<FormPrzedluz>(f =>
                    {
                        // The dialog's hologram grid is set to the nowa date, and the question
                        // that follows is confirmed with Yes.
                        TestApp.Select(TestApp.Grid(f, "hologramyDataGridView"), "Data ważności", nowa);
                        TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                    });
                    TestApp.AnswerMessageBox(DialogResult.Yes);
                    TestApp.Click(form, "przedluzButton_Click");
                    TestApp.AssertAllAnswered();
                    var grid = TestApp.Grid(form, "osobyDataGridView");
                    Assert.Equal(new object[] { bez }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["osoba_id"].Value).ToArray());
                }
            }
            finally
            {
                Konfiguracja.setval("filtr osoby datagrid", filtr);
            }
            foreach (var l in legit)
            {
                // Each card must now hold an issued, active hologram dated nowa.
                var nowy = TestApp.Sql("select id from hologramy where legit_id = @p0 and pula = @p1 and wydany is not null and deactivated is null", l, nowa);
                Assert.NotNull(nowy);
                // The old hologram is deactivated and points to the new one through nastepny.
                Assert.Equal(1, TestApp.Count("hologramy", "legit_id = @p0 and pula = @p1 and deactivated is not null and nastepny = @p2", l, stara, nowy));
            }
            // Only the later-dated free hologram is left.
            Assert.Equal(1, TestApp.Count("hologramy", "legit_id is null"));
            Assert.Equal(3L, TestApp.Count("osoby"));
        }

        [Fact]
        public void DrukujTeacherCardOnOneSidedPrinterPrintsReverseAfterTheFront()
        {
            TestApp.ResetDb();
            // a student's card, printed after the teacher's: no reverse for that one
            long uczen = OsobaZeZdjeciem("Jan", "Kowalski");
            long legitUcznia = Legitymacja(uczen, "7/2026", zdjecie: "JanKowalski.jpg");
            long osoba = OsobaZeZdjeciem("Ewa", "Nowak", "N");
            // The teacher's card uses blank type N and its own photo. The student's card keeps U1.
            long legit = Legitymacja(osoba, "N/3", "N", "EwaNowak.jpg");
            Blankiety("N", "0001");
            Blankiety("U1", "0002");
            Konfiguracja.setval("drukarka legitymacji", "PDF");
            // One-sided printing with reverses on: after the teacher's front, the reverse dialog
            // is confirmed, and two more print dialogs follow.
            Konfiguracja.setval("blankiet - druk dwustronny", false);
            Konfiguracja.setval("druk - czy drukowac rewers", true);
            Konfiguracja.setval("blankiety po wydruku", false);
            string nazwa = Konfiguracja.NazwaPelna;
            // A short school name gives the reverse print a word that can be searched in capitals.
            NazwaSzkoly("Technikum");
            var od = DateTime.Now.AddSeconds(-1);
            try
            {
                using (var form = TestApp.OpenMain())
                {
                    Wybierz(form, osoba, uczen);
                    TestApp.Answer<FormDrukuj>(f => TestApp.Click(TestApp.Get<Control>(f, "DrukujButton")));
                    TestApp.Answer<FormPredrukRewersow>(f => TestApp.Click(TestApp.Get<Control>(f, "okButton")));
                    TestApp.Answer<FormDrukuj>(f => TestApp.Click(TestApp.Get<Control>(f, "DrukujButton")));
                    TestApp.Answer<FormDrukuj>(f => TestApp.Click(TestApp.Get<Control>(f, "DrukujButton")));
                    TestApp.Click(form, "drukujButton_Click");
                    TestApp.AssertAllAnswered();
                }
            }
            finally { NazwaSzkoly(nazwa); }
            Assert.Equal(2, TestApp.Count("legitymacje", "id in (@p0, @p1) and data_druku is not null and wydana is not null", legit, legitUcznia));
            // The teacher's front shows the name in capitals.
            string awers = Wydruki(od, "N/3", 1)[0];
            Assert.Contains("NOWAK", awers);
            Assert.Contains("EWA", awers);
            // Exactly one print holds the school name in capitals, which is the reverse.
            Wydruki(od, "TECHNIKUM", 1);
        }

        [Fact]
        public void PredrukujRewersyPrintsTheAskedNumberOfReverses()
        {
            TestApp.ResetDb();
            Konfiguracja.setval("drukarka legitymacji", "PDF");
            string nazwa = Konfiguracja.NazwaPelna;
            NazwaSzkoly("Gimnazjum");
            var od = DateTime.Now.AddSeconds(-1);
            try
            {
                using (var form = TestApp.OpenMain())
                {
                    TestApp.Answer<FormPredrukRewersow>(f =>
                    {
                        // Three reverses are requested from the dialog.
                        TestApp.Get<NumericUpDown>(f, "liczbaNumericUpDown").Value = 3;
                        TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                    });
                    TestApp.Click(form, "predrukujRewersyToolStripMenuItem_Click");
                    TestApp.AssertAllAnswered();
                }
            }
            finally { NazwaSzkoly(nazwa); }
            string tekst = Wydruki(od, "GIMNAZJUM", 1)[0];
            // pdftotext separates pages with form feeds, so three pages must carry the name.
            Assert.Equal(3, tekst.Split('\f').Count(strona => strona.Contains("GIMNAZJUM")));
        }

        [Fact]
        public void DrukarkaBlankietowChangesWhatDrukujUses()
        {
            TestApp.ResetDb();
            long osoba = OsobaZeZdjeciem("Jan", "Kowalski");
            Legitymacja(osoba, "7/2026", zdjecie: "JanKowalski.jpg");
            Blankiety("U1", "0001");
            // The configured printer does not exist, so the setup dialog must pick PDF before
            // printing can start.
            Konfiguracja.setval("drukarka legitymacji", "brak takiej drukarki");
            Konfiguracja.setval("blankiet - duże imie nazwisko", false);
            string imie = null;
            bool drukuj = false;
            using (var form = TestApp.OpenMain())
            {
                TestApp.Answer<FormSetupDrukarki>(f =>
                {
                    TestApp.Get<ComboBox>(f, "drukarkaComboBox").SelectedItem = "PDF";
                    // With large names checked, the print dialog shows the name in capitals, and
                    // its print button is enabled.
                    TestApp.Get<CheckBox>(f, "duzeImieCheckBox").Checked = true;
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.Click(form, "drukarkaBlankietówToolStripMenuItem_Click");
                Wybierz(form, osoba);
                TestApp.Answer<FormDrukuj>(f =>
                {
                    imie = TestApp.Get<Label>(f, "imieINazwiskoLabel").Text;
                    drukuj = TestApp.Get<Control>(f, "DrukujButton").Enabled;
                    // The print dialog is cancelled, so the test only checks what it shows.
                    TestApp.Click(TestApp.Get<Control>(f, "cancelButton"));
                });
                TestApp.Click(form, "drukujButton_Click");
                TestApp.AssertAllAnswered();
            }
            Assert.Equal("JAN KOWALSKI", imie);
            Assert.True(drukuj);
        }

        [Fact]
        public void PrintingRefusesAPrinterThatIsNotInstalled()
        {
            TestApp.ResetDb();
            long osoba = OsobaZeZdjeciem("Jan", "Kowalski");
            Legitymacja(osoba, "7/2026", zdjecie: "JanKowalski.jpg");
            Blankiety("U1", "0001");
            Konfiguracja.setval("drukarka legitymacji", "brak takiej drukarki");
            var seen = new List<string>();
            using (var form = TestApp.OpenMain())
            {
                Wybierz(form, osoba);
                TestApp.Click(form, "drukujButton_Click");
                // An OK in printer setup with the uninstalled printer shows a message and keeps
                // the dialog open until it is cancelled. Pre-printing reverses then reports the
                // missing printer.
                TestApp.Answer<FormSetupDrukarki>(f => TestApp.Click(TestApp.Get<Control>(f, "okButton")));
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                TestApp.Answer<FormSetupDrukarki>(f => TestApp.Click(TestApp.Get<Control>(f, "anulujButton")));
                TestApp.Click(form, "drukarkaBlankietówToolStripMenuItem_Click");
                TestApp.Answer<FormPredrukRewersow>(f => TestApp.Click(TestApp.Get<Control>(f, "okButton")));
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                TestApp.Answer<FormPredrukRewersow>(f => TestApp.Click(TestApp.Get<Control>(f, "anulujButton")));
                TestApp.Click(form, "predrukujRewersyToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();
            }
            // Nothing was printed, and the cancelled setup left the configured name unchanged.
            Assert.Equal(0, TestApp.Count("legitymacje", "data_druku is not null"));
            Assert.Equal("brak takiej drukarki", Konfiguracja.getString("drukarka legitymacji"));
            Assert.Contains("Nie wybrano drukarki", seen[0]);
            Assert.Contains("Brak w systemie drukarki brak takiej drukarki", seen[1]);
        }

        [Fact]
        public void PrzedluzWithNoFreeHologramOfTheDateChangesNothing()
        {
            TestApp.ResetDb();
            long osoba = OsobaZeZdjeciem("Jan", "Kowalski");
            long legit = Legitymacja(osoba, "7/2026");
            // The only free hologram is dated 2028, so the 2027 date asked for below has none.
            TestApp.Sql("insert into hologramy (pula, legit_id, wydany) values (@p0, @p1, @p0)", new DateTime(2026, 9, 30), legit);
            TestApp.Sql("insert into hologramy (pula) values (@p0)", new DateTime(2028, 9, 30));
            using (var form = TestApp.OpenMain())
            {
                Wybierz(form, osoba);
                // An empty row is added to the card's hologram table and accepted, so the direct
                // call has both an old row and a new row.
                var stary = ((System.Data.DataRowView)TestApp.Grid(form, "hologramyDataGridView").Rows[0].DataBoundItem).Row;
                var tabela = stary.Table;
                var nowy = tabela.NewRow();
                tabela.Rows.Add(nowy);
                nowy.AcceptChanges();
                // The call returns -1 when no free hologram of the date exists.
                Assert.Equal(-1L, TestApp.Call(form, "DBPrzedluzWaznoscLegitymacji", new DateTime(2027, 9, 30), legit, stary, nowy));
                // confirmed with nobody selected
                TestApp.Grid(form, "osobyDataGridView").ClearSelection();
                TestApp.Answer<FormPrzedluz>(f =>
                {
                    TestApp.Select(TestApp.Grid(f, "hologramyDataGridView"), "Data ważności", new DateTime(2028, 9, 30));
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.AnswerMessageBox(DialogResult.Yes);
                TestApp.Click(form, "przedluzButton_Click");
                TestApp.AssertAllAnswered();
            }
            // The card keeps its one active hologram with no successor, and the 2028 hologram
            // stays free.
            Assert.Equal(1, TestApp.Count("hologramy", "legit_id = @p0 and deactivated is null and nastepny is null", legit));
            Assert.Equal(1, TestApp.Count("hologramy", "legit_id is null"));
        }

        [Fact]
        public void IleDostepnychBlankietowIsFreeBlanksLessPrintedCardsWaitingForOne()
        {
            TestApp.ResetDb();
            // Pool U1 has four blanks, and blank 4 is given to a card below, so three stay free.
            Blankiety("U1", "1", "2", "3", "4");
            Blankiety("U2", "5");
            long jan = TestApp.AddOsoba("Jan", "Kowalski");
            long ola = TestApp.AddOsoba("Ola", "Nowak", archiwalna: true);
            long wydrukowana = Legitymacja(jan, "1/2026"), zBlankietem = Legitymacja(jan, "2/2026"), niewydrukowana = Legitymacja(jan, "3/2026");
            long uniewazniona = Legitymacja(jan, "4/2026"), archiwalna = Legitymacja(ola, "5/2026");
            // Printed cards: wydrukowana still waits for a blank. zBlankietem already has one,
            // uniewazniona is deactivated and archiwalna belongs to an archived person.
            TestApp.Sql("update legitymacje set data_druku = '2026-01-02' where id in (@p0, @p1, @p2, @p3)", wydrukowana, zBlankietem, uniewazniona, archiwalna);
            TestApp.Sql("update legitymacje set deactivated = '2026-01-03' where id = @p0", uniewazniona);
            TestApp.Sql("update blankiety set legit_id = @p0, wydany = '2026-01-02' where nr = '4'", zBlankietem);
            using (var fd = new FormDrukuj(new Dictionary<long, string>()))
            {
                // U1 expects three free blanks minus one printed card waiting, which gives 2. U2
                // keeps its single free blank.
                Assert.Equal(2, TestApp.Call(fd, "IleDostepnychBlankietow", "U1"));
                Assert.Equal(1, TestApp.Call(fd, "IleDostepnychBlankietow", "U2"));
            }
        }
    }
}
