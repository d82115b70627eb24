/*
 * Offers the free blanks of one type for a card. The constructor keeps the type and shows the
 * card's current blank from its "Nr blankietu" and "rodzaj_blankietu" cells. Load fills the grid
 * with unissued blanks of that type joined to their pool and hides the id and rodzaj columns. The
 * OK button, a double click and Enter all reach okButton_Click, which copies the single selected
 * row into the public fields; Escape cancels through KeyPreview.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Welvevia
{
    /// <summary>
    /// Picks a free blank for a card. It shows the card's current blank and the blanks not yet
    /// issued from pools of the given type, oldest first. After OK the caller reads blankietID,
    /// NrBlankietu, partia and rodzaj; the dialog itself writes nothing to the database.
    /// </summary>
    public class FormBlankiet : Form_Base
    {
        // ── Pola wynikowe ─────────────────────────────────────────────────────────

        public long blankietID;
        /// <summary>
        /// Filled only on OK; rodzaj comes from the pool, so it equals typ through the query
        /// filter.
        /// </summary>
        public string NrBlankietu, partia, rodzaj;

        /// <summary>
        /// The requested blank type, used for the query filter and the empty-list message.
        /// </summary>
        private readonly string typ;

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;
        private Button technicalOkButton;
        private ReaLTaiizor.Controls.PoisonDataGridView blankietyDataGridView;
        private Label obecnyLabel;
        private Label wyborLabel;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormBlankiet(DataGridViewRow legitRow, string rodzaj)
        {
            StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
            typ = rodzaj;
            // Both null and DBNull show as "brak".
            var nr = legitRow.Cells["Nr blankietu"].Value;
            obecnyLabel.Text = "Obecny blankiet: " + (nr == null || nr == DBNull.Value ? "brak" :
                nr + " (" + Konfiguracja.GetBlankietOpis(Konfiguracja.BlankietFromString(legitRow.Cells["rodzaj_blankietu"].Value?.ToString()), true) + ")");
        }

        private void FormBlankiet_Load(object sender, EventArgs e)
        {
            var table = new DataTable();
            // The quoted aliases become the column names "Partia" and "Nr blankietu" that
            // okButton_Click reads by name; changing an alias breaks that lookup.
            using (var adapter = new SQLiteDataAdapter("select b.id, pb.partia as 'Partia', b.nr as 'Nr blankietu', pb.rodzaj from blankiety b" +
                " join pule_blankietow pb on b.pula_id = pb.id where b.wydany is null and pb.rodzaj = @rodzaj order by b.id asc", Konfiguracja.DbConnectionString))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@rodzaj", typ);
                adapter.Fill(table);
            }
            blankietyDataGridView.DataSource = table;
            // Hidden columns still hold their values, which okButton_Click reads.
            blankietyDataGridView.Columns["id"].Visible = false;
            blankietyDataGridView.Columns["rodzaj"].Visible = false;
            // With no free blank the dialog says so and OK stays off.
            okButton.Enabled = table.Rows.Count > 0;
            okButton.PrimaryColor = Konfiguracja.GetColor(okButton.Enabled ? Kolor.ButtonEnabled : Kolor.ButtonDisabled);
            // When GetBlankietOpis returns null, the raw type string is shown instead.
            wyborLabel.Text = table.Rows.Count > 0 ? "Wybierz wolny blankiet" :
                "Brak wolnych blankietów: " + (Konfiguracja.GetBlankietOpis(Konfiguracja.BlankietFromString(typ), true) ?? typ);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Enter reaches here through technicalOkButton even while OK is off.
            if (blankietyDataGridView.SelectedRows.Count != 1)
                return;
            // MultiSelect is off, so the check above leaves exactly one row here.
            var cells = blankietyDataGridView.SelectedRows[0].Cells;
            // System.Data.SQLite fills integer columns as Int64, which is why the cast is to long.
            blankietID  = (long)cells["id"].Value;
            NrBlankietu = cells["Nr blankietu"].Value.ToString();
            partia      = cells["Partia"].Value.ToString();
            rodzaj      = cells["rodzaj"].Value.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void technicalOkButton_Click(object sender, EventArgs e)
        {
            // Enter goes through this button, the form's AcceptButton.
            okButton_Click(sender, e);
        }

        private void anulujButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FormBlankiet_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see Escape before the grid does.
            if (e.KeyCode == Keys.Escape)
                anulujButton_Click(sender, e);
        }

        // ── Kod generowany przez projektanta ──────────────────────────────────────

        private void InitializeComponent()
        {
            okButton              = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton          = new ReaLTaiizor.Controls.HopeRoundButton();
            technicalOkButton     = new Button();
            blankietyDataGridView = new ReaLTaiizor.Controls.PoisonDataGridView();
            obecnyLabel           = new Label();
            wyborLabel            = new Label();
            ((System.ComponentModel.ISupportInitialize)blankietyDataGridView).BeginInit();
            SuspendLayout();
            //
            // okButton
            //
            okButton.Anchor       = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Cursor       = Cursors.Hand;
            okButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            okButton.Location     = new System.Drawing.Point(257, 300);
            okButton.Name         = "okButton";
            okButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size         = new System.Drawing.Size(149, 58);
            okButton.TabIndex     = 2;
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
            anulujButton.Location     = new System.Drawing.Point(138, 318);
            anulujButton.Name         = "anulujButton";
            anulujButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            anulujButton.Size         = new System.Drawing.Size(115, 40);
            anulujButton.TabIndex     = 3;
            anulujButton.Text         = "Anuluj";
            anulujButton.TextColor    = System.Drawing.Color.White;
            anulujButton.Click       += anulujButton_Click;
            //
            // technicalOkButton
            //
            technicalOkButton.Anchor   = AnchorStyles.Bottom | AnchorStyles.Right;
            technicalOkButton.Location = new System.Drawing.Point(327, 310);
            technicalOkButton.Name     = "technicalOkButton";
            technicalOkButton.Size     = new System.Drawing.Size(47, 37);
            technicalOkButton.TabIndex = 4;
            technicalOkButton.Text     = "ok";
            technicalOkButton.Click   += technicalOkButton_Click;
            //
            // blankietyDataGridView
            //
            blankietyDataGridView.AllowUserToAddRows    = false;
            blankietyDataGridView.AllowUserToDeleteRows = false;
            blankietyDataGridView.AllowUserToResizeRows = false;
            blankietyDataGridView.AutoSizeColumnsMode   = DataGridViewAutoSizeColumnsMode.Fill;
            blankietyDataGridView.BackgroundColor       = System.Drawing.Color.White;
            blankietyDataGridView.Location              = new System.Drawing.Point(20, 80);
            blankietyDataGridView.MultiSelect           = false;
            blankietyDataGridView.Name                  = "blankietyDataGridView";
            blankietyDataGridView.ReadOnly              = true;
            blankietyDataGridView.RowHeadersWidth       = 30;
            blankietyDataGridView.SelectionMode         = DataGridViewSelectionMode.FullRowSelect;
            blankietyDataGridView.Size                  = new System.Drawing.Size(386, 205);
            blankietyDataGridView.TabIndex              = 1;
            blankietyDataGridView.CellDoubleClick      += (s, e) => okButton_Click(s, e);
            //
            // obecnyLabel
            //
            obecnyLabel.AutoSize = true;
            obecnyLabel.Font     = new System.Drawing.Font("Segoe UI", 12F);
            obecnyLabel.Location = new System.Drawing.Point(18, 12);
            obecnyLabel.Name     = "obecnyLabel";
            //
            // wyborLabel
            //
            wyborLabel.AutoSize = true;
            wyborLabel.Font     = new System.Drawing.Font("Segoe UI", 12F);
            wyborLabel.Location = new System.Drawing.Point(18, 45);
            wyborLabel.Name     = "wyborLabel";
            //
            // FormBlankiet
            //
            AcceptButton        = technicalOkButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode       = AutoScaleMode.Font;
            ClientSize          = new System.Drawing.Size(426, 370);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            Controls.Add(technicalOkButton);
            Controls.Add(blankietyDataGridView);
            Controls.Add(obecnyLabel);
            Controls.Add(wyborLabel);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview      = true;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormBlankiet";
            Text            = "Blankiet legitymacji";
            Load           += FormBlankiet_Load;
            KeyDown        += FormBlankiet_KeyDown;
            ((System.ComponentModel.ISupportInitialize)blankietyDataGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
