/*
 * Runs the program update dialog. On Load it puts the stored "nie sprawdzaj aktualizacji przy
 * starcie" setting into the checkbox and calls GetUpdateInfo, which fills oferowana and plik or
 * sets blad. It enables the download button only for a newer version and writes the version text.
 * The download handler fetches plik from the update URL into the program folder and starts it, and
 * the checkbox writes the setting back as soon as it changes.
 */
using System;
using System.IO;
using System.Net;
using Newtonsoft.Json.Linq;

namespace Welvevia
{
    /// <summary>
    /// Asks the server for the newest version, shows it beside the current one and, when it is
    /// newer, downloads its package into the program folder and starts it. An error (the server
    /// unreachable, the download or the start failing) closes with Abort. Carries the setting
    /// "nie sprawdzaj aktualizacji przy starcie" that FormMain_Load reads.
    /// </summary>
    public class FormAktualizuj : Form_Base
    {
        /// <summary>
        /// Zero, and plik null, until GetUpdateInfo gets an answer; both are read by the label and
        /// the download.
        /// </summary>
        private int oferowana;      // the version the server offers
        private string plik;        // and its package
        /// <summary>
        /// Set once GetUpdateInfo fails and never cleared; it picks the label text and the Zamknij
        /// result.
        /// </summary>
        private bool blad;

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.Windows.Forms.Label wersjeLabel;
        private System.Windows.Forms.CheckBox nieSprawdzajCheckBox;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormAktualizuj()
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.InitializeComponent();
        }

        /// <summary>True when the server offers a newer version than this one; false also when it can't be reached.</summary>
        public bool GetUpdateInfo()
        {
            try
            {
                JObject odp = FormSerwer.Zapytaj(Konfiguracja.GetServerUrl(UrlType.Aktualizacja));
                // A missing or non-numeric "wersja" throws here, so a malformed answer is treated
                // like an unreachable server.
                oferowana = (int)odp["wersja"];
                plik = (string)odp["plik"];
                // With wersjaInt 12, an offer of 13 gives true, and an offer of 12 gives false,
                // which shows "Program jest aktualny".
                return oferowana > Konfiguracja.wersjaInt;
            }
            catch
            {
                blad = true;
                return false;
            }
        }

        private void FormAktualizuj_Load(object sender, EventArgs e)
        {
            // Setting Checked to true raises CheckedChanged, which stores the same value again.
            nieSprawdzajCheckBox.Checked = Konfiguracja.getBool("nie sprawdzaj aktualizacji przy starcie");
            okButton.Enabled = GetUpdateInfo();
            if (!okButton.Enabled)
                okButton.PrimaryColor = Konfiguracja.GetColor(Kolor.ButtonDisabled);
            wersjeLabel.Text = "Zainstalowana wersja: " + Konfiguracja.wersjaInt + Environment.NewLine +
                (blad ? "Nie można połączyć się z serwerem aktualizacji." :
                 "Wersja na serwerze: " + oferowana + Environment.NewLine + (okButton.Enabled ? "Dostępna jest aktualizacja." : "Program jest aktualny."));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            try
            {
                // GetFileName drops any directory part of plik, so the package lands directly in
                // the program folder.
                string cel = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(plik));
                using (var wc = new WebClient())
                    wc.DownloadFile(Konfiguracja.GetServerUrl(UrlType.Aktualizacja) + "/" + Uri.EscapeDataString(plik), cel);
                System.Diagnostics.Process.Start(cel);
                // OK is set only after both the download and the start returned without an
                // exception.
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            catch
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Abort;
            }
            this.Close();
        }

        private void anulujButton_Click(object sender, EventArgs e)
        {
            // Zamknij after an unreachable server reports Abort, the same result as a failed
            // download.
            this.DialogResult = blad ? System.Windows.Forms.DialogResult.Abort : System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void nieSprawdzajCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is stored at once, so it holds even when the dialog is closed with
            // Zamknij.
            Konfiguracja.setval("nie sprawdzaj aktualizacji przy starcie", nieSprawdzajCheckBox.Checked);
        }

        // ── Kod generowany przez projektanta ──────────────────────────────────────

        private void InitializeComponent()
        {
            wersjeLabel          = new System.Windows.Forms.Label();
            nieSprawdzajCheckBox = new System.Windows.Forms.CheckBox();
            okButton             = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton         = new ReaLTaiizor.Controls.HopeRoundButton();
            SuspendLayout();
            //
            // wersjeLabel
            //
            wersjeLabel.Font     = new System.Drawing.Font("Segoe UI", 12F);
            wersjeLabel.Location = new System.Drawing.Point(20, 20);
            wersjeLabel.Name     = "wersjeLabel";
            wersjeLabel.Size     = new System.Drawing.Size(440, 90);
            //
            // nieSprawdzajCheckBox
            //
            nieSprawdzajCheckBox.Font     = new System.Drawing.Font("Segoe UI", 10F);
            nieSprawdzajCheckBox.Location = new System.Drawing.Point(20, 115);
            nieSprawdzajCheckBox.Name     = "nieSprawdzajCheckBox";
            nieSprawdzajCheckBox.Size     = new System.Drawing.Size(440, 24);
            nieSprawdzajCheckBox.TabIndex = 2;
            nieSprawdzajCheckBox.Text     = "Nie sprawdzaj aktualizacji przy starcie";
            nieSprawdzajCheckBox.CheckedChanged += new EventHandler(nieSprawdzajCheckBox_CheckedChanged);
            //
            // okButton
            //
            okButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            okButton.Location     = new System.Drawing.Point(272, 150);
            okButton.Name         = "okButton";
            okButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size         = new System.Drawing.Size(188, 50);
            okButton.TabIndex     = 0;
            okButton.Text         = "Pobierz i zainstaluj";
            okButton.TextColor    = System.Drawing.Color.White;
            okButton.Click       += new EventHandler(okButton_Click);
            //
            // anulujButton
            //
            anulujButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            anulujButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            anulujButton.Location     = new System.Drawing.Point(152, 159);
            anulujButton.Name         = "anulujButton";
            anulujButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            anulujButton.Size         = new System.Drawing.Size(115, 41);
            anulujButton.TabIndex     = 1;
            anulujButton.Text         = "Zamknij";
            anulujButton.TextColor    = System.Drawing.Color.White;
            anulujButton.Click       += new EventHandler(anulujButton_Click);
            //
            // FormAktualizuj
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode   = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize      = new System.Drawing.Size(480, 215);
            Controls.Add(wersjeLabel);
            Controls.Add(nieSprawdzajCheckBox);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormAktualizuj";
            Text            = "Aktualizacja programu";
            Load           += new EventHandler(FormAktualizuj_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
