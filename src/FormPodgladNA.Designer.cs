using System.ComponentModel;
using ReaLTaiizor.Controls;
using ReaLTaiizor.Util;

namespace Welvevia
{
	public partial class FormPodgladNA
	{
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// the photo loaded from its file in Load
			if (disposing)
				NAZdjeciePictureBox?.Image?.Dispose();
			base.Dispose(disposing);
		}

        #region __KOMPONENTKI__
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPodgladNA));
            this.OKButton = new ReaLTaiizor.Controls.HopeRoundButton();
            this.hologram1Label = new System.Windows.Forms.Label();
            this.hologram5Label = new System.Windows.Forms.Label();
            this.hologram5PictureBox = new System.Windows.Forms.PictureBox();
            this.hologram4Label = new System.Windows.Forms.Label();
            this.hologram4PictureBox = new System.Windows.Forms.PictureBox();
            this.hologram3Label = new System.Windows.Forms.Label();
            this.hologram3PictureBox = new System.Windows.Forms.PictureBox();
            this.hologram2Label = new System.Windows.Forms.Label();
            this.hologram2PictureBox = new System.Windows.Forms.PictureBox();
            this.seriaLabel = new System.Windows.Forms.Label();
            this.typTextBox = new System.Windows.Forms.TextBox();
            this.HiddenOKbutton = new System.Windows.Forms.Button();
            this.hologram1PictureBox = new System.Windows.Forms.PictureBox();
            this.numerBlankietuLabel = new System.Windows.Forms.Label();
            this.NARewersPictureBox = new System.Windows.Forms.PictureBox();
            this.uniewaznionaLabel = new System.Windows.Forms.Label();
            this.rewersPanel = new System.Windows.Forms.Panel();
            this.nazwaIAdresSzkolyLabel = new System.Windows.Forms.Label();
            this.NAPanel = new System.Windows.Forms.Panel();
            this.NAImieLabel = new System.Windows.Forms.Label();
            this.NANazwiskoLabel = new System.Windows.Forms.Label();
            this.NAZdjeciePictureBox = new System.Windows.Forms.PictureBox();
            this.NANrLabel = new System.Windows.Forms.Label();
            this.NADataWydaniaLabel = new System.Windows.Forms.Label();
            this.NAAwersPictureBox = new System.Windows.Forms.PictureBox();
            this.techCancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.hologram5PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram4PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram3PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram1PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NARewersPictureBox)).BeginInit();
            this.rewersPanel.SuspendLayout();
            this.NAPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NAZdjeciePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NAAwersPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.BorderColor = System.Drawing.Color.FromArgb(220, 223, 230);
            this.OKButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Freedom;
            this.OKButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OKButton.DangerColor = System.Drawing.Color.FromArgb(245, 108, 108);
            this.OKButton.DefaultColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.OKButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.OKButton.HoverTextColor = System.Drawing.Color.FromArgb(48, 49, 51);
            this.OKButton.InfoColor = System.Drawing.Color.FromArgb(144, 147, 153);
            this.OKButton.Location = new System.Drawing.Point(875, 452);
            this.OKButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.OKButton.Name = "OKButton";
            this.OKButton.PrimaryColor = System.Drawing.Color.FromArgb(56, 52, 52);
            this.OKButton.Size = new System.Drawing.Size(200, 71);
            this.OKButton.SuccessColor = System.Drawing.Color.FromArgb(103, 194, 58);
            this.OKButton.TabIndex = 23;
            this.OKButton.Text = "OK";
            this.OKButton.TextColor = System.Drawing.Color.White;
            this.OKButton.WarningColor = System.Drawing.Color.FromArgb(230, 162, 60);
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // hologram1Label
            // 
            this.hologram1Label.BackColor = System.Drawing.Color.Transparent;
            this.hologram1Label.Font = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hologram1Label.Location = new System.Drawing.Point(33, 215);
            this.hologram1Label.Name = "hologram1Label";
            this.hologram1Label.Size = new System.Drawing.Size(77, 18);
            this.hologram1Label.TabIndex = 17;
            this.hologram1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram5Label
            // 
            this.hologram5Label.BackColor = System.Drawing.Color.Transparent;
            this.hologram5Label.Font = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hologram5Label.Location = new System.Drawing.Point(403, 215);
            this.hologram5Label.Name = "hologram5Label";
            this.hologram5Label.Size = new System.Drawing.Size(77, 18);
            this.hologram5Label.TabIndex = 25;
            this.hologram5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram5PictureBox
            // 
            this.hologram5PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram5PictureBox.Image")));
            this.hologram5PictureBox.Location = new System.Drawing.Point(403, 172);
            this.hologram5PictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hologram5PictureBox.Name = "hologram5PictureBox";
            this.hologram5PictureBox.Size = new System.Drawing.Size(77, 76);
            this.hologram5PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.hologram5PictureBox.TabIndex = 24;
            this.hologram5PictureBox.TabStop = false;
            // 
            // hologram4Label
            // 
            this.hologram4Label.BackColor = System.Drawing.Color.Transparent;
            this.hologram4Label.Font = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hologram4Label.Location = new System.Drawing.Point(311, 215);
            this.hologram4Label.Name = "hologram4Label";
            this.hologram4Label.Size = new System.Drawing.Size(77, 18);
            this.hologram4Label.TabIndex = 23;
            this.hologram4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram4PictureBox
            // 
            this.hologram4PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram4PictureBox.Image")));
            this.hologram4PictureBox.Location = new System.Drawing.Point(311, 171);
            this.hologram4PictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hologram4PictureBox.Name = "hologram4PictureBox";
            this.hologram4PictureBox.Size = new System.Drawing.Size(77, 76);
            this.hologram4PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.hologram4PictureBox.TabIndex = 22;
            this.hologram4PictureBox.TabStop = false;
            // 
            // hologram3Label
            // 
            this.hologram3Label.BackColor = System.Drawing.Color.Transparent;
            this.hologram3Label.Font = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hologram3Label.Location = new System.Drawing.Point(217, 215);
            this.hologram3Label.Name = "hologram3Label";
            this.hologram3Label.Size = new System.Drawing.Size(77, 18);
            this.hologram3Label.TabIndex = 21;
            this.hologram3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram3PictureBox
            // 
            this.hologram3PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram3PictureBox.Image")));
            this.hologram3PictureBox.Location = new System.Drawing.Point(217, 171);
            this.hologram3PictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hologram3PictureBox.Name = "hologram3PictureBox";
            this.hologram3PictureBox.Size = new System.Drawing.Size(77, 76);
            this.hologram3PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.hologram3PictureBox.TabIndex = 20;
            this.hologram3PictureBox.TabStop = false;
            // 
            // hologram2Label
            // 
            this.hologram2Label.BackColor = System.Drawing.Color.Transparent;
            this.hologram2Label.Font = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hologram2Label.Location = new System.Drawing.Point(125, 214);
            this.hologram2Label.Name = "hologram2Label";
            this.hologram2Label.Size = new System.Drawing.Size(77, 18);
            this.hologram2Label.TabIndex = 19;
            this.hologram2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram2PictureBox
            // 
            this.hologram2PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram2PictureBox.Image")));
            this.hologram2PictureBox.Location = new System.Drawing.Point(125, 170);
            this.hologram2PictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hologram2PictureBox.Name = "hologram2PictureBox";
            this.hologram2PictureBox.Size = new System.Drawing.Size(77, 76);
            this.hologram2PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.hologram2PictureBox.TabIndex = 18;
            this.hologram2PictureBox.TabStop = false;
            // 
            // seriaLabel
            // 
            this.seriaLabel.BackColor = System.Drawing.Color.Transparent;
            this.seriaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.seriaLabel.Location = new System.Drawing.Point(279, 277);
            this.seriaLabel.Name = "seriaLabel";
            this.seriaLabel.Size = new System.Drawing.Size(96, 18);
            this.seriaLabel.TabIndex = 14;
            // 
            // typTextBox
            // 
            this.typTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.typTextBox.Location = new System.Drawing.Point(29, 43);
            this.typTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.typTextBox.Name = "typTextBox";
            this.typTextBox.ReadOnly = true;
            this.typTextBox.Size = new System.Drawing.Size(1044, 28);
            this.typTextBox.TabIndex = 26;
            this.typTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // HiddenOKbutton
            // 
            this.HiddenOKbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.HiddenOKbutton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.HiddenOKbutton.Location = new System.Drawing.Point(939, 460);
            this.HiddenOKbutton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.HiddenOKbutton.Name = "HiddenOKbutton";
            this.HiddenOKbutton.Size = new System.Drawing.Size(109, 23);
            this.HiddenOKbutton.TabIndex = 24;
            this.HiddenOKbutton.TabStop = false;
            this.HiddenOKbutton.Text = "hidden OK";
            this.HiddenOKbutton.UseVisualStyleBackColor = true;
            this.HiddenOKbutton.Click += new System.EventHandler(this.HiddenOKbutton_Click);
            // 
            // hologram1PictureBox
            // 
            this.hologram1PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram1PictureBox.Image")));
            this.hologram1PictureBox.Location = new System.Drawing.Point(33, 171);
            this.hologram1PictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hologram1PictureBox.Name = "hologram1PictureBox";
            this.hologram1PictureBox.Size = new System.Drawing.Size(77, 76);
            this.hologram1PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.hologram1PictureBox.TabIndex = 14;
            this.hologram1PictureBox.TabStop = false;
            // 
            // numerBlankietuLabel
            // 
            this.numerBlankietuLabel.BackColor = System.Drawing.Color.Transparent;
            this.numerBlankietuLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numerBlankietuLabel.Location = new System.Drawing.Point(380, 277);
            this.numerBlankietuLabel.Name = "numerBlankietuLabel";
            this.numerBlankietuLabel.Size = new System.Drawing.Size(100, 18);
            this.numerBlankietuLabel.TabIndex = 16;
            // 
            // NARewersPictureBox
            // 
            this.NARewersPictureBox.ErrorImage = null;
            this.NARewersPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("NARewersPictureBox.Image")));
            this.NARewersPictureBox.Location = new System.Drawing.Point(0, 0);
            this.NARewersPictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NARewersPictureBox.Name = "NARewersPictureBox";
            this.NARewersPictureBox.Size = new System.Drawing.Size(516, 313);
            this.NARewersPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.NARewersPictureBox.TabIndex = 5;
            this.NARewersPictureBox.TabStop = false;
            // 
            // uniewaznionaLabel
            // 
            this.uniewaznionaLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uniewaznionaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uniewaznionaLabel.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.uniewaznionaLabel.Location = new System.Drawing.Point(29, 438);
            this.uniewaznionaLabel.Name = "uniewaznionaLabel";
            this.uniewaznionaLabel.Size = new System.Drawing.Size(727, 85);
            this.uniewaznionaLabel.TabIndex = 25;
            this.uniewaznionaLabel.Text = "UNIEWAŻNIONA";
            this.uniewaznionaLabel.Visible = false;
            // 
            // rewersPanel
            // 
            this.rewersPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rewersPanel.Controls.Add(this.nazwaIAdresSzkolyLabel);
            this.rewersPanel.Controls.Add(this.hologram1Label);
            this.rewersPanel.Controls.Add(this.hologram5Label);
            this.rewersPanel.Controls.Add(this.hologram5PictureBox);
            this.rewersPanel.Controls.Add(this.hologram4Label);
            this.rewersPanel.Controls.Add(this.hologram4PictureBox);
            this.rewersPanel.Controls.Add(this.hologram3Label);
            this.rewersPanel.Controls.Add(this.hologram3PictureBox);
            this.rewersPanel.Controls.Add(this.hologram2Label);
            this.rewersPanel.Controls.Add(this.hologram2PictureBox);
            this.rewersPanel.Controls.Add(this.seriaLabel);
            this.rewersPanel.Controls.Add(this.hologram1PictureBox);
            this.rewersPanel.Controls.Add(this.numerBlankietuLabel);
            this.rewersPanel.Controls.Add(this.NARewersPictureBox);
            this.rewersPanel.Location = new System.Drawing.Point(559, 110);
            this.rewersPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rewersPanel.Name = "rewersPanel";
            this.rewersPanel.Size = new System.Drawing.Size(519, 313);
            this.rewersPanel.TabIndex = 22;
            // 
            // nazwaIAdresSzkolyLabel
            // 
            this.nazwaIAdresSzkolyLabel.BackColor = System.Drawing.Color.Transparent;
            this.nazwaIAdresSzkolyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nazwaIAdresSzkolyLabel.Location = new System.Drawing.Point(29, 55);
            this.nazwaIAdresSzkolyLabel.Name = "nazwaIAdresSzkolyLabel";
            this.nazwaIAdresSzkolyLabel.Size = new System.Drawing.Size(451, 74);
            this.nazwaIAdresSzkolyLabel.TabIndex = 26;
            // 
            // NAPanel
            // 
            this.NAPanel.Controls.Add(this.NAImieLabel);
            this.NAPanel.Controls.Add(this.NANazwiskoLabel);
            this.NAPanel.Controls.Add(this.NAZdjeciePictureBox);
            this.NAPanel.Controls.Add(this.NANrLabel);
            this.NAPanel.Controls.Add(this.NADataWydaniaLabel);
            this.NAPanel.Controls.Add(this.NAAwersPictureBox);
            this.NAPanel.Location = new System.Drawing.Point(15, 110);
            this.NAPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NAPanel.Name = "NAPanel";
            this.NAPanel.Size = new System.Drawing.Size(539, 315);
            this.NAPanel.TabIndex = 27;
            // 
            // NAImieLabel
            // 
            this.NAImieLabel.BackColor = System.Drawing.Color.Transparent;
            this.NAImieLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NAImieLabel.Location = new System.Drawing.Point(144, 159);
            this.NAImieLabel.Name = "NAImieLabel";
            this.NAImieLabel.Size = new System.Drawing.Size(319, 15);
            this.NAImieLabel.TabIndex = 14;
            // 
            // NANazwiskoLabel
            // 
            this.NANazwiskoLabel.BackColor = System.Drawing.Color.Transparent;
            this.NANazwiskoLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NANazwiskoLabel.Location = new System.Drawing.Point(144, 123);
            this.NANazwiskoLabel.Name = "NANazwiskoLabel";
            this.NANazwiskoLabel.Size = new System.Drawing.Size(319, 15);
            this.NANazwiskoLabel.TabIndex = 12;
            // 
            // NAZdjeciePictureBox
            // 
            this.NAZdjeciePictureBox.Location = new System.Drawing.Point(15, 106);
            this.NAZdjeciePictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.NAZdjeciePictureBox.Name = "NAZdjeciePictureBox";
            this.NAZdjeciePictureBox.Size = new System.Drawing.Size(120, 143);
            this.NAZdjeciePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.NAZdjeciePictureBox.TabIndex = 9;
            this.NAZdjeciePictureBox.TabStop = false;
            // 
            // NANrLabel
            // 
            this.NANrLabel.BackColor = System.Drawing.Color.Transparent;
            this.NANrLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.NANrLabel.Location = new System.Drawing.Point(144, 228);
            this.NANrLabel.Name = "NANrLabel";
            this.NANrLabel.Size = new System.Drawing.Size(103, 15);
            this.NANrLabel.TabIndex = 13;
            // 
            // NADataWydaniaLabel
            // 
            this.NADataWydaniaLabel.BackColor = System.Drawing.Color.Transparent;
            this.NADataWydaniaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold);
            this.NADataWydaniaLabel.Location = new System.Drawing.Point(144, 192);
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
            this.NAAwersPictureBox.Size = new System.Drawing.Size(537, 310);
            this.NAAwersPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.NAAwersPictureBox.TabIndex = 6;
            this.NAAwersPictureBox.TabStop = false;
            // 
            // techCancelButton
            // 
            this.techCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.techCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.techCancelButton.Location = new System.Drawing.Point(909, 463);
            this.techCancelButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.techCancelButton.Name = "techCancelButton";
            this.techCancelButton.Size = new System.Drawing.Size(24, 21);
            this.techCancelButton.TabIndex = 28;
            this.techCancelButton.TabStop = false;
            this.techCancelButton.Text = "hidden OK";
            this.techCancelButton.UseVisualStyleBackColor = true;
            this.techCancelButton.Click += new System.EventHandler(this.techCancelButton_Click);
            // 
            // FormPodgladNA
            // 
            this.AcceptButton = this.HiddenOKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.techCancelButton;
            this.ClientSize = new System.Drawing.Size(1092, 565);
            this.Controls.Add(this.NAPanel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.typTextBox);
            this.Controls.Add(this.HiddenOKbutton);
            this.Controls.Add(this.uniewaznionaLabel);
            this.Controls.Add(this.rewersPanel);
            this.Controls.Add(this.techCancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPodgladNA";
            this.Text = "Podgląd";
            this.Load += new System.EventHandler(this.FormPodgladNA_Load);
            ((System.ComponentModel.ISupportInitialize)(this.hologram5PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram4PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram3PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram1PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NARewersPictureBox)).EndInit();
            this.rewersPanel.ResumeLayout(false);
            this.NAPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.NAZdjeciePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NAAwersPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
