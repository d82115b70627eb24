/*
 * Dialog that lists hologram pools from the SQLite database and returns the expiry date of the row
 * the user picks. Load fills a DataTable through an adapter on the form's connection, binds it to
 * the grid and shows only the expiry and available-count columns. OK, Enter and double-click all
 * set DialogResult to OK. FormClosing then asks for confirmation and copies the selected row's
 * expiry into pula, while Cancel and Escape close without a question. RowPostPaint draws a frame
 * around the selected row.
 */
namespace Welvevia
{
    public class FormPrzedluz : Form_Base
    {
        // ── Dane ──────────────────────────────────────────────────────────────────

        private System.Data.SQLite.SQLiteDataAdapter hologramyAdapter;
        private System.Windows.Forms.BindingSource   hologramyBinder
            = new System.Windows.Forms.BindingSource();
        /// <summary>
        /// Created with the form and not opened here; the adapter's Fill opens and closes it as
        /// needed.
        /// </summary>
        private System.Data.SQLite.SQLiteConnection  connection
            = new System.Data.SQLite.SQLiteConnection(Konfiguracja.DbConnectionString);

        // ── Wynik ─────────────────────────────────────────────────────────────────

        public System.DateTime pula;

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.ComponentModel.IContainer components;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;
        private System.Windows.Forms.Button           technicalOkButton;
        private ReaLTaiizor.Controls.PoisonDataGridView hologramyDataGridView;
        private System.Windows.Forms.Label wybierzPuleLabel;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormPrzedluz()
        {
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.InitializeComponent();
        }

