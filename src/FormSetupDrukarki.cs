/*
 * Edits the card printer settings: the printer, duplex, two offsets and four text options, each
 * stored under its own Konfiguracja key. On Load it lists the installed printers and fills every
 * control from the stored values. OK saves all eight values only when a printer is selected, then
 * closes with OK. Enter reaches the same handler through a plain button set as AcceptButton.
 * Escape, through KeyPreview, and Anuluj both close with Cancel and save nothing, so the stored
 * settings change only on a successful OK.
 */
namespace Welvevia
{
    /// <summary>
    /// Settings of the card printer read by FormDrukuj: the printer, duplex, the print offsets in
    /// hundredths of a millimetre and the upper-case and long-number options. They are saved with
    /// Konfiguracja.setval only when the dialog closes with OK.
    /// </summary>
    public class FormSetupDrukarki : Form_Base
    {
        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label drukarkaLabel;
        private System.Windows.Forms.ComboBox drukarkaComboBox;
        private System.Windows.Forms.CheckBox dwustronnyCheckBox;
        private System.Windows.Forms.Label offsetPionLabel;
        private System.Windows.Forms.NumericUpDown offsetPionNumericUpDown;
        private System.Windows.Forms.Label offsetPoziomLabel;
        private System.Windows.Forms.NumericUpDown offsetPoziomNumericUpDown;
        private System.Windows.Forms.CheckBox duzeImieCheckBox;
        private System.Windows.Forms.CheckBox duzeSzkolaCheckBox;
        private System.Windows.Forms.CheckBox duzeDyrektorCheckBox;
        private System.Windows.Forms.CheckBox dlugiNumerCheckBox;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;
        /// <summary>
        /// The form's AcceptButton, so pressing Enter clicks it and runs the OK path.
        /// </summary>
        private System.Windows.Forms.Button technicalOkButton;

        // ── Konstruktor i zdarzenia formularza ────────────────────────────────────

        public FormSetupDrukarki()
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.InitializeComponent();
        }

