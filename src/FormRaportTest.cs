/*
 * Shows every blank of one type in a read-only grid, ordered by pool, with its state and the card
 * it was issued to, and highlights the blank of the card row passed in. The constructor reads the
 * type and that blank's id from the row before the form loads. The Load handler then runs one
 * query, binds the result to the grid and marks the row whose hidden id matches.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;

namespace Welvevia
{
    /// <summary>
    /// Report of the blanks of one type: every pool with its blanks, each free or issued and to
    /// which card. The blank of the card in legitRow is marked and made current.
    /// </summary>
    public class FormRaportTest : Form_Base
    {
        private readonly string typ;
        private readonly object blankietId;

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.PoisonDataGridView raportDataGridView;
        private Label tytulLabel;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormRaportTest(DataGridViewRow legitRow, string rodzaj)
        {
            StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
            typ = rodzaj;
            // Kept as the raw cell value because the Load loop compares it with object Equals,
            // which matches only a value of the same boxed type and number.
            blankietId = legitRow.Cells["blankiet_id"].Value;
            // When GetBlankietOpis returns null, the title falls back to the raw type string.
            tytulLabel.Text = "Blankiety: " + (Konfiguracja.GetBlankietOpis(Konfiguracja.BlankietFromString(rodzaj), true) ?? rodzaj);
        }

        private void FormRaportTest_Load(object sender, EventArgs e)
        {
            var table = new DataTable();
            // The inner join keeps only blanks whose pool has this type, and the left joins keep
            // free blanks too. For those, the Legitymacja text is null because SQLite's || yields
            // null with a null operand. ifnull keeps a missing producer from nulling the whole
            // Pula label.
            using (var adapter = new SQLiteDataAdapter("select pb.partia || ' (' || ifnull(pb.producent, '') || ', ' || date(pb.created) || ')' as 'Pula', b.nr as 'Nr blankietu'," +
                " case when b.wydany is null then 'wolny' else 'wydany ' || strftime('%d.%m.%Y', b.wydany) end as 'Stan'," +
                " l.nr_legit || ' - ' || ld.imie || ' ' || ld.nazwisko as 'Legitymacja', b.id from blankiety b join pule_blankietow pb on b.pula_id = pb.id" +
                " left join legitymacje l on b.legit_id = l.id left join legitymacje_details ld on ld.legit_id = l.id where pb.rodzaj = @rodzaj order by pb.id, b.id", Konfiguracja.DbConnectionString))
            {
                adapter.SelectCommand.Parameters.AddWithValue("@rodzaj", typ);
                adapter.Fill(table);
            }
            raportDataGridView.DataSource = table;
            // The id column stays in the table only so the loop below can match the blank.
            raportDataGridView.Columns["id"].Visible = false;
            foreach (DataGridViewRow row in raportDataGridView.Rows)
            {
                if (!Equals(row.Cells["id"].Value, blankietId))
                    continue;
                // Setting the selection colours as well keeps the highlight unchanged when the row
                // is selected.
                row.DefaultCellStyle.BackColor = row.DefaultCellStyle.SelectionBackColor = Konfiguracja.GetColor(Kolor.selectedRow);
                row.DefaultCellStyle.ForeColor = row.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
                // The loop does not stop, so if several rows matched, the last would be current.
                raportDataGridView.CurrentCell = row.Cells["Pula"];
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        // ── Kod generowany przez projektanta ──────────────────────────────────────

        private void InitializeComponent()
        {
            okButton           = new ReaLTaiizor.Controls.HopeRoundButton();
            raportDataGridView = new ReaLTaiizor.Controls.PoisonDataGridView();
            tytulLabel         = new Label();
            ((System.ComponentModel.ISupportInitialize)raportDataGridView).BeginInit();
            SuspendLayout();
            //
            // okButton
            //
            okButton.Anchor       = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.ButtonType   = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Cursor       = Cursors.Hand;
            okButton.Font         = new System.Drawing.Font("Segoe UI", 10.8F);
            okButton.Location     = new System.Drawing.Point(591, 420);
            okButton.Name         = "okButton";
            okButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            okButton.Size         = new System.Drawing.Size(149, 58);
            okButton.TabIndex     = 1;
            okButton.Text         = "Zamknij";
            okButton.TextColor    = System.Drawing.Color.White;
            okButton.Click       += okButton_Click;
            //
            // raportDataGridView
            //
            raportDataGridView.AllowUserToAddRows    = false;
            raportDataGridView.AllowUserToDeleteRows = false;
            raportDataGridView.AllowUserToResizeRows = false;
            raportDataGridView.Anchor                = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            raportDataGridView.AutoSizeColumnsMode   = DataGridViewAutoSizeColumnsMode.Fill;
            raportDataGridView.BackgroundColor       = System.Drawing.Color.White;
            raportDataGridView.Location              = new System.Drawing.Point(20, 50);
            raportDataGridView.Name                  = "raportDataGridView";
            raportDataGridView.ReadOnly              = true;
            raportDataGridView.RowHeadersWidth       = 30;
            raportDataGridView.SelectionMode         = DataGridViewSelectionMode.FullRowSelect;
            raportDataGridView.Size                  = new System.Drawing.Size(720, 355);
            raportDataGridView.TabIndex              = 0;
            //
            // tytulLabel
            //
            tytulLabel.AutoSize = true;
            tytulLabel.Font     = new System.Drawing.Font("Segoe UI", 13.8F);
            tytulLabel.Location = new System.Drawing.Point(18, 12);
            tytulLabel.Name     = "tytulLabel";
            //
            // FormRaportTest
            //
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode       = AutoScaleMode.Font;
            ClientSize          = new System.Drawing.Size(760, 490);
            Controls.Add(okButton);
            Controls.Add(raportDataGridView);
            Controls.Add(tytulLabel);
            KeyPreview          = true;
            MinimizeBox         = false;
            Name                = "FormRaportTest";
            Text                = "Raport blankietów";
            Load               += FormRaportTest_Load;
            KeyDown            += (s, e) => { if (e.KeyCode == Keys.Escape) Close(); };
            ((System.ComponentModel.ISupportInitialize)raportDataGridView).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
