/*
 * Lets the user view and change the server address, stored as 'serwer_url' in the szkola table of
 * the start database. The class also provides two static helpers: SqlScalar, which runs one
 * single-value query, and Zapytaj, which does one JSON exchange with a server URL. The constructor
 * reads the stored address through SqlScalar and shows the current Konfiguracja.ServerUrl when
 * nothing usable comes back. Zapisz writes the trimmed text through FormActivation.ZapiszSzkole
 * and closes with OK, or shows a message and closes with Abort when the write fails. Anuluj closes
 * with Cancel and writes nothing.
 */
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Welvevia
{
    /// <summary>
    /// Shows and edits the server address, szkola's 'serwer_url' in the database Konfiguracja reads
    /// it from (the multi-base list when there is one). Konfiguracja reads it once, so a change takes
    /// effect at the next start.
    /// </summary>
    public class FormSerwer : Form_Base
    {
        // the start database: the multi-base list when there is one, else the only database
        internal static string BazaStartowa => Konfiguracja.DbMultiBaseConnectionString ?? Konfiguracja.DbConnectionString;

        /// <summary>
        /// One exchange with the server: GET when there is nothing to send, else the data POSTed as
        /// JSON. The answer is JSON; an unreachable server or an HTTP error throws.
        /// </summary>
        internal static JObject Zapytaj(string url, object dane = null)
        {
            // UTF-8 encoding applies to the JSON text sent and to the answer read back.
            using (var wc = new WebClient { Encoding = Encoding.UTF8 })
            {
                // JObject.Parse needs a JSON object, so an answer that is an array or not JSON
                // throws as well.
                if (dane == null)
                    return JObject.Parse(wc.DownloadString(url));
                // The content type is set only on the POST path; UploadString without a method
                // argument sends POST.
                wc.Headers[HttpRequestHeader.ContentType] = "application/json";
                return JObject.Parse(wc.UploadString(url, JsonConvert.SerializeObject(dane)));
            }
        }

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.Windows.Forms.Label adresLabel;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.TextBox adresTextBox;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormSerwer()
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.InitializeComponent();
            // The stored address, or the one in use when none is stored (the program's default).
            string zapisany = System.Convert.ToString(SqlScalar(BazaStartowa, "select value from szkola where name = 'serwer_url'"));
            // Convert.ToString returns an empty string both for null, which comes from a failed
            // query or no row, and for DBNull, so all three cases fall back to the default.
            adresTextBox.Text = zapisany != "" ? zapisany : Konfiguracja.ServerUrl;
        }

        /// <summary>Runs one query on the given database; null when it fails.</summary>
        internal static object SqlScalar(string connectionString, string sql, params (string name, object value)[] parametry)
        {
            // Every exception, whether from opening, the SQL or a parameter, ends as null. A
            // caller therefore sees a failure the same way as a missing row.
            try
            {
                using (var conn = new System.Data.SQLite.SQLiteConnection(connectionString))
                using (var cmd = conn.CreateCommand())
                {
                    conn.Open();
                    cmd.CommandText = sql;
                    // Each tuple binds by the name given, e.g. ("@n", 5) fills @n in the SQL.
                    foreach (var p in parametry)
                        cmd.Parameters.AddWithValue(p.name, p.value);
                    return cmd.ExecuteScalar();
                }
            }
            catch
            {
                return null;
            }
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // A blank entry is passed as an empty string, which the constructor later treats as no
            // stored address.
            if (FormActivation.ZapiszSzkole(BazaStartowa, new System.Collections.Generic.Dictionary<string, string> { { "serwer_url", adresTextBox.Text.Trim() } }))
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            else
            {
                System.Windows.Forms.MessageBox.Show("Nie udało się zapisać adresu serwera w bazie danych.", this.Text);
                // Abort lets the caller tell a failed write apart from a user cancel.
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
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
            adresLabel   = new System.Windows.Forms.Label();
            infoLabel    = new System.Windows.Forms.Label();
            adresTextBox = new System.Windows.Forms.TextBox();
            okButton     = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton = new ReaLTaiizor.Controls.HopeRoundButton();
            SuspendLayout();
            //
            // adresLabel
            //
            adresLabel.Font     = new System.Drawing.Font("Segoe UI", 12F);
            adresLabel.Location = new System.Drawing.Point(20, 20);
            adresLabel.Name     = "adresLabel";
            adresLabel.Size     = new System.Drawing.Size(440, 28);
            adresLabel.Text     = "Adres serwera";
            //
            // adresTextBox
            //
            adresTextBox.Font     = new System.Drawing.Font("Segoe UI", 12F);
            adresTextBox.Location = new System.Drawing.Point(20, 52);
            adresTextBox.Name     = "adresTextBox";
            adresTextBox.Size     = new System.Drawing.Size(440, 29);
            adresTextBox.TabIndex = 0;
            //
            // infoLabel
            //
            infoLabel.Font     = new System.Drawing.Font("Segoe UI", 10F);
            infoLabel.Location = new System.Drawing.Point(20, 92);
            infoLabel.Name     = "infoLabel";
            infoLabel.Size     = new System.Drawing.Size(440, 44);
            infoLabel.Text     = "Nowy adres zacznie obowiązywać po ponownym uruchomieniu programu.";
            //
            // okButton
            //
            okButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            okButton.Location     = new System.Drawing.Point(312, 146);
            okButton.Name         = "okButton";
            okButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size         = new System.Drawing.Size(148, 50);
            okButton.TabIndex     = 1;
            okButton.Text         = "Zapisz";
            okButton.TextColor    = System.Drawing.Color.White;
            okButton.Click       += new System.EventHandler(okButton_Click);
            //
            // anulujButton
            //
            anulujButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            anulujButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            anulujButton.Location     = new System.Drawing.Point(192, 155);
            anulujButton.Name         = "anulujButton";
            anulujButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            anulujButton.Size         = new System.Drawing.Size(115, 41);
            anulujButton.TabIndex     = 2;
            anulujButton.Text         = "Anuluj";
            anulujButton.TextColor    = System.Drawing.Color.White;
            anulujButton.Click       += new System.EventHandler(anulujButton_Click);
            //
            // FormSerwer
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode   = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize      = new System.Drawing.Size(480, 210);
            Controls.Add(adresLabel);
            Controls.Add(adresTextBox);
            Controls.Add(infoLabel);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormSerwer";
            Text            = "Adres serwera";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
