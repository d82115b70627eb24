/*
 * Imports people from a data file by running an external command-line tool, and shows that tool's
 * output in the dialog. On load, the form closes with Abort if the tool is missing. Otherwise it
 * fills the card-type list from the BlankietType values that have a description, and restores the
 * option controls from Konfiguracja. FormClosing writes those options back. Import asks for a data
 * file and a photo folder, builds a quoted argument string, runs the tool synchronously, and shows
 * its standard output and error side by side. dataModified turns true after a run that exits with
 * code 0.
 */
using ReaLTaiizor;
using ReaLTaiizor.Controls;
using ReaLTaiizor.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Welvevia
{
    public class FormImportDanych : Form_Base
    {
        /// <summary>
        /// A relative path, so File.Exists in the Load handler checks it against the current
        /// working directory.
        /// </summary>
        private string importEXE = "import_osob.exe";
        /// <summary>
        /// Parallel to the list box items: entry i is the enum name of the description at list
        /// index i.
        /// </summary>
        private List<string> blankietyName = new List<string>();

        /// <summary>
        /// Read by the caller after the dialog closes; a failed run never resets it, so an earlier
        /// successful run still counts.
        /// </summary>
        public bool dataModified;

        private IContainer components;
        private HopeRoundButton okButton;
        private HopeRoundButton anulujButton;
        private Button hiddenOK;
        private CheckBox checkBoxIgnoreMissing;
        private ListBox BlankietylistBox;
        private HopeRoundButton importButton;
        private TextBox stdouttextBox;
        private TextBox stderrTextBox;
        private TableLayoutPanel tableLayoutPanel;
        private CheckBox legitkiCheckBox;
        private Panel dataPanel;
        private DateTimePicker innaDataDateTimePicker;
        private Label trybDatyLabel;
        private Label typLegitymacjiLabel;
        private RadioButton rbOther;
        private RadioButton rbPrint;
        private RadioButton rbNow;
        private RadioButton rbFile;

        public FormImportDanych()
        {
            StartPosition = FormStartPosition.CenterScreen;
            this.InitializeComponent();
        }

        private void FormImportDanych_Load(object sender, EventArgs e)
        {
            // Abort lets the caller tell a missing tool apart from a plain Cancel.
            if (!File.Exists(importEXE))
            {
                DialogResult = DialogResult.Abort;
                Close();
                return;
            }

            // Types with an empty description are skipped, so list indexes need not match enum
            // values.
            foreach (BlankietType typ in (BlankietType[])Enum.GetValues(typeof(BlankietType)))
            {
                string opis = Konfiguracja.GetBlankietOpis(typ, false);
                if (!String.IsNullOrEmpty(opis))
                {
                    BlankietylistBox.Items.Add(opis);
                    blankietyName.Add(typ.ToString());
                }
            }
            BlankietylistBox.SelectedItem = Konfiguracja.GetBlankietOpis(Konfiguracja.DefBlankiet, false);

            dataModified = false;

            // Checking a radio button unchecks its siblings in dataPanel, so the last stored true
            // wins. If all four stored values are false, none stays checked, and the import falls
            // through to "dataPliku".
            rbFile.Checked = Konfiguracja.getBool("import - rbFile");
            rbNow.Checked = Konfiguracja.getBool("import - rbNow");
            rbPrint.Checked = Konfiguracja.getBool("import - rbPrint");
            rbOther.Checked = Konfiguracja.getBool("import - rbOther");
            // CheckedChanged fires only when the stored value differs from the current one, which
            // updates dataPanel visibility.
            legitkiCheckBox.Checked = Konfiguracja.getBool("import - autolegit");
            checkBoxIgnoreMissing.Checked = Konfiguracja.getBool("import - ignoruj zdj");
        }

        private void FormImportDanych_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// hiddenOK is the AcceptButton, so Enter ends up here and closes with OK.
        /// </summary>
        private void hiddenOK_Click(object sender, EventArgs e)
        {
            this.okButton_Click(sender, e);
        }


        private void okButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void anulujButton_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Wraps a value in quotes for the Windows command-line parsing rules. Example: C:\dir\
        /// becomes "C:\dir\\" and a"b becomes "a\"b".
        /// </summary>
        private static string QuoteArg(string value)
        {
            if (value == null)
                value = "";

            StringBuilder sb = new StringBuilder();
            sb.Append('"');
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                }
                else if (ch == '"')
                {
                    // Backslashes before a quote are doubled, and one more escapes the quote
                    // itself; two backslashes and a quote give five backslashes and a quote.
                    sb.Append('\\', backslashes * 2 + 1);
                    sb.Append('"');
                    backslashes = 0;
                }
                else
                {
                    // Backslashes not followed by a quote are literal and stay as they are.
                    sb.Append('\\', backslashes);
                    sb.Append(ch);
                    backslashes = 0;
                }
            }
            // Trailing backslashes are doubled so the closing quote is not escaped.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        private void importButton_Click(object sender, EventArgs e)
        {
            OpenFileDialog plikCSV = new OpenFileDialog();
            plikCSV.Multiselect = false;
            plikCSV.Title = "Wybierz plik z danymi do importu";
            plikCSV.Filter = "Obsługiwane pliki danych (*.csv;*.xml;*.xls;*.xlsx)|*.csv;*.xml;*.xls;*.xlsx|" +
                 "Wszystkie pliki (*.*)|*.*";


            if (plikCSV.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            FolderBrowserDialog selectPicsDlg = new FolderBrowserDialog();
            selectPicsDlg.Description = "Wskaż folder ze zdjęciami importowanych osób";
            // The photo folder dialog starts in the data file's folder.
            selectPicsDlg.SelectedPath = Path.GetDirectoryName(plikCSV.FileName);

            if (selectPicsDlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            // The date token is either a keyword (dataDruku, dataPliku) or a yyyy-MM-dd date, such
            // as 2024-03-05 for rbOther. It is appended unquoted.
            string date = "";
            if (rbPrint.Checked)
                date = "dataDruku";
            else if (rbNow.Checked)
                date = DateTime.Today.ToString("yyyy-MM-dd");
            else if (rbOther.Checked)
                date = innaDataDateTimePicker.Value.ToString("yyyy-MM-dd");
            else
                date = "dataPliku";

            string parametry = "";
            parametry +=   " -db " + QuoteArg(Konfiguracja.DbSqlitePathfilename);
            parametry +=   " -img " + QuoteArg(Konfiguracja.ImgPath);
            parametry +=   " -f " + QuoteArg(plikCSV.FileName);
            parametry +=   " -src " + QuoteArg(selectPicsDlg.SelectedPath);
            // blankietyName is filled in the same loop as the list box, so the indexes match. With
            // no item selected (SelectedIndex -1) the person is asked to choose one.
            if (BlankietylistBox.SelectedIndex < 0)
            {
                MessageBox.Show("Wybierz typ legitymacji importowanych osób.", Text);
                return;
            }
            string blankiet = blankietyName[BlankietylistBox.SelectedIndex];
            // An enum name cannot contain spaces, so it is passed without QuoteArg.
            parametry +=   " -c " + blankiet;

            if (checkBoxIgnoreMissing.Checked) parametry += " --ignore_missing_photos";
            if (legitkiCheckBox.Checked)
            {
                parametry += " --create_id_cards";
                // -date is sent only with --create_id_cards, so the date mode is ignored when that
                // box is unchecked.
                parametry += " -date " + date;
            }

            using Process process = new Process();
            process.StartInfo.FileName = importEXE;
            process.StartInfo.Arguments = parametry;
            process.StartInfo.UseShellExecute = false;
            process.StartInfo.RedirectStandardOutput = true;
            process.StartInfo.RedirectStandardError = true;
            // The tool runs on the UI thread, and the dialog does not respond until both streams
            // reach their end.
            process.Start();
            // The error stream is read alongside, so a tool that fills it while its output is
            // still being read does not wait on a full pipe.
            var stderr = process.StandardError.ReadToEndAsync();
            stdouttextBox.Text = process.StandardOutput.ReadToEnd();
            stderrTextBox.Text = stderr.Result;
            process.WaitForExit();
            // Any nonzero exit code leaves dataModified unchanged; the output boxes still show
            // what the tool printed.
            if (process.ExitCode == 0)
            {
                dataModified = true;
            }


        }

        /// <summary>
        /// The date options apply only to card creation, so they are hidden and disabled together.
        /// </summary>
        private void legitkiCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            dataPanel.Visible = legitkiCheckBox.Checked;
            dataPanel.Enabled = legitkiCheckBox.Checked;
        }

        /// <summary>
        /// The picker is used only for the "other date" mode.
        /// </summary>
        private void rbOther_CheckedChanged(object sender, EventArgs e)
        {
            innaDataDateTimePicker.Enabled = rbOther.Checked;
        }

        /// <summary>
        /// Runs on every close path (OK, Cancel, Escape), so the choices persist to the next
        /// opening.
        /// </summary>
        private void FormImportDanych_FormClosing(object sender, FormClosingEventArgs e)
        {
            Konfiguracja.setval("import - autolegit", legitkiCheckBox.Checked);
            Konfiguracja.setval("import - ignoruj zdj", checkBoxIgnoreMissing.Checked);
            Konfiguracja.setval("import - rbFile", rbFile.Checked);
            Konfiguracja.setval("import - rbNow", rbNow.Checked);
            Konfiguracja.setval("import - rbPrint", rbPrint.Checked);
            Konfiguracja.setval("import - rbOther", rbOther.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets KeyPreview so the form's KeyDown handler sees Escape, and sets hiddenOK as the
        /// AcceptButton. The designer default checks rbFile and both checkboxes until Load
        /// overrides them.
        /// </summary>
        private void InitializeComponent()
        {
            this.okButton = new HopeRoundButton();
            this.anulujButton = new HopeRoundButton();
            this.hiddenOK = new Button();
            this.checkBoxIgnoreMissing = new CheckBox();
            this.BlankietylistBox = new ListBox();
            this.importButton = new HopeRoundButton();
            this.stdouttextBox = new TextBox();
            this.stderrTextBox = new TextBox();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.legitkiCheckBox = new CheckBox();
            this.dataPanel = new Panel();
            this.rbOther = new RadioButton();
            this.rbPrint = new RadioButton();
            this.rbNow = new RadioButton();
            this.rbFile = new RadioButton();
            this.innaDataDateTimePicker = new DateTimePicker();
            this.trybDatyLabel = new Label();
            this.typLegitymacjiLabel = new Label();
            this.tableLayoutPanel.SuspendLayout();
            this.dataPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.BorderColor = Color.FromArgb(220, 223, 230);
            this.okButton.ButtonType = HopeButtonType.Success;
            this.okButton.Cursor = Cursors.Hand;
            this.okButton.DangerColor = Color.FromArgb(245, 108, 108);
            this.okButton.DefaultColor = Color.FromArgb(255, 255, 255);
            this.okButton.Font = new Font("Segoe UI", 10.8f);
            this.okButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            this.okButton.InfoColor = Color.FromArgb(144, 147, 153);
            this.okButton.Location = new Point(821, 584);
            this.okButton.Margin = new Padding(2, 1, 2, 1);
            this.okButton.Name = "okButton";
            this.okButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            this.okButton.Size = new Size(148, 57);
            this.okButton.SuccessColor = Color.FromArgb(103, 194, 58);
            this.okButton.TabIndex = 24;
            this.okButton.Text = "OK";
            this.okButton.TextColor = Color.White;
            this.okButton.WarningColor = Color.FromArgb(230, 162, 60);
            this.okButton.Click += new EventHandler(this.okButton_Click);
            // 
            // anulujButton
            // 
            this.anulujButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.anulujButton.BorderColor = Color.FromArgb(220, 223, 230);
            this.anulujButton.ButtonType = HopeButtonType.Success;
            this.anulujButton.Cursor = Cursors.Hand;
            this.anulujButton.DangerColor = Color.FromArgb(245, 108, 108);
            this.anulujButton.DefaultColor = Color.FromArgb(255, 255, 255);
            this.anulujButton.Font = new Font("Segoe UI", 10.8f);
            this.anulujButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            this.anulujButton.InfoColor = Color.FromArgb(144, 147, 153);
            this.anulujButton.Location = new Point(702, 599);
            this.anulujButton.Margin = new Padding(2, 1, 2, 1);
            this.anulujButton.Name = "anulujButton";
            this.anulujButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            this.anulujButton.Size = new Size(115, 40);
            this.anulujButton.SuccessColor = Color.FromArgb(103, 194, 58);
            this.anulujButton.TabIndex = 23;
            this.anulujButton.Text = "Anuluj";
            this.anulujButton.TextColor = Color.White;
            this.anulujButton.WarningColor = Color.FromArgb(230, 162, 60);
            this.anulujButton.Click += new EventHandler(this.anulujButton_Click);
            // 
            // hiddenOK
            // 
            this.hiddenOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.hiddenOK.Location = new Point(873, 603);
            this.hiddenOK.Margin = new Padding(2, 1, 2, 1);
            this.hiddenOK.Name = "hiddenOK";
            this.hiddenOK.Size = new Size(44, 18);
            this.hiddenOK.TabIndex = 25;
            this.hiddenOK.Text = "hiddenOK";
            this.hiddenOK.UseVisualStyleBackColor = true;
            this.hiddenOK.Click += new EventHandler(this.hiddenOK_Click);
            // 
            // checkBoxIgnoreMissing
            // 
            this.checkBoxIgnoreMissing.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.checkBoxIgnoreMissing.AutoSize = true;
            this.checkBoxIgnoreMissing.Checked = true;
            this.checkBoxIgnoreMissing.CheckState = CheckState.Checked;
            this.checkBoxIgnoreMissing.Font = new Font("Segoe UI", 13.8f);
            this.checkBoxIgnoreMissing.Location = new Point(263, 594);
            this.checkBoxIgnoreMissing.Margin = new Padding(2, 1, 2, 1);
            this.checkBoxIgnoreMissing.Name = "checkBoxIgnoreMissing";
            this.checkBoxIgnoreMissing.Size = new Size(389, 29);
            this.checkBoxIgnoreMissing.TabIndex = 26;
            this.checkBoxIgnoreMissing.Text = "Ignoruj brakujące zdjęcia podczas importu";
            this.checkBoxIgnoreMissing.UseVisualStyleBackColor = true;
            // 
            // BlankietylistBox
            // 
            this.BlankietylistBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.BlankietylistBox.FormattingEnabled = true;
            this.BlankietylistBox.HorizontalScrollbar = true;
            this.BlankietylistBox.Location = new Point(35, 446);
            this.BlankietylistBox.Margin = new Padding(2, 1, 2, 1);
            this.BlankietylistBox.Name = "BlankietylistBox";
            this.BlankietylistBox.Size = new Size(572, 95);
            this.BlankietylistBox.TabIndex = 27;
            // 
            // importButton
            // 
            this.importButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.importButton.BorderColor = Color.FromArgb(220, 223, 230);
            this.importButton.ButtonType = HopeButtonType.Success;
            this.importButton.Cursor = Cursors.Hand;
            this.importButton.DangerColor = Color.FromArgb(245, 108, 108);
            this.importButton.DefaultColor = Color.FromArgb(255, 255, 255);
            this.importButton.Font = new Font("Segoe UI", 10.8f);
            this.importButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            this.importButton.InfoColor = Color.FromArgb(144, 147, 153);
            this.importButton.Location = new Point(26, 551);
            this.importButton.Margin = new Padding(2, 1, 2, 1);
            this.importButton.Name = "importButton";
            this.importButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            this.importButton.Size = new Size(173, 90);
            this.importButton.SuccessColor = Color.FromArgb(103, 194, 58);
            this.importButton.TabIndex = 28;
            this.importButton.Text = "Import";
            this.importButton.TextColor = Color.White;
            this.importButton.WarningColor = Color.FromArgb(230, 162, 60);
            this.importButton.Click += new EventHandler(this.importButton_Click);
            // 
            // stdouttextBox
            // 
            this.stdouttextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.stdouttextBox.Location = new Point(2, 1);
            this.stdouttextBox.Margin = new Padding(2, 1, 2, 1);
            this.stdouttextBox.Multiline = true;
            this.stdouttextBox.Name = "stdouttextBox";
            this.stdouttextBox.ScrollBars = ScrollBars.Both;
            this.stdouttextBox.Size = new Size(455, 387);
            this.stdouttextBox.TabIndex = 29;
            // 
            // stderrTextBox
            // 
            this.stderrTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.stderrTextBox.Location = new Point(493, 1);
            this.stderrTextBox.Margin = new Padding(2, 1, 2, 1);
            this.stderrTextBox.Multiline = true;
            this.stderrTextBox.Name = "stderrTextBox";
            this.stderrTextBox.ScrollBars = ScrollBars.Both;
            this.stderrTextBox.Size = new Size(437, 387);
            this.stderrTextBox.TabIndex = 30;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 49.25119f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.45841f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 47.29041f));
            this.tableLayoutPanel.Controls.Add(this.stdouttextBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.stderrTextBox, 2, 0);
            this.tableLayoutPanel.Location = new Point(26, 12);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 1;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.Size = new Size(932, 389);
            this.tableLayoutPanel.TabIndex = 31;
            // 
            // legitkiCheckBox
            // 
            this.legitkiCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.legitkiCheckBox.AutoSize = true;
            this.legitkiCheckBox.Checked = true;
            this.legitkiCheckBox.CheckState = CheckState.Checked;
            this.legitkiCheckBox.Font = new Font("Segoe UI", 13.8f);
            this.legitkiCheckBox.ImeMode = ImeMode.NoControl;
            this.legitkiCheckBox.Location = new Point(263, 555);
            this.legitkiCheckBox.Margin = new Padding(2, 1, 2, 1);
            this.legitkiCheckBox.Name = "legitkiCheckBox";
            this.legitkiCheckBox.Size = new Size(343, 29);
            this.legitkiCheckBox.TabIndex = 32;
            this.legitkiCheckBox.Text = "Automatycznie wystawiaj legitymację";
            this.legitkiCheckBox.UseVisualStyleBackColor = true;
            this.legitkiCheckBox.CheckedChanged += new EventHandler(this.legitkiCheckBox_CheckedChanged);
            // 
            // dataPanel
            // 
            this.dataPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.dataPanel.Controls.Add(this.rbOther);
            this.dataPanel.Controls.Add(this.rbPrint);
            this.dataPanel.Controls.Add(this.rbNow);
            this.dataPanel.Controls.Add(this.rbFile);
            this.dataPanel.Controls.Add(this.innaDataDateTimePicker);
            this.dataPanel.Controls.Add(this.trybDatyLabel);
            this.dataPanel.Location = new Point(632, 411);
            this.dataPanel.Name = "dataPanel";
            this.dataPanel.Size = new Size(313, 148);
            this.dataPanel.TabIndex = 33;
            // 
            // rbOther
            // 
            this.rbOther.AutoSize = true;
            this.rbOther.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.rbOther.Location = new Point(173, 70);
            this.rbOther.Margin = new Padding(2, 3, 2, 3);
            this.rbOther.Name = "rbOther";
            this.rbOther.Size = new Size(74, 19);
            this.rbOther.TabIndex = 9;
            this.rbOther.Text = "Inna data";
            this.rbOther.UseVisualStyleBackColor = true;
            this.rbOther.CheckedChanged += new EventHandler(this.rbOther_CheckedChanged);
            // 
            // rbPrint
            // 
            this.rbPrint.AutoSize = true;
            this.rbPrint.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.rbPrint.Location = new Point(173, 35);
            this.rbPrint.Margin = new Padding(2, 3, 2, 3);
            this.rbPrint.Name = "rbPrint";
            this.rbPrint.Size = new Size(107, 19);
            this.rbPrint.TabIndex = 8;
            this.rbPrint.TabStop = true;
            this.rbPrint.Text = "Użyj daty druku";
            this.rbPrint.UseVisualStyleBackColor = true;
            // 
            // rbNow
            // 
            this.rbNow.AutoSize = true;
            this.rbNow.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.rbNow.Location = new Point(13, 70);
            this.rbNow.Margin = new Padding(2, 3, 2, 3);
            this.rbNow.Name = "rbNow";
            this.rbNow.Size = new Size(100, 19);
            this.rbNow.TabIndex = 7;
            this.rbNow.TabStop = true;
            this.rbNow.Text = "Dzisiejsza data";
            this.rbNow.UseVisualStyleBackColor = true;
            // 
            // rbFile
            // 
            this.rbFile.AutoSize = true;
            this.rbFile.Checked = true;
            this.rbFile.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.rbFile.Location = new Point(13, 35);
            this.rbFile.Margin = new Padding(2, 3, 2, 3);
            this.rbFile.Name = "rbFile";
            this.rbFile.Size = new Size(133, 19);
            this.rbFile.TabIndex = 6;
            this.rbFile.TabStop = true;
            this.rbFile.Text = "Data wydania z pliku";
            this.rbFile.UseVisualStyleBackColor = true;
            // 
            // innaDataDateTimePicker
            // 
            this.innaDataDateTimePicker.Enabled = false;
            this.innaDataDateTimePicker.Font = new Font("Segoe UI", 9f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this.innaDataDateTimePicker.Location = new Point(13, 107);
            this.innaDataDateTimePicker.Name = "innaDataDateTimePicker";
            this.innaDataDateTimePicker.Size = new Size(260, 23);
            this.innaDataDateTimePicker.TabIndex = 5;
            // 
            // trybDatyLabel
            // 
            this.trybDatyLabel.AutoSize = true;
            this.trybDatyLabel.Font = new Font("Segoe UI", 9f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.trybDatyLabel.Location = new Point(10, 8);
            this.trybDatyLabel.Name = "trybDatyLabel";
            this.trybDatyLabel.Size = new Size(154, 15);
            this.trybDatyLabel.TabIndex = 3;
            this.trybDatyLabel.Text = "Tryb importu daty wydania";
            // 
            // typLegitymacjiLabel
            // 
            this.typLegitymacjiLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.typLegitymacjiLabel.AutoSize = true;
            this.typLegitymacjiLabel.Font = new Font("Segoe UI Semibold", 10.2f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.typLegitymacjiLabel.Location = new Point(32, 417);
            this.typLegitymacjiLabel.Margin = new Padding(2, 0, 2, 0);
            this.typLegitymacjiLabel.Name = "typLegitymacjiLabel";
            this.typLegitymacjiLabel.Size = new Size(308, 19);
            this.typLegitymacjiLabel.TabIndex = 34;
            this.typLegitymacjiLabel.Text = "Typ domyślnej legitymacji importowanych osób";
            // 
            // FormImportDanych
            // 
            this.AcceptButton = this.hiddenOK;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(980, 651);
            this.Controls.Add(this.typLegitymacjiLabel);
            this.Controls.Add(this.dataPanel);
            this.Controls.Add(this.legitkiCheckBox);
            this.Controls.Add(this.tableLayoutPanel);
            this.Controls.Add(this.importButton);
            this.Controls.Add(this.BlankietylistBox);
            this.Controls.Add(this.checkBoxIgnoreMissing);
            this.Controls.Add(this.anulujButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.hiddenOK);
            this.KeyPreview = true;
            this.Margin = new Padding(3, 3, 3, 3);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(599, 296);
            this.Name = "FormImportDanych";
            this.Text = "Import danych";
            this.FormClosing += new FormClosingEventHandler(this.FormImportDanych_FormClosing);
            this.Load += new EventHandler(this.FormImportDanych_Load);
            this.KeyDown += new KeyEventHandler(this.FormImportDanych_KeyDown);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.dataPanel.ResumeLayout(false);
            this.dataPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