        private void FormSetupDrukarki_Load(object sender, System.EventArgs e)
        {
            // The list is rebuilt from the printers installed at the moment the form loads.
            foreach (string drukarka in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                drukarkaComboBox.Items.Add(drukarka);
            // A stored printer that is no longer installed leaves nothing selected.
            drukarkaComboBox.SelectedItem = Konfiguracja.getString("drukarka legitymacji");

            dwustronnyCheckBox.Checked   = Konfiguracja.getBool("blankiet - druk dwustronny");
            duzeImieCheckBox.Checked     = Konfiguracja.getBool("blankiet - duże imie nazwisko");
            duzeSzkolaCheckBox.Checked   = Konfiguracja.getBool("blankiet - duże nazwa szkoły");
            duzeDyrektorCheckBox.Checked = Konfiguracja.getBool("blankiet - duże dyrektor");
            dlugiNumerCheckBox.Checked   = Konfiguracja.getBool("blankiet - długi numer legitymacji");
            // -1 is the value of an offset never set, which the printing reads as 0.
            int pion = Konfiguracja.getInt("blankiet - offset pion uczen");
            int poziom = Konfiguracja.getInt("blankiet - offset poziom uczen");
            // The controls accept -2000 to 2000; assigning a Value outside that range throws
            // ArgumentOutOfRangeException, so stored offsets must stay within it.
            offsetPionNumericUpDown.Value   = pion == -1 ? 0 : pion;
            offsetPoziomNumericUpDown.Value = poziom == -1 ? 0 : poziom;
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            // Returning here saves nothing and leaves the dialog open for another choice.
            if (drukarkaComboBox.SelectedItem == null)
            {
                System.Windows.Forms.MessageBox.Show("Nie wybrano drukarki legitymacji!", this.Text);
                return;
            }
            // Items are the printer name strings added on Load, so the cast to string holds.
            Konfiguracja.setval("drukarka legitymacji", (string)drukarkaComboBox.SelectedItem);
            Konfiguracja.setval("blankiet - druk dwustronny", dwustronnyCheckBox.Checked);
            // Offsets are stored as whole hundredths of a millimetre, e.g. 150 means 1.5 mm.
            Konfiguracja.setval("blankiet - offset pion uczen", System.Convert.ToInt32(offsetPionNumericUpDown.Value));
            Konfiguracja.setval("blankiet - offset poziom uczen", System.Convert.ToInt32(offsetPoziomNumericUpDown.Value));
            Konfiguracja.setval("blankiet - duże imie nazwisko", duzeImieCheckBox.Checked);
            Konfiguracja.setval("blankiet - duże nazwa szkoły", duzeSzkolaCheckBox.Checked);
            Konfiguracja.setval("blankiet - duże dyrektor", duzeDyrektorCheckBox.Checked);
            Konfiguracja.setval("blankiet - długi numer legitymacji", dlugiNumerCheckBox.Checked);
            // Reached only after every value is written, so OK always means a complete save.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void technicalOkButton_Click(object sender, System.EventArgs e)
        {
            // Delegates instead of duplicating, so Enter gets the same printer check and writes as
            // the OK button.
            this.okButton_Click(sender, e);
        }

        private void anulujButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void FormSetupDrukarki_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before the focused control does.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        // ── Dispose ───────────────────────────────────────────────────────────────

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        // ── Kod generowany przez projektanta ──────────────────────────────────────

        private void InitializeComponent()
        {
            drukarkaLabel             = new System.Windows.Forms.Label();
            drukarkaComboBox          = new System.Windows.Forms.ComboBox();
            dwustronnyCheckBox        = new System.Windows.Forms.CheckBox();
            offsetPionLabel           = new System.Windows.Forms.Label();
            offsetPionNumericUpDown   = new System.Windows.Forms.NumericUpDown();
            offsetPoziomLabel         = new System.Windows.Forms.Label();
            offsetPoziomNumericUpDown = new System.Windows.Forms.NumericUpDown();
            duzeImieCheckBox          = new System.Windows.Forms.CheckBox();
            duzeSzkolaCheckBox        = new System.Windows.Forms.CheckBox();
            duzeDyrektorCheckBox      = new System.Windows.Forms.CheckBox();
            dlugiNumerCheckBox        = new System.Windows.Forms.CheckBox();
            okButton                  = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton              = new ReaLTaiizor.Controls.HopeRoundButton();
            technicalOkButton         = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)offsetPionNumericUpDown).BeginInit();
            ((System.ComponentModel.ISupportInitialize)offsetPoziomNumericUpDown).BeginInit();
            SuspendLayout();
            var font = new System.Drawing.Font("Segoe UI", 10.8F);
            //
            // drukarkaLabel
            //
            drukarkaLabel.Font     = font;
            drukarkaLabel.Location = new System.Drawing.Point(20, 18);
            drukarkaLabel.Name     = "drukarkaLabel";
            drukarkaLabel.Size     = new System.Drawing.Size(400, 25);
            drukarkaLabel.Text     = "Drukarka legitymacji";
            //
            // drukarkaComboBox
            //
            drukarkaComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            drukarkaComboBox.Font     = font;
            drukarkaComboBox.Location = new System.Drawing.Point(20, 46);
            drukarkaComboBox.Name     = "drukarkaComboBox";
            drukarkaComboBox.Size     = new System.Drawing.Size(400, 28);
            drukarkaComboBox.TabIndex = 0;
            //
            // dwustronnyCheckBox
            //
            dwustronnyCheckBox.Font     = font;
            dwustronnyCheckBox.Location = new System.Drawing.Point(20, 84);
            dwustronnyCheckBox.Name     = "dwustronnyCheckBox";
            dwustronnyCheckBox.Size     = new System.Drawing.Size(400, 26);
            dwustronnyCheckBox.TabIndex = 1;
            dwustronnyCheckBox.Text     = "Druk dwustronny (awers i rewers w jednym wydruku)";
            //
            // offsetPionLabel
            //
            offsetPionLabel.Font     = font;
            offsetPionLabel.Location = new System.Drawing.Point(20, 124);
            offsetPionLabel.Name     = "offsetPionLabel";
            offsetPionLabel.Size     = new System.Drawing.Size(290, 25);
            offsetPionLabel.Text     = "Przesunięcie w pionie [0,01 mm]";
            //
            // offsetPionNumericUpDown
            //
            offsetPionNumericUpDown.Font     = font;
            offsetPionNumericUpDown.Location = new System.Drawing.Point(320, 122);
            offsetPionNumericUpDown.Maximum  = 2000;
            offsetPionNumericUpDown.Minimum  = -2000;
            offsetPionNumericUpDown.Name     = "offsetPionNumericUpDown";
            offsetPionNumericUpDown.Size     = new System.Drawing.Size(100, 27);
            offsetPionNumericUpDown.TabIndex = 2;
            //
            // offsetPoziomLabel
            //
            offsetPoziomLabel.Font     = font;
            offsetPoziomLabel.Location = new System.Drawing.Point(20, 160);
            offsetPoziomLabel.Name     = "offsetPoziomLabel";
            offsetPoziomLabel.Size     = new System.Drawing.Size(290, 25);
            offsetPoziomLabel.Text     = "Przesunięcie w poziomie [0,01 mm]";
            //
            // offsetPoziomNumericUpDown
            //
            offsetPoziomNumericUpDown.Font     = font;
            offsetPoziomNumericUpDown.Location = new System.Drawing.Point(320, 158);
            offsetPoziomNumericUpDown.Maximum  = 2000;
            offsetPoziomNumericUpDown.Minimum  = -2000;
            offsetPoziomNumericUpDown.Name     = "offsetPoziomNumericUpDown";
            offsetPoziomNumericUpDown.Size     = new System.Drawing.Size(100, 27);
            offsetPoziomNumericUpDown.TabIndex = 3;
            //
            // duzeImieCheckBox
            //
            duzeImieCheckBox.Font     = font;
            duzeImieCheckBox.Location = new System.Drawing.Point(20, 198);
            duzeImieCheckBox.Name     = "duzeImieCheckBox";
            duzeImieCheckBox.Size     = new System.Drawing.Size(400, 26);
            duzeImieCheckBox.TabIndex = 4;
            duzeImieCheckBox.Text     = "Wielkie litery: imię i nazwisko";
            //
            // duzeSzkolaCheckBox
            //
            duzeSzkolaCheckBox.Font     = font;
            duzeSzkolaCheckBox.Location = new System.Drawing.Point(20, 228);
            duzeSzkolaCheckBox.Name     = "duzeSzkolaCheckBox";
            duzeSzkolaCheckBox.Size     = new System.Drawing.Size(400, 26);
            duzeSzkolaCheckBox.TabIndex = 5;
            duzeSzkolaCheckBox.Text     = "Wielkie litery: nazwa szkoły";
            //
            // duzeDyrektorCheckBox
            //
            duzeDyrektorCheckBox.Font     = font;
            duzeDyrektorCheckBox.Location = new System.Drawing.Point(20, 258);
            duzeDyrektorCheckBox.Name     = "duzeDyrektorCheckBox";
            duzeDyrektorCheckBox.Size     = new System.Drawing.Size(400, 26);
            duzeDyrektorCheckBox.TabIndex = 6;
            duzeDyrektorCheckBox.Text     = "Wielkie litery: dyrektor";
            //
            // dlugiNumerCheckBox
            //
            dlugiNumerCheckBox.Font     = font;
            dlugiNumerCheckBox.Location = new System.Drawing.Point(20, 288);
            dlugiNumerCheckBox.Name     = "dlugiNumerCheckBox";
            dlugiNumerCheckBox.Size     = new System.Drawing.Size(400, 26);
            dlugiNumerCheckBox.TabIndex = 7;
            dlugiNumerCheckBox.Text     = "Długi numer legitymacji";
            //
            // okButton
            //
            okButton.Anchor      = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            okButton.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            okButton.ButtonType  = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Cursor      = System.Windows.Forms.Cursors.Hand;
            okButton.DangerColor   = System.Drawing.Color.FromArgb(245, 108, 108);
            okButton.DefaultColor  = System.Drawing.Color.FromArgb(255, 255, 255);
            okButton.Font          = font;
            okButton.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            okButton.InfoColor     = System.Drawing.Color.FromArgb(144, 147, 153);
            okButton.Location      = new System.Drawing.Point(272, 330);
            okButton.Name          = "okButton";
            okButton.PrimaryColor  = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size          = new System.Drawing.Size(148, 57);
            okButton.SuccessColor   = System.Drawing.Color.FromArgb(103, 194, 58);
            okButton.TabIndex      = 8;
            okButton.Text          = "OK";
            okButton.TextColor     = System.Drawing.Color.White;
            okButton.WarningColor  = System.Drawing.Color.FromArgb(230, 162, 60);
            okButton.Click         += new System.EventHandler(okButton_Click);
            //
            // anulujButton
            //
            anulujButton.Anchor      = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            anulujButton.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            anulujButton.ButtonType  = ReaLTaiizor.Util.HopeButtonType.Primary;
            anulujButton.Cursor      = System.Windows.Forms.Cursors.Hand;
            anulujButton.DangerColor   = System.Drawing.Color.FromArgb(245, 108, 108);
            anulujButton.DefaultColor  = System.Drawing.Color.FromArgb(255, 255, 255);
            anulujButton.Font          = font;
            anulujButton.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            anulujButton.InfoColor     = System.Drawing.Color.FromArgb(144, 147, 153);
            anulujButton.Location      = new System.Drawing.Point(153, 346);
            anulujButton.Name          = "anulujButton";
            anulujButton.PrimaryColor  = System.Drawing.Color.FromArgb(56, 52, 52);
            anulujButton.Size          = new System.Drawing.Size(115, 41);
            anulujButton.SuccessColor   = System.Drawing.Color.FromArgb(103, 194, 58);
            anulujButton.TabIndex      = 9;
            anulujButton.Text          = "Anuluj";
            anulujButton.TextColor     = System.Drawing.Color.White;
            anulujButton.WarningColor  = System.Drawing.Color.FromArgb(230, 162, 60);
            anulujButton.Click         += new System.EventHandler(anulujButton_Click);
            //
            // technicalOkButton
            //
            technicalOkButton.Anchor   = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            technicalOkButton.Location = new System.Drawing.Point(326, 346);
            technicalOkButton.Name     = "technicalOkButton";
            technicalOkButton.Size     = new System.Drawing.Size(47, 36);
            technicalOkButton.TabIndex = 10;
            technicalOkButton.Text     = "ok";
            technicalOkButton.UseVisualStyleBackColor = true;
            technicalOkButton.Click    += new System.EventHandler(technicalOkButton_Click);
            //
            // FormSetupDrukarki
            //
            AcceptButton  = technicalOkButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize    = new System.Drawing.Size(440, 400);
            Controls.Add(drukarkaLabel);
            Controls.Add(drukarkaComboBox);
            Controls.Add(dwustronnyCheckBox);
            Controls.Add(offsetPionLabel);
            Controls.Add(offsetPionNumericUpDown);
            Controls.Add(offsetPoziomLabel);
            Controls.Add(offsetPoziomNumericUpDown);
            Controls.Add(duzeImieCheckBox);
            Controls.Add(duzeSzkolaCheckBox);
            Controls.Add(duzeDyrektorCheckBox);
            Controls.Add(dlugiNumerCheckBox);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            Controls.Add(technicalOkButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview      = true;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormSetupDrukarki";
            Text            = "Drukarka blankietów";
            Load            += new System.EventHandler(FormSetupDrukarki_Load);
            KeyDown         += new System.Windows.Forms.KeyEventHandler(FormSetupDrukarki_KeyDown);
            ((System.ComponentModel.ISupportInitialize)offsetPionNumericUpDown).EndInit();
            ((System.ComponentModel.ISupportInitialize)offsetPoziomNumericUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
