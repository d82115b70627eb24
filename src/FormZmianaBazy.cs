/*
 * Manages which base the program starts with. The constructor reads all names from the 'bazy'
 * table of FormSerwer.BazaStartowa and selects the one held in the setting. Adding gets a new
 * database file from Konfiguracja.NewDBfile and registers it under the typed name, deleting the
 * file again if registration fails. OK writes the chosen name to the setting and flushes the
 * configuration at once.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Welvevia
{
    /// <summary>
    /// Lists the bases of the start database's 'bazy' table, adds a new one made from the template
    /// and chooses one by the setting "multilicencja: baza startowa". OK makes the caller restart.
    /// </summary>
    public class FormZmianaBazy : Form_Base
    {
        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private ListBox bazyListBox;
        private Label nazwaLabel;
        private TextBox nazwaTextBox;
        private ReaLTaiizor.Controls.HopeRoundButton dodajButton;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormZmianaBazy()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            this.InitializeComponent();
            WczytajBazy(Konfiguracja.getString("multilicencja: baza startowa"));
        }

        /// <summary>
        /// Rebuilds the whole list on each call, sorted by name, so a newly added base lands in its
        /// sorted place.
        /// </summary>
        private void WczytajBazy(string wybrana)
        {
            var bazy = new DataTable();
            using (var conn = new System.Data.SQLite.SQLiteConnection(FormSerwer.BazaStartowa))
            using (var da = new System.Data.SQLite.SQLiteDataAdapter("select nazwa from bazy order by nazwa", conn))
                da.Fill(bazy);
            bazyListBox.Items.Clear();
            foreach (DataRow r in bazy.Rows)
                bazyListBox.Items.Add(r["nazwa"].ToString());
            // A name that is null or not on the list leaves nothing selected, which makes OK
            // refuse until the user picks one.
            bazyListBox.SelectedItem = wybrana;
        }

        private void dodajButton_Click(object sender, EventArgs e)
        {
            string nazwa = nazwaTextBox.Text.Trim();
            // Leading and trailing spaces are trimmed first, so input made only of spaces is
            // refused; "  Szkoła 2 " is stored as "Szkoła 2".
            if (nazwa == "")
            {
                MessageBox.Show("Wpisz nazwę nowej bazy.", this.Text);
                return;
            }
            string plik = Konfiguracja.NewDBfile();
            // A null NewDBfile skips the insert; a null scalar from the insert counts as failure
            // too.
            if (plik == null || FormSerwer.SqlScalar(FormSerwer.BazaStartowa, "insert into bazy (nazwa, plik) values (@nazwa, @plik); select changes()", ("@nazwa", nazwa), ("@plik", plik)) == null)
            {
                if (plik != null)
                    File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plik));
                MessageBox.Show("Nie udało się dodać bazy '" + nazwa + "' (czy ta nazwa nie jest już zajęta?).", this.Text);
                return;
            }
            nazwaTextBox.Text = "";
            // Reloading with the new name selects it, but the switch happens only after OK.
            WczytajBazy(nazwa);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            if (bazyListBox.SelectedItem == null)
            {
                MessageBox.Show("Wybierz bazę z listy.", this.Text);
                return;
            }
            // The stored value is the display name, not the file name; the file is looked up by
            // name at the next start.
            Konfiguracja.setval("multilicencja: baza startowa", (string)bazyListBox.SelectedItem);
            // the caller restarts at once: the next start reads the setting from the registry
            Konfiguracja.finalize();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void anulujButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        // ── Kod generowany przez projektanta ──────────────────────────────────────

        private void InitializeComponent()
        {
            bazyListBox  = new ListBox();
            nazwaLabel   = new Label();
            nazwaTextBox = new TextBox();
            dodajButton  = new ReaLTaiizor.Controls.HopeRoundButton();
            okButton     = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton = new ReaLTaiizor.Controls.HopeRoundButton();
            SuspendLayout();
            //
            // bazyListBox
            //
            bazyListBox.Font     = new System.Drawing.Font("Segoe UI", 12F);
            bazyListBox.Location = new System.Drawing.Point(20, 20);
            bazyListBox.Name     = "bazyListBox";
            bazyListBox.Size     = new System.Drawing.Size(440, 180);
            bazyListBox.TabIndex = 0;
            //
            // nazwaLabel
            //
            nazwaLabel.Font     = new System.Drawing.Font("Segoe UI", 10F);
            nazwaLabel.Location = new System.Drawing.Point(20, 212);
            nazwaLabel.Name     = "nazwaLabel";
            nazwaLabel.Size     = new System.Drawing.Size(440, 22);
            nazwaLabel.Text     = "Nazwa nowej bazy";
            //
            // nazwaTextBox
            //
            nazwaTextBox.Font     = new System.Drawing.Font("Segoe UI", 12F);
            nazwaTextBox.Location = new System.Drawing.Point(20, 238);
            nazwaTextBox.Name     = "nazwaTextBox";
            nazwaTextBox.Size     = new System.Drawing.Size(300, 29);
            nazwaTextBox.TabIndex = 1;
            //
            // dodajButton
            //
            dodajButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            dodajButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            dodajButton.Location     = new System.Drawing.Point(330, 232);
            dodajButton.Name         = "dodajButton";
            dodajButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            dodajButton.Size         = new System.Drawing.Size(130, 41);
            dodajButton.TabIndex     = 2;
            dodajButton.Text         = "Dodaj bazę";
            dodajButton.TextColor    = System.Drawing.Color.White;
            dodajButton.Click       += new EventHandler(dodajButton_Click);
            //
            // okButton
            //
            okButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            okButton.Location     = new System.Drawing.Point(312, 290);
            okButton.Name         = "okButton";
            okButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size         = new System.Drawing.Size(148, 50);
            okButton.TabIndex     = 3;
            okButton.Text         = "Przełącz";
            okButton.TextColor    = System.Drawing.Color.White;
            okButton.Click       += new EventHandler(okButton_Click);
            //
            // anulujButton
            //
            anulujButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            anulujButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            anulujButton.Location     = new System.Drawing.Point(192, 299);
            anulujButton.Name         = "anulujButton";
            anulujButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            anulujButton.Size         = new System.Drawing.Size(115, 41);
            anulujButton.TabIndex     = 4;
            anulujButton.Text         = "Anuluj";
            anulujButton.TextColor    = System.Drawing.Color.White;
            anulujButton.Click       += new EventHandler(anulujButton_Click);
            //
            // FormZmianaBazy
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode   = AutoScaleMode.Font;
            ClientSize      = new System.Drawing.Size(480, 355);
            Controls.Add(bazyListBox);
            Controls.Add(nazwaLabel);
            Controls.Add(nazwaTextBox);
            Controls.Add(dodajButton);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormZmianaBazy";
            Text            = "Zmiana aktywnej bazy";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
