/*
 * Previews a person's current photo and replaces it with one picked from disk. The constructor
 * shows the existing file if a name is given, and the pick button remembers the chosen path in
 * plik and previews it. OK decodes that path again and re-encodes it as JPEG under a fresh name,
 * then closes with OK or Abort. Enter reaches OK through the hidden accept button, and Escape is
 * caught by the form-level KeyDown because KeyPreview is on.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Welvevia
{
    /// <summary>
    /// Shows a person's photo and takes a new one from an image file picked with an
    /// OpenFileDialog, saved as a JPEG under a new random name in Konfiguracja.ImgPath. OK leaves
    /// that name in info, Abort the reason of a failure; Cancel changes nothing. The caller stores
    /// the name and deletes the old file.
    /// </summary>
    public class FormZdjecie : Form_Base
    {
        /// <summary>
        /// Set only by okButton_Click: the new file name on OK or the exception message on Abort;
        /// it stays null when the dialog is cancelled.
        /// </summary>
        public string info;

        // ścieżka wybranego pliku, null dopóki nic nie wybrano
        private string plik;

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.ComponentModel.IContainer components;
        private PictureBox zdjeciePictureBox;
        private Button wybierzButton;
        private Label plikLabel;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;
        private Button technicalOkButton;

        // ── Konstruktor i zdarzenia ───────────────────────────────────────────────

        public FormZdjecie(string currFilename, string osoba)
        {
            this.StartPosition = FormStartPosition.CenterScreen;
            this.InitializeComponent();
            this.Text = "Zdjęcie: " + osoba;
            // A null or empty name leaves the picture box empty.
            if (!String.IsNullOrEmpty(currFilename))
                PokazZdjecie(Path.Combine(Konfiguracja.ImgPath, currFilename));
        }

        /// <summary>
        /// The bytes are read first so the file is not held open, as in Form_Main.LoadZdjecie. A
        /// missing or unreadable file clears the picture.
        /// </summary>
        private void PokazZdjecie(string path)
        {
            try
            {
                // The MemoryStream stays open on purpose, since GDI+ needs the source stream for
                // the life of an image made by Image.FromStream.
                zdjeciePictureBox.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(path)));
            }
            catch
            {
                zdjeciePictureBox.Image = null;
            }
        }

        private void wybierzButton_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = false;
                dialog.Title = "Wybierz plik ze zdjęciem";
                // The last filter admits any file; a non-image then shows no preview and fails on
                // OK with Abort.
                dialog.Filter = "Pliki graficzne (*.jpg;*.jpeg;*.png;*.bmp;*.gif)|*.jpg;*.jpeg;*.png;*.bmp;*.gif|" +
                    "Wszystkie pliki (*.*)|*.*";
                // Cancelling the file dialog keeps any earlier choice in plik.
                if (dialog.ShowDialog() != DialogResult.OK)
                    return;
                plik = dialog.FileName;
                plikLabel.Text = plik;
                // plik is kept even if the preview fails, so OK will still try the file and report
                // the error.
                PokazZdjecie(plik);
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // Without a picked file OK only warns and the dialog stays open.
            if (plik == null)
            {
                MessageBox.Show("Nie wybrano pliku ze zdjęciem!", Text);
                return;
            }
            try
            {
                // The file is read again at OK time, so any format GDI+ can decode is converted by
                // Save into a JPEG.
                using (Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(plik))))
                {
                    // Only the bare name goes into info; the full path is rebuilt from ImgPath by
                    // whoever uses it.
                    string nazwa = SOC.GetRandomFileName(28, "jpg", Konfiguracja.ImgPath);
                    img.Save(Path.Combine(Konfiguracja.ImgPath, nazwa), ImageFormat.Jpeg);
                    info = nazwa;
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                info = ex.Message;
                this.DialogResult = DialogResult.Abort;
            }
            // Close runs after success and after failure alike, so the caller must check
            // DialogResult before reading info.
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

        private void FormZdjecie_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape gives the same result as Anuluj: Cancel, with info untouched.
            if (e.KeyCode == Keys.Escape)
            {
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
            zdjeciePictureBox = new PictureBox();
            wybierzButton = new Button();
            plikLabel = new Label();
            okButton = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton = new ReaLTaiizor.Controls.HopeRoundButton();
            technicalOkButton = new Button();
            ((System.ComponentModel.ISupportInitialize)zdjeciePictureBox).BeginInit();
            SuspendLayout();
            //
            // zdjeciePictureBox
            //
            zdjeciePictureBox.BorderStyle = BorderStyle.FixedSingle;
            zdjeciePictureBox.Location = new Point(20, 20);
            zdjeciePictureBox.Name = "zdjeciePictureBox";
            zdjeciePictureBox.Size = new Size(240, 300);
            zdjeciePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            zdjeciePictureBox.TabStop = false;
            //
            // plikLabel
            //
            plikLabel.Font = new Font("Segoe UI", 10F);
            plikLabel.Location = new Point(280, 20);
            plikLabel.Name = "plikLabel";
            plikLabel.Size = new Size(300, 60);
            plikLabel.Text = "Nie wybrano nowego zdjęcia";
            //
            // wybierzButton
            //
            wybierzButton.Font = new Font("Segoe UI", 10F);
            wybierzButton.Location = new Point(280, 85);
            wybierzButton.Name = "wybierzButton";
            wybierzButton.Size = new Size(140, 32);
            wybierzButton.TabIndex = 0;
            wybierzButton.Text = "Wybierz plik...";
            wybierzButton.UseVisualStyleBackColor = true;
            wybierzButton.Click += new EventHandler(wybierzButton_Click);
            //
            // okButton
            //
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.BorderColor = Color.FromArgb(220, 223, 230);
            okButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Cursor = Cursors.Hand;
            okButton.DangerColor = Color.FromArgb(245, 108, 108);
            okButton.DefaultColor = Color.FromArgb(255, 255, 255);
            okButton.Font = new Font("Segoe UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            okButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            okButton.InfoColor = Color.FromArgb(144, 147, 153);
            okButton.Location = new Point(432, 263);
            okButton.Name = "okButton";
            okButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            okButton.Size = new Size(148, 57);
            okButton.SuccessColor = Color.FromArgb(103, 194, 58);
            okButton.TabIndex = 2;
            okButton.Text = "OK";
            okButton.TextColor = Color.White;
            okButton.WarningColor = Color.FromArgb(230, 162, 60);
            okButton.Click += new EventHandler(okButton_Click);
            //
            // anulujButton
            //
            anulujButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            anulujButton.BorderColor = Color.FromArgb(220, 223, 230);
            anulujButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            anulujButton.Cursor = Cursors.Hand;
            anulujButton.DangerColor = Color.FromArgb(245, 108, 108);
            anulujButton.DefaultColor = Color.FromArgb(255, 255, 255);
            anulujButton.Font = new Font("Segoe UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            anulujButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            anulujButton.InfoColor = Color.FromArgb(144, 147, 153);
            anulujButton.Location = new Point(313, 279);
            anulujButton.Name = "anulujButton";
            anulujButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            anulujButton.Size = new Size(115, 41);
            anulujButton.SuccessColor = Color.FromArgb(103, 194, 58);
            anulujButton.TabIndex = 3;
            anulujButton.Text = "Anuluj";
            anulujButton.TextColor = Color.White;
            anulujButton.WarningColor = Color.FromArgb(230, 162, 60);
            anulujButton.Click += new EventHandler(anulujButton_Click);
            //
            // technicalOkButton (pod okButton)
            //
            technicalOkButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            technicalOkButton.Location = new Point(480, 273);
            technicalOkButton.Name = "technicalOkButton";
            technicalOkButton.Size = new Size(47, 36);
            technicalOkButton.TabIndex = 4;
            technicalOkButton.Text = "ok";
            technicalOkButton.UseVisualStyleBackColor = true;
            technicalOkButton.Click += new EventHandler(technicalOkButton_Click);
            //
            // FormZdjecie
            //
            AcceptButton = technicalOkButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(600, 340);
            Controls.Add(zdjeciePictureBox);
            Controls.Add(plikLabel);
            Controls.Add(wybierzButton);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            Controls.Add(technicalOkButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormZdjecie";
            KeyDown += new KeyEventHandler(FormZdjecie_KeyDown);
            ((System.ComponentModel.ISupportInitialize)zdjeciePictureBox).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
