/*
 * Previews and prints a queue of identity cards, using a student or a teacher layout, on the
 * configured card printer. The constructor turns the caller's key-to-card-id map into a queue. On
 * load, every card is loaded and previewed once as a check, the queue is restored, the printer is
 * checked and the first card is shown. Each print click draws the card through PrintDocument,
 * stores an UPDATE command and a print time per key for the caller, may open the reverse and blank
 * dialogs, and moves on. The fields aktLegit, aktTyp and aktDataWydania pass each card from
 * WczytajDaneLegitymacji to AktualizujPodgladLegit to the print handlers, so those must run in
 * that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Data.SQLite;



namespace Welvevia
{
    public partial class FormDrukuj : Form_Base
    {
        /// <summary>
        /// Filled per printed card, keyed by the caller's key, with an UPDATE text and its
        /// parameters. This form never runs these commands; it only records them for whoever opened
        /// it. Printing the same key again replaces its entry.
        /// </summary>
        public Dictionary<long, (string, Dictionary<string, string>)> CMD_parameters4rows = new Dictionary<long, (string, Dictionary<string, string>)>();
        public Dictionary<long, DateTime> datyWydrukow = new Dictionary<long, DateTime>();
        /// <summary>
        /// Queue of (caller key, card id) pairs. NastepnaLegitymacja removes the head each time it
        /// runs, so the remaining count tells whether more cards are left.
        /// </summary>
        private List<(long, string)> ListIndex_LegitID = new List<(long, string)>();
        /// <summary>
        /// Column name to text value of the current card's row, null for database NULLs. The
        /// dictionary is reused across cards, so each load overwrites values by key rather than
        /// starting empty.
        /// </summary>
        private Dictionary<string, string> aktLegit = new Dictionary<string, string>();
        public FormDrukuj(Dictionary<long, string> legitIdDict)
        {
            // The order of the caller's dictionary becomes the print order.
            foreach (var ent in legitIdDict)
            {
                ListIndex_LegitID.Add((ent.Key, ent.Value));
            }
            InitializeComponent();
            StartPosition = FormStartPosition.CenterScreen;
            // The checkbox is hidden in the designer, but its stored state still decides whether
            // the blank dialog opens after each print.
            blankietyCheckBox.Checked = Konfiguracja.getBool("blankiety po wydruku");
        }
        /// <summary>
        /// Message for the caller on failure. Weryfikacja_wszystkich also uses a non-empty value as
        /// its stop signal, so every failing path must set it before returning.
        /// </summary>
        public string info;
        string drukarka;
        /// <summary>
        /// Read once at load; it decides whether a teacher reverse is printed as a second page or
        /// through the separate reverse dialog.
        /// </summary>
        bool drukarkaDwustronna;
        /// <summary>
        /// Reset before each print job and set by the teacher handler after the front, so the next
        /// PrintPage call draws the reverse.
        /// </summary>
        bool isSecondPage = false;
        string aktLegitID;
        long aktIndex;
        /// <summary>
        /// True when the row already has an issue date (wydana); otherwise the print click stamps
        /// today's date and also writes wydana.
        /// </summary>
        bool aktDataWydania;
        /// <summary>
        /// Card blank type from the "blankiet" column; "N" selects the teacher layout, and any
        /// other value, null included, selects the student layout.
        /// </summary>
        string aktTyp;
        private void FormDrukuj_Load(object sender, EventArgs e)
        {
            // With nothing to print, the form closes with Ignore so the caller can tell this case
            // apart from a failure.
            if (ListIndex_LegitID.Count == 0)
            {
                info = "Pusta lista legitymacji do druku";
                this.DialogResult = DialogResult.Ignore;
                this.Close();
                return;
            }
            // On failure the check has already set info, the DialogResult and called Close, so
            // only returning is left.
            if (!Weryfikacja_wszystkich()) return;
            drukarka = Konfiguracja.getString("drukarka legitymacji");
            // sprawdz czy drukarka jest zdefiniowana
            // (looked up among the installed printers: Mono's PrinterSettings throws for an unknown name)
            if (String.IsNullOrEmpty(drukarka) || !PrinterSettings.InstalledPrinters.Cast<string>().Contains(drukarka))
            {
                abortDialog("Brak w systemie drukarki " + drukarka + " lub jest ona niepoprawna. Wybierz drukarkę w menu Konfiguracja i ponów próbę");
                return;
            }
            drukarkaDwustronna = Konfiguracja.getBool("blankiet - druk dwustronny");
            // Shows the first card again, since the validation pass left the last card in the
            // preview.
            NastepnaLegitymacja();
        }
        private bool Weryfikacja_wszystkich()
        {
            // weryfikuj wszystkie legitymacje z kopii listy, potem przywróć listę
            var wszystkieLegity = new List<(long, string)>(ListIndex_LegitID);
            while (ListIndex_LegitID.Count > 0)
            {
                NastepnaLegitymacja();
                if (info?.Length > 0) return false;
            }
            ListIndex_LegitID = new List<(long, string)>(wszystkieLegity);
            return true;
        }
        /// <summary>
        /// Pops the head of the queue, loads its row and fills the preview. A load failure closes
        /// the form with Abort; a preview failure, meaning missing or bad data, closes it with No.
        /// Callers must check that the queue is not empty first, since index 0 is read without a
        /// check.
        /// </summary>
        private void NastepnaLegitymacja()
        {
            // weź Id_desc i Id legitymacji
            aktLegitID = ListIndex_LegitID[0].Item2;
            aktIndex = ListIndex_LegitID[0].Item1;
            ListIndex_LegitID.RemoveAt(0);
            // weź dane do podglądu
            var resDane = WczytajDaneLegitymacji();
            if (!resDane)
            {
                abortDialog();
                return;
            }
            else
            {
                resDane = AktualizujPodgladLegit();
            }
            // odrzuć niepoprawne?
            if (!resDane)
            {
                DialogResult = DialogResult.No;
                Close();
                return;
            }
        }
        /// <summary>
        /// Closes with Abort. An empty reason keeps any message already in info, which is how load
        /// failures keep their text.
        /// </summary>
        private void abortDialog(string reason = "")
        {
            if (!String.IsNullOrEmpty(reason))
            {
                info = reason;
            }
            DialogResult = DialogResult.Abort;
            Close();
        }
        private void DrukujButton_Click(object sender, EventArgs e)
        {
            // The teacher's front-only or front-and-reverse choice is saved on every click, so the
            // next teacher card starts with it.
            if (aktTyp == "N")
            {
                Konfiguracja.setval("druk - czy drukowac rewers", AwRewersRadioButton.Checked);
            }
            // After the last card the button becomes "Koniec", and a click then only closes with
            // OK and saves the blank-dialog preference.
            if (DrukujButton.Text == "Koniec")
            {
                DialogResult = DialogResult.OK;
                Konfiguracja.setval("blankiety po wydruku", blankietyCheckBox.Checked);
                this.Close();
                return;
            }
            DateTime now = DateTime.Now;
            // With no stored issue date, the preview's date is replaced by the click time before
            // drawing, in the dash format for teachers and the dot format for students, matching
            // the preview.
            if (!aktDataWydania)
            {
                if (aktTyp == "N")
                {
                    NADataWydaniaLabel.Text = now.ToString("dd-MM-yyyy");
                }
                else
                {
                    dataWydaniaLabel.Text = now.ToString("dd.MM.yyyy");
                }
            }
            if (!DrukujLegitymacje(sender, e))
            {
                info = "Błąd wydruku legitymacji " + aktLegit["nr_legit"];
                abortDialog();
                return;
            }
            // The first card print also sets wydana to the date part, so a later reprint finds an
            // issue date and only updates data_druku.
            var nowStr = now.ToString("yyyy-MM-dd HH:mm:ss");
            if (!aktDataWydania)
            {
                CMD_parameters4rows[aktIndex] = ("UPDATE legitymacje set data_druku = @druk, wydana = @wydana where id = @id",
                                                 new Dictionary<string, string> { { "@druk", nowStr }, { "@wydana", now.ToString("yyyy-MM-dd") }, { "@id", aktLegitID } });
            }
            else
            {
                CMD_parameters4rows[aktIndex] = ("UPDATE legitymacje set data_druku = @druk where id = @id",
                                                 new Dictionary<string, string> { { "@druk", nowStr }, { "@id", aktLegitID } });
            }
            datyWydrukow[aktIndex] = now;
            // The reverse of a teacher card was requested but the printer prints one side only, so
            // the user is prompted with the reverse print dialog after the front is printed. A
            // student card leaves the radio buttons as the last teacher card set them.
            if (aktTyp == "N" && AwRewersRadioButton.Checked && !drukarkaDwustronna)
            {
                var fp = new FormPredrukRewersow(true);
                fp.ShowDialog();
            }
            // dialog blankietów
            if (blankietyCheckBox.Checked)
            {
                // FormBlankiet takes a DataGridViewRow, so a throwaway grid with one row is built,
                // holding no blank number and the current type.
                var dgv = new DataGridView();
                dgv.Columns.Add("Nr blankietu", "Nr blankietu");
                dgv.Columns.Add("rodzaj_blankietu", "rodzaj_blankietu");
                var blankiet = new DataGridViewRow();
                blankiet.CreateCells(dgv);
                blankiet.Cells[dgv.Columns["Nr blankietu"].Index].Value = DBNull.Value;
                blankiet.Cells[dgv.Columns["rodzaj_blankietu"].Index].Value = aktTyp;
                dgv.Rows.Add(blankiet);
                var fb = new FormBlankiet(blankiet, aktTyp);
                fb.ShowDialog();
            }
            // More cards means the next one is loaded into the preview; otherwise the form is
            // locked into its final state, where Cancel, the window box and Escape are all
            // disabled and only "Koniec" can close it, with OK.
            if (ListIndex_LegitID.Count > 0)
            {
                NastepnaLegitymacja();
            }
            else
            {
                DrukujButton.Text = "Koniec";
                cancelButton.Enabled = false;
                this.cancelButton.PrimaryColor = Konfiguracja.GetColor(Kolor.ButtonDisabled);
                cancelButton.Refresh();
                ControlBox = false;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel leaves any commands already stored in CMD_parameters4rows for the cards
            // printed so far.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Reads one row for aktLegitID with the details query from the configuration, copies every
        /// column into aktLegit as text or null, and records whether wydana is NULL. A missing row
        /// or any exception sets info and returns false.
        /// </summary>
        private bool WczytajDaneLegitymacji()
        {
            try
            {
                using (var cn = new SQLiteConnection(Konfiguracja.DbConnectionString))
                using (var cmd = cn.CreateCommand())
                {
                    cn.Open();
                    cmd.CommandText = Konfiguracja.GetFillQuery(QueryTarget.LegitymacjeDetails, false);
                    cmd.Parameters.AddWithValue("@id", aktLegitID);
                    // SingleRow reads at most one row; any extra matching rows are ignored.
                    using (var rdr = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (rdr.Read() == false)
                        {
                            info = "Brak danych do druku dla legitymacji " + aktLegitID;
                            return false;
                        }
                        var fieldsNum = rdr.FieldCount;
                        for (var i = 0; i < fieldsNum; i++)
                        {
                            aktLegit[rdr.GetName(i)] = rdr.IsDBNull(i) ? null : rdr.GetValue(i).ToString();
                        }
                        // sprawdź, czy legitymacja ma już datę wydania
                        if (rdr.IsDBNull(rdr.GetOrdinal("wydana")))
                        {
                            aktDataWydania = false;
                        }
                        else
                        {
                            aktDataWydania = true;
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                info = "Błąd pobierania danych do druku dla legitymacji " + aktLegitID;
                return false;
            }
        }

        /// <summary>
        /// Fills the student or the teacher preview from aktLegit and enables printing only when
        /// blanks remain. It returns false with info set for any required value that is missing.
        /// Required values are the school name, the names and number, a photo file that exists, and
        /// for students also the birth date, PESEL and director.
        /// </summary>
        private bool AktualizujPodgladLegit()
        {
            // A label with a Transparent background paints its parent's background, so the labels
            // are moved onto the card picture to show it behind the text.
            imieINazwiskoLabel.Parent = awersPictureBox;
            dataUrodzeniaLabel.Parent = awersPictureBox;
            numerPESELLabel.Parent = awersPictureBox;
            nazwaIAdresSzkolyLabel.Parent = awersPictureBox;
            dyrektorSzkolyLabel.Parent = awersPictureBox;
            dataWydaniaLabel.Parent = awersPictureBox;
            nrLabel.Parent = awersPictureBox;
            NANazwiskoLabel.Parent = NAAwersPictureBox;
            NAImieLabel.Parent = NAAwersPictureBox;
            NADataWydaniaLabel.Parent = NAAwersPictureBox;
            NANrLabel.Parent = NAAwersPictureBox;
            NAZdjeciePictureBox.Parent = NAAwersPictureBox;
            try
            {
                // typ blankietu
                if (aktLegit.TryGetValue("blankiet", out aktTyp) && aktTyp != null)
                {
                    typTextBox.Visible = true;
                    typTextBox.Text = Konfiguracja.GetBlankietOpis(Konfiguracja.BlankietFromString(aktTyp), true);
                }
                else
                {
                    typTextBox.Visible = false;
                }
                // ile do dyspozycji
                LiczbaBlankietowTextBox.Text = Math.Max(0, IleDostepnychBlankietow(aktTyp)).ToString();
                // podstawowe dane - szablon i dane wspólne

                if (aktLegit.TryGetValue("nazwa_szkoly", out var wartosc))
                {
                    nazwaIAdresSzkolyLabel.Text = wartosc;
                    if (Konfiguracja.getBool("blankiet - duże nazwa szkoły") || aktTyp == "N")
                    {
                        nazwaIAdresSzkolyLabel.Text = nazwaIAdresSzkolyLabel.Text.ToUpper();
                    }
                }
                else
                {
                    info = "niekompletne dane: nazwa_szkoly";
                    return false;
                }

                if (aktTyp != "N")
                {
                    NAPanel.Visible = false;
                    AwRewersPanel.Visible = false;
                    awersPanel.Visible = true;
                    aktLegit.TryGetValue("imie", out var imie);
                    aktLegit.TryGetValue("nazwisko", out var nazwisko);
                    imieINazwiskoLabel.Text = $"{imie} {nazwisko}";
                    // Both names null or empty give exactly " ", the single space from the format
                    // string.
                    if (imieINazwiskoLabel.Text == " ")
                    {
                        info = "niekompletne dane: imię i nazwisko";
                        return false;
                    }

                    // wielkie litery imion i nazwisko?
                    if (Konfiguracja.getBool("blankiet - duże imie nazwisko"))
                    {
                        imieINazwiskoLabel.Text = imieINazwiskoLabel.Text.ToUpper();
                    }

                    // Needs at least 10 characters; the first 10 are kept and slashes become dots,
                    // so "12/09/2015 00:00:00" shows as "12.09.2015".
                    if (aktLegit.TryGetValue("data_urodz", out wartosc) && wartosc?.Length > 9)
                    {
                        dataUrodzeniaLabel.Text = wartosc.Substring(0, 10).Replace('/', '.');
                    }
                    else
                    {
                        info = "niekompletne dane: data_urodz " + imieINazwiskoLabel.Text;
                        return false;
                    }
                    if (aktLegit.TryGetValue("pesel", out wartosc))
                    {
                        numerPESELLabel.Text = wartosc;
                    }
                    else
                    {
                        info = "niekompletne dane: pesel " + imieINazwiskoLabel.Text;
                        return false;
                    }


                    if (aktLegit.TryGetValue("dyrektor", out var dyrektor))
                    {
                        dyrektorSzkolyLabel.Text = dyrektor;
                        if (Konfiguracja.getBool("blankiet - duże dyrektor"))
                        {
                            dyrektorSzkolyLabel.Text = dyrektorSzkolyLabel.Text.ToUpper();
                        }
                    }
                    else
                    {
                        info = "niekompletne dane: dyrektor";
                        return false;
                    }

                    if (aktLegit.TryGetValue("wydana", out wartosc) && wartosc?.Length > 9)
                    {
                        dataWydaniaLabel.Text = wartosc.Substring(0, 10).Replace('/', '.');
                    }
                    else
                    {
                        // Today's date is only a preview; the print click writes the click time
                        // when the row has no issue date.
                        dataWydaniaLabel.Text = DateTime.Today.ToString("dd.MM.yyyy");
                    }
                    if (aktLegit.TryGetValue("nr_legit", out wartosc))
                    {
                        nrLabel.Text = wartosc;
                    }
                    else
                    {
                        info = "niekompletne dane: nr legitymacji " + imieINazwiskoLabel.Text;
                        return false;
                    }
                    // zdjęcie
                    zdjeciePictureBox.Image?.Dispose();
                    zdjeciePictureBox.Image = null;
                    if (aktLegit.TryGetValue("zdjecie", out wartosc))
                    {
                        if (wartosc != null)
                        {
                            string imgPath = Path.Combine(Konfiguracja.ImgPath, wartosc);
                            if (File.Exists(imgPath))
                            {
                                zdjeciePictureBox.Image = Image.FromFile(imgPath);
                            }
                        }
                    }
                    // Covers a NULL column, a missing key and a file that does not exist.
                    if (zdjeciePictureBox.Image == null)
                    {
                        info = "niekompletne dane: brak zdjęcia " + imieINazwiskoLabel.Text;
                        return false;
                    }
                }
                else
                {   // nauczyciel
                    NAPanel.Visible = true;
                    AwRewersPanel.Visible = true;
                    awersPanel.Visible = false;
                    // pamiętaj opcję ostatnią, lub awers + rewers gdy jesden z ostatnich był taki
                    AwRewersRadioButton.Checked = Konfiguracja.getBool("druk - czy drukowac rewers");
                    AwersRadioButton.Checked = !AwRewersRadioButton.Checked;

                    aktLegit.TryGetValue("nazwisko", out var nazwisko);
                    // Teacher names are always shown in upper case, and a null value becomes empty
                    // so the check below fails.
                    NANazwiskoLabel.Text = nazwisko?.ToUpper() ?? "";
                    if (NANazwiskoLabel.Text == "")
                    {
                        info = "niekompletne dane: nazwisko";
                        return false;
                    }
                    aktLegit.TryGetValue("imie", out var imie);
                    NAImieLabel.Text = imie?.ToUpper() ?? "";
                    if (NAImieLabel.Text == "")
                    {
                        info = "niekompletne dane: imię";
                        return false;
                    }

                    if (aktLegit.TryGetValue("wydana", out wartosc) && wartosc?.Length > 9)
                    {
                        // Same 10-character rule as the student dates, but slashes become dashes
                        // for the teacher layout.
                        NADataWydaniaLabel.Text = wartosc.Substring(0, 10).Replace('/', '-');
                    }
                    else
                    {
                        NADataWydaniaLabel.Text = DateTime.Today.ToString("dd-MM-yyyy");
                    }

                    if (aktLegit.TryGetValue("nr_legit", out wartosc))
                    {
                        NANrLabel.Text = wartosc;
                    }
                    else
                    {
                        info = "niekompletne dane: nr legitymacji " + NAImieLabel.Text + " " + NANazwiskoLabel.Text;
                        return false;
                    }
                    // zdjęcie
                    NAZdjeciePictureBox.Image?.Dispose();
                    NAZdjeciePictureBox.Image = null;
                    if (aktLegit.TryGetValue("zdjecie", out wartosc))
                    {
                        if (wartosc != null)
                        {
                            string imgPath = Path.Combine(Konfiguracja.ImgPath, wartosc);
                            if (File.Exists(imgPath))
                            {
                                NAZdjeciePictureBox.Image = Image.FromFile(imgPath);
                            }
                        }
                    }
                    if (NAZdjeciePictureBox.Image == null)
                    {
                        info = "niekompletne dane: brak zdjęcia";
                        return false;
                    }
                }
                // odblokuj drukowanie, gdy jest blankiet i wszystkie dane
                if (LiczbaBlankietowTextBox.Text == "0")
                {
                    DrukujButton.Enabled = false;
                    DrukujButton.PrimaryColor = Konfiguracja.GetColor(Kolor.ButtonDisabled);
                    DrukujButton.Refresh();
                }
                else
                {
                    DrukujButton.Enabled = true;
                    DrukujButton.PrimaryColor = Konfiguracja.GetColor(Kolor.ButtonEnabled);
                    DrukujButton.Refresh();
                }
                return true;
            }
            catch
            {
                info = "Błąd podglądu danych do druku dla legitymacji " + aktLegitID;
                return false;
            }
        }

        /// <summary>
        /// Builds a print job for the configured printer and attaches the page handler that fits
        /// aktTyp. Print runs the PrintPage calls before returning, so isSecondPage must be reset
        /// here, before the first page.
        /// </summary>
        private bool DrukujLegitymacje(object sender, EventArgs e)
        {
            // Wydruk
            isSecondPage = false;
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = drukarka;
            pd.DocumentName = "Welvevia: wydruk legit " + aktLegit["nr_legit"];
            if (aktTyp == "N")
            {
                pd.PrintPage += new PrintPageEventHandler(this.PrintPageNauczyciel);
            }
            else
            {
                pd.PrintPage += new PrintPageEventHandler(this.PrintPageUczen);
            }
            pd.Print();
            return true;
        }

        /// <summary>
        /// Draws the teacher front at fixed millimetre positions shifted by the offsets. With a
        /// duplex printer and the reverse selected, it asks for a second page and draws the reverse
        /// on that call. Example: px = 0 and py = 1.5 put the surname at 24 mm across and 23 mm
        /// down, which is 68.0 pt by 65.2 pt.
        /// </summary>
        private void PrintPageNauczyciel(object sender, PrintPageEventArgs e)
        {
            // skala m
            e.Graphics.PageUnit = GraphicsUnit.Point; // the millimetres times mm: libgdiplus places text in points, not millimetres

            // Awers
            using Font drukFont = new Font("Arial", 8, FontStyle.Bold);
            // Teacher cards use the same student offset settings.
            Offsety(out float px, out float py);
            if (!isSecondPage)
            {
                // nazwisko
                e.Graphics.DrawString(NANazwiskoLabel.Text, drukFont, Brushes.Black,
                          mm * (px + 24), mm * (py + 21.5F));
                // imię
                e.Graphics.DrawString(NAImieLabel.Text, drukFont, Brushes.Black,
                          mm * (px + 24), mm * (py + 27.5F));
                // data wydania
                e.Graphics.DrawString(NADataWydaniaLabel.Text, drukFont, Brushes.Black,
                          mm * (px + 24), mm * (py + 33.4F));
                // numer
                e.Graphics.DrawString(NANrLabel.Text, drukFont, Brushes.Black,
                          mm * (px + 24), mm * (py + 39.3F));
                // zdjecie
                e.Graphics.DrawImage(NAZdjeciePictureBox.Image, mm * (px + 2), mm * (py + 18), mm * 20F, mm * 25.71F);
                // strona 2?
                if ((aktTyp == "N") && drukarkaDwustronna && AwRewersRadioButton.Checked)
                {
                    // HasMorePages makes the print system call this handler again; the flag sends
                    // that call to the reverse branch.
                    e.HasMorePages = true;
                    isSecondPage = true;
                    return;
                }
            }
            else
            {
                // The reverse carries only the school name, taken from the preview label, which is
                // upper case for teacher cards.
                RewersNauczyciela(e.Graphics, nazwaIAdresSzkolyLabel.Text, px, py);
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Points in a millimetre: the card routines draw their millimetre figures with PageUnit Point.
        /// </summary>
        internal const float mm = 72 / 25.4f;

        /// <summary>
        /// The school name's format: the flags and trimming of StringFormat.GenericTypographic in a
        /// format of the program's own. Mono's DateTimePicker adds NoWrap to the shared
        /// GenericTypographic when it paints, and the name then ran on one line past the card.
        /// </summary>
        internal static readonly StringFormat typograficzny = new StringFormat(
            StringFormatFlags.FitBlackBox | StringFormatFlags.LineLimit | StringFormatFlags.NoClip) { Trimming = StringTrimming.None };

        /// <summary>
        /// Offsets are stored in hundredths of a millimetre, so a setting of 150 shifts the
        /// print by 1.5 mm.
        /// </summary>
        internal static void Offsety(out float px, out float py)
        {
            // A setting of 150 gives 1.5 mm and -1 gives -0.01, which is treated as unset and
            // becomes 0.
            py = 1.0f * Konfiguracja.getInt("blankiet - offset pion uczen") / 100;
            if (py == -0.01f) py = 0; // invalid value flag
            // The horizontal offset is also 0 when the setting is -1; any other value, negative
            // ones included, is divided by 100.
            if (Konfiguracja.getInt("blankiet - offset poziom uczen") != -1)  // offset poziomy na blankiecie dla uczniów?
                                                                              // nie ma być osobnych offsetów
            {
                px = 1.0f * Konfiguracja.getInt("blankiet - offset poziom uczen") / 100;
            }
            else
            {
                px = 0;
            }
        }

        /// <summary>
        /// The reverse of a teacher's card, in millimetres drawn in points (PageUnit Point): the
        /// second page here and the pages of FormPredrukRewersow.
        /// </summary>
        internal static void RewersNauczyciela(Graphics g, string nazwaSzkoly, float px, float py)
        {
            // nazwa szkoły dla nauczycieli - druga strona
            var rect1 = new RectangleF(mm * (px + 5), mm * (py + 9), mm * 65, mm * 15);
            // The name wraps inside a 65 by 15 mm box at 5 mm across and 9 mm down; with
            // LineLimit, lines that don't fully fit are left out.
            using (Font naFont = new Font("Arial Narrow", 8, FontStyle.Bold))
                g.DrawString(nazwaSzkoly, naFont, Brushes.Black,
                   rect1, typograficzny);
        }

        /// <summary>
        /// Draws the student front at fixed millimetre positions shifted by the offsets. Labels are
        /// printed as shown in the preview, and the school name is shrunk until it fits its box.
        /// The long-number setting moves the issue date 10 mm right so it clears the number printed
        /// at 10 mm.
        /// </summary>
        private void PrintPageUczen(object sender, PrintPageEventArgs e)
        {
            // skala m
            e.Graphics.PageUnit = GraphicsUnit.Point; // the millimetres times mm: libgdiplus places text in points, not millimetres

            // Awers
            using Font drukFont = new Font("Arial", 8, FontStyle.Bold);
            Offsety(out float px, out float py);
            bool dlugiNumer = Konfiguracja.getBool("blankiet - długi numer legitymacji");
            // imie i nazwisko
            e.Graphics.DrawString(imieINazwiskoLabel.Text, drukFont, Brushes.Black,
                      mm * (px + 28), mm * (py + 16));
            // data ur
            e.Graphics.DrawString(dataUrodzeniaLabel.Text, drukFont, Brushes.Black,
                      mm * (px + 28), mm * (py + 23));
            // dyrekcja
            e.Graphics.DrawString(dyrektorSzkolyLabel.Text, drukFont, Brushes.Black,
                      mm * (px + 28), mm * (py + 40));
            // data wydania
            e.Graphics.DrawString(dataWydaniaLabel.Text, drukFont, Brushes.Black,
                      mm * (px + 28 + (dlugiNumer? 10 : 0)), mm * (py + 47));
            // data numer
            e.Graphics.DrawString(nrLabel.Text, drukFont, Brushes.Black,
                      mm * (px + 10), mm * (py + 47));
            // pesel
            e.Graphics.DrawString(numerPESELLabel.Text, drukFont, Brushes.Black,
                      mm * (px + 56), mm * (py + 22));
            // nazwa szkoły
            var rect1 = new RectangleF(mm * (px + 28), mm * (py + 28), mm * 57, mm * 11);
            // This font is replaced, and the old one disposed, by FitTextInRectangleFontSize
            // through ref, so the Dispose at the end frees only the final font.
            Font naFont = new Font("Arial Narrow", 8, FontStyle.Bold);
            // The page unit is points, so the 57 x 11 mm rectangle and the measured text size
            // are compared in points.
            FitTextInRectangleFontSize(e.Graphics, nazwaIAdresSzkolyLabel.Text, ref naFont, rect1, 8, 5);
            e.Graphics.DrawString(nazwaIAdresSzkolyLabel.Text, naFont, Brushes.Black,
               rect1, typograficzny);
            // zdjecie
            e.Graphics.DrawImage(zdjeciePictureBox.Image, mm * (px + 5), mm * (py + 17), mm * 19F, mm * 26F);
            // Disposes the font left by the fitting loop; drukFont is disposed by its using
            // declaration.
            naFont.Dispose();
        }

        /// <summary>
        /// Tries font sizes downward from currentFontSize and keeps the first that fits the
        /// rectangle. MeasureString has no width limit here, so the text counts as one line unless
        /// it has line breaks. With 8 and 5 it tries 8, 7 and 6, then stops when the counter
        /// reaches 5, leaving size 6 even if that still does not fit.
        /// </summary>
        private void FitTextInRectangleFontSize(Graphics g, string text, ref Font font,
               RectangleF rectangle, int currentFontSize = 8, int minFontSize = 5)
        {
            do
            {
                Font poprzedni = font;
                font = new Font(poprzedni.FontFamily, currentFontSize, poprzedni.Style);
                poprzedni.Dispose();
                SizeF size = g.MeasureString(text, font);

                currentFontSize--;

                if (size.Height <= rectangle.Height && size.Width <= rectangle.Width)
                    break;
            } while (currentFontSize > minFontSize);
        }

        private void FormDrukuj_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before any control; after the last card Escape
            // is ignored, so only "Koniec" closes the form.
            if (e.KeyCode == Keys.Escape)
            {
                if (DrukujButton.Text != "Koniec")
                    Close();
            }
        }

        /// <summary>
        /// Free blanks of the type, meaning those in pools and not yet issued, minus printed active
        /// cards of non-archived people of that type with no blank assigned. The result can be
        /// negative, and any exception returns 0.
        /// </summary>
        private int IleDostepnychBlankietow(string typBlankietu)
        {
            // dostępność od razu w wersji na drukarkę strona pierwsza
            string sqlAvail = "select " +
                       "(select count(1) from blankiety b join pule_blankietow pb on b.pula_id = pb.id where b.wydany is null and rodzaj = @blankiet)" +
                                       " - (select count(1) from legitymacje l join legitymacje_details ld on ld.legit_id = l.id " +
                                       "left " +
                                       " join blankiety b on b.legit_id = l.id join osoby o on l.osoba_id=o.id " +
                                       "where l.deactivated is NULL and l.data_druku is not NULL and b.id is NULL and o.archiwalna = FALSE " +
                                       " and ld.blankiet = @blankiet)";
            try
            {
                using (var cn = new SQLiteConnection(Konfiguracja.DbConnectionString))
                using (var cmd = cn.CreateCommand())
                {
                    cn.Open();
                    cmd.CommandText = sqlAvail;
                    cmd.Parameters.AddWithValue("@blankiet", typBlankietu);
                    return Convert.ToInt32(cmd.ExecuteScalar());
                }
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// This button is the form's AcceptButton, so Enter prints, but only while the print button
        /// is enabled.
        /// </summary>
        private void technicalOkButton_Click(object sender, EventArgs e)
        {
            if (DrukujButton.Enabled) DrukujButton_Click(sender, e);
        }
    }
}
