/*
 * Dialog that collects a number of holograms and an expiry date, then hands them to the caller
 * through public fields. Load puts a computed default expiry into the date picker. OK, Enter,
 * Cancel and Escape all end in Close, and FormClosing decides the outcome. On OK it copies the
 * control values into liczba and waznosc; otherwise it asks for confirmation only if the user
 * changed either value from its starting state. The caller should read the fields only when the
 * dialog returned OK.
 */
namespace Welvevia
{
    public class FormPHolo : Form_Base
    {
        /// <summary>
        /// Default expiry computed in Load; FormClosing compares the picker against it to tell
        /// whether the user edited the date.
        /// </summary>
        private System.DateTime domyslnaWaznosc;

        // ── Pola wynikowe ─────────────────────────────────────────────────────────

        public int liczba;
        /// <summary>
        /// Set only on the OK path of FormClosing, together with liczba; on any other close both
        /// keep their previous values.
        /// </summary>
        public System.DateTime waznosc;

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.DateTimePicker dataDateTimePicker;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;
        /// <summary>
        /// Plain button used as the form's AcceptButton, so Enter goes through the same path as OK.
        /// </summary>
        private System.Windows.Forms.Button technicalOkButton;
        private System.Windows.Forms.Label liczbaLabel;
        private System.Windows.Forms.Label dataLabel;
        private System.Windows.Forms.NumericUpDown liczbaNumericUpDown;

        // ── Konstruktor i zdarzenia formularza ────────────────────────────────────

        public FormPHolo()
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.InitializeComponent();
        }