        private void FormPrzedluz_Load(object sender, System.EventArgs e)
        {
            hologramyAdapter = new System.Data.SQLite.SQLiteDataAdapter(
                Konfiguracja.GetFillQuery(QueryTarget.PrzedlozGrid, false),
                connection);
            System.Data.DataTable hologramyTable = new System.Data.DataTable();
            // The query text comes from Konfiguracja; its result must contain columns named
            // exactly as used below, or the column indexers return null and Load throws.
            hologramyAdapter.Fill(hologramyTable);
            hologramyBinder.DataSource   = hologramyTable;
            hologramyDataGridView.DataSource = hologramyBinder;

            foreach (System.Windows.Forms.DataGridViewColumn col in hologramyDataGridView.Columns)
                col.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;

            // All columns start hidden so that only the two named below are shown, whatever else
            // the query returns.
            foreach (System.Windows.Forms.DataGridViewColumn col in hologramyDataGridView.Columns)
                col.Visible = false;

            hologramyDataGridView.Columns["Data ważności"].Visible                  = true;
            hologramyDataGridView.Columns["Data ważności"].DefaultCellStyle.Format  = "dd.MM.yyy";
            hologramyDataGridView.Columns["Data ważności"].AutoSizeMode             =
                System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            hologramyDataGridView.Columns["Dostępnych szt."].Visible                = true;
            hologramyDataGridView.Columns["Dostępnych szt."].AutoSizeMode           =
                System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;

            foreach (System.Windows.Forms.DataGridViewColumn col in hologramyDataGridView.Columns)
                col.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;

            // Runs once over the rows present right after the fill.
            foreach (System.Windows.Forms.DataGridViewRow row in hologramyDataGridView.Rows)
            {
                row.HeaderCell.Style.SelectionBackColor = Konfiguracja.GetColor(Kolor.ButtonEnabled);
                row.HeaderCell.Style.BackColor          = System.Drawing.Color.White;
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal dialog closes it, so FormClosing still runs and can
        /// veto; the double-click and Enter paths also reach here.
        /// </summary>
        private void okButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void anulujButton_Click(object sender, System.EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void technicalOkButton_Click(object sender, System.EventArgs e)
        {
            this.okButton_Click(sender, e);
        }

        private void FormPrzedluz_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        private void FormPrzedluz_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                if (System.Windows.Forms.MessageBox.Show("Na pewno przedłużyć?", this.Text,
                        System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        // With no selected row, SelectedRows[0] throws. The catch then shows the
                        // failure message and keeps the form open, as it does for a cell value
                        // that cannot convert to a date.
                        pula = System.Convert.ToDateTime(
                            hologramyDataGridView.SelectedRows[0].Cells["Data ważności"].Value);
                    }
                    catch
                    {
                        System.Windows.Forms.MessageBox.Show("Nie udało się przedłużyć!", this.Text);
                        e.Cancel = true;
                    }
                }
                else
                {
                    // Answering No keeps the dialog open with the selection unchanged.
                    e.Cancel = true;
                }
            }
        }

        private void hologramyDataGridView_RowPostPaint(object sender, System.Windows.Forms.DataGridViewRowPostPaintEventArgs e)
        {
            // DefaultCellStyle gives selected cells a white background and black text, so this
            // frame is the only mark of the selected row inside the cells.
            if (hologramyDataGridView.Rows[e.RowIndex].Selected)
            {
                using (System.Drawing.Pen pen = new System.Drawing.Pen(Konfiguracja.GetColor(Kolor.ButtonEnabled)))
                {
                    int penWidth = 4;
                    pen.Width    = penWidth;
                    // The pen straddles the rectangle's edges, so insetting by half the width
                    // keeps the stroke inside the row. A 300 by 24 row gets a rectangle at offset
                    // 2,2 sized 296 by 20, and the 4 pixel stroke covers exactly 0 to 300
                    // horizontally.
                    int rectX    = e.RowBounds.Left  + penWidth / 2;
                    int rectY    = e.RowBounds.Top   + penWidth / 2;
                    int rectW    = e.RowBounds.Width  - penWidth;
                    int rectH    = e.RowBounds.Height - penWidth;
                    e.Graphics.DrawRectangle(pen, rectX, rectY, rectW, rectH);
                }
            }
        }

        /// <summary>
        /// Double-clicking any cell accepts the dialog through the same confirmation in
        /// FormClosing.
        /// </summary>
        private void hologramyDataGridView_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            this.okButton_Click(sender, e);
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
            this.okButton               = new ReaLTaiizor.Controls.HopeRoundButton();
            this.anulujButton           = new ReaLTaiizor.Controls.HopeRoundButton();
            this.technicalOkButton      = new System.Windows.Forms.Button();
            this.hologramyDataGridView  = new ReaLTaiizor.Controls.PoisonDataGridView();
            this.wybierzPuleLabel       = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.hologramyDataGridView)).BeginInit();
            this.SuspendLayout();
            //
            // okButton
            //
            this.okButton.Anchor          = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.BorderColor     = System.Drawing.Color.FromArgb(220, 223, 230);
            this.okButton.ButtonType      = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.okButton.Cursor          = System.Windows.Forms.Cursors.Hand;
            this.okButton.DangerColor     = System.Drawing.Color.FromArgb(245, 108, 108);
            this.okButton.DefaultColor    = System.Drawing.Color.FromArgb(255, 255, 255);
            this.okButton.Font            = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.okButton.HoverTextColor  = System.Drawing.Color.FromArgb(48, 49, 51);
            this.okButton.InfoColor       = System.Drawing.Color.FromArgb(144, 147, 153);
            this.okButton.Location        = new System.Drawing.Point(257, 266);
            this.okButton.Margin          = new System.Windows.Forms.Padding(2);
            this.okButton.Name            = "okButton";
            this.okButton.PrimaryColor    = System.Drawing.Color.FromArgb(56, 52, 52);
            this.okButton.Size            = new System.Drawing.Size(149, 58);
            this.okButton.SuccessColor    = System.Drawing.Color.FromArgb(103, 194, 58);
            this.okButton.TabIndex        = 164;
            this.okButton.Text            = "OK";
            this.okButton.TextColor       = System.Drawing.Color.White;
            this.okButton.WarningColor    = System.Drawing.Color.FromArgb(230, 162, 60);
            this.okButton.Click           += new System.EventHandler(this.okButton_Click);
            //
            // anulujButton
            //
            this.anulujButton.Anchor      = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.anulujButton.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            this.anulujButton.ButtonType  = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.anulujButton.Cursor      = System.Windows.Forms.Cursors.Hand;
            this.anulujButton.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            this.anulujButton.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.anulujButton.Font        = new System.Drawing.Font("Segoe UI", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.anulujButton.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.anulujButton.InfoColor   = System.Drawing.Color.FromArgb(144, 147, 153);
            this.anulujButton.Location    = new System.Drawing.Point(138, 285);
            this.anulujButton.Margin      = new System.Windows.Forms.Padding(2);
            this.anulujButton.Name        = "anulujButton";
            this.anulujButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            this.anulujButton.Size        = new System.Drawing.Size(115, 40);
            this.anulujButton.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.anulujButton.TabIndex    = 165;
            this.anulujButton.Text        = "Anuluj";
            this.anulujButton.TextColor   = System.Drawing.Color.White;
            this.anulujButton.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            this.anulujButton.Click       += new System.EventHandler(this.anulujButton_Click);
            //
            // technicalOkButton
            //
            this.technicalOkButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.technicalOkButton.Location  = new System.Drawing.Point(327, 273);
            this.technicalOkButton.Margin    = new System.Windows.Forms.Padding(2);
            this.technicalOkButton.Name      = "technicalOkButton";
            this.technicalOkButton.Size      = new System.Drawing.Size(47, 37);
            this.technicalOkButton.TabIndex  = 166;
            this.technicalOkButton.Text      = "ok";
            this.technicalOkButton.UseVisualStyleBackColor = true;
            this.technicalOkButton.Click    += new System.EventHandler(this.technicalOkButton_Click);
            //
            // hologramyDataGridView
            //
            this.hologramyDataGridView.AllowUserToAddRows    = false;
            this.hologramyDataGridView.AllowUserToDeleteRows = false;
            this.hologramyDataGridView.AllowUserToResizeRows = false;
            this.hologramyDataGridView.Anchor                = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.hologramyDataGridView.BackgroundColor       = System.Drawing.Color.FromArgb(255, 255, 255);
            this.hologramyDataGridView.BorderStyle           = System.Windows.Forms.BorderStyle.None;
            this.hologramyDataGridView.CellBorderStyle       = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.hologramyDataGridView.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.hologramyDataGridView.ColumnHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                Alignment          = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor          = System.Drawing.Color.FromArgb(56, 52, 52),
                Font               = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238))),
                ForeColor          = System.Drawing.Color.FromArgb(255, 255, 255),
                SelectionBackColor = System.Drawing.Color.FromArgb(56, 52, 52),
                SelectionForeColor = System.Drawing.Color.White,
                WrapMode           = System.Windows.Forms.DataGridViewTriState.True
            };
            this.hologramyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.hologramyDataGridView.DefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                Alignment          = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor          = System.Drawing.Color.FromArgb(255, 255, 255),
                Font               = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor          = System.Drawing.Color.Black,
                SelectionBackColor = System.Drawing.Color.White,
                SelectionForeColor = System.Drawing.Color.Black,
                WrapMode           = System.Windows.Forms.DataGridViewTriState.False
            };
            this.hologramyDataGridView.EnableHeadersVisualStyles = false;
            this.hologramyDataGridView.Font  = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.hologramyDataGridView.GridColor = System.Drawing.Color.WhiteSmoke;
            this.hologramyDataGridView.Location  = new System.Drawing.Point(43, 51);
            this.hologramyDataGridView.Margin    = new System.Windows.Forms.Padding(2);
            this.hologramyDataGridView.MultiSelect  = false;
            this.hologramyDataGridView.Name         = "hologramyDataGridView";
            this.hologramyDataGridView.ReadOnly     = true;
            this.hologramyDataGridView.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.hologramyDataGridView.RowHeadersDefaultCellStyle = new System.Windows.Forms.DataGridViewCellStyle()
            {
                Alignment          = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft,
                BackColor          = System.Drawing.Color.FromArgb(56, 52, 52),
                Font               = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel),
                ForeColor          = System.Drawing.Color.FromArgb(255, 255, 255),
                SelectionBackColor = System.Drawing.Color.FromArgb(56, 52, 52),
                SelectionForeColor = System.Drawing.Color.FromArgb(17, 17, 17),
                WrapMode           = System.Windows.Forms.DataGridViewTriState.True
            };
            this.hologramyDataGridView.RowHeadersWidth             = 30;
            this.hologramyDataGridView.RowHeadersWidthSizeMode     = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.hologramyDataGridView.RowTemplate.Height          = 24;
            this.hologramyDataGridView.SelectionMode               = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.hologramyDataGridView.Size                        = new System.Drawing.Size(314, 171);
            this.hologramyDataGridView.StandardTab                 = true;
            this.hologramyDataGridView.TabIndex                    = 163;
            this.hologramyDataGridView.CellDoubleClick        += new System.Windows.Forms.DataGridViewCellEventHandler(this.hologramyDataGridView_CellDoubleClick);
            this.hologramyDataGridView.RowPostPaint           += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.hologramyDataGridView_RowPostPaint);
            //
            // wybierzPuleLabel
            //
            this.wybierzPuleLabel.AutoSize  = true;
            this.wybierzPuleLabel.Font      = new System.Drawing.Font("Segoe UI", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.wybierzPuleLabel.Location  = new System.Drawing.Point(38, 15);
            this.wybierzPuleLabel.Margin    = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.wybierzPuleLabel.Name      = "wybierzPuleLabel";
            this.wybierzPuleLabel.Size      = new System.Drawing.Size(235, 25);
            this.wybierzPuleLabel.TabIndex  = 167;
            this.wybierzPuleLabel.Text      = "Wybierz pulę hologramów";
            //
            // FormPrzedluz
            //
            this.AcceptButton       = this.technicalOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode      = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize         = new System.Drawing.Size(416, 334);
            this.Controls.Add(this.wybierzPuleLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.anulujButton);
            this.Controls.Add(this.technicalOkButton);
            this.Controls.Add(this.hologramyDataGridView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview      = true;
            this.MaximizeBox     = false;
            this.MinimizeBox     = false;
            this.Name            = "FormPrzedluz";
            this.Text            = "Przedłuż ważność";
            this.FormClosing     += new System.Windows.Forms.FormClosingEventHandler(this.FormPrzedluz_FormClosing);
            this.Load            += new System.EventHandler(this.FormPrzedluz_Load);
            this.KeyDown         += new System.Windows.Forms.KeyEventHandler(this.FormPrzedluz_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.hologramyDataGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
