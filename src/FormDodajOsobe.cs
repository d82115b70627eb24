/*
 * Runs the dialog for adding a person or editing one. The parameterless constructor fills the
 * combo with the description of each BlankietType that has one and keeps the matching type names
 * in blankietyName at the same index. The editing constructor chains to it, fills the fields and,
 * for an archived person, locks them and hides both OK paths. OK checks the names, copies the
 * fields, keeps the earlier blankiet unless an item is selected, and stores the date without its
 * time. Enter reaches OK through technicalOkButton, and Escape cancels through KeyPreview.
 */
using System;
using System.Windows.Forms;

namespace Welvevia
{
    /// <summary>
    /// Dialog for a new person or for editing one. After OK the caller reads imie, nazwisko, pesel,
    /// blankiet (a BlankietType name, null when none was chosen for a new person), data_urodz and
    /// data_urodz_Str (the same date as "yyyy-MM-dd" text). An archived person is only shown.
    /// </summary>
    public class FormDodajOsobe : Form_Base
    {
        // ── Pola wynikowe ─────────────────────────────────────────────────────────

        public string imie, nazwisko, pesel, blankiet, data_urodz_Str;
        /// <summary>
        /// Holds the date only; okButton_Click drops the time part.
        /// </summary>
        public DateTime data_urodz;

        // indeks w blankietComboBox odpowiada indeksowi w blankietyName
        private System.Collections.Generic.List<string> blankietyName = new System.Collections.Generic.List<string>();

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.ComponentModel.IContainer components;
        private TextBox imieTextBox;
        private TextBox nazwiskoTextBox;
        private TextBox peselTextBox;
        private ComboBox blankietComboBox;
        private DateTimePicker dataUrodzDateTimePicker;
        private Label imieLabel;
        private Label nazwiskoLabel;
        private Label peselLabel;
        private Label blankietLabel;
        private Label dataUrodzLabel;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;
        private Button technicalOkButton;

        // ── Konstruktory ──────────────────────────────────────────────────────────

        public FormDodajOsobe()
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            this.InitializeComponent();

            // Types without a description are skipped, so combo indexes need not match enum
            // positions: if the second type has no description, the third sits at combo index 1,
            // and blankietyName maps it back.
            foreach (BlankietType typ in (BlankietType[])Enum.GetValues(typeof(BlankietType)))
            {
                string opis = Konfiguracja.GetBlankietOpis(typ, false);
                if (!String.IsNullOrEmpty(opis))
                {
                    blankietComboBox.Items.Add(opis);
                    // Added in step with the combo item above, so both lists keep the same
                    // indexes.
                    blankietyName.Add(typ.ToString());
                }
            }
        }

        public FormDodajOsobe(bool archiwalna, string imie, string nazwisko, string pesel, string rodzaj, DateTime data_urodz) : this()
        {
            imieTextBox.Text = imie;
            nazwiskoTextBox.Text = nazwisko;
            peselTextBox.Text = pesel;
            // A type outside the list selects nothing, and OK then hands the old value back.
            blankiet = rodzaj;
            // IndexOf returns -1 for a null or unknown rodzaj, and SelectedIndex -1 leaves the
            // combo empty.
            blankietComboBox.SelectedIndex = blankietyName.IndexOf(rodzaj);
            dataUrodzDateTimePicker.Value = data_urodz;
            this.Text = "Edycja danych osoby";

            if (archiwalna)
            {
                this.Text = "Dane osoby archiwalnej";
                // The chained assignment sets all three fields read-only.
                imieTextBox.ReadOnly = nazwiskoTextBox.ReadOnly = peselTextBox.ReadOnly = true;
                blankietComboBox.Enabled = dataUrodzDateTimePicker.Enabled = false;
                // With neither OK path visible, the dialog can close only through Zamknij or
                // Escape.
                okButton.Visible = technicalOkButton.Visible = false;
                anulujButton.Text = "Zamknij";
            }
        }