        private void FormPHolo_Load(object sender, System.EventArgs e)
        {
            this.dataDateTimePicker.Format       = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataDateTimePicker.CustomFormat = "dd.MM.yyyy";

            domyslnaWaznosc = System.DateTime.Today;
            // Rolls to 30 September. Any day up to and including 30 September of year Y gives 30
            // September of Y+1, and any later day in Y gives Y+2.
            if (System.DateTime.Today > new System.DateTime(domyslnaWaznosc.Date.Year, 9, 30))
                domyslnaWaznosc = new System.DateTime(System.DateTime.Today.Date.Year + 2, 9, 30);
            else
                domyslnaWaznosc = new System.DateTime(System.DateTime.Today.Date.Year + 1, 9, 30);

            this.dataDateTimePicker.Value = domyslnaWaznosc;
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void technicalOkButton_Click(object sender, System.EventArgs e)
        {
            this.okButton_Click(sender, e);
        }

        private void anulujButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler even when a child control has focus.
        /// </summary>
        private void FormPHolo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void FormPHolo_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                liczba   = System.Convert.ToInt32(liczbaNumericUpDown.Value);
                waznosc  = dataDateTimePicker.Value;
            }
            else if (liczbaNumericUpDown.Value != 0 || dataDateTimePicker.Value != domyslnaWaznosc)
            {
                // Reached on any non-OK close where the count is nonzero or the date differs from
                // the default; answering anything but Yes cancels the close and keeps the entered
                // values.
                if (System.Windows.Forms.MessageBox.Show(
                        "Czy na pewno anulować przyjęcie hologramów?",
                        this.Text,
                        System.Windows.Forms.MessageBoxButtons.YesNo)
                    != System.Windows.Forms.DialogResult.Yes)
                {
                    e.Cancel = true;
                }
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
            dataDateTimePicker  = new System.Windows.Forms.DateTimePicker();
            okButton            = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton        = new ReaLTaiizor.Controls.HopeRoundButton();
            technicalOkButton   = new System.Windows.Forms.Button();
            liczbaLabel         = new System.Windows.Forms.Label();
            dataLabel           = new System.Windows.Forms.Label();
            liczbaNumericUpDown = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)liczbaNumericUpDown).BeginInit();
            SuspendLayout();
            //
            // dataDateTimePicker
            //
            dataDateTimePicker.Font     = new System.Drawing.Font("Segoe UI", 13.8F);
            dataDateTimePicker.Location = new System.Drawing.Point(211, 92);
            dataDateTimePicker.Margin   = new System.Windows.Forms.Padding(2, 3, 2, 3);
            dataDateTimePicker.Name     = "dataDateTimePicker";
            dataDateTimePicker.Size     = new System.Drawing.Size(220, 32);
            dataDateTimePicker.TabIndex = 102;
            //
            // okButton
            //
            okButton.Anchor      = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            okButton.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            okButton.ButtonType  = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Cursor      = System.Windows.Forms.Cursors.Hand;
            okButton.DangerColor   = System.Drawing.Color.FromArgb(245, 108, 108);
            okButton.DefaultColor  = System.Drawing.Color.FromArgb(255, 255, 255);
            okButton.Font          = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            okButton.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            okButton.InfoColor     = System.Drawing.Color.FromArgb(144, 147, 153);
            okButton.Location      = new System.Drawing.Point(280, 173);
            okButton.Margin        = new System.Windows.Forms.Padding(2, 1, 2, 1);
            okButton.Name          = "okButton";
            okButton.PrimaryColor  = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size          = new System.Drawing.Size(148, 57);
            okButton.SuccessColor   = System.Drawing.Color.FromArgb(103, 194, 58);
            okButton.TabIndex      = 99;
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
            anulujButton.Font          = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            anulujButton.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            anulujButton.InfoColor     = System.Drawing.Color.FromArgb(144, 147, 153);
            anulujButton.Location      = new System.Drawing.Point(161, 190);
            anulujButton.Margin        = new System.Windows.Forms.Padding(2, 1, 2, 1);
            anulujButton.Name          = "anulujButton";
            anulujButton.PrimaryColor  = System.Drawing.Color.FromArgb(56, 52, 52);
            anulujButton.Size          = new System.Drawing.Size(115, 41);
            anulujButton.SuccessColor   = System.Drawing.Color.FromArgb(103, 194, 58);
            anulujButton.TabIndex      = 100;
            anulujButton.Text          = "Anuluj";
            anulujButton.TextColor     = System.Drawing.Color.White;
            anulujButton.WarningColor  = System.Drawing.Color.FromArgb(230, 162, 60);
            anulujButton.Click         += new System.EventHandler(anulujButton_Click);
            //
            // technicalOkButton
            //
            technicalOkButton.Anchor   = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            technicalOkButton.Location = new System.Drawing.Point(334, 190);
            technicalOkButton.Margin   = new System.Windows.Forms.Padding(2, 3, 2, 3);
            technicalOkButton.Name     = "technicalOkButton";
            technicalOkButton.Size     = new System.Drawing.Size(47, 36);
            technicalOkButton.TabIndex = 101;
            technicalOkButton.Text     = "ok";
            technicalOkButton.UseVisualStyleBackColor = true;
            technicalOkButton.Click    += new System.EventHandler(technicalOkButton_Click);
            //
            // liczbaLabel
            //
            liczbaLabel.Font      = new System.Drawing.Font("Segoe UI", 13.8F);
            liczbaLabel.Location  = new System.Drawing.Point(36, 23);
            liczbaLabel.Margin    = new System.Windows.Forms.Padding(2, 0, 2, 0);
            liczbaLabel.Name      = "liczbaLabel";
            liczbaLabel.Size      = new System.Drawing.Size(180, 64);
            liczbaLabel.TabIndex  = 98;
            liczbaLabel.Text      = "Liczba hologramów w puli";
            liczbaLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // dataLabel
            //
            dataLabel.Font      = new System.Drawing.Font("Segoe UI", 13.8F);
            dataLabel.Location  = new System.Drawing.Point(263, 23);
            dataLabel.Margin    = new System.Windows.Forms.Padding(2, 0, 2, 0);
            dataLabel.Name      = "dataLabel";
            dataLabel.Size      = new System.Drawing.Size(144, 45);
            dataLabel.TabIndex  = 97;
            dataLabel.Text      = "Data ważności";
            dataLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            //
            // liczbaNumericUpDown
            //
            liczbaNumericUpDown.Font     = new System.Drawing.Font("Segoe UI", 13.8F);
            liczbaNumericUpDown.Location = new System.Drawing.Point(46, 95);
            liczbaNumericUpDown.Margin   = new System.Windows.Forms.Padding(2, 3, 2, 3);
            liczbaNumericUpDown.Name     = "liczbaNumericUpDown";
            liczbaNumericUpDown.Size     = new System.Drawing.Size(141, 32);
            liczbaNumericUpDown.TabIndex = 96;
            //
            // FormPHolo
            //
            AcceptButton  = technicalOkButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize    = new System.Drawing.Size(439, 241);
            Controls.Add(dataDateTimePicker);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            Controls.Add(technicalOkButton);
            Controls.Add(liczbaLabel);
            Controls.Add(dataLabel);
            Controls.Add(liczbaNumericUpDown);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview      = true;
            Margin          = new System.Windows.Forms.Padding(2, 3, 2, 3);
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormPHolo";
            Text            = "Dodawanie hologramów";
            FormClosing     += new System.Windows.Forms.FormClosingEventHandler(FormPHolo_FormClosing);
            Load            += new System.EventHandler(FormPHolo_Load);
            KeyDown         += new System.Windows.Forms.KeyEventHandler(FormPHolo_KeyDown);
            ((System.ComponentModel.ISupportInitialize)liczbaNumericUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
