/*
 * Checks that the card printer named in Konfiguracja is installed, then prints a PrintDocument
 * whose PrintPage handler draws the teacher-card reverse through FormDrukuj, one per page, until
 * the count is reached. liczba and wydrukowane are the state shared by okButton_Click and
 * PrintPageRewers: the click sets both before Print and the handler counts up until it stops. With
 * poAwersie the count is fixed at 1 and the count box is hidden.
 */
using System.Drawing;
using System.Linq;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Welvevia
{
    /// <summary>
    /// Prints the reverse of a teacher's card, the school's name as FormDrukuj draws it on the
    /// second page, on the card printer. After the front of a card was printed on a one-sided
    /// printer (true) it prints once, when the card has been turned over; otherwise it prints on
    /// as many blanks as asked for.
    /// </summary>
    public class FormPredrukRewersow : Form_Base
    {
        /// <summary>
        /// Fixed at construction; it decides the label text, the count box's visibility and whether
        /// the count is 1.
        /// </summary>
        private readonly bool poAwersie;
        private int liczba;
        /// <summary>
        /// Pages printed so far in the current run; reset to 0 before each Print so a second run
        /// starts again.
        /// </summary>
        private int wydrukowane;

        // ── Kontrolki wizualne ────────────────────────────────────────────────────

        private System.ComponentModel.IContainer components;
        private Label infoLabel;
        private NumericUpDown liczbaNumericUpDown;
        private ReaLTaiizor.Controls.HopeRoundButton okButton;
        private ReaLTaiizor.Controls.HopeRoundButton anulujButton;
        private Button technicalOkButton;

        // ── Konstruktor i zdarzenia formularza ────────────────────────────────────

        public FormPredrukRewersow() : this(false)
        {
        }

        public FormPredrukRewersow(bool poAwersie)
        {
            this.poAwersie = poAwersie;
            StartPosition = FormStartPosition.CenterScreen;
            InitializeComponent();
            if (poAwersie)
            {
                infoLabel.Text = "Odwróć wydrukowaną legitymację w drukarce i naciśnij Drukuj, aby wydrukować rewers (nazwę szkoły).";
                liczbaNumericUpDown.Visible = false;
            }
        }

        private void okButton_Click(object sender, System.EventArgs e)
        {
            string drukarka = Konfiguracja.getString("drukarka legitymacji");
            // An empty setting is refused as well as a name that is not among the installed
            // printers.
            if (string.IsNullOrEmpty(drukarka) || !PrinterSettings.InstalledPrinters.Cast<string>().Contains(drukarka))
            {
                MessageBox.Show("Brak w systemie drukarki " + drukarka + " lub jest ona niepoprawna. Wybierz drukarkę w menu Konfiguracja i ponów próbę", Text);
                return;
            }
            // The count box is limited to 1..500, so liczba is always in that range.
            liczba = poAwersie ? 1 : System.Convert.ToInt32(liczbaNumericUpDown.Value);
            wydrukowane = 0;
            PrintDocument pd = new PrintDocument();
            pd.PrinterSettings.PrinterName = drukarka;
            pd.DocumentName = "Welvevia: rewersy legitymacji";
            pd.PrintPage += PrintPageRewers;
            pd.Print();
            // The form closes with OK once Print returns, without looking at what the printer did.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// One reverse a page. A teacher's card always shows the school's name in capitals, as
        /// FormDrukuj prepares it.
        /// </summary>
        private void PrintPageRewers(object sender, PrintPageEventArgs e)
        {
            e.Graphics.PageUnit = GraphicsUnit.Point; // RewersNauczyciela draws its millimetres in points
            FormDrukuj.Offsety(out float px, out float py);
            // A null NazwaPelna passes through as null instead of throwing.
            FormDrukuj.RewersNauczyciela(e.Graphics, Konfiguracja.NazwaPelna?.ToUpper(), px, py);
            // Example with liczba 3: after pages one and two the counter is 1 and 2, both below 3,
            // so more pages follow; after page three it is 3, HasMorePages is false and printing
            // stops.
            e.HasMorePages = ++wydrukowane < liczba;
        }

        /// <summary>
        /// technicalOkButton is the form's AcceptButton, so Enter prints through the same path as
        /// Drukuj.
        /// </summary>
        private void technicalOkButton_Click(object sender, System.EventArgs e)
        {
            okButton_Click(sender, e);
        }

        private void anulujButton_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FormPredrukRewersow_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape gives the same Cancel result as Anuluj; KeyPreview lets the form see the key
            // before the focused control.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        // ── Dispose ───────────────────────────────────────────────────────────────

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        // ── Kod generowany przez projektanta ──────────────────────────────────────

        private void InitializeComponent()
        {
            infoLabel           = new Label();
            liczbaNumericUpDown = new NumericUpDown();
            okButton            = new ReaLTaiizor.Controls.HopeRoundButton();
            anulujButton        = new ReaLTaiizor.Controls.HopeRoundButton();
            technicalOkButton   = new Button();
            ((System.ComponentModel.ISupportInitialize)liczbaNumericUpDown).BeginInit();
            SuspendLayout();
            //
            // infoLabel
            //
            infoLabel.Font     = new Font("Segoe UI", 12F);
            infoLabel.Location = new Point(20, 20);
            infoLabel.Name     = "infoLabel";
            infoLabel.Size     = new Size(400, 60);
            infoLabel.TabIndex = 0;
            infoLabel.Text     = "Liczba blankietów, na których wydrukować rewers (nazwę szkoły)";
            //
            // liczbaNumericUpDown
            //
            liczbaNumericUpDown.Font     = new Font("Segoe UI", 13.8F);
            liczbaNumericUpDown.Location = new Point(24, 90);
            liczbaNumericUpDown.Maximum  = 500;
            liczbaNumericUpDown.Minimum  = 1;
            liczbaNumericUpDown.Name     = "liczbaNumericUpDown";
            liczbaNumericUpDown.Size     = new Size(141, 32);
            liczbaNumericUpDown.TabIndex = 1;
            liczbaNumericUpDown.Value    = 1;
            //
            // okButton
            //
            okButton.Anchor      = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.BorderColor = Color.FromArgb(220, 223, 230);
            okButton.ButtonType  = ReaLTaiizor.Util.HopeButtonType.Primary;
            okButton.Cursor      = Cursors.Hand;
            okButton.DangerColor   = Color.FromArgb(245, 108, 108);
            okButton.DefaultColor  = Color.FromArgb(255, 255, 255);
            okButton.Font          = new Font("Segoe UI", 10.8F);
            okButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            okButton.InfoColor     = Color.FromArgb(144, 147, 153);
            okButton.Location      = new Point(272, 140);
            okButton.Name          = "okButton";
            okButton.PrimaryColor  = Color.FromArgb(56, 52, 52);
            okButton.Size          = new Size(148, 57);
            okButton.SuccessColor   = Color.FromArgb(103, 194, 58);
            okButton.TabIndex      = 2;
            okButton.Text          = "Drukuj";
            okButton.TextColor     = Color.White;
            okButton.WarningColor  = Color.FromArgb(230, 162, 60);
            okButton.Click         += new System.EventHandler(okButton_Click);
            //
            // anulujButton
            //
            anulujButton.Anchor      = AnchorStyles.Bottom | AnchorStyles.Right;
            anulujButton.BorderColor = Color.FromArgb(220, 223, 230);
            anulujButton.ButtonType  = ReaLTaiizor.Util.HopeButtonType.Primary;
            anulujButton.Cursor      = Cursors.Hand;
            anulujButton.DangerColor   = Color.FromArgb(245, 108, 108);
            anulujButton.DefaultColor  = Color.FromArgb(255, 255, 255);
            anulujButton.Font          = new Font("Segoe UI", 10.8F);
            anulujButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            anulujButton.InfoColor     = Color.FromArgb(144, 147, 153);
            anulujButton.Location      = new Point(153, 156);
            anulujButton.Name          = "anulujButton";
            anulujButton.PrimaryColor  = Color.FromArgb(56, 52, 52);
            anulujButton.Size          = new Size(115, 41);
            anulujButton.SuccessColor   = Color.FromArgb(103, 194, 58);
            anulujButton.TabIndex      = 3;
            anulujButton.Text          = "Anuluj";
            anulujButton.TextColor     = Color.White;
            anulujButton.WarningColor  = Color.FromArgb(230, 162, 60);
            anulujButton.Click         += new System.EventHandler(anulujButton_Click);
            //
            // technicalOkButton
            //
            technicalOkButton.Anchor   = AnchorStyles.Bottom | AnchorStyles.Right;
            technicalOkButton.Location = new Point(326, 156);
            technicalOkButton.Name     = "technicalOkButton";
            technicalOkButton.Size     = new Size(47, 36);
            technicalOkButton.TabIndex = 4;
            technicalOkButton.Text     = "ok";
            technicalOkButton.UseVisualStyleBackColor = true;
            technicalOkButton.Click    += new System.EventHandler(technicalOkButton_Click);
            //
            // FormPredrukRewersow
            //
            AcceptButton  = technicalOkButton;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize    = new Size(440, 210);
            Controls.Add(infoLabel);
            Controls.Add(liczbaNumericUpDown);
            Controls.Add(okButton);
            Controls.Add(anulujButton);
            Controls.Add(technicalOkButton);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            KeyPreview      = true;
            MaximizeBox     = false;
            MinimizeBox     = false;
            Name            = "FormPredrukRewersow";
            Text            = "Predruk rewersów legitymacji nauczyciela";
            KeyDown         += new KeyEventHandler(FormPredrukRewersow_KeyDown);
            ((System.ComponentModel.ISupportInitialize)liczbaNumericUpDown).EndInit();
            ResumeLayout(false);
        }
    }
}
