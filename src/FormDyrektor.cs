/*
 * Loads the current director's name from Konfiguracja into a text box and, on Zapisz, writes the
 * trimmed name through FormActivation.ZapiszSzkole, mapping its bool result to OK or Abort. The
 * other two buttons close without writing anything, with Ignore or Cancel.
 */
using System.Collections.Generic;

namespace Welvevia
{
    /// <summary>
    /// Edits the director's name, stored in szkola as 'dyrektor': OK when stored, Abort when the
    /// database write fails, Cancel. A school that is not new may keep the name as it is (Ignore).
    /// The caller restarts so Konfiguracja reads the new name.
    /// </summary>
    public class FormDyrektor : Form_Base
    {
        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.Windows.Forms.Label dyrektorLabel;
        private System.Windows.Forms.TextBox dyrektorTextBox;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;
        private ReaLTaiizor.Controls.HopeRoundButton bezZmianButton;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        /// <param name="nowaSzkola">true right after the activation of a new school; null from the menu.</param>
        public FormDyrektor(bool? nowaSzkola)
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.InitializeComponent();
            dyrektorTextBox.Text = Konfiguracja.Dyrektor;
            // nowaSzkola is a nullable bool, so the button is hidden only for true; both null and
            // false leave it visible.
            bezZmianButton.Visible = nowaSzkola != true;
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // the name is printed on every student card, so an empty one is not stored
            if (dyrektorTextBox.Text.Trim() == "")
            {
                System.Windows.Forms.MessageBox.Show("Nie podano nazwiska Dyrektora!", this.Text);
                return;
            }
            // The trimmed text that passed the check is the only key sent, so leading and trailing
            // spaces are never stored; true from the write gives OK, false gives Abort.
            this.DialogResult = FormActivation.ZapiszSzkole(Konfiguracja.DbConnectionString, new Dictionary<string, string> { { "dyrektor", dyrektorTextBox.Text.Trim() } })
                ? System.Windows.Forms.DialogResult.OK : System.Windows.Forms.DialogResult.Abort;
            this.Close();
        }

        private void bezZmianButton_Click(object sender, System.EventArgs e)
        {
            // Nothing is written here; the name already in Konfiguracja stays as it was.
            this.DialogResult = System.Windows.Forms.DialogResult.Ignore;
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
            dyrektorLabel   = new System.Windows.Forms.Label();
            dyrektorTextBox = new System.Windows.Forms.TextBox();
            okButton        = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton    = new ReaLTaiizor.Controls.HopeRoundButton();
            bezZmianButton  = new ReaLTaiizor.Controls.HopeRoundButton();
            SuspendLayout();
            //
            // dyrektorLabel
            //
            dyrektorLabel.Font     = new System.Drawing.Font("Segoe UI", 12F);
            dyrektorLabel.Location = new System.Drawing.Point(20, 20);
            dyrektorLabel.Name     = "dyrektorLabel";
            dyrektorLabel.Size     = new System.Drawing.Size(440, 28);
            dyrektorLabel.Text     = "Imię i nazwisko Dyrektora";
            //
            // dyrektorTextBox
            //
            dyrektorTextBox.Font     = new System.Drawing.Font("Segoe UI", 12F);
            dyrektorTextBox.Location = new System.Drawing.Point(20, 52);
            dyrektorTextBox.Name     = "dyrektorTextBox";
            dyrektorTextBox.Size     = new System.Drawing.Size(440, 29);
            dyrektorTextBox.TabIndex = 0;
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
            okButton.Text         = "Zapisz";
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
            anulujButton.TabIndex     = 3;
            anulujButton.Text         = "Anuluj";
            anulujButton.TextColor    = System.Drawing.Color.White;
            anulujButton.Click       += new System.EventHandler(anulujButton_Click);
            //
            // bezZmianButton
            //
            bezZmianButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            bezZmianButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            bezZmianButton.Location     = new System.Drawing.Point(20, 109);
            bezZmianButton.Name         = "bezZmianButton";
            bezZmianButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            bezZmianButton.Size         = new System.Drawing.Size(160, 41);
            bezZmianButton.TabIndex     = 2;
            bezZmianButton.Text         = "Pozostaw bez zmian";
            bezZmianButton.TextColor    = System.Drawing.Color.White;
            bezZmianButton.Click       += new System.EventHandler(bezZmianButton_Click);
            //
            // FormDyrektor
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode   = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize      = new System.Drawing.Size(480, 165);
            Controls.Add(dyrektorLabel);
            Controls.Add(dyrektorTextBox);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            Controls.Add(bezZmianButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormDyrektor";
            Text            = "Nazwisko Dyrektora";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
