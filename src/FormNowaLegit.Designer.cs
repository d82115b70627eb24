namespace Welvevia
{
    partial class FormNowaLegit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            // the photo loaded from its file in Load
            if (disposing) {
                zdjeciePictureBox?.Image?.Dispose();
                NAZdjeciePictureBox?.Image?.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNowaLegit));
            this.awersPanel = new System.Windows.Forms.Panel();
            this.POSUczHelpLabel = new System.Windows.Forms.Label();
            this.POSUczDataLabel = new System.Windows.Forms.Label();
            this.POSUczNrLabel = new System.Windows.Forms.Label();
            this.imieINazwiskoLabel = new System.Windows.Forms.Label();
            this.zdjeciePictureBox = new System.Windows.Forms.PictureBox();
            this.numerPESELLabel = new System.Windows.Forms.Label();
            this.dataUrodzeniaLabel = new System.Windows.Forms.Label();
            this.dyrektorSzkolyLabel = new System.Windows.Forms.Label();
            this.nazwaIAdresSzkolyLabel = new System.Windows.Forms.Label();
            this.awersPictureBox = new System.Windows.Forms.PictureBox();
            this.HelpLabel = new System.Windows.Forms.Label();
            this.nrTextBox = new System.Windows.Forms.TextBox();
            this.dataWydanDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.cancelButton = new ReaLTaiizor.Controls.HopeRoundButton();
            this.OKButton = new ReaLTaiizor.Controls.HopeRoundButton();
            this.HiddenOKbutton = new System.Windows.Forms.Button();
            this.niekompletneLabel = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.NAPanel = new System.Windows.Forms.Panel();
            this.POSNauHelpLabel = new System.Windows.Forms.Label();
            this.POSNauDataLabel = new System.Windows.Forms.Label();
            this.POSNauNrLabel = new System.Windows.Forms.Label();
            this.NAImieLabel = new System.Windows.Forms.Label();
            this.NANazwiskoLabel = new System.Windows.Forms.Label();
            this.NAZdjeciePictureBox = new System.Windows.Forms.PictureBox();
            this.NAAwersPictureBox = new System.Windows.Forms.PictureBox();
            this.awersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdjeciePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.awersPictureBox)).BeginInit();
            this.NAPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NAZdjeciePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NAAwersPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // awersPanel
            // 
            this.awersPanel.Controls.Add(this.POSUczHelpLabel);
            this.awersPanel.Controls.Add(this.POSUczDataLabel);
            this.awersPanel.Controls.Add(this.POSUczNrLabel);
            this.awersPanel.Controls.Add(this.imieINazwiskoLabel);
            this.awersPanel.Controls.Add(this.zdjeciePictureBox);
            this.awersPanel.Controls.Add(this.numerPESELLabel);
            this.awersPanel.Controls.Add(this.dataUrodzeniaLabel);
            this.awersPanel.Controls.Add(this.dyrektorSzkolyLabel);
            this.awersPanel.Controls.Add(this.nazwaIAdresSzkolyLabel);
            this.awersPanel.Controls.Add(this.awersPictureBox);
            this.awersPanel.Location = new System.Drawing.Point(29, 101);
            this.awersPanel.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.awersPanel.Name = "awersPanel";
            this.awersPanel.Size = new System.Drawing.Size(571, 375);
            this.awersPanel.TabIndex = 16;
            // 
            // POSUczHelpLabel
            // 
            this.POSUczHelpLabel.AutoSize = true;
            this.POSUczHelpLabel.Location = new System.Drawing.Point(480, 313);
            this.POSUczHelpLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.POSUczHelpLabel.Name = "POSUczHelpLabel";
            this.POSUczHelpLabel.Size = new System.Drawing.Size(121, 16);
            this.POSUczHelpLabel.TabIndex = 111;
            this.POSUczHelpLabel.Text = "POSUczHelpLabel";
            this.POSUczHelpLabel.Visible = false;
            // 
            // POSUczDataLabel
            // 
            this.POSUczDataLabel.AutoSize = true;
            this.POSUczDataLabel.Location = new System.Drawing.Point(188, 313);
            this.POSUczDataLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.POSUczDataLabel.Name = "POSUczDataLabel";
            this.POSUczDataLabel.Size = new System.Drawing.Size(121, 16);
            this.POSUczDataLabel.TabIndex = 110;
            this.POSUczDataLabel.Text = "POSUczDataLabel";
            this.POSUczDataLabel.Visible = false;
            // 
            // POSUczNrLabel
            // 
            this.POSUczNrLabel.AutoSize = true;
            this.POSUczNrLabel.Location = new System.Drawing.Point(60, 316);
            this.POSUczNrLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.POSUczNrLabel.Name = "POSUczNrLabel";
            this.POSUczNrLabel.Size = new System.Drawing.Size(106, 16);
            this.POSUczNrLabel.TabIndex = 29;
            this.POSUczNrLabel.Text = "POSUczNrLabel";
            this.POSUczNrLabel.Visible = false;
            // 
            // imieINazwiskoLabel
            // 
            this.imieINazwiskoLabel.BackColor = System.Drawing.Color.Transparent;
            this.imieINazwiskoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.imieINazwiskoLabel.Location = new System.Drawing.Point(184, 119);
            this.imieINazwiskoLabel.Name = "imieINazwiskoLabel";
            this.imieINazwiskoLabel.Size = new System.Drawing.Size(361, 15);
            this.imieINazwiskoLabel.TabIndex = 12;
            // 
            // zdjeciePictureBox
            // 
            this.zdjeciePictureBox.Location = new System.Drawing.Point(36, 121);
            this.zdjeciePictureBox.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.zdjeciePictureBox.Name = "zdjeciePictureBox";
            this.zdjeciePictureBox.Size = new System.Drawing.Size(132, 172);
            this.zdjeciePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.zdjeciePictureBox.TabIndex = 9;
            this.zdjeciePictureBox.TabStop = false;
            // 
            // numerPESELLabel
            // 
            this.numerPESELLabel.BackColor = System.Drawing.Color.Transparent;
            this.numerPESELLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.numerPESELLabel.Location = new System.Drawing.Point(353, 159);
            this.numerPESELLabel.Name = "numerPESELLabel";
            this.numerPESELLabel.Size = new System.Drawing.Size(121, 15);
            this.numerPESELLabel.TabIndex = 11;
            // 
            // dataUrodzeniaLabel
            // 
            this.dataUrodzeniaLabel.BackColor = System.Drawing.Color.Transparent;
            this.dataUrodzeniaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.dataUrodzeniaLabel.Location = new System.Drawing.Point(184, 159);
            this.dataUrodzeniaLabel.Name = "dataUrodzeniaLabel";
            this.dataUrodzeniaLabel.Size = new System.Drawing.Size(121, 15);
            this.dataUrodzeniaLabel.TabIndex = 10;
            // 
            // dyrektorSzkolyLabel
            // 
            this.dyrektorSzkolyLabel.BackColor = System.Drawing.Color.Transparent;
            this.dyrektorSzkolyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.dyrektorSzkolyLabel.Location = new System.Drawing.Point(183, 270);
            this.dyrektorSzkolyLabel.Name = "dyrektorSzkolyLabel";
            this.dyrektorSzkolyLabel.Size = new System.Drawing.Size(265, 15);
            this.dyrektorSzkolyLabel.TabIndex = 8;
            // 
            // nazwaIAdresSzkolyLabel
            // 
            this.nazwaIAdresSzkolyLabel.BackColor = System.Drawing.Color.Transparent;
            this.nazwaIAdresSzkolyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.nazwaIAdresSzkolyLabel.Location = new System.Drawing.Point(184, 191);
            this.nazwaIAdresSzkolyLabel.Name = "nazwaIAdresSzkolyLabel";
            this.nazwaIAdresSzkolyLabel.Size = new System.Drawing.Size(361, 69);
            this.nazwaIAdresSzkolyLabel.TabIndex = 7;
            // 
            // awersPictureBox
            // 
            this.awersPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("awersPictureBox.Image")));
            this.awersPictureBox.Location = new System.Drawing.Point(-1, 1);
            this.awersPictureBox.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.awersPictureBox.Name = "awersPictureBox";
            this.awersPictureBox.Size = new System.Drawing.Size(568, 372);
            this.awersPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.awersPictureBox.TabIndex = 6;
            this.awersPictureBox.TabStop = false;
            // 
            // HelpLabel
            // 
            this.HelpLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.HelpLabel.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
            this.HelpLabel.Location = new System.Drawing.Point(613, 524);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(25, 38);
            this.HelpLabel.TabIndex = 109;
            this.HelpLabel.Text = "?";
            this.toolTip1.SetToolTip(this.HelpLabel, "Zaznacz pole daty, jeśli chcesz ustawić własną datę wydania legitymacji. Odznacz żeby data wydania została automatycznie ustawiona na datę w momencie druku.");
            // 
            // nrTextBox
            // 
            this.nrTextBox.Location = new System.Drawing.Point(95, 523);
            this.nrTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nrTextBox.Name = "nrTextBox";
            this.nrTextBox.Size = new System.Drawing.Size(119, 22);
            this.nrTextBox.TabIndex = 0;
            // 
            // dataWydanDateTimePicker
            // 
            this.dataWydanDateTimePicker.Font = new System.Drawing.Font("Segoe UI Semibold", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataWydanDateTimePicker.Location = new System.Drawing.Point(251, 523);
            this.dataWydanDateTimePicker.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataWydanDateTimePicker.Name = "dataWydanDateTimePicker";
            this.dataWydanDateTimePicker.ShowCheckBox = true;
            this.dataWydanDateTimePicker.Size = new System.Drawing.Size(284, 29);
            this.dataWydanDateTimePicker.TabIndex = 1;
            this.toolTip1.SetToolTip(this.dataWydanDateTimePicker, "Zaznacz pole daty, jeśli chcesz ustawić własną datę wydania legitymacji. Odznacz żeby data wydania została automatycznie ustawiona na datę w momencie druku.");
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
            this.cancelButton.Location = new System.Drawing.Point(283, 544);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            this.cancelButton.Size = new System.Drawing.Size(153, 48);
            this.cancelButton.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.cancelButton.TabIndex = 17;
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
            this.OKButton.Location = new System.Drawing.Point(441, 523);
            this.OKButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.OKButton.Name = "OKButton";
            this.OKButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            this.OKButton.Size = new System.Drawing.Size(197, 69);
            this.OKButton.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.OKButton.TabIndex = 18;
            this.OKButton.Text = "OK";
            this.OKButton.TextColor = System.Drawing.Color.White;
            this.OKButton.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // HiddenOKbutton
            // 
            this.HiddenOKbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.HiddenOKbutton.Location = new System.Drawing.Point(461, 542);
            this.HiddenOKbutton.Margin = new System.Windows.Forms.Padding(3, 1, 3, 1);
            this.HiddenOKbutton.Name = "HiddenOKbutton";
            this.HiddenOKbutton.Size = new System.Drawing.Size(108, 36);
            this.HiddenOKbutton.TabIndex = 19;
            this.HiddenOKbutton.Text = "hiddenOK";
            this.HiddenOKbutton.UseVisualStyleBackColor = true;
            this.HiddenOKbutton.Click += new System.EventHandler(this.HiddenOKbutton_Click);
            // 
            // niekompletneLabel
            // 
            this.niekompletneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 28.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.niekompletneLabel.ForeColor = System.Drawing.Color.Goldenrod;
            this.niekompletneLabel.Location = new System.Drawing.Point(28, 9);
            this.niekompletneLabel.Name = "niekompletneLabel";
            this.niekompletneLabel.Size = new System.Drawing.Size(572, 85);
            this.niekompletneLabel.TabIndex = 20;
            this.niekompletneLabel.Text = "NIEKOMPLETNE DANE";
            this.niekompletneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.niekompletneLabel.Visible = false;
            // 
            // NAPanel
            // 
            this.NAPanel.Controls.Add(this.POSNauHelpLabel);
            this.NAPanel.Controls.Add(this.POSNauDataLabel);
            this.NAPanel.Controls.Add(this.POSNauNrLabel);
            this.NAPanel.Controls.Add(this.NAImieLabel);
            this.NAPanel.Controls.Add(this.NANazwiskoLabel);
            this.NAPanel.Controls.Add(this.NAZdjeciePictureBox);
            this.NAPanel.Controls.Add(this.NAAwersPictureBox);
            this.NAPanel.Location = new System.Drawing.Point(19, 102);
            this.NAPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NAPanel.Name = "NAPanel";
            this.NAPanel.Size = new System.Drawing.Size(607, 372);
            this.NAPanel.TabIndex = 28;
            // 
            // POSNauHelpLabel
            // 
            this.POSNauHelpLabel.AutoSize = true;
            this.POSNauHelpLabel.Location = new System.Drawing.Point(463, 222);
            this.POSNauHelpLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.POSNauHelpLabel.Name = "POSNauHelpLabel";
            this.POSNauHelpLabel.Size = new System.Drawing.Size(123, 16);
            this.POSNauHelpLabel.TabIndex = 112;
            this.POSNauHelpLabel.Text = "POSNauHelpLabel";
            this.POSNauHelpLabel.Visible = false;
            // 
            // POSNauDataLabel
            // 
            this.POSNauDataLabel.AutoSize = true;
            this.POSNauDataLabel.Location = new System.Drawing.Point(164, 224);
            this.POSNauDataLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.POSNauDataLabel.Name = "POSNauDataLabel";
            this.POSNauDataLabel.Size = new System.Drawing.Size(123, 16);
            this.POSNauDataLabel.TabIndex = 111;
            this.POSNauDataLabel.Text = "POSNauDataLabel";
            this.POSNauDataLabel.Visible = false;
            // 
            // POSNauNrLabel
            // 
            this.POSNauNrLabel.AutoSize = true;
            this.POSNauNrLabel.Location = new System.Drawing.Point(164, 271);
            this.POSNauNrLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.POSNauNrLabel.Name = "POSNauNrLabel";
            this.POSNauNrLabel.Size = new System.Drawing.Size(108, 16);
            this.POSNauNrLabel.TabIndex = 111;
            this.POSNauNrLabel.Text = "POSNauNrLabel";
            this.POSNauNrLabel.Visible = false;
            // 
            // NAImieLabel
            // 
            this.NAImieLabel.BackColor = System.Drawing.Color.Transparent;
            this.NAImieLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NAImieLabel.Location = new System.Drawing.Point(161, 187);
            this.NAImieLabel.Name = "NAImieLabel";
            this.NAImieLabel.Size = new System.Drawing.Size(383, 15);
            this.NAImieLabel.TabIndex = 14;
            // 
            // NANazwiskoLabel
            // 
            this.NANazwiskoLabel.BackColor = System.Drawing.Color.Transparent;
            this.NANazwiskoLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NANazwiskoLabel.Location = new System.Drawing.Point(161, 146);
            this.NANazwiskoLabel.Name = "NANazwiskoLabel";
            this.NANazwiskoLabel.Size = new System.Drawing.Size(388, 15);
            this.NANazwiskoLabel.TabIndex = 12;
            // 
            // NAZdjeciePictureBox
            // 
            this.NAZdjeciePictureBox.Location = new System.Drawing.Point(20, 123);
            this.NAZdjeciePictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NAZdjeciePictureBox.Name = "NAZdjeciePictureBox";
            this.NAZdjeciePictureBox.Size = new System.Drawing.Size(137, 169);
            this.NAZdjeciePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.NAZdjeciePictureBox.TabIndex = 9;
            this.NAZdjeciePictureBox.TabStop = false;
            // 
            // NAAwersPictureBox
            // 
            this.NAAwersPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("NAAwersPictureBox.Image")));
            this.NAAwersPictureBox.Location = new System.Drawing.Point(-1, 2);
            this.NAAwersPictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NAAwersPictureBox.Name = "NAAwersPictureBox";
            this.NAAwersPictureBox.Size = new System.Drawing.Size(605, 367);
            this.NAAwersPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.NAAwersPictureBox.TabIndex = 6;
            this.NAAwersPictureBox.TabStop = false;
            // 
            // FormNowaLegit
            // 
            this.AcceptButton = this.HiddenOKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 607);
            this.Controls.Add(this.NAPanel);
            this.Controls.Add(this.niekompletneLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.nrTextBox);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.HiddenOKbutton);
            this.Controls.Add(this.dataWydanDateTimePicker);
            this.Controls.Add(this.awersPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormNowaLegit";
            this.Text = "Nowa legitymacja";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormNowaLegit_FormClosing);
            this.Load += new System.EventHandler(this.FormNowaLegit_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormNowaLegit_KeyDown);
            this.awersPanel.ResumeLayout(false);
            this.awersPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdjeciePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.awersPictureBox)).EndInit();
            this.NAPanel.ResumeLayout(false);
            this.NAPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NAZdjeciePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NAAwersPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel awersPanel;
        private System.Windows.Forms.Label imieINazwiskoLabel;
        private System.Windows.Forms.PictureBox zdjeciePictureBox;
        private System.Windows.Forms.Label numerPESELLabel;
        private System.Windows.Forms.Label dataUrodzeniaLabel;
        private System.Windows.Forms.Label dyrektorSzkolyLabel;
        private System.Windows.Forms.Label nazwaIAdresSzkolyLabel;
        private System.Windows.Forms.PictureBox awersPictureBox;
        private ReaLTaiizor.Controls.HopeRoundButton cancelButton;
        private ReaLTaiizor.Controls.HopeRoundButton OKButton;
        private System.Windows.Forms.Button HiddenOKbutton;
        private System.Windows.Forms.Label niekompletneLabel;
        private System.Windows.Forms.DateTimePicker dataWydanDateTimePicker;
        private System.Windows.Forms.TextBox nrTextBox;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label HelpLabel;
        private System.Windows.Forms.Label POSUczDataLabel;
        private System.Windows.Forms.Label POSUczNrLabel;
        private System.Windows.Forms.Panel NAPanel;
        private System.Windows.Forms.Label POSNauDataLabel;
        private System.Windows.Forms.Label POSNauNrLabel;
        private System.Windows.Forms.Label NAImieLabel;
        private System.Windows.Forms.Label NANazwiskoLabel;
        private System.Windows.Forms.PictureBox NAZdjeciePictureBox;
        private System.Windows.Forms.PictureBox NAAwersPictureBox;
        private System.Windows.Forms.Label POSUczHelpLabel;
        private System.Windows.Forms.Label POSNauHelpLabel;
    }
}
