/*
 * Fills one label with a fixed contact request followed by four values read from Konfiguracja, and
 * closes with OK from its only button.
 */
namespace Welvevia
{
    /// <summary>Who to contact, with what the program knows: licensee, licence, version and server address.</summary>
    public class FormKontakt : Form_Base
    {
        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.Windows.Forms.Label kontaktLabel;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormKontakt()
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.InitializeComponent();
            // The text is built once, in the constructor, so it keeps the values Konfiguracja held
            // when the form was created; the double line break puts a blank line between the
            // request and the data.
            kontaktLabel.Text = "W sprawie licencji, aktualizacji i pomocy skontaktuj się z dostawcą programu, podając poniższe dane." +
                "\n\nLicencjobiorca: " + Konfiguracja.Licencjobiorca +
                "\nLicencja: " + Konfiguracja.licencjaOpis +
                "\nWersja programu: " + Konfiguracja.wersja +
                "\nAdres serwera: " + Konfiguracja.ServerUrl;
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        // ── Kod generowany przez projektanta ──────────────────────────────────────

        private void InitializeComponent()
        {
            kontaktLabel = new System.Windows.Forms.Label();
            okButton     = new ReaLTaiizor.Controls.HopeRoundButton();
            SuspendLayout();
            //
            // kontaktLabel
            //
            kontaktLabel.Font     = new System.Drawing.Font("Segoe UI", 11F);
            kontaktLabel.Location = new System.Drawing.Point(20, 20);
            kontaktLabel.Name     = "kontaktLabel";
            kontaktLabel.Size     = new System.Drawing.Size(440, 150);
            //
            // okButton
            //
            okButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            okButton.Location     = new System.Drawing.Point(312, 180);
            okButton.Name         = "okButton";
            okButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size         = new System.Drawing.Size(148, 50);
            okButton.TabIndex     = 0;
            okButton.Text         = "OK";
            okButton.TextColor    = System.Drawing.Color.White;
            okButton.Click       += new System.EventHandler(okButton_Click);
            //
            // FormKontakt
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode   = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize      = new System.Drawing.Size(480, 245);
            Controls.Add(kontaktLabel);
            Controls.Add(okButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormKontakt";
            Text            = "Kontakt";
            ResumeLayout(false);
        }
    }
}
