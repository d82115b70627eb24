/*
 * Shows a dialog for issuing a card for one grid row and collects the card number and issue date.
 * The constructor copies the person's fields out of the row's cells, and Load uses the row's type
 * to pick one of two card layouts. Load fills that preview and enables OK only when the required
 * data and the photo are present. Closing with OK asks for confirmation when a previous card
 * exists, then requires a number. It then sets nr, dataWydan and nullDataWydania for the caller
 * and stores the picker's date and checked state in Konfiguracja for next time.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Welvevia
{
    public partial class FormNowaLegit : Form_Base
    {
        private DataGridViewCellCollection cells;
        private string imie;
        private string nazwisko;
        private DateTime dataUrodz;
        private string PESEL;
        private string zdjecie;
        private string typ;
        /// <summary>
        /// Set by the constructor when existing is above zero; FormClosing then asks before an OK
        /// close goes ahead.
        /// </summary>
        private bool previous;
        public string nr;
        /// <summary>
        /// Assigned only when the date picker is checked at an OK close; otherwise it keeps
        /// whatever value it already had, DateTime.MinValue on a new form.
        /// </summary>
        public DateTime dataWydan;
        /// <summary>
        /// True when the picker was unchecked at an OK close, in which case this form did not set
        /// dataWydan.
        /// </summary>
        public bool nullDataWydania;

        public FormNowaLegit(DataGridViewRow row, int existing)
        {
            cells = row.Cells;
            imie = Convert.ToString(cells["Imię"].Value);
            nazwisko = Convert.ToString(cells["nazwisko"].Value);
            // Load treats a DateTime.MinValue birth date as missing data on the non-"N" layout.
            dataUrodz = Convert.ToDateTime(cells["Data urodzenia"].Value);
            PESEL = Convert.ToString(cells["PESEL"].Value);
            typ = Convert.ToString(cells["rodzaj"].Value);
            zdjecie = Convert.ToString(cells["zdjecie"].Value);

            if (existing > 0) {
                previous = true;
            }
            StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
        }

        private void FormNowaLegit_Load(object sender, EventArgs e)
        {
            dataWydanDateTimePicker.Format = DateTimePickerFormat.Custom;
            // Restores the last saved issue date; if the stored text can't be turned into a date
            // the picker accepts, the catch falls back to today.
            try {
                dataWydanDateTimePicker.Value = Convert.ToDateTime(Konfiguracja.getString("dataWyd"));
            }
            catch {
                dataWydanDateTimePicker.Value = DateTime.Today;
            }
            // The saved checked state decides whether an OK close will fill dataWydan.
            dataWydanDateTimePicker.Checked = Konfiguracja.getBool("nowa legit - czy zapisywac dat wyd");
            // Every type except "N" uses the awersPanel layout; "N" uses NAPanel.
            if (typ != "N") {
                dataWydanDateTimePicker.CustomFormat = "dd.MM.yyyy";

                awersPanel.Visible = true;
                NAPanel.Visible = false;

                // The hidden POS labels only mark positions: the visible help label, picker and
                // number box move into the panel at those spots and are raised above the
                // background picture.
                HelpLabel.Parent = awersPanel;
                HelpLabel.Location = POSUczHelpLabel.Location;
                HelpLabel.BringToFront();

                dataWydanDateTimePicker.Parent = awersPanel;
                dataWydanDateTimePicker.Location = POSUczDataLabel.Location;
                dataWydanDateTimePicker.BringToFront();
                nrTextBox.Parent = awersPanel;
                nrTextBox.Location = POSUczNrLabel.Location;
                nrTextBox.BringToFront();

                // Parenting the labels to the picture box lets their transparent background show
                // the card image instead of the panel.
                imieINazwiskoLabel.Parent = awersPictureBox;
                dataUrodzeniaLabel.Parent = awersPictureBox;
                numerPESELLabel.Parent = awersPictureBox;
                nazwaIAdresSzkolyLabel.Parent = awersPictureBox;
                dyrektorSzkolyLabel.Parent = awersPictureBox;
                bool imageLoad = false;
                // Image.FromFile keeps the file open until the image is disposed, which Dispose
                // does; any failure leaves no photo and imageLoad false.
                try {
                    zdjeciePictureBox.Image = null;
                    string path = Path.Combine(Konfiguracja.ImgPath, zdjecie);
                    zdjeciePictureBox.Image = Image.FromFile(path);
                    imageLoad = true;
                }
                catch {
                    zdjeciePictureBox.Image = null;
                }

                // This layout needs name, surname, PESEL, photo name, birth date and a loaded
                // photo. HiddenOKbutton is the form's AcceptButton, so it is disabled too, or
                // Enter would still confirm. Refresh repaints the new button colour.
                if (string.IsNullOrEmpty(imie) || string.IsNullOrEmpty(nazwisko) || string.IsNullOrEmpty(PESEL) || string.IsNullOrEmpty(zdjecie) || dataUrodz == DateTime.MinValue || !imageLoad) {
                    niekompletneLabel.Visible = true;
                    OKButton.Enabled = false;
                    OKButton.PrimaryColor = Konfiguracja.GetColor(Kolor.ButtonDisabled);
                    OKButton.Refresh();
                    HiddenOKbutton.Enabled = false;
                }
                else {
                    niekompletneLabel.Visible = false;
                    OKButton.Enabled = true;
                    OKButton.PrimaryColor = Konfiguracja.GetColor(Kolor.ButtonEnabled);
                    OKButton.Refresh();
                    HiddenOKbutton.Enabled = true;
                }

                imieINazwiskoLabel.Text = imie + " " + nazwisko;

                if (Konfiguracja.getBool("blankiet - duże imie nazwisko")) {
                    imieINazwiskoLabel.Text = imieINazwiskoLabel.Text.ToUpper();
                }

                // Day, month and year with dots, as on the printed card, whatever the culture's
                // date text; for example 5 March 2010 becomes "05.03.2010".
                dataUrodzeniaLabel.Text = dataUrodz.ToString("dd.MM.yyyy");
                numerPESELLabel.Text = PESEL;
                nazwaIAdresSzkolyLabel.Text = Konfiguracja.NazwaPelna;
                if (Konfiguracja.getBool("blankiet - duże nazwa szkoły")) {
                    nazwaIAdresSzkolyLabel.Text = nazwaIAdresSzkolyLabel.Text.ToUpper();
                }

                dyrektorSzkolyLabel.Text = Konfiguracja.Dyrektor;
                if (Konfiguracja.getBool("blankiet - duże dyrektor")) {
                    dyrektorSzkolyLabel.Text = dyrektorSzkolyLabel.Text.ToUpper();
                }
            }
            else {
                // This layout shows the date with dashes instead of dots.
                dataWydanDateTimePicker.CustomFormat = "dd-MM-yyyy";

                awersPanel.Visible = false;
                NAPanel.Visible = true;

                HelpLabel.Parent = NAPanel;
                HelpLabel.Location = POSNauHelpLabel.Location;
                HelpLabel.BringToFront();

                dataWydanDateTimePicker.Parent = NAPanel;
                dataWydanDateTimePicker.Location = POSNauDataLabel.Location;
                dataWydanDateTimePicker.BringToFront();
                nrTextBox.Parent = NAPanel;
                nrTextBox.Location = POSNauNrLabel.Location;
                nrTextBox.BringToFront();

                NANazwiskoLabel.Parent = NAAwersPictureBox;
                NAImieLabel.Parent = NAAwersPictureBox;
                bool imageLoad = false;
                try {
                    NAZdjeciePictureBox.Image = null;
                    string path = Path.Combine(Konfiguracja.ImgPath, zdjecie);
                    NAZdjeciePictureBox.Image = Image.FromFile(path);
                    imageLoad = true;
                }
                catch {
                    NAZdjeciePictureBox.Image = null;
                }

                // Unlike the other layout, PESEL and birth date are not required here.
                if (string.IsNullOrEmpty(imie) || string.IsNullOrEmpty(nazwisko) || string.IsNullOrEmpty(zdjecie) || !imageLoad) {
                    niekompletneLabel.Visible = true;
                    OKButton.Enabled = false;
                    OKButton.PrimaryColor = Konfiguracja.GetColor(Kolor.ButtonDisabled);
                    OKButton.Refresh();
                    HiddenOKbutton.Enabled = false;
                }
                else {
                    niekompletneLabel.Visible = false;
                    OKButton.Enabled = true;
                    OKButton.PrimaryColor = Konfiguracja.GetColor(Kolor.ButtonEnabled);
                    OKButton.Refresh();
                    HiddenOKbutton.Enabled = true;
                }
                NANazwiskoLabel.Text = nazwisko;
                NAImieLabel.Text = imie;

                // One setting uppercases both name labels together.
                if (Konfiguracja.getBool("blankiet - duże imie nazwisko")) {
                    NAImieLabel.Text = NAImieLabel.Text.ToUpper();
                    NANazwiskoLabel.Text = NANazwiskoLabel.Text.ToUpper();
                }
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Setting the result closes the dialog; a Close() after it would close it again under
            // Mono once FormClosing has cancelled the first close.
            DialogResult = DialogResult.OK;
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancel passes through FormClosing without any checks, since those run only for OK.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Lets Enter, through AcceptButton, take the same path as clicking OK.
        /// </summary>
        private void HiddenOKbutton_Click(object sender, EventArgs e)
        {
            OKButton_Click(sender, e);
        }

        /// <summary>
        /// Runs for every close; returning with e.Cancel set keeps the dialog open. The
        /// previous-card question comes first, so answering No stops before anything is assigned.
        /// dataWydan and nullDataWydania are set before the number check, so they stay set even if
        /// an empty number then blocks the close.
        /// </summary>
        private void FormNowaLegit_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK) {
                if (previous) {
                    if (MessageBox.Show("Ta operacja unieważni poprzednią legitymację. Kontynuować?", Text, MessageBoxButtons.YesNo) == DialogResult.No) {
                        e.Cancel = true;
                        return;
                    }
                }
                if(dataWydanDateTimePicker.Checked) {
                    dataWydan = dataWydanDateTimePicker.Value;
                }
                nullDataWydania = !dataWydanDateTimePicker.Checked;
                if (nrTextBox.Text == "") {
                    MessageBox.Show("Nie podano numeru legitymacji!", Text);
                    e.Cancel = true;
                    return;
                }
                nr = nrTextBox.Text;

                // Saved as culture-formatted text even when the picker is unchecked; Load parses
                // it back with Convert.ToDateTime.
                Konfiguracja.setval("dataWyd", dataWydanDateTimePicker.Value.Date.ToString());
                Konfiguracja.setval("nowa legit - czy zapisywac dat wyd", dataWydanDateTimePicker.Checked);
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler even while a child control has focus.
        /// </summary>
        private void FormNowaLegit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }
    }
}
