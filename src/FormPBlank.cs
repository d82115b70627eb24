/*
 * Lists each BlankietType that has a description, takes producer, batch and a first and last
 * serial number, and on OK checks them and expands the range into zero-padded strings. The combo
 * box and blankietyName are filled in the same loop, so a selected index picks the enum name
 * directly. Enter reaches the OK handler through technicalOkButton, the AcceptButton, and Escape,
 * caught through KeyPreview, cancels.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;

namespace Welvevia
{
    /// <summary>
    /// Dialog for taking in a new batch of blanks: type, producer, batch and the range of serial
    /// numbers. The results are set only when it closes with OK; numerySer then holds every number
    /// of the range, each as wide as the first number was typed (leading zeros kept).
    /// </summary>
    public class FormPBlank : Form_Base
    {
        // ── Pola wynikowe ─────────────────────────────────────────────────────────

        public string typBlankietu, nazwaProd, partia;
        public List<string> numerySer;

        // typComboBox item i describes blankietyName[i]
        private readonly List<string> blankietyName = new List<string>();

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;
        private Button technicalOkButton;
        private ComboBox typComboBox;
        private TextBox producentTextBox, partiaTextBox, odTextBox, doTextBox;
        private Label typLabel, producentLabel, partiaLabel, odLabel, doLabel;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormPBlank()
        {
            StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
            // Types with an empty or null description are skipped in both lists at once, which
            // keeps combo item i and blankietyName[i] describing the same type.
            foreach (BlankietType typ in (BlankietType[])Enum.GetValues(typeof(BlankietType)))
            {
                string opis = Konfiguracja.GetBlankietOpis(typ, true);
                if (!String.IsNullOrEmpty(opis))
                {
                    typComboBox.Items.Add(typ + " - " + opis);
                    blankietyName.Add(typ.ToString());
                }
            }
            // Needs at least one described type: setting index 0 on an empty combo box throws
            // ArgumentOutOfRangeException.
            typComboBox.SelectedIndex = 0;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // The trimmed first number is kept as text because its length is the pad width for the
            // whole range.
            string od = odTextBox.Text.Trim();
            // Only the batch is required; an empty producer is stored as an empty string.
            if (partiaTextBox.Text.Trim() == "")
            {
                MessageBox.Show("Podaj partię blankietów.", Text);
                return;
            }
            // Digits only, so the typed width is the width of every number.
            if (!long.TryParse(od, NumberStyles.None, CultureInfo.InvariantCulture, out long pierwszy) ||
                !long.TryParse(doTextBox.Text.Trim(), NumberStyles.None, CultureInfo.InvariantCulture, out long ostatni) ||
                ostatni < pierwszy)
            {
                // NumberStyles.None accepts digits only, so empty text, signs, spaces or
                // separators in either box end here, as does a last number below the first.
                MessageBox.Show("Podaj zakres numerów seryjnych (same cyfry); ostatni numer nie może być mniejszy od pierwszego.", Text);
                return;
            }
            // The combo box is a DropDownList that starts at index 0, so an item is always
            // selected.
            typBlankietu = blankietyName[typComboBox.SelectedIndex];
            nazwaProd    = producentTextBox.Text.Trim();
            partia       = partiaTextBox.Text.Trim();
            numerySer    = new List<string>();
            // Example: from "0098" to "102" gives 0098, 0099, 0100, 0101, 0102; PadLeft never
            // shortens, so from "8" to "12" gives 8, 9, 10, 11, 12.
            for (long n = pierwszy; n <= ostatni; n++)
                numerySer.Add(n.ToString().PadLeft(od.Length, '0'));
            DialogResult = DialogResult.OK;
            Close();
        }

        private void technicalOkButton_Click(object sender, EventArgs e)
        {
            okButton_Click(sender, e);
        }

        private void anulujButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FormPBlank_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                anulujButton_Click(sender, e);
        }

        // ── Kod generowany przez projektanta ──────────────────────────────────────

        private Label NewLabel(string name, string text, int y)
        {
            // The label sits 3 pixels lower than its text box at the same y, lining its text up
            // with the box's text.
            return new Label { AutoSize = true, Font = new System.Drawing.Font("Segoe UI", 12F), Location = new System.Drawing.Point(18, y + 3), Name = name, Text = text };
        }

        private TextBox NewTextBox(string name, int y, int tab)
        {
            return new TextBox { Font = new System.Drawing.Font("Segoe UI", 12F), Location = new System.Drawing.Point(170, y), Name = name, Size = new System.Drawing.Size(240, 29), TabIndex = tab };
        }

        private void InitializeComponent()
        {
            okButton          = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton      = new ReaLTaiizor.Controls.HopeRoundButton();
            technicalOkButton = new Button();
            typComboBox       = new ComboBox();
            typLabel          = NewLabel("typLabel", "Rodzaj", 20);
            producentLabel    = NewLabel("producentLabel", "Producent", 60);
            partiaLabel       = NewLabel("partiaLabel", "Partia", 100);
            odLabel           = NewLabel("odLabel", "Numery od", 140);
            doLabel           = NewLabel("doLabel", "do", 180);
            producentTextBox  = NewTextBox("producentTextBox", 60, 1);
            partiaTextBox     = NewTextBox("partiaTextBox", 100, 2);
            odTextBox         = NewTextBox("odTextBox", 140, 3);
            doTextBox         = NewTextBox("doTextBox", 180, 4);
            SuspendLayout();
            //
            // typComboBox
            //
            typComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typComboBox.Font          = new System.Drawing.Font("Segoe UI", 12F);
            typComboBox.Location      = new System.Drawing.Point(170, 20);
            typComboBox.Name          = "typComboBox";
            typComboBox.Size          = new System.Drawing.Size(240, 29);
            typComboBox.TabIndex      = 0;
            //
            // okButton
            //
            okButton.Anchor       = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Cursor       = Cursors.Hand;
            okButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            okButton.Location     = new System.Drawing.Point(261, 230);
            okButton.Name         = "okButton";
            okButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size         = new System.Drawing.Size(149, 58);
            okButton.TabIndex     = 5;
            okButton.Text         = "OK";
            okButton.TextColor    = System.Drawing.Color.White;
            okButton.Click       += okButton_Click;
            //
            // anulujButton
            //
            anulujButton.Anchor       = AnchorStyles.Bottom | AnchorStyles.Right;
            anulujButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            anulujButton.Cursor       = Cursors.Hand;
            anulujButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            anulujButton.Location     = new System.Drawing.Point(142, 248);
            anulujButton.Name         = "anulujButton";
            anulujButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            anulujButton.Size         = new System.Drawing.Size(115, 40);
            anulujButton.TabIndex     = 6;
            anulujButton.Text         = "Anuluj";
            anulujButton.TextColor    = System.Drawing.Color.White;
            anulujButton.Click       += anulujButton_Click;
            //
            // technicalOkButton
            //
            technicalOkButton.Anchor   = AnchorStyles.Bottom | AnchorStyles.Right;
            technicalOkButton.Location = new System.Drawing.Point(331, 240);
            technicalOkButton.Name     = "technicalOkButton";
            technicalOkButton.Size     = new System.Drawing.Size(47, 37);
            technicalOkButton.TabIndex = 7;
            technicalOkButton.Text     = "ok";
            technicalOkButton.Click   += technicalOkButton_Click;
            //
            // FormPBlank
            //
            AcceptButton        = technicalOkButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode       = AutoScaleMode.Font;
            ClientSize          = new System.Drawing.Size(430, 300);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            Controls.Add(technicalOkButton);
            Controls.AddRange(new Control[] { typComboBox, producentTextBox, partiaTextBox, odTextBox, doTextBox,
                                              typLabel, producentLabel, partiaLabel, odLabel, doLabel });
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview      = true;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormPBlank";
            Text            = "Nowa partia blankietów";
            KeyDown        += FormPBlank_KeyDown;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