        // ── Zdarzenia ─────────────────────────────────────────────────────────────

        private void okButton_Click(object sender, EventArgs e)
        {
            // Whitespace-only names are refused; PESEL is not checked and may be empty, and the
            // stored texts are not trimmed.
            if (String.IsNullOrWhiteSpace(imieTextBox.Text) || String.IsNullOrWhiteSpace(nazwiskoTextBox.Text))
            {
                MessageBox.Show("Nie podano imienia lub nazwiska!", Text);
                return;
            }
            imie = imieTextBox.Text;
            nazwisko = nazwiskoTextBox.Text;
            pesel = peselTextBox.Text;
            // With no selection, blankiet keeps the value from the constructor, which is null for
            // a new person.
            if (blankietComboBox.SelectedIndex >= 0)
                blankiet = blankietyName[blankietComboBox.SelectedIndex];
            data_urodz = dataUrodzDateTimePicker.Value.Date;
            // For 1 March 2010 this gives "2010-03-01".
            data_urodz_Str = data_urodz.ToString("yyyy-MM-dd");

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// technicalOkButton is the form's AcceptButton, so Enter goes the same way as OK.
        /// </summary>
        private void technicalOkButton_Click(object sender, EventArgs e)
        {
            this.okButton_Click(sender, e);
        }

        private void anulujButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void FormDodajOsobe_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Gives the same result as Anuluj.
                this.DialogResult = DialogResult.Cancel;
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
            imieTextBox = new TextBox();
            nazwiskoTextBox = new TextBox();
            peselTextBox = new TextBox();
            blankietComboBox = new ComboBox();
            dataUrodzDateTimePicker = new DateTimePicker();
            imieLabel = new Label();
            nazwiskoLabel = new Label();
            peselLabel = new Label();
            blankietLabel = new Label();
            dataUrodzLabel = new Label();
            okButton = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton = new ReaLTaiizor.Controls.HopeRoundButton();
            technicalOkButton = new Button();
            SuspendLayout();
            //
            // etykiety
            //
            imieLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            imieLabel.Location = new System.Drawing.Point(20, 20);
            imieLabel.Name = "imieLabel";
            imieLabel.Size = new System.Drawing.Size(150, 28);
            imieLabel.Text = "Imię";
            nazwiskoLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            nazwiskoLabel.Location = new System.Drawing.Point(20, 60);
            nazwiskoLabel.Name = "nazwiskoLabel";
            nazwiskoLabel.Size = new System.Drawing.Size(150, 28);
            nazwiskoLabel.Text = "Nazwisko";
            peselLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            peselLabel.Location = new System.Drawing.Point(20, 100);
            peselLabel.Name = "peselLabel";
            peselLabel.Size = new System.Drawing.Size(150, 28);
            peselLabel.Text = "PESEL";
            dataUrodzLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            dataUrodzLabel.Location = new System.Drawing.Point(20, 140);
            dataUrodzLabel.Name = "dataUrodzLabel";
            dataUrodzLabel.Size = new System.Drawing.Size(150, 28);
            dataUrodzLabel.Text = "Data urodzenia";
            blankietLabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            blankietLabel.Location = new System.Drawing.Point(20, 180);
            blankietLabel.Name = "blankietLabel";
            blankietLabel.Size = new System.Drawing.Size(150, 28);
            blankietLabel.Text = "Rodzaj legitymacji";
            //
            // pola
            //
            imieTextBox.Font = new System.Drawing.Font("Segoe UI", 12F);
            imieTextBox.Location = new System.Drawing.Point(180, 17);
            imieTextBox.Name = "imieTextBox";
            imieTextBox.Size = new System.Drawing.Size(400, 29);
            imieTextBox.TabIndex = 0;
            nazwiskoTextBox.Font = new System.Drawing.Font("Segoe UI", 12F);
            nazwiskoTextBox.Location = new System.Drawing.Point(180, 57);
            nazwiskoTextBox.Name = "nazwiskoTextBox";
            nazwiskoTextBox.Size = new System.Drawing.Size(400, 29);
            nazwiskoTextBox.TabIndex = 1;
            peselTextBox.Font = new System.Drawing.Font("Segoe UI", 12F);
            peselTextBox.Location = new System.Drawing.Point(180, 97);
            peselTextBox.Name = "peselTextBox";
            peselTextBox.Size = new System.Drawing.Size(200, 29);
            peselTextBox.TabIndex = 2;
            dataUrodzDateTimePicker.CustomFormat = "dd.MM.yyyy";
            dataUrodzDateTimePicker.Font = new System.Drawing.Font("Segoe UI", 12F);
            dataUrodzDateTimePicker.Format = DateTimePickerFormat.Custom;
            dataUrodzDateTimePicker.Location = new System.Drawing.Point(180, 137);
            dataUrodzDateTimePicker.Name = "dataUrodzDateTimePicker";
            dataUrodzDateTimePicker.Size = new System.Drawing.Size(200, 29);
            dataUrodzDateTimePicker.TabIndex = 3;
            blankietComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            blankietComboBox.Font = new System.Drawing.Font("Segoe UI", 10F);
            blankietComboBox.Location = new System.Drawing.Point(180, 180);
            blankietComboBox.Name = "blankietComboBox";
            blankietComboBox.Size = new System.Drawing.Size(400, 25);
            blankietComboBox.TabIndex = 4;
            //
            // okButton
            //
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            okButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Cursor = Cursors.Hand;
            okButton.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            okButton.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            okButton.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            okButton.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            okButton.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            okButton.Location = new System.Drawing.Point(432, 230);
            okButton.Name = "okButton";
            okButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size = new System.Drawing.Size(148, 57);
            okButton.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            okButton.TabIndex = 5;
            okButton.Text = "OK";
            okButton.TextColor = System.Drawing.Color.White;
            okButton.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            okButton.Click += new EventHandler(okButton_Click);
            //
            // anulujButton
            //
            anulujButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            anulujButton.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            anulujButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            anulujButton.Cursor = Cursors.Hand;
            anulujButton.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            anulujButton.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            anulujButton.Font = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            anulujButton.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            anulujButton.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            anulujButton.Location = new System.Drawing.Point(313, 246);
            anulujButton.Name = "anulujButton";
            anulujButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            anulujButton.Size = new System.Drawing.Size(115, 41);
            anulujButton.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            anulujButton.TabIndex = 6;
            anulujButton.Text = "Anuluj";
            anulujButton.TextColor = System.Drawing.Color.White;
            anulujButton.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            anulujButton.Click += new EventHandler(anulujButton_Click);
            //
            // technicalOkButton (pod okButton)
            //
            technicalOkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            technicalOkButton.Location = new System.Drawing.Point(480, 240);
            technicalOkButton.Name = "technicalOkButton";
            technicalOkButton.Size = new System.Drawing.Size(47, 36);
            technicalOkButton.TabIndex = 7;
            technicalOkButton.Text = "ok";
            technicalOkButton.UseVisualStyleBackColor = true;
            technicalOkButton.Click += new EventHandler(technicalOkButton_Click);
            //
            // FormDodajOsobe
            //
            AcceptButton = technicalOkButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(600, 300);
            Controls.Add(imieLabel);
            Controls.Add(nazwiskoLabel);
            Controls.Add(peselLabel);
            Controls.Add(dataUrodzLabel);
            Controls.Add(blankietLabel);
            Controls.Add(imieTextBox);
            Controls.Add(nazwiskoTextBox);
            Controls.Add(peselTextBox);
            Controls.Add(dataUrodzDateTimePicker);
            Controls.Add(blankietComboBox);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            Controls.Add(technicalOkButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormDodajOsobe";
            Text = "Dodawanie osoby";
            KeyDown += new KeyEventHandler(FormDodajOsobe_KeyDown);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
