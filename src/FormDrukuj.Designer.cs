namespace Welvevia
{
    partial class FormDrukuj
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartość w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDrukuj));
            this.cancelButton = new ReaLTaiizor.Controls.HopeRoundButton();
            this.DrukujButton = new ReaLTaiizor.Controls.HopeRoundButton();
            this.awersPanel = new System.Windows.Forms.Panel();
            this.imieINazwiskoLabel = new System.Windows.Forms.Label();
            this.zdjeciePictureBox = new System.Windows.Forms.PictureBox();
            this.nrLabel = new System.Windows.Forms.Label();
            this.numerPESELLabel = new System.Windows.Forms.Label();
            this.dataUrodzeniaLabel = new System.Windows.Forms.Label();
            this.dataWydaniaLabel = new System.Windows.Forms.Label();
            this.dyrektorSzkolyLabel = new System.Windows.Forms.Label();
            this.nazwaIAdresSzkolyLabel = new System.Windows.Forms.Label();
            this.awersPictureBox = new System.Windows.Forms.PictureBox();
            this.blankietyCheckBox = new ReaLTaiizor.Controls.FoxCheckBox();
            this.typTextBox = new System.Windows.Forms.TextBox();
            this.blankietyLabel = new System.Windows.Forms.Label();
            this.NAPanel = new System.Windows.Forms.Panel();
            this.NAImieLabel = new System.Windows.Forms.Label();
            this.NANazwiskoLabel = new System.Windows.Forms.Label();
            this.NAZdjeciePictureBox = new System.Windows.Forms.PictureBox();
            this.NANrLabel = new System.Windows.Forms.Label();
            this.NADataWydaniaLabel = new System.Windows.Forms.Label();
            this.NAAwersPictureBox = new System.Windows.Forms.PictureBox();
            this.liczbaBlankietowLabel = new System.Windows.Forms.Label();
            this.LiczbaBlankietowTextBox = new System.Windows.Forms.TextBox();
            this.AwersRadioButton = new System.Windows.Forms.RadioButton();
            this.AwRewersPanel = new System.Windows.Forms.Panel();
            this.AwRewersRadioButton = new System.Windows.Forms.RadioButton();
            this.technicalOkButton = new System.Windows.Forms.Button();
            this.autoRunLabel = new System.Windows.Forms.Label();
            this.autoRunCheckBox = new ReaLTaiizor.Controls.FoxCheckBox();
            this.awersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdjeciePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.awersPictureBox)).BeginInit();
            this.NAPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NAZdjeciePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NAAwersPictureBox)).BeginInit();
            this.AwRewersPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.cancelButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.cancelButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.cancelButton.DangerColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.cancelButton.DefaultColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.cancelButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.cancelButton.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(49)))), ((int)(((byte)(51)))));
            this.cancelButton.InfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(147)))), ((int)(((byte)(153)))));
            this.cancelButton.Location = new System.Drawing.Point(295, 652);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PrimaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.cancelButton.Size = new System.Drawing.Size(153, 49);
            this.cancelButton.SuccessColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(194)))), ((int)(((byte)(58)))));
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Anuluj";
            this.cancelButton.TextColor = System.Drawing.Color.White;
            this.cancelButton.WarningColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(162)))), ((int)(((byte)(60)))));
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // DrukujButton
            // 
            this.DrukujButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.DrukujButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.DrukujButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Primary;
            this.DrukujButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DrukujButton.DangerColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.DrukujButton.DefaultColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.DrukujButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.DrukujButton.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(49)))), ((int)(((byte)(51)))));
            this.DrukujButton.InfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(147)))), ((int)(((byte)(153)))));
            this.DrukujButton.Location = new System.Drawing.Point(451, 634);
            this.DrukujButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DrukujButton.Name = "DrukujButton";
            this.DrukujButton.PrimaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.DrukujButton.Size = new System.Drawing.Size(200, 68);
            this.DrukujButton.SuccessColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(194)))), ((int)(((byte)(58)))));
            this.DrukujButton.TabIndex = 2;
            this.DrukujButton.Text = "Drukuj";
            this.DrukujButton.TextColor = System.Drawing.Color.White;
            this.DrukujButton.WarningColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(162)))), ((int)(((byte)(60)))));
            this.DrukujButton.Click += new System.EventHandler(this.DrukujButton_Click);
            // 
            // awersPanel
            // 
            this.awersPanel.Controls.Add(this.imieINazwiskoLabel);
            this.awersPanel.Controls.Add(this.zdjeciePictureBox);
            this.awersPanel.Controls.Add(this.nrLabel);
            this.awersPanel.Controls.Add(this.numerPESELLabel);
            this.awersPanel.Controls.Add(this.dataUrodzeniaLabel);
            this.awersPanel.Controls.Add(this.dataWydaniaLabel);
            this.awersPanel.Controls.Add(this.dyrektorSzkolyLabel);
            this.awersPanel.Controls.Add(this.nazwaIAdresSzkolyLabel);
            this.awersPanel.Controls.Add(this.awersPictureBox);
            this.awersPanel.Location = new System.Drawing.Point(51, 82);
            this.awersPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.awersPanel.Name = "awersPanel";
            this.awersPanel.Size = new System.Drawing.Size(571, 377);
            this.awersPanel.TabIndex = 15;
            // 
            // imieINazwiskoLabel
            // 
            this.imieINazwiskoLabel.BackColor = System.Drawing.Color.Transparent;
            this.imieINazwiskoLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.imieINazwiskoLabel.Location = new System.Drawing.Point(184, 119);
            this.imieINazwiskoLabel.Name = "imieINazwiskoLabel";
            this.imieINazwiskoLabel.Size = new System.Drawing.Size(367, 15);
            this.imieINazwiskoLabel.TabIndex = 12;
            // 
            // zdjeciePictureBox
            // 
            this.zdjeciePictureBox.Location = new System.Drawing.Point(36, 121);
            this.zdjeciePictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.zdjeciePictureBox.Name = "zdjeciePictureBox";
            this.zdjeciePictureBox.Size = new System.Drawing.Size(132, 174);
            this.zdjeciePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.zdjeciePictureBox.TabIndex = 9;
            this.zdjeciePictureBox.TabStop = false;
            // 
            // nrLabel
            // 
            this.nrLabel.BackColor = System.Drawing.Color.Transparent;
            this.nrLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrLabel.Location = new System.Drawing.Point(64, 310);
            this.nrLabel.Name = "nrLabel";
            this.nrLabel.Size = new System.Drawing.Size(103, 15);
            this.nrLabel.TabIndex = 13;
            // 
            // numerPESELLabel
            // 
            this.numerPESELLabel.BackColor = System.Drawing.Color.Transparent;
            this.numerPESELLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numerPESELLabel.Location = new System.Drawing.Point(365, 159);
            this.numerPESELLabel.Name = "numerPESELLabel";
            this.numerPESELLabel.Size = new System.Drawing.Size(121, 15);
            this.numerPESELLabel.TabIndex = 11;
            // 
            // dataUrodzeniaLabel
            // 
            this.dataUrodzeniaLabel.BackColor = System.Drawing.Color.Transparent;
            this.dataUrodzeniaLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataUrodzeniaLabel.Location = new System.Drawing.Point(184, 159);
            this.dataUrodzeniaLabel.Name = "dataUrodzeniaLabel";
            this.dataUrodzeniaLabel.Size = new System.Drawing.Size(121, 15);
            this.dataUrodzeniaLabel.TabIndex = 10;
            // 
            // dataWydaniaLabel
            // 
            this.dataWydaniaLabel.BackColor = System.Drawing.Color.Transparent;
            this.dataWydaniaLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataWydaniaLabel.Location = new System.Drawing.Point(184, 310);
            this.dataWydaniaLabel.Name = "dataWydaniaLabel";
            this.dataWydaniaLabel.Size = new System.Drawing.Size(265, 15);
            this.dataWydaniaLabel.TabIndex = 9;
            // 
            // dyrektorSzkolyLabel
            // 
            this.dyrektorSzkolyLabel.BackColor = System.Drawing.Color.Transparent;
            this.dyrektorSzkolyLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dyrektorSzkolyLabel.Location = new System.Drawing.Point(184, 270);
            this.dyrektorSzkolyLabel.Name = "dyrektorSzkolyLabel";
            this.dyrektorSzkolyLabel.Size = new System.Drawing.Size(265, 15);
            this.dyrektorSzkolyLabel.TabIndex = 8;
            // 
            // nazwaIAdresSzkolyLabel
            // 
            this.nazwaIAdresSzkolyLabel.BackColor = System.Drawing.Color.Transparent;
            this.nazwaIAdresSzkolyLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nazwaIAdresSzkolyLabel.Location = new System.Drawing.Point(184, 191);
            this.nazwaIAdresSzkolyLabel.Name = "nazwaIAdresSzkolyLabel";
            this.nazwaIAdresSzkolyLabel.Size = new System.Drawing.Size(367, 71);
            this.nazwaIAdresSzkolyLabel.TabIndex = 7;
            // 
            // awersPictureBox
            // 
            this.awersPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("awersPictureBox.Image")));
            this.awersPictureBox.Location = new System.Drawing.Point(-1, 2);
            this.awersPictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.awersPictureBox.Name = "awersPictureBox";
            this.awersPictureBox.Size = new System.Drawing.Size(568, 372);
            this.awersPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.awersPictureBox.TabIndex = 6;
            this.awersPictureBox.TabStop = false;
            // 
            // blankietyCheckBox
            // 
            this.blankietyCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.blankietyCheckBox.Checked = false;
            this.blankietyCheckBox.CheckedBorderColorA = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.blankietyCheckBox.CheckedBorderColorB = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(138)))), ((int)(((byte)(193)))));
            this.blankietyCheckBox.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.blankietyCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.blankietyCheckBox.DisabledCheckedBorderColorA = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.blankietyCheckBox.DisabledCheckedBorderColorB = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(166)))), ((int)(((byte)(191)))));
            this.blankietyCheckBox.DisabledCheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(183)))), ((int)(((byte)(216)))));
            this.blankietyCheckBox.DisabledUncheckedBorderColorA = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.blankietyCheckBox.DisabledUncheckedBorderColorB = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.blankietyCheckBox.DisabledUncheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.blankietyCheckBox.EnabledCalc = true;
            this.blankietyCheckBox.Location = new System.Drawing.Point(456, 577);
            this.blankietyCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.blankietyCheckBox.Name = "blankietyCheckBox";
            this.blankietyCheckBox.Size = new System.Drawing.Size(55, 28);
            this.blankietyCheckBox.TabIndex = 29;
            this.blankietyCheckBox.Text = "BlankietyCheckBox";
            this.blankietyCheckBox.UncheckedBorderColorA = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.blankietyCheckBox.UncheckedBorderColorB = System.Drawing.Color.Teal;
            this.blankietyCheckBox.UncheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.blankietyCheckBox.Visible = false;
            // 
            // typTextBox
            // 
            this.typTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.typTextBox.Location = new System.Drawing.Point(51, 28);
            this.typTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.typTextBox.Name = "typTextBox";
            this.typTextBox.ReadOnly = true;
            this.typTextBox.Size = new System.Drawing.Size(568, 34);
            this.typTextBox.TabIndex = 32;
            this.typTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // blankietyLabel
            // 
            this.blankietyLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.blankietyLabel.Location = new System.Drawing.Point(49, 577);
            this.blankietyLabel.Name = "blankietyLabel";
            this.blankietyLabel.Size = new System.Drawing.Size(333, 43);
            this.blankietyLabel.TabIndex = 33;
            this.blankietyLabel.Text = "Otwórz okno przypisania numeru blankietu po zakończeniu drukowania";
            this.blankietyLabel.Visible = false;
            // 
            // NAPanel
            // 
            this.NAPanel.Controls.Add(this.NAImieLabel);
            this.NAPanel.Controls.Add(this.NANazwiskoLabel);
            this.NAPanel.Controls.Add(this.NAZdjeciePictureBox);
            this.NAPanel.Controls.Add(this.NANrLabel);
            this.NAPanel.Controls.Add(this.NADataWydaniaLabel);
            this.NAPanel.Controls.Add(this.NAAwersPictureBox);
            this.NAPanel.Location = new System.Drawing.Point(50, 81);
            this.NAPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NAPanel.Name = "NAPanel";
            this.NAPanel.Size = new System.Drawing.Size(571, 377);
            this.NAPanel.TabIndex = 16;
            // 
            // NAImieLabel
            // 
            this.NAImieLabel.BackColor = System.Drawing.Color.Transparent;
            this.NAImieLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NAImieLabel.Location = new System.Drawing.Point(156, 194);
            this.NAImieLabel.Name = "NAImieLabel";
            this.NAImieLabel.Size = new System.Drawing.Size(348, 15);
            this.NAImieLabel.TabIndex = 14;
            // 
            // NANazwiskoLabel
            // 
            this.NANazwiskoLabel.BackColor = System.Drawing.Color.Transparent;
            this.NANazwiskoLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NANazwiskoLabel.Location = new System.Drawing.Point(156, 156);
            this.NANazwiskoLabel.Name = "NANazwiskoLabel";
            this.NANazwiskoLabel.Size = new System.Drawing.Size(348, 15);
            this.NANazwiskoLabel.TabIndex = 12;
            // 
            // NAZdjeciePictureBox
            // 
            this.NAZdjeciePictureBox.Location = new System.Drawing.Point(19, 119);
            this.NAZdjeciePictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NAZdjeciePictureBox.Name = "NAZdjeciePictureBox";
            this.NAZdjeciePictureBox.Size = new System.Drawing.Size(132, 174);
            this.NAZdjeciePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.NAZdjeciePictureBox.TabIndex = 9;
            this.NAZdjeciePictureBox.TabStop = false;
            // 
            // NANrLabel
            // 
            this.NANrLabel.BackColor = System.Drawing.Color.Transparent;
            this.NANrLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NANrLabel.Location = new System.Drawing.Point(156, 267);
            this.NANrLabel.Name = "NANrLabel";
            this.NANrLabel.Size = new System.Drawing.Size(103, 15);
            this.NANrLabel.TabIndex = 13;
            // 
            // NADataWydaniaLabel
            // 
            this.NADataWydaniaLabel.BackColor = System.Drawing.Color.Transparent;
            this.NADataWydaniaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.NADataWydaniaLabel.Location = new System.Drawing.Point(156, 230);
            this.NADataWydaniaLabel.Name = "NADataWydaniaLabel";
            this.NADataWydaniaLabel.Size = new System.Drawing.Size(265, 15);
            this.NADataWydaniaLabel.TabIndex = 9;
            // 
            // NAAwersPictureBox
            // 
            this.NAAwersPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("NAAwersPictureBox.Image")));
            this.NAAwersPictureBox.Location = new System.Drawing.Point(-1, 2);
            this.NAAwersPictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NAAwersPictureBox.Name = "NAAwersPictureBox";
            this.NAAwersPictureBox.Size = new System.Drawing.Size(568, 372);
            this.NAAwersPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.NAAwersPictureBox.TabIndex = 6;
            this.NAAwersPictureBox.TabStop = false;
            // 
            // liczbaBlankietowLabel
            // 
            this.liczbaBlankietowLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.liczbaBlankietowLabel.Location = new System.Drawing.Point(47, 466);
            this.liczbaBlankietowLabel.Name = "liczbaBlankietowLabel";
            this.liczbaBlankietowLabel.Size = new System.Drawing.Size(333, 43);
            this.liczbaBlankietowLabel.TabIndex = 34;
            this.liczbaBlankietowLabel.Text = "Dostępnych blankietów tego typu:";
            // 
            // LiczbaBlankietowTextBox
            // 
            this.LiczbaBlankietowTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LiczbaBlankietowTextBox.Location = new System.Drawing.Point(353, 466);
            this.LiczbaBlankietowTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.LiczbaBlankietowTextBox.Name = "LiczbaBlankietowTextBox";
            this.LiczbaBlankietowTextBox.ReadOnly = true;
            this.LiczbaBlankietowTextBox.Size = new System.Drawing.Size(263, 34);
            this.LiczbaBlankietowTextBox.TabIndex = 35;
            this.LiczbaBlankietowTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // AwersRadioButton
            // 
            this.AwersRadioButton.AutoSize = true;
            this.AwersRadioButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.AwersRadioButton.Location = new System.Drawing.Point(4, 4);
            this.AwersRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.AwersRadioButton.Name = "AwersRadioButton";
            this.AwersRadioButton.Size = new System.Drawing.Size(112, 24);
            this.AwersRadioButton.TabIndex = 36;
            this.AwersRadioButton.TabStop = true;
            this.AwersRadioButton.Text = "Tylko awers";
            this.AwersRadioButton.UseVisualStyleBackColor = true;
            // 
            // AwRewersPanel
            // 
            this.AwRewersPanel.Controls.Add(this.AwRewersRadioButton);
            this.AwRewersPanel.Controls.Add(this.AwersRadioButton);
            this.AwRewersPanel.Location = new System.Drawing.Point(49, 642);
            this.AwRewersPanel.Margin = new System.Windows.Forms.Padding(4);
            this.AwRewersPanel.Name = "AwRewersPanel";
            this.AwRewersPanel.Size = new System.Drawing.Size(196, 59);
            this.AwRewersPanel.TabIndex = 37;
            // 
            // AwRewersRadioButton
            // 
            this.AwRewersRadioButton.AutoSize = true;
            this.AwRewersRadioButton.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.AwRewersRadioButton.Location = new System.Drawing.Point(4, 32);
            this.AwRewersRadioButton.Margin = new System.Windows.Forms.Padding(4);
            this.AwRewersRadioButton.Name = "AwRewersRadioButton";
            this.AwRewersRadioButton.Size = new System.Drawing.Size(140, 24);
            this.AwRewersRadioButton.TabIndex = 37;
            this.AwRewersRadioButton.TabStop = true;
            this.AwRewersRadioButton.Text = "Awers + rewers";
            this.AwRewersRadioButton.UseVisualStyleBackColor = true;
            // 
            // technicalOkButton
            // 
            this.technicalOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.technicalOkButton.Location = new System.Drawing.Point(529, 647);
            this.technicalOkButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.technicalOkButton.Name = "technicalOkButton";
            this.technicalOkButton.Size = new System.Drawing.Size(63, 46);
            this.technicalOkButton.TabIndex = 98;
            this.technicalOkButton.Text = "ok";
            this.technicalOkButton.UseVisualStyleBackColor = true;
            this.technicalOkButton.Click += new System.EventHandler(this.technicalOkButton_Click);
            // 
            // autoRunLabel
            // 
            this.autoRunLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.autoRunLabel.Location = new System.Drawing.Point(49, 521);
            this.autoRunLabel.Name = "autoRunLabel";
            this.autoRunLabel.Size = new System.Drawing.Size(333, 43);
            this.autoRunLabel.TabIndex = 100;
            this.autoRunLabel.Text = "Automatycznie wydrukuj wszystkie legitymacje w kolejce";
            this.autoRunLabel.Visible = false;
            // 
            // autoRunCheckBox
            // 
            this.autoRunCheckBox.BackColor = System.Drawing.Color.Transparent;
            this.autoRunCheckBox.Checked = false;
            this.autoRunCheckBox.CheckedBorderColorA = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.autoRunCheckBox.CheckedBorderColorB = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(138)))), ((int)(((byte)(193)))));
            this.autoRunCheckBox.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.autoRunCheckBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.autoRunCheckBox.DisabledCheckedBorderColorA = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.autoRunCheckBox.DisabledCheckedBorderColorB = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(166)))), ((int)(((byte)(191)))));
            this.autoRunCheckBox.DisabledCheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(183)))), ((int)(((byte)(216)))));
            this.autoRunCheckBox.DisabledUncheckedBorderColorA = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.autoRunCheckBox.DisabledUncheckedBorderColorB = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.autoRunCheckBox.DisabledUncheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.autoRunCheckBox.EnabledCalc = true;
            this.autoRunCheckBox.Location = new System.Drawing.Point(456, 521);
            this.autoRunCheckBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.autoRunCheckBox.Name = "autoRunCheckBox";
            this.autoRunCheckBox.Size = new System.Drawing.Size(55, 28);
            this.autoRunCheckBox.TabIndex = 99;
            this.autoRunCheckBox.Text = "BlankietyCheckBox";
            this.autoRunCheckBox.UncheckedBorderColorA = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.autoRunCheckBox.UncheckedBorderColorB = System.Drawing.Color.Teal;
            this.autoRunCheckBox.UncheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.autoRunCheckBox.Visible = false;
            // 
            // FormDrukuj
            // 
            this.AcceptButton = this.technicalOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 715);
            this.Controls.Add(this.autoRunLabel);
            this.Controls.Add(this.autoRunCheckBox);
            this.Controls.Add(this.AwRewersPanel);
            this.Controls.Add(this.LiczbaBlankietowTextBox);
            this.Controls.Add(this.liczbaBlankietowLabel);
            this.Controls.Add(this.NAPanel);
            this.Controls.Add(this.blankietyLabel);
            this.Controls.Add(this.typTextBox);
            this.Controls.Add(this.blankietyCheckBox);
            this.Controls.Add(this.awersPanel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.DrukujButton);
            this.Controls.Add(this.technicalOkButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormDrukuj";
            this.Text = "Druk legitymacji";
            this.Load += new System.EventHandler(this.FormDrukuj_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDrukuj_KeyDown);
            this.awersPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdjeciePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.awersPictureBox)).EndInit();
            this.NAPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NAZdjeciePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NAAwersPictureBox)).EndInit();
            this.AwRewersPanel.ResumeLayout(false);
            this.AwRewersPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ReaLTaiizor.Controls.HopeRoundButton cancelButton;
        private ReaLTaiizor.Controls.HopeRoundButton DrukujButton;
        private System.Windows.Forms.Panel awersPanel;
        private System.Windows.Forms.PictureBox zdjeciePictureBox;
        private System.Windows.Forms.Label nrLabel;
        private System.Windows.Forms.Label imieINazwiskoLabel;
        private System.Windows.Forms.Label numerPESELLabel;
        private System.Windows.Forms.Label dataUrodzeniaLabel;
        private System.Windows.Forms.Label dataWydaniaLabel;
        private System.Windows.Forms.Label dyrektorSzkolyLabel;
        private System.Windows.Forms.Label nazwaIAdresSzkolyLabel;
        private System.Windows.Forms.PictureBox awersPictureBox;
        private ReaLTaiizor.Controls.FoxCheckBox blankietyCheckBox;
        private System.Windows.Forms.TextBox typTextBox;
        private System.Windows.Forms.Label blankietyLabel;
        private System.Windows.Forms.Panel NAPanel;
        private System.Windows.Forms.Label NAImieLabel;
        private System.Windows.Forms.Label NANazwiskoLabel;
        private System.Windows.Forms.PictureBox NAZdjeciePictureBox;
        private System.Windows.Forms.Label NANrLabel;
        private System.Windows.Forms.Label NADataWydaniaLabel;
        private System.Windows.Forms.PictureBox NAAwersPictureBox;
        private System.Windows.Forms.Label liczbaBlankietowLabel;
        private System.Windows.Forms.TextBox LiczbaBlankietowTextBox;
        private System.Windows.Forms.RadioButton AwersRadioButton;
        private System.Windows.Forms.Panel AwRewersPanel;
        private System.Windows.Forms.RadioButton AwRewersRadioButton;
        private System.Windows.Forms.Button technicalOkButton;
        private System.Windows.Forms.Label autoRunLabel;
        private ReaLTaiizor.Controls.FoxCheckBox autoRunCheckBox;
    }
}
