/*
 * A filter dialog that turns a SQL-style condition string into three-state checkboxes and a
 * checked list of blank types, then rebuilds the string from them. The constructor stores the
 * incoming string. FormFiltry_Load parses it by exact substring matching to set each box, and
 * fills the list from the BlankietType enum. OKButton_Click appends one clause per box that is not
 * Indeterminate, plus an o.rodzaj list, and publishes the result in outFilters. Load looks for the
 * same text that OK writes, so a clause changed in one place must change in the other.
 */
using ReaLTaiizor.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Welvevia
{
    public class FormFiltry : Form_Base
    {
        /// <summary>
        /// Read by the caller after the dialog closes. It holds the input until OK replaces it, so
        /// Cancel or Escape hands back the original string, with null turned into "".
        /// </summary>
        public string outFilters;
        private System.ComponentModel.IContainer components = null;
        private HopeRoundButton cancelButton;
        private HopeRoundButton OKButton;
        private Button HiddenOKbutton;
        private CheckBox brakMIFARECheckBox;
        private CheckBox koniecWaznosciCheckBox;
        private CheckBox niewaznaCheckBox;
        private CheckBox brakBlankietuCheckBox;
        private CheckBox niewydrukowanaCheckBox;
        private CheckBox naSerwerzeCheckBox;
        private CheckBox brakLegitymacjiCheckBox;
        private CheckBox brakZdjeciaCheckBox;
        private CheckBox daneArchiwalneCheckBox;
        private CheckBox legendaSpelnionyCheckBox;
        private CheckBox legendaNiespelnionyCheckBox;
        private CheckBox legendaNiezaleznieCheckBox;
        private ParrotGroupBox warunkiGroupBox;
        public CheckedListBox blankietyCheckedListBox;
        private ParrotGroupBox blankietyGroupBox;
        private CheckBox legendaNieCheckBox;
        private CheckBox legendaTakCheckBox;
        /// <summary>
        /// Starts empty, so the OK result holds only clauses built from the current box states, not
        /// the input string.
        /// </summary>
        private string currentFilters = "";
        private string inFilters = "";
        /// <summary>
        /// Maps a column to its box. A checked box means the column IS NULL. The map in the next
        /// line holds the inverse, where checked means IS NOT NULL. Both are filled in Load, and OK
        /// iterates them.
        /// </summary>
        Dictionary<string, CheckBox> filtersNullVals = new Dictionary<string, CheckBox>();
        Dictionary<string, CheckBox> filtersNotNullVals = new Dictionary<string, CheckBox>();
        /// <summary>
        /// Kept parallel to the list box items: index i of blankietyCheckedListBox is the enum name
        /// at index i here.
        /// </summary>
        List<string> blankietyName = new List<string>();

        public FormFiltry(string inputFilters)
        {
            // Null is normalized to "" so the Contains and IndexOf calls in Load never see null.
            inFilters = inputFilters == null ? "" : inputFilters;
            outFilters = inFilters;
            InitializeComponent();
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void FormFiltry_Load(object sender, EventArgs e)
        {
            // Without this licence the MIFARE box is hidden and set to Indeterminate.
            // SetFromConfig still runs for it below, so a b.mifare clause in the input overrides
            // this state.
            if(Konfiguracja.licencjaAdvanced)
            {
                brakMIFARECheckBox.Visible = true;
                brakMIFARECheckBox.Enabled = true;
            }
            else
            {
                brakMIFARECheckBox.CheckState = CheckState.Indeterminate;
                brakMIFARECheckBox.Visible = false;
                brakMIFARECheckBox.Enabled = false;
            }
            if (Konfiguracja.licencjaOutsourcingApi)
            {
                naSerwerzeCheckBox.Visible = true;
                naSerwerzeCheckBox.Enabled = true;
            }
            else
            {
                naSerwerzeCheckBox.CheckState = CheckState.Indeterminate;
                naSerwerzeCheckBox.Visible = false;
                naSerwerzeCheckBox.Enabled = false;
            }

            try
            {
                // For each box, the text OK writes for Checked is tested first, then the text for
                // Unchecked. If neither is found, the box is Indeterminate.
                if (inFilters.Contains("o.archiwalna = TRUE"))
                {
                    daneArchiwalneCheckBox.CheckState = CheckState.Checked;
                }
                else if (inFilters.Contains("o.archiwalna = FALSE"))
                {
                    daneArchiwalneCheckBox.CheckState = CheckState.Unchecked;
                }
                else
                {
                    daneArchiwalneCheckBox.CheckState = CheckState.Indeterminate;
                }
                if (inFilters.Contains("h.pula>=DATETIME('now') AND h.pula<=DATETIME('now', '+30 days')"))
                {
                    koniecWaznosciCheckBox.CheckState = CheckState.Checked;
                }
                else if (inFilters.Contains("(h.pula<DATETIME('now') OR h.pula>DATETIME('now', '+30 days'))"))
                {
                    koniecWaznosciCheckBox.CheckState = CheckState.Unchecked;
                }
                else
                {
                    koniecWaznosciCheckBox.CheckState = CheckState.Indeterminate;
                }
                // The Unchecked text has spaces around >=, while the koniecWaznosci text above
                // writes h.pula>=DATETIME without spaces, so the two patterns do not match each
                // other's clauses.
                if (inFilters.Contains("(h.pula is NULL OR h.pula<DATETIME('now'))"))
                {
                    niewaznaCheckBox.CheckState = CheckState.Checked;
                }
                else if (inFilters.Contains("h.pula >= DATETIME('now')"))
                {
                    niewaznaCheckBox.CheckState = CheckState.Unchecked;
                }
                else
                {
                    niewaznaCheckBox.CheckState = CheckState.Indeterminate;
                }

                // The column strings must match the ones GenerateNegativeFilter and
                // GeneratePositiveFilter write, because SetFromConfig searches for them verbatim.
                filtersNullVals.Add("b.mifare", brakMIFARECheckBox);
                filtersNullVals.Add("b.nr", brakBlankietuCheckBox);
                filtersNullVals.Add("l.data_druku", niewydrukowanaCheckBox);
                filtersNullVals.Add("l.id", brakLegitymacjiCheckBox);
                filtersNullVals.Add("o.zdjecie", brakZdjeciaCheckBox);
                filtersNotNullVals.Add("l.outsourcing_id", naSerwerzeCheckBox);

                foreach (var checkbox in filtersNotNullVals)
                {
                    SetFromConfig(checkbox.Key, checkbox.Value);
                }

                foreach (var checkbox in filtersNullVals)
                {
                    SetFromConfig(checkbox.Key, checkbox.Value);
                }
            }
            catch
            {
                foreach (Control con in this.Controls)
                {
                    if (con is CheckBox)
                    {
                        ((CheckBox)con).CheckState = CheckState.Indeterminate;
                    }
                }
            }
            // Runs after parsing and replaces the designer BackColor values with the configured
            // ones.
            SetCheckBoxColors();

            List<string> checkedBlankiety = new List<string>();

            blankietyCheckedListBox.CheckOnClick = true;
            if (inFilters.Contains("o.rodzaj in ("))
            {
                // 13 is the length of "o.rodzaj in (". For " AND o.rodzaj in ('X', 'Y') " the
                // substring up to the next ")" is "'X', 'Y'", and split and trim give X and Y.
                int listStart = inFilters.IndexOf("o.rodzaj in (") + 13;
                int listEnd = inFilters.IndexOf(")", listStart);
                checkedBlankiety = inFilters.Substring(listStart, listEnd-listStart).Split(',').Select(s => s.Trim(' ', '\'')).ToList();
            }

            // Only types with a non-empty description are listed. Item and name are added together
            // so their indices stay in step.
            BlankietType[] blankietTypes = (BlankietType[])Enum.GetValues(typeof(BlankietType));
            blankietyCheckedListBox.Items.Clear();
            foreach (BlankietType bt in blankietTypes)
            {
                string s = Konfiguracja.GetBlankietOpis(bt, true);
                if (!string.IsNullOrEmpty(s))
                {
                    blankietyCheckedListBox.Items.Add(s);
                    blankietyName.Add(bt.ToString());
                    if (checkedBlankiety.Contains(bt.ToString()))
                    {
                        // Items.Count - 1 is the index of the item just added.
                        blankietyCheckedListBox.SetItemChecked(blankietyCheckedListBox.Items.Count - 1, true);
                    }
                }
            }
        }

        /// <summary>
        /// Only the nine condition boxes are recoloured; the legend boxes keep their designer look.
        /// </summary>
        private void SetCheckBoxColors() // Configure colors of Checboxes
        {
            daneArchiwalneCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Archiwalne);
            brakZdjeciaCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Zdjecia);
            brakLegitymacjiCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Legitymacja);
            naSerwerzeCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Serwer);
            niewydrukowanaCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Niewydrukowane);
            brakBlankietuCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Blankiet);
            niewaznaCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Niewazne);
            koniecWaznosciCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Koniec);
            brakMIFARECheckBox.BackColor = Konfiguracja.GetColor(Kolor.Mifare);
        }

        /// <summary>
        /// First checks that the column name appears anywhere, then decides by its IS NULL form.
        /// For "  AND l.id IS NOT NULL", "l.id" is found but "l.id IS NULL" is not, so the box
        /// becomes Unchecked.
        /// </summary>
        private void SetFromConfig(string filterText, CheckBox box)
        {
            if (inFilters.Contains(filterText))
            {
                // l.outsourcing_id is written the other way round (GeneratePositiveFilter), so its
                // IS NULL means Unchecked.
                if ((filterText != "l.outsourcing_id" && inFilters.Contains(filterText + " IS NULL"))
                    || (filterText == "l.outsourcing_id" && inFilters.Contains(filterText + " IS NOT NULL")))
                {
                    box.CheckState = CheckState.Checked;
                }
                else
                {
                    box.CheckState = CheckState.Unchecked;
                }
            }
            else
            {
                box.CheckState = CheckState.Indeterminate; 
            }
        }

        /// <summary>
        /// For columns whose box means "missing": Checked gives IS NULL, Unchecked gives IS NOT
        /// NULL, and Indeterminate adds nothing, so the column is not restricted.
        /// </summary>
        private string GenerateNegativeFilter(KeyValuePair<string, CheckBox> entry)
        {
            if (entry.Value.CheckState == CheckState.Checked)
            {
                return  "  AND " + entry.Key + " IS NULL";
            }
            else if (entry.Value.CheckState == CheckState.Unchecked)
            {
                return "  AND " + entry.Key + " IS NOT NULL";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// The inverse of GenerateNegativeFilter, used for the box that means "present": Checked
        /// gives IS NOT NULL.
        /// </summary>
        private string GeneratePositiveFilter(KeyValuePair<string, CheckBox> entry)
        {
            if (entry.Value.CheckState == CheckState.Checked)
            {
                return "  AND " + entry.Key + " IS NOT NULL";
            }
            else if (entry.Value.CheckState == CheckState.Unchecked)
            {
                return "  AND " + entry.Key + " IS NULL";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// This button is the form's AcceptButton, so Enter reaches the same OK logic as a click.
        /// </summary>
        private void HiddenOKbutton_Click(object sender, EventArgs e)
        {
            OKButton_Click(sender, e);
        }

        /// <summary>
        /// Each clause begins with AND, so a non-empty result only fits after an existing
        /// condition. Example: archival Unchecked, no-photo Checked and all else Indeterminate give
        /// " AND o.archiwalna = FALSE  AND o.zdjecie IS NULL".
        /// </summary>
        private void OKButton_Click(object sender, EventArgs e)
        {
            if (daneArchiwalneCheckBox.CheckState == CheckState.Checked)
            {
                currentFilters += " AND o.archiwalna = TRUE";
            }
            else if (daneArchiwalneCheckBox.CheckState == CheckState.Unchecked)
            {
                currentFilters += " AND o.archiwalna = FALSE";
            }
            if (koniecWaznosciCheckBox.CheckState == CheckState.Checked)
            {
                currentFilters += " AND h.pula>=DATETIME('now') AND h.pula<=DATETIME('now', '+30 days')";
            }
            else if (koniecWaznosciCheckBox.CheckState == CheckState.Unchecked)
            {
                currentFilters += " AND (h.pula<DATETIME('now') OR h.pula>DATETIME('now', '+30 days'))";
            }
            if (niewaznaCheckBox.CheckState == CheckState.Checked)
            {
                currentFilters += " AND (h.pula is NULL OR h.pula<DATETIME('now'))";
            }
            else if (niewaznaCheckBox.CheckState == CheckState.Unchecked)
            {
                currentFilters += " AND h.pula >= DATETIME('now')";
            }

            foreach (var checkbox in filtersNotNullVals)
            {
                currentFilters += GeneratePositiveFilter(checkbox);
            }

            foreach (var checkbox in filtersNullVals)
            {
                currentFilters += GenerateNegativeFilter(checkbox);
            }
            // With X and Y checked the text grows to " AND o.rodzaj in ('X', 'Y', ". The Substring
            // call drops the trailing ", " before the closing ") " is added. CheckedIndices index
            // into blankietyName.
            if (blankietyCheckedListBox.CheckedItems.Count > 0)
            {
                currentFilters += " AND o.rodzaj in (";
                foreach (int i in blankietyCheckedListBox.CheckedIndices)
                {
                    currentFilters += "'"+blankietyName[i]+"', ";
                }
                currentFilters = currentFilters.Substring(0, currentFilters.Length -2);
                currentFilters += ") ";
            }


            // outFilters is assigned only on this path, so any other way of closing keeps the
            // input string.
            this.DialogResult = DialogResult.OK;
            outFilters = currentFilters;
            this.Close();
        }

        /// <summary>
        /// Leaves outFilters untouched, so the caller gets back the string it passed in.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees Escape even when a child
        /// control has focus.
        /// </summary>
        private void FormFiltry_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Releases the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ThreeState on the nine condition boxes enables the Indeterminate state that the filter
        /// logic uses as "no restriction". The disabled legend boxes show what each of the three
        /// states means.
        /// </summary>
        private void InitializeComponent()
        {
            this.cancelButton = new ReaLTaiizor.Controls.HopeRoundButton();
            this.OKButton = new ReaLTaiizor.Controls.HopeRoundButton();
            this.HiddenOKbutton = new System.Windows.Forms.Button();
            this.brakMIFARECheckBox = new System.Windows.Forms.CheckBox();
            this.koniecWaznosciCheckBox = new System.Windows.Forms.CheckBox();
            this.niewaznaCheckBox = new System.Windows.Forms.CheckBox();
            this.brakBlankietuCheckBox = new System.Windows.Forms.CheckBox();
            this.niewydrukowanaCheckBox = new System.Windows.Forms.CheckBox();
            this.naSerwerzeCheckBox = new System.Windows.Forms.CheckBox();
            this.brakLegitymacjiCheckBox = new System.Windows.Forms.CheckBox();
            this.brakZdjeciaCheckBox = new System.Windows.Forms.CheckBox();
            this.daneArchiwalneCheckBox = new System.Windows.Forms.CheckBox();
            this.legendaSpelnionyCheckBox = new System.Windows.Forms.CheckBox();
            this.legendaNiespelnionyCheckBox = new System.Windows.Forms.CheckBox();
            this.legendaNiezaleznieCheckBox = new System.Windows.Forms.CheckBox();
            this.warunkiGroupBox = new ReaLTaiizor.Controls.ParrotGroupBox();
            this.blankietyCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.blankietyGroupBox = new ReaLTaiizor.Controls.ParrotGroupBox();
            this.legendaNieCheckBox = new System.Windows.Forms.CheckBox();
            this.legendaTakCheckBox = new System.Windows.Forms.CheckBox();
            this.warunkiGroupBox.SuspendLayout();
            this.blankietyGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            this.cancelButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelButton.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            this.cancelButton.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cancelButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cancelButton.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.cancelButton.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            this.cancelButton.Location = new System.Drawing.Point(679, 368);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            this.cancelButton.Size = new System.Drawing.Size(115, 40);
            this.cancelButton.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Anuluj";
            this.cancelButton.TextColor = System.Drawing.Color.White;
            this.cancelButton.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            this.OKButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.OKButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OKButton.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            this.OKButton.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.OKButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.OKButton.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.OKButton.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            this.OKButton.Location = new System.Drawing.Point(798, 351);
            this.OKButton.Margin = new System.Windows.Forms.Padding(2);
            this.OKButton.Name = "OKButton";
            this.OKButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            this.OKButton.Size = new System.Drawing.Size(148, 57);
            this.OKButton.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.OKButton.TabIndex = 12;
            this.OKButton.Text = "OK";
            this.OKButton.TextColor = System.Drawing.Color.White;
            this.OKButton.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // HiddenOKbutton
            // 
            this.HiddenOKbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.HiddenOKbutton.Location = new System.Drawing.Point(852, 374);
            this.HiddenOKbutton.Margin = new System.Windows.Forms.Padding(2);
            this.HiddenOKbutton.Name = "HiddenOKbutton";
            this.HiddenOKbutton.Size = new System.Drawing.Size(81, 29);
            this.HiddenOKbutton.TabIndex = 13;
            this.HiddenOKbutton.Text = "hiddenOK";
            this.HiddenOKbutton.UseVisualStyleBackColor = true;
            this.HiddenOKbutton.Click += new System.EventHandler(this.HiddenOKbutton_Click);
            // 
            // brakMIFARECheckBox
            // 
            this.brakMIFARECheckBox.BackColor = System.Drawing.Color.LightGreen;
            this.brakMIFARECheckBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.brakMIFARECheckBox.Location = new System.Drawing.Point(33, 318);
            this.brakMIFARECheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.brakMIFARECheckBox.Name = "brakMIFARECheckBox";
            this.brakMIFARECheckBox.Size = new System.Drawing.Size(430, 32);
            this.brakMIFARECheckBox.TabIndex = 178;
            this.brakMIFARECheckBox.Text = "legit. bez przypisanego numeru MIFARE";
            this.brakMIFARECheckBox.ThreeState = true;
            this.brakMIFARECheckBox.UseVisualStyleBackColor = false;
            // 
            // koniecWaznosciCheckBox
            // 
            this.koniecWaznosciCheckBox.BackColor = System.Drawing.Color.Orange;
            this.koniecWaznosciCheckBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.koniecWaznosciCheckBox.Location = new System.Drawing.Point(33, 262);
            this.koniecWaznosciCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.koniecWaznosciCheckBox.Name = "koniecWaznosciCheckBox";
            this.koniecWaznosciCheckBox.Size = new System.Drawing.Size(430, 32);
            this.koniecWaznosciCheckBox.TabIndex = 177;
            this.koniecWaznosciCheckBox.Text = "bliski termin końca ważności legitymacji";
            this.koniecWaznosciCheckBox.ThreeState = true;
            this.koniecWaznosciCheckBox.UseVisualStyleBackColor = false;
            // 
            // niewaznaCheckBox
            // 
            this.niewaznaCheckBox.BackColor = System.Drawing.Color.Red;
            this.niewaznaCheckBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.niewaznaCheckBox.Location = new System.Drawing.Point(33, 231);
            this.niewaznaCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.niewaznaCheckBox.Name = "niewaznaCheckBox";
            this.niewaznaCheckBox.Size = new System.Drawing.Size(430, 32);
            this.niewaznaCheckBox.TabIndex = 176;
            this.niewaznaCheckBox.Text = "brak hologramu lub po terminie ważności";
            this.niewaznaCheckBox.ThreeState = true;
            this.niewaznaCheckBox.UseVisualStyleBackColor = false;
            // 
            // brakBlankietuCheckBox
            // 
            this.brakBlankietuCheckBox.BackColor = System.Drawing.Color.MediumAquamarine;
            this.brakBlankietuCheckBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.brakBlankietuCheckBox.Location = new System.Drawing.Point(33, 201);
            this.brakBlankietuCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.brakBlankietuCheckBox.Name = "brakBlankietuCheckBox";
            this.brakBlankietuCheckBox.Size = new System.Drawing.Size(430, 32);
            this.brakBlankietuCheckBox.TabIndex = 175;
            this.brakBlankietuCheckBox.Text = "legit. wymagające przypisania numer blankietu";
            this.brakBlankietuCheckBox.ThreeState = true;
            this.brakBlankietuCheckBox.UseVisualStyleBackColor = false;
            // 
            // niewydrukowanaCheckBox
            // 
            this.niewydrukowanaCheckBox.BackColor = System.Drawing.Color.DodgerBlue;
            this.niewydrukowanaCheckBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.niewydrukowanaCheckBox.Location = new System.Drawing.Point(33, 169);
            this.niewydrukowanaCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.niewydrukowanaCheckBox.Name = "niewydrukowanaCheckBox";
            this.niewydrukowanaCheckBox.Size = new System.Drawing.Size(430, 32);
            this.niewydrukowanaCheckBox.TabIndex = 183;
            this.niewydrukowanaCheckBox.Text = "najnowsza legitymacja jest niewydrukowana";
            this.niewydrukowanaCheckBox.ThreeState = true;
            this.niewydrukowanaCheckBox.UseVisualStyleBackColor = false;
            // 
            // naSerwerzeCheckBox
            // 
            this.naSerwerzeCheckBox.BackColor = System.Drawing.Color.Turquoise;
            this.naSerwerzeCheckBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.naSerwerzeCheckBox.Location = new System.Drawing.Point(33, 354);
            this.naSerwerzeCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.naSerwerzeCheckBox.Name = "naSerwerzeCheckBox";
            this.naSerwerzeCheckBox.Size = new System.Drawing.Size(430, 32);
            this.naSerwerzeCheckBox.TabIndex = 182;
            this.naSerwerzeCheckBox.Text = "legit. czekające na serwerze na wydruk";
            this.naSerwerzeCheckBox.ThreeState = true;
            this.naSerwerzeCheckBox.UseVisualStyleBackColor = false;
            // 
            // brakLegitymacjiCheckBox
            // 
            this.brakLegitymacjiCheckBox.BackColor = System.Drawing.Color.LightBlue;
            this.brakLegitymacjiCheckBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.brakLegitymacjiCheckBox.Location = new System.Drawing.Point(33, 139);
            this.brakLegitymacjiCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.brakLegitymacjiCheckBox.Name = "brakLegitymacjiCheckBox";
            this.brakLegitymacjiCheckBox.Size = new System.Drawing.Size(430, 32);
            this.brakLegitymacjiCheckBox.TabIndex = 181;
            this.brakLegitymacjiCheckBox.Text = "osoby bez legitymacji";
            this.brakLegitymacjiCheckBox.ThreeState = true;
            this.brakLegitymacjiCheckBox.UseVisualStyleBackColor = false;
            // 
            // brakZdjeciaCheckBox
            // 
            this.brakZdjeciaCheckBox.BackColor = System.Drawing.Color.White;
            this.brakZdjeciaCheckBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.brakZdjeciaCheckBox.Location = new System.Drawing.Point(33, 108);
            this.brakZdjeciaCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.brakZdjeciaCheckBox.Name = "brakZdjeciaCheckBox";
            this.brakZdjeciaCheckBox.Size = new System.Drawing.Size(430, 32);
            this.brakZdjeciaCheckBox.TabIndex = 180;
            this.brakZdjeciaCheckBox.Text = "osoby nie posiadające zdjęcia";
            this.brakZdjeciaCheckBox.ThreeState = true;
            this.brakZdjeciaCheckBox.UseVisualStyleBackColor = false;
            // 
            // daneArchiwalneCheckBox
            // 
            this.daneArchiwalneCheckBox.BackColor = System.Drawing.Color.LightGray;
            this.daneArchiwalneCheckBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.daneArchiwalneCheckBox.Location = new System.Drawing.Point(33, 78);
            this.daneArchiwalneCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.daneArchiwalneCheckBox.Name = "daneArchiwalneCheckBox";
            this.daneArchiwalneCheckBox.Size = new System.Drawing.Size(430, 32);
            this.daneArchiwalneCheckBox.TabIndex = 179;
            this.daneArchiwalneCheckBox.Text = "dane mają status archiwalny";
            this.daneArchiwalneCheckBox.ThreeState = true;
            this.daneArchiwalneCheckBox.UseVisualStyleBackColor = false;
            // 
            // legendaSpelnionyCheckBox
            // 
            this.legendaSpelnionyCheckBox.AutoSize = true;
            this.legendaSpelnionyCheckBox.Checked = true;
            this.legendaSpelnionyCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.legendaSpelnionyCheckBox.Enabled = false;
            this.legendaSpelnionyCheckBox.Location = new System.Drawing.Point(18, 31);
            this.legendaSpelnionyCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.legendaSpelnionyCheckBox.Name = "legendaSpelnionyCheckBox";
            this.legendaSpelnionyCheckBox.Size = new System.Drawing.Size(127, 21);
            this.legendaSpelnionyCheckBox.TabIndex = 184;
            this.legendaSpelnionyCheckBox.TabStop = false;
            this.legendaSpelnionyCheckBox.Text = "jest spełniony";
            this.legendaSpelnionyCheckBox.UseVisualStyleBackColor = true;
            // 
            // legendaNiespelnionyCheckBox
            // 
            this.legendaNiespelnionyCheckBox.AutoSize = true;
            this.legendaNiespelnionyCheckBox.Enabled = false;
            this.legendaNiespelnionyCheckBox.Location = new System.Drawing.Point(149, 31);
            this.legendaNiespelnionyCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.legendaNiespelnionyCheckBox.Name = "legendaNiespelnionyCheckBox";
            this.legendaNiespelnionyCheckBox.Size = new System.Drawing.Size(154, 21);
            this.legendaNiespelnionyCheckBox.TabIndex = 185;
            this.legendaNiespelnionyCheckBox.TabStop = false;
            this.legendaNiespelnionyCheckBox.Text = "nie jest spełniony";
            this.legendaNiespelnionyCheckBox.UseVisualStyleBackColor = true;
            // 
            // legendaNiezaleznieCheckBox
            // 
            this.legendaNiezaleznieCheckBox.AutoSize = true;
            this.legendaNiezaleznieCheckBox.Checked = true;
            this.legendaNiezaleznieCheckBox.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.legendaNiezaleznieCheckBox.Enabled = false;
            this.legendaNiezaleznieCheckBox.Location = new System.Drawing.Point(307, 31);
            this.legendaNiezaleznieCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.legendaNiezaleznieCheckBox.Name = "legendaNiezaleznieCheckBox";
            this.legendaNiezaleznieCheckBox.Size = new System.Drawing.Size(177, 21);
            this.legendaNiezaleznieCheckBox.TabIndex = 186;
            this.legendaNiezaleznieCheckBox.TabStop = false;
            this.legendaNiezaleznieCheckBox.Text = "niezależnie od stanu";
            this.legendaNiezaleznieCheckBox.UseVisualStyleBackColor = true;
            // 
            // warunkiGroupBox
            // 
            this.warunkiGroupBox.BorderColor = System.Drawing.Color.DodgerBlue;
            this.warunkiGroupBox.BorderWidth = 1;
            this.warunkiGroupBox.Controls.Add(this.niewydrukowanaCheckBox);
            this.warunkiGroupBox.Controls.Add(this.naSerwerzeCheckBox);
            this.warunkiGroupBox.Controls.Add(this.legendaNiezaleznieCheckBox);
            this.warunkiGroupBox.Controls.Add(this.brakLegitymacjiCheckBox);
            this.warunkiGroupBox.Controls.Add(this.legendaNiespelnionyCheckBox);
            this.warunkiGroupBox.Controls.Add(this.brakZdjeciaCheckBox);
            this.warunkiGroupBox.Controls.Add(this.legendaSpelnionyCheckBox);
            this.warunkiGroupBox.Controls.Add(this.daneArchiwalneCheckBox);
            this.warunkiGroupBox.Controls.Add(this.brakMIFARECheckBox);
            this.warunkiGroupBox.Controls.Add(this.brakBlankietuCheckBox);
            this.warunkiGroupBox.Controls.Add(this.koniecWaznosciCheckBox);
            this.warunkiGroupBox.Controls.Add(this.niewaznaCheckBox);
            this.warunkiGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.warunkiGroupBox.Location = new System.Drawing.Point(11, 11);
            this.warunkiGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.warunkiGroupBox.Name = "warunkiGroupBox";
            this.warunkiGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.warunkiGroupBox.ShowText = true;
            this.warunkiGroupBox.Size = new System.Drawing.Size(496, 397);
            this.warunkiGroupBox.TabIndex = 187;
            this.warunkiGroupBox.TabStop = false;
            this.warunkiGroupBox.Text = "pokazuj jeśli warukek dotyczący osoby lub najnowszej legitymacji";
            this.warunkiGroupBox.TextColor = System.Drawing.Color.DodgerBlue;
            // 
            // blankietyCheckedListBox
            // 
            this.blankietyCheckedListBox.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.blankietyCheckedListBox.FormattingEnabled = true;
            this.blankietyCheckedListBox.Location = new System.Drawing.Point(11, 75);
            this.blankietyCheckedListBox.Name = "blankietyCheckedListBox";
            this.blankietyCheckedListBox.ScrollAlwaysVisible = true;
            this.blankietyCheckedListBox.Size = new System.Drawing.Size(376, 172);
            this.blankietyCheckedListBox.TabIndex = 189;
            // 
            // blankietyGroupBox
            // 
            this.blankietyGroupBox.BorderColor = System.Drawing.Color.DodgerBlue;
            this.blankietyGroupBox.BorderWidth = 1;
            this.blankietyGroupBox.Controls.Add(this.blankietyCheckedListBox);
            this.blankietyGroupBox.Controls.Add(this.legendaNieCheckBox);
            this.blankietyGroupBox.Controls.Add(this.legendaTakCheckBox);
            this.blankietyGroupBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.blankietyGroupBox.Location = new System.Drawing.Point(546, 14);
            this.blankietyGroupBox.Margin = new System.Windows.Forms.Padding(2);
            this.blankietyGroupBox.Name = "blankietyGroupBox";
            this.blankietyGroupBox.Padding = new System.Windows.Forms.Padding(2);
            this.blankietyGroupBox.ShowText = true;
            this.blankietyGroupBox.Size = new System.Drawing.Size(400, 259);
            this.blankietyGroupBox.TabIndex = 190;
            this.blankietyGroupBox.TabStop = false;
            this.blankietyGroupBox.Text = "pokazuj osoby z danym typem blankietu";
            this.blankietyGroupBox.TextColor = System.Drawing.Color.DodgerBlue;
            // 
            // legendaNieCheckBox
            // 
            this.legendaNieCheckBox.AutoSize = true;
            this.legendaNieCheckBox.Enabled = false;
            this.legendaNieCheckBox.Location = new System.Drawing.Point(261, 37);
            this.legendaNieCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.legendaNieCheckBox.Name = "legendaNieCheckBox";
            this.legendaNieCheckBox.Size = new System.Drawing.Size(49, 21);
            this.legendaNieCheckBox.TabIndex = 185;
            this.legendaNieCheckBox.TabStop = false;
            this.legendaNieCheckBox.Text = "nie";
            this.legendaNieCheckBox.UseVisualStyleBackColor = true;
            // 
            // legendaTakCheckBox
            // 
            this.legendaTakCheckBox.AutoSize = true;
            this.legendaTakCheckBox.Checked = true;
            this.legendaTakCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.legendaTakCheckBox.Enabled = false;
            this.legendaTakCheckBox.Location = new System.Drawing.Point(97, 37);
            this.legendaTakCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.legendaTakCheckBox.Name = "legendaTakCheckBox";
            this.legendaTakCheckBox.Size = new System.Drawing.Size(49, 21);
            this.legendaTakCheckBox.TabIndex = 184;
            this.legendaTakCheckBox.TabStop = false;
            this.legendaTakCheckBox.Text = "tak";
            this.legendaTakCheckBox.UseVisualStyleBackColor = true;
            // 
            // FormFiltry
            // 
            this.AcceptButton = this.HiddenOKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(957, 419);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.HiddenOKbutton);
            this.Controls.Add(this.blankietyGroupBox);
            this.Controls.Add(this.warunkiGroupBox);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormFiltry";
            this.Text = "Filtry";
            this.Load += new System.EventHandler(this.FormFiltry_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFiltry_KeyDown);
            this.warunkiGroupBox.ResumeLayout(false);
            this.warunkiGroupBox.PerformLayout();
            this.blankietyGroupBox.ResumeLayout(false);
            this.blankietyGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
