/*
 * Sends the locally stored print state of every outsourced card to the server and merges the
 * server's answer back, all inside one click handler. The rows are read from SQLite into a table
 * and posted to the data-exchange address through FormSerwer.Zapytaj. Each returned non-null print
 * date is then written with its own update, guarded so that a date already on the card is kept.
 * The report box shows three counts on success, or the message of whatever exception stopped the
 * exchange.
 */
using System;
using System.Data;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Welvevia
{
    /// <summary>
    /// Data exchange with the server: the cards sent out for printing (outsourcing) go to the server
    /// with their print dates, and the print dates the server holds for them come back and are
    /// stored where the card has none yet. The dialog reports what was exchanged or the error.
    /// </summary>
    public class FormSynchronizuj : Form_Base
    {
        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.Windows.Forms.TextBox raportTextBox;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormSynchronizuj()
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.InitializeComponent();
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Holds the columns nr_legit and data_druku of each card with an outsourcing id,
                // and is sent as the 'legitymacje' property of the request.
                var wyslane = new DataTable();
                using (var conn = new System.Data.SQLite.SQLiteConnection(Konfiguracja.DbConnectionString))
                using (var da = new System.Data.SQLite.SQLiteDataAdapter("select nr_legit, data_druku from legitymacje where outsourcing_id is not null", conn))
                    da.Fill(wyslane);
                // If the answer has no 'legitymacje' array, an exception follows and is caught
                // below before any date is written.
                JArray odebrane = (JArray)FormSerwer.Zapytaj(Konfiguracja.GetServerUrl(UrlType.WymianaDanych), new { legitymacje = wyslane })["legitymacje"];
                int zapisane = 0;
                // Entries whose data_druku is JSON null are skipped. Because of 'and data_druku is
                // null', changes() counts only dates newly stored. For example, 3 entries where
                // one date is null and one card already has a date add 1 to zapisane.
                foreach (JObject l in odebrane.Where(l => l["data_druku"].Type != JTokenType.Null))
                    zapisane += Convert.ToInt32(FormSerwer.SqlScalar(Konfiguracja.DbConnectionString,
                        "update legitymacje set data_druku = @druk where nr_legit = @nr and data_druku is null; select changes()",
                        ("@druk", (DateTime)l["data_druku"]), ("@nr", (string)l["nr_legit"]))
                        ?? throw new Exception("nie udało się zapisać daty druku legitymacji " + l["nr_legit"]));
                // The three counts can differ: sent rows, all returned entries including those
                // without a date, and rows actually updated.
                raportTextBox.Text = "Wysłano legitymacji: " + wyslane.Rows.Count + Environment.NewLine +
                    "Odebrano z serwera: " + odebrane.Count + Environment.NewLine +
                    "Zapisano nowych dat druku: " + zapisane;
            }
            catch (Exception ex)
            {
                // A failure partway through the loop leaves the earlier updates in place; only the
                // message is shown.
                raportTextBox.Text = "Błąd wymiany danych z serwerem: " + ex.Message;
            }
        }

        private void anulujButton_Click(object sender, EventArgs e)
        {
            // Closing never touches the database, even after a successful exchange.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        // ── Kod generowany przez projektanta ──────────────────────────────────────

        private void InitializeComponent()
        {
            raportTextBox = new System.Windows.Forms.TextBox();
            okButton      = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton  = new ReaLTaiizor.Controls.HopeRoundButton();
            SuspendLayout();
            //
            // raportTextBox
            //
            raportTextBox.Font      = new System.Drawing.Font("Segoe UI", 11F);
            raportTextBox.Location  = new System.Drawing.Point(20, 20);
            raportTextBox.Multiline = true;
            raportTextBox.Name      = "raportTextBox";
            raportTextBox.ReadOnly  = true;
            raportTextBox.Size      = new System.Drawing.Size(440, 110);
            raportTextBox.TabStop   = false;
            raportTextBox.Text      = "Synchronizacja wysyła na serwer legitymacje przekazane do druku i pobiera daty ich wydruku.";
            //
            // okButton
            //
            okButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            okButton.Location     = new System.Drawing.Point(312, 145);
            okButton.Name         = "okButton";
            okButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size         = new System.Drawing.Size(148, 50);
            okButton.TabIndex     = 0;
            okButton.Text         = "Synchronizuj";
            okButton.TextColor    = System.Drawing.Color.White;
            okButton.Click       += new EventHandler(okButton_Click);
            //
            // anulujButton
            //
            anulujButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            anulujButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            anulujButton.Location     = new System.Drawing.Point(192, 154);
            anulujButton.Name         = "anulujButton";
            anulujButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            anulujButton.Size         = new System.Drawing.Size(115, 41);
            anulujButton.TabIndex     = 1;
            anulujButton.Text         = "Zamknij";
            anulujButton.TextColor    = System.Drawing.Color.White;
            anulujButton.Click       += new EventHandler(anulujButton_Click);
            //
            // FormSynchronizuj
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode   = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize      = new System.Drawing.Size(480, 210);
            Controls.Add(raportTextBox);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormSynchronizuj";
            Text            = "Synchronizacja z serwerem";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
