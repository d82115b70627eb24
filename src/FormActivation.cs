/*
 * Runs the licence activation dialog. On Aktywuj, okButton_Click trims the typed key and picks the
 * first-activation URL when the stored ids are unset. It then sends the key and the hardware key
 * to the server and, on an accepted answer, passes every property of the returned "szkola" object
 * to ZapiszSzkole before closing with OK. The caller learns the outcome from DialogResult, and
 * after OK it reads nowaSzkola.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Welvevia
{
    /// <summary>
    /// Activation: the licence key is sent with the hardware key to the server. Only the server's
    /// answer can grant it; a grant carries the school's settings, stored in szkola as they come, and
    /// closes with OK. A refusal or an error closes with Abort, Anuluj with Cancel and no change.
    /// </summary>
    public class FormActivation : Form_Base
    {
        // ── Wynik ─────────────────────────────────────────────────────────────────

        /// <summary>After OK: whether the server knew the school before (false) or not (true).</summary>
        public bool? nowaSzkola;

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.Windows.Forms.Label kluczLabel;
        private System.Windows.Forms.TextBox kluczTextBox;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormActivation()
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.InitializeComponent();
        }

        /// <summary>
        /// Writes the values into szkola in one statement, so either all of them or none are stored.
        /// </summary>
        internal static bool ZapiszSzkole(string connectionString, Dictionary<string, string> wartosci)
        {
            // Each entry gets two parameters named by its position: for {"a":"1","b":"2"} this
            // gives @n0='a', @v0='1', @n1='b', @v1='2', so names and values travel as parameters,
            // not as SQL text.
            var parametry = wartosci.SelectMany((w, i) => new[] { ("@n" + i, (object)w.Key), ("@v" + i, (object)w.Value) }).ToArray();
            // The row list uses the same positions as the parameters: two entries give "(@n0,
            // @v0), (@n1, @v1)".
            string values = string.Join(", ", wartosci.Select((w, i) => "(@n" + i + ", @v" + i + ")"));
            // A name already in szkola has its value replaced, and a new name is inserted; success
            // is taken as SqlScalar returning non-null for the trailing select changes().
            return FormSerwer.SqlScalar(connectionString, "insert into szkola (name, value) values " + values +
                " on conflict(name) do update set value = excluded.value; select changes()", parametry) != null;
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            string klucz = kluczTextBox.Text.Trim();
            // Returning without a DialogResult keeps the dialog open for another try.
            if (klucz == "")
            {
                System.Windows.Forms.MessageBox.Show("Wpisz klucz licencyjny.", this.Text);
                return;
            }
            // GetServerUrl falls back to the stored ids, -1 when the database knows no school and
            // client yet: that is a first activation.
            string url = Konfiguracja.GetServerUrl(UrlType.AktywacjaKlienta);
            // Only a URL whose last two segments are both -1 switches to the AktywacjaInit
            // address.
            if (url.EndsWith("/-1/-1"))
                url = Konfiguracja.GetServerUrl(UrlType.AktywacjaInit);
            string blad;
            try
            {
                // Any exception from here on, including a "szkola" value that is missing or not an
                // object, is reported as a connection error.
                JObject odp = FormSerwer.Zapytaj(url, new { licencja = klucz, klucz_sprzetowy = Konfiguracja.HardwareKey });
                // A missing "ok" casts to null and so counts as a refusal.
                if ((bool?)odp["ok"] != true)
                    blad = "Serwer odmówił aktywacji: " + odp["powod"];
                else if (!ZapiszSzkole(Konfiguracja.DbConnectionString, ((JObject)odp["szkola"]).Properties().ToDictionary(p => p.Name, p => (string)p.Value)))
                    blad = "Nie udało się zapisać ustawień szkoły w bazie danych.";
                else
                {
                    // Stays null when the answer carries no "nowa_szkola".
                    nowaSzkola = (bool?)odp["nowa_szkola"];
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                    return;
                }
            }
            catch (System.Exception ex)
            {
                blad = "Błąd połączenia z serwerem: " + ex.Message;
            }
            // Refusal, failed save and exception all end here with Abort, so the caller can tell
            // failure from Cancel.
            System.Windows.Forms.MessageBox.Show(blad, this.Text);
            this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.Close();
        }

        private void anulujButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        // ── Kod generowany przez projektanta ──────────────────────────────────────

        private void InitializeComponent()
        {
            kluczLabel   = new System.Windows.Forms.Label();
            kluczTextBox = new System.Windows.Forms.TextBox();
            okButton     = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton = new ReaLTaiizor.Controls.HopeRoundButton();
            SuspendLayout();
            //
            // kluczLabel
            //
            kluczLabel.Font     = new System.Drawing.Font("Segoe UI", 12F);
            kluczLabel.Location = new System.Drawing.Point(20, 20);
            kluczLabel.Name     = "kluczLabel";
            kluczLabel.Size     = new System.Drawing.Size(440, 28);
            kluczLabel.Text     = "Klucz licencyjny";
            //
            // kluczTextBox
            //
            kluczTextBox.Font     = new System.Drawing.Font("Segoe UI", 12F);
            kluczTextBox.Location = new System.Drawing.Point(20, 52);
            kluczTextBox.Name     = "kluczTextBox";
            kluczTextBox.Size     = new System.Drawing.Size(440, 29);
            kluczTextBox.TabIndex = 0;
            //
            // okButton
            //
            okButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            okButton.Location     = new System.Drawing.Point(312, 100);
            okButton.Name         = "okButton";
            okButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size         = new System.Drawing.Size(148, 50);
            okButton.TabIndex     = 1;
            okButton.Text         = "Aktywuj";
            okButton.TextColor    = System.Drawing.Color.White;
            okButton.Click       += new System.EventHandler(okButton_Click);
            //
            // anulujButton
            //
            anulujButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            anulujButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            anulujButton.Location     = new System.Drawing.Point(192, 109);
            anulujButton.Name         = "anulujButton";
            anulujButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            anulujButton.Size         = new System.Drawing.Size(115, 41);
            anulujButton.TabIndex     = 2;
            anulujButton.Text         = "Anuluj";
            anulujButton.TextColor    = System.Drawing.Color.White;
            anulujButton.Click       += new System.EventHandler(anulujButton_Click);
            //
            // FormActivation
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode   = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize      = new System.Drawing.Size(480, 165);
            Controls.Add(kluczLabel);
            Controls.Add(kluczTextBox);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormActivation";
            Text            = "Aktywacja licencji";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
