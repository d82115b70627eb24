/*
 * Shows a read-only preview of one legitymacja record, front and back. The constructor loads one
 * row by id from SQLite into aktLegit, and it builds the controls only when that load succeeds;
 * otherwise info holds the reason. On Load, the row's values are copied into labels laid over the
 * front and back images. Missing fields are noted in info, and the back shows as many hologram
 * slots as the row asks for. A banner marks a row that has a "nastepny" value in red and an
 * incomplete row in orange. OK, Enter and Esc all just close the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ReaLTaiizor.Controls;
using ReaLTaiizor.Util;

namespace Welvevia
{
    public partial class FormPodgladNA : Form_Base
    {
        private IContainer components;

        private bool niekomplet=false;
        /// <summary>
        /// Column name to value as text, with database NULL kept as null. A key is absent only when
        /// the query has no such column.
        /// </summary>
        private Dictionary<string, string> aktLegit = new Dictionary<string, string>();
        /// <summary>
        /// Filled in Load in order, so index i is hologram i+1. It holds five pairs, which caps the
        /// hologram count Load can show.
        /// </summary>
        private List<(Label, PictureBox)> holoControls= new List<(Label, PictureBox)>();

        #region __KOMPONENTKI__
        private HopeRoundButton OKButton;
        private Label hologram1Label;
        private Label hologram5Label;
        private PictureBox hologram5PictureBox;
        private Label hologram4Label;
        private PictureBox hologram4PictureBox;
        private Label hologram3Label;
        private PictureBox hologram3PictureBox;
        private Label hologram2Label;
        private PictureBox hologram2PictureBox;
        private Label seriaLabel;
        private TextBox typTextBox;
        private Button HiddenOKbutton;
        private PictureBox hologram1PictureBox;
        private Label numerBlankietuLabel;
        private PictureBox NARewersPictureBox;
        private Label uniewaznionaLabel;
        private Panel rewersPanel;
        private Panel NAPanel;
        private Label NAImieLabel;
        private Label NANazwiskoLabel;
        private PictureBox NAZdjeciePictureBox;
        private Label NANrLabel;
        private Label NADataWydaniaLabel;
        private PictureBox NAAwersPictureBox;
        private Label nazwaIAdresSzkolyLabel;
        private Button techCancelButton;
        #endregion

        /// <summary>
        /// Message for the caller. A failed load sets it in WczytajLegit; otherwise Load sets it,
        /// and each later missing field overwrites an earlier one, so only the last problem is
        /// kept.
        /// </summary>
        public string info = "";
        public FormPodgladNA(string legID)
        {
            // On failure, InitializeComponent is skipped, so no controls exist and the Load
            // handler it wires is never attached.
            if (WczytajLegit(legID))
                InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }
#region __WCZYTAJ_LEGIT__
        private bool WczytajLegit(string aktLegitID)
        {
            try
            {
                using (SQLiteConnection db = new SQLiteConnection(Konfiguracja.DbConnectionString))
                using (SQLiteCommand cmd = db.CreateCommand())
                {
                    db.Open();
                    cmd.CommandText = Konfiguracja.GetFillQuery(QueryTarget.LegitymacjeDetails, false);
                    cmd.Parameters.AddWithValue("@id", aktLegitID);

                    // SingleRow reads at most one row, so only the first match for the id is used.
                    using (SQLiteDataReader dr = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (!dr.Read())
                        {
                            info = "Brak danych do podglądu dla legitymacji " + aktLegitID;
                            return false;
                        }
                        // Indexer assignment, so a repeated column name keeps the value of the
                        // later column.
                        for (int y = 0; y < dr.FieldCount; y++)
                            aktLegit[dr.GetName(y)] = dr.IsDBNull(y) ? null : dr.GetValue(y).ToString();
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
#endregion

        private void FormPodgladNA_Load(object sender, EventArgs e)
        {
            holoControls.Add((hologram1Label, hologram1PictureBox));
            holoControls.Add((hologram2Label, hologram2PictureBox));
            holoControls.Add((hologram3Label, hologram3PictureBox));
            holoControls.Add((hologram4Label, hologram4PictureBox));
            holoControls.Add((hologram5Label, hologram5PictureBox));

            // Transparent labels paint their parent's background, so moving them onto the picture
            // boxes lets the card image show through around the text.
            NANazwiskoLabel.Parent = NAAwersPictureBox;
            NAImieLabel.Parent = NAAwersPictureBox;
            NADataWydaniaLabel.Parent = NAAwersPictureBox;
            NANrLabel.Parent = NAAwersPictureBox;

            nazwaIAdresSzkolyLabel.Parent = NARewersPictureBox;
            seriaLabel.Parent = NARewersPictureBox;
            numerBlankietuLabel.Parent = NARewersPictureBox;

#region __AWERSY_LEGITYMACJI__
            string str, nazwisko;

            aktLegit.TryGetValue("blankiet", out str);
            typTextBox.Text = Konfiguracja.GetBlankietOpis(Konfiguracja.BlankietFromString(str), false);

            aktLegit.TryGetValue("nazwisko", out nazwisko);
            NANazwiskoLabel.Text = nazwisko?.ToUpper() ?? "";
            // Load runs only after a successful WczytajLegit, which leaves info empty, so any
            // non-empty info at the end comes from the checks below.
            if (NANazwiskoLabel.Text == "")
                info = "niekompletne dane: nazwisko";

            aktLegit.TryGetValue("imie", out str);
            NAImieLabel.Text = str?.ToUpper() ?? "";
            if (NAImieLabel.Text == "")
                info = "niekompletne dane: imię";

            // Keeps the first ten characters with slashes turned into dashes. A null value or one
            // of nine characters or fewer clears the label.
            if (aktLegit.TryGetValue("wydana",out str) && str?.Length>9)
                NADataWydaniaLabel.Text = str.Substring(0, 10).Replace('/', '-');
            else
                NADataWydaniaLabel.Text = null;

            // Only an absent column counts as missing here. A NULL value just leaves the label
            // empty.
            if (aktLegit.TryGetValue("nr_legit", out str))
                NANrLabel.Text = str;
            else
                info = "niekompletne dane: nr legitymacji ";

            NAZdjeciePictureBox.Image = null;
            if (aktLegit.TryGetValue("zdjecie", out str) && str!=null)
            {
                string zdjeciePath = Path.Combine(Konfiguracja.ImgPath, str);
                if (File.Exists(zdjeciePath))
                    NAZdjeciePictureBox.Image = Image.FromFile(zdjeciePath);
            }
            if (NAZdjeciePictureBox.Image == null)
                info = "niekompletne dane: brak zdjęcia";
            // Any missing field above left its message in info.
            niekomplet = info != "";

            #endregion
#region __REWERS__
            // Hides every label and picture on the back, then re-shows the series, the blank
            // number and the background. The hologram slots stay hidden unless the loop below
            // shows them.
            foreach (Control item in rewersPanel.Controls)
                if (item is Label || item is PictureBox)
                    item.Visible = false;
                
            seriaLabel.Visible = true;
            numerBlankietuLabel.Visible = true;
            NARewersPictureBox.Visible = true;

            #region __HOLOGRAMY__
            int iloscHol = 0;
            // A missing, NULL or non-numeric value leaves the count at 0. A count above five would
            // index past holoControls.
            if (aktLegit.TryGetValue("ile_hologramow", out str) && str!=null && !int.TryParse(str, out iloscHol))
                iloscHol = 0;

            for (int i = 0; i < iloscHol; i++)
            {
                holoControls[i].Item1.Visible = true;
                holoControls[i].Item2.Visible = true;
                holoControls[i].Item1.Text = "NIEWAŻNE";
                holoControls[i].Item1.ForeColor = Color.Red;
                // Brought to front so the text draws over its hologram picture, which shares the
                // same area.
                holoControls[i].Item1.BringToFront();
            }
                
            seriaLabel.Parent = NARewersPictureBox;
            numerBlankietuLabel.Parent = NARewersPictureBox;
            // The last shown slot's label gets the expiry text from index 6 onward. For example,
            // with a count of 3 and a 10-character value, slot 3 shows its last four characters
            // instead of "NIEWAŻNE".
            if (aktLegit.TryGetValue("data_waznosci", out str) && iloscHol > 0 && str?.Length>9)
                    holoControls[iloscHol - 1].Item1.Text = str.Substring(6);
            #endregion

            if (aktLegit.TryGetValue("nazwa_szkoly",out str) && str!=null)
            {
                nazwaIAdresSzkolyLabel.Text = str;
                // A configuration switch decides whether the school name is shown in capitals.
                if (Konfiguracja.getBool("blankiet - duże nazwa szkoły"))
                    nazwaIAdresSzkolyLabel.Text = nazwaIAdresSzkolyLabel.Text.ToUpper();
            }
            if (aktLegit.TryGetValue("nr_blankietu", out str) && str != null)
                numerBlankietuLabel.Text = str;
            if (aktLegit.TryGetValue("partia_blankietu", out str) && str != null)
                seriaLabel.Text = str;
#endregion
            // A non-null "nastepny" shows the red UNIEWAŻNIONA banner, whatever the completeness
            // checks found. Otherwise the banner turns orange and shows NIEKOMPLETNE only when a
            // field was missing.
            if (aktLegit.TryGetValue("nastepny", out str) && str != null)
                uniewaznionaLabel.Visible = true;
            else
            {
                uniewaznionaLabel.ForeColor = Color.Orange;
                uniewaznionaLabel.Text = "NIEKOMPLETNE";
                uniewaznionaLabel.Visible = niekomplet;
            }

        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This is the form's AcceptButton, so Enter ends here and closes the form like OK.
        /// </summary>
        private void HiddenOKbutton_Click(object sender, EventArgs e)
        {
            OKButton_Click(sender, e);
        }

        /// <summary>
        /// This is the form's CancelButton, so Esc closes the form.
        /// </summary>
        private void techCancelButton_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
