/*
 * Shows a read-only preview of one record: the constructor reads a single row by id from SQLite
 * into a string dictionary, and the Load handler copies those values into labels laid over the
 * front and back card images. A missing required field hides its label and sets a flag that turns
 * the bottom banner into an orange incomplete warning, while a non-null "nastepny" shows the red
 * invalidated banner instead. Only the first n hologram slots of the back are shown, n coming from
 * "ile_hologramow", and the last of them gets part of the validity date. OK, Enter and Escape all
 * close the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Welvevia
{
    public partial class FormPodglad : Form_Base
    {
        #region Fields

        /// <summary>
        /// Stays empty after a successful load; WczytajLegit sets it to a message containing the id
        /// when the row is missing or reading fails.
        /// </summary>
        public string info = ""; //komunikat

        /// <summary>
        /// Keys are the column names returned by the details query; a database NULL is stored as
        /// null, any other value as its ToString text.
        /// </summary>
        private Dictionary<string, string> aktLegit = new Dictionary<string, string>(); // parametry podglądanej legitymacji

        /// <summary>
        /// Set by the Load handler when a required field is missing; it decides whether the banner
        /// shows when the record has no "nastepny" value.
        /// </summary>
        private bool niekomplet;

        #endregion Fields

        #region Constructors

        public FormPodglad(string legID)
        {
            // When loading fails, InitializeComponent is skipped, so no controls exist and the
            // Load handler is never subscribed; callers read info to learn why.
            if (this.WczytajLegit(legID))
                this.InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Sprawdza czy wszystkie dane nadal istnieją
        /// </summary>
        private bool WczytajLegit(string aktLegitID)
        {
            // Any exception from opening, querying or reading ends in the catch, which returns
            // false with a different message than the no-row case.
            try
            {
                using (var con = new SQLiteConnection(Konfiguracja.DbConnectionString))
                {
                    using (SQLiteCommand cmd = con.CreateCommand())
                    {
                        con.Open();
                        cmd.CommandText = Konfiguracja.GetFillQuery(QueryTarget.LegitymacjeDetails);
                        cmd.Parameters.AddWithValue("@id", aktLegitID);
                        // SingleRow means only the first matching row is ever read.
                        using (SQLiteDataReader r = cmd.ExecuteReader(CommandBehavior.SingleRow))
                        {
                            if (!r.Read())
                            {
                                this.info = "Brak danych do podglądu dla legitymacji " + aktLegitID;
                                return false;
                            }

                            // Assigning through the indexer lets a later column with the same name
                            // overwrite an earlier one.
                            for (int i = 0; i < r.FieldCount; i++)
                                aktLegit[r.GetName(i)] = (r.IsDBNull(i) ? null : r.GetValue(i).ToString());
                        }
                    }
                }
                return true;
            }
            catch (Exception)
            {
                this.info = "Błąd pobierania danych do druku dla legitymacji " + aktLegitID;
                return false;
            }
        }

        #endregion Methods

        /// <summary>
        /// Po wczytaniu ustaw odpowiednio zawartość formualarza
        /// </summary>
        private void FormPodglad_Load(object sender, EventArgs e)
        {
            // Position in this list is the slot index used below: slot i is shown only when i is
            // less than n.
            this.holoControls.Add((this.hologram1Label, this.hologram1PictureBox));
            this.holoControls.Add((this.hologram2Label, this.hologram2PictureBox));
            this.holoControls.Add((this.hologram3Label, this.hologram3PictureBox));
            this.holoControls.Add((this.hologram4Label, this.hologram4PictureBox));
            this.holoControls.Add((this.hologram5Label, this.hologram5PictureBox));
            this.holoControls.Add((this.hologram6Label, this.hologram6PictureBox));
            this.holoControls.Add((this.hologram7Label, this.hologram7PictureBox));
            this.holoControls.Add((this.hologram8Label, this.hologram8PictureBox));

            // With the card image as parent, the transparent label backgrounds show that image;
            // the picture box sits at (0,0) in the panel, so label positions stay the same.
            imieINazwiskoLabel.Parent =
            dataUrodzeniaLabel.Parent =
            numerPESELLabel.Parent =
            nazwaIAdresSzkolyLabel.Parent =
            dyrektorSzkolyLabel.Parent =
            nrLabel.Parent =
            dataWydaniaLabel.Parent =
            awersPictureBox;

            #region Extract data into strings

            string imie, nazwisko, data_urodz, numer_PESEL, nazwa_szkoly, dyrektor, nr_legit;
            string wydana, next, blankiet, partia, nr_blankietu, zdjecie, data_waznosci, ile_hologramow;

            // A missing key leaves imie or nazwisko null, which concatenates as empty text; the
            // name never sets the incomplete flag.
            aktLegit.TryGetValue("imie", out imie);
            aktLegit.TryGetValue("nazwisko", out nazwisko);
            imieINazwiskoLabel.Text = imie + " " + nazwisko;
            if (Konfiguracja.getBool("blankiet - duże imie nazwisko"))
                imieINazwiskoLabel.Text = imieINazwiskoLabel.Text.ToUpper();

            // Needs at least 10 characters; the first 10 are kept with slashes turned into dots,
            // so "2005/03/14 00:00:00" becomes "2005.03.14".
            if (aktLegit.TryGetValue("data_urodz", out data_urodz) && data_urodz?.Length > 9)
                dataUrodzeniaLabel.Text = data_urodz.Substring(0, 10).Replace('/', '.');
            else
            { this.niekomplet = true; this.dataUrodzeniaLabel.Visible = false; }
            if (aktLegit.TryGetValue("pesel", out numer_PESEL) && numer_PESEL != null)
                numerPESELLabel.Text = numer_PESEL;
            else
            { this.niekomplet = true; this.numerPESELLabel.Visible = false; }
            if (aktLegit.TryGetValue("nazwa_szkoly", out nazwa_szkoly) && nazwa_szkoly != null)
            {
                nazwaIAdresSzkolyLabel.Text = nazwa_szkoly;
                if (Konfiguracja.getBool("blankiet - duże nazwa szkoły"))
                    nazwaIAdresSzkolyLabel.Text = nazwaIAdresSzkolyLabel.Text.ToUpper();
            }
            else
            { this.niekomplet = true; this.nazwaIAdresSzkolyLabel.Visible = false; }

            if (aktLegit.TryGetValue("dyrektor", out dyrektor) && dyrektor != null)
            {
                dyrektorSzkolyLabel.Text = dyrektor;
                if (Konfiguracja.getBool("blankiet - duże dyrektor"))
                    dyrektorSzkolyLabel.Text = dyrektorSzkolyLabel.Text.ToUpper();
            }
            else
            { this.niekomplet = true; this.dyrektorSzkolyLabel.Visible = false; }

            // A missing or short issue date leaves the label empty but visible and does not set
            // the incomplete flag.
            if (aktLegit.TryGetValue("wydana", out wydana) && wydana?.Length > 9)
                dataWydaniaLabel.Text = wydana.Substring(0, 10).Replace('/', '.');
            if (aktLegit.TryGetValue("nr_legit", out nr_legit) && nr_legit != null)
                nrLabel.Text = nr_legit;
            else
            { this.niekomplet = true; this.nrLabel.Visible = false; }

            if (aktLegit.TryGetValue("blankiet", out blankiet) && blankiet != null)
            {
                // Each "U" in the value is replaced, so "U12" would display as "MEN-I/12".
                typLabel.Text = blankiet.Replace("U", "MEN-I/");
                this.typTextBox.Visible = true;
                this.typTextBox.Text = Konfiguracja.GetBlankietOpis(Konfiguracja.BlankietFromString(blankiet));
            }
            else
            { this.niekomplet = true; typLabel.Visible = false; this.typTextBox.Visible = false; }
            // Series and form number, when missing, only leave their labels empty; they do not set
            // the incomplete flag.
            if (aktLegit.TryGetValue("partia_blankietu", out partia) && partia != null)
                seriaLabel.Text = partia;
            if (aktLegit.TryGetValue("nr_blankietu", out nr_blankietu) && nr_blankietu != null)
                numerBlankietuLabel.Text = nr_blankietu;

            // A record with "nastepny" set always shows the red banner, even when fields are
            // missing; otherwise the label is restyled and shown only if niekomplet is true.
            if (aktLegit.TryGetValue("nastepny", out next) && next != null)
                this.uniewaznionaLabel.Visible = true;
            else
            {
                this.uniewaznionaLabel.ForeColor = System.Drawing.Color.Orange;
                this.uniewaznionaLabel.Text = "NIEKOMPLETNE";
                uniewaznionaLabel.Visible = niekomplet;
            }

            // A missing or unreadable photo file leaves the picture empty instead of failing the
            // load; Image.FromFile keeps the file open until the image is disposed in Dispose.
            try
            {
                this.zdjeciePictureBox.Image = null;
                if (aktLegit.TryGetValue("zdjecie", out zdjecie) && zdjecie != null)
                {
                    var file = Path.Combine(Konfiguracja.ImgPath, zdjecie);
                    this.zdjeciePictureBox.Image = Image.FromFile(file);
                }
            }
            catch
            {
                this.zdjeciePictureBox.Image = null;
            }

            #endregion Extract data into strings

            #region Update holograms

            // Hides every label and picture box on the back, then re-shows the fixed ones below;
            // this also re-shows typLabel even when the blankiet branch hid it.
            foreach (System.Windows.Forms.Control ctrl in rewersPanel.Controls)
            {
                if (ctrl is Label || ctrl is PictureBox) ctrl.Visible = false;
            }
            typLabel.Visible = true;
            seriaLabel.Visible = true;
            numerBlankietuLabel.Visible = true;
            rewersPictureBox.Visible = true;
            zdjeciePictureBox.Visible = true;

            int n = 0; //ilość wydrukowanych hologramów; musi się zgadzać z liczbą wygenerowanych w szablonie awersu
            // n stays 0 when the value is missing or null, and is reset to 0 when it does not
            // parse; a negative n runs no iterations.
            if (aktLegit.TryGetValue("ile_hologramow", out ile_hologramow) && ile_hologramow != null && !int.TryParse(ile_hologramow, out n))
                n = 0;
            for (int i = 0; i < n; i++)
            {
                var (et, ep) = holoControls[i];
                et.Visible = true;
                ep.Visible = true;
                et.Text = "NIEWAŻNE";
                et.ForeColor = System.Drawing.Color.Red;
                et.BringToFront();
            }

            // rewersPictureBox sits at (0,0) in its panel, so reparenting keeps these labels where
            // they were while letting the back image show through them.
            typLabel.Parent = rewersPictureBox;
            seriaLabel.Parent = rewersPictureBox;
            numerBlankietuLabel.Parent = rewersPictureBox;

            // Overwrites the "NIEWAŻNE" text of the last shown slot with everything from the
            // seventh character on, so a 10-character value keeps its last four characters.
            if (aktLegit.TryGetValue("data_waznosci", out data_waznosci) && n > 0 && data_waznosci?.Length > 9)
                holoControls[n - 1].et.Text = data_waznosci.Substring(6);

            #endregion
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This button is the form's AcceptButton, so pressing Enter closes the form through here.
        /// </summary>
        private void HiddenOKbutton_Click(object sender, EventArgs e)
        {
            OKButton_Click(sender, e);
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler even while a child control has focus.
        /// </summary>
        private void FormPodglad_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    Close();
                    break;
            }
        }

        #region Hologram Labels
        /// <summary>
        /// Filled in Load; the named tuple fields let the validity-date step reach the label of
        /// slot n - 1.
        /// </summary>
        private List<(Label et, PictureBox ep)> holoControls = new List<(Label, PictureBox)>();
        #endregion Hologram Labels
    }
}
