using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;

namespace Welvevia
{
    partial class FormPodglad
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
            // the photo loaded from its file in Load
            if (disposing)
                zdjeciePictureBox?.Image?.Dispose();
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPodglad));
            this.rewersPanel = new System.Windows.Forms.Panel();
            this.hologram1Label = new System.Windows.Forms.Label();
            this.hologram8Label = new System.Windows.Forms.Label();
            this.hologram8PictureBox = new System.Windows.Forms.PictureBox();
            this.hologram7Label = new System.Windows.Forms.Label();
            this.hologram5Label = new System.Windows.Forms.Label();
            this.hologram7PictureBox = new System.Windows.Forms.PictureBox();
            this.hologram6Label = new System.Windows.Forms.Label();
            this.hologram6PictureBox = new System.Windows.Forms.PictureBox();
            this.hologram5PictureBox = new System.Windows.Forms.PictureBox();
            this.hologram4Label = new System.Windows.Forms.Label();
            this.hologram4PictureBox = new System.Windows.Forms.PictureBox();
            this.hologram3Label = new System.Windows.Forms.Label();
            this.hologram3PictureBox = new System.Windows.Forms.PictureBox();
            this.hologram2Label = new System.Windows.Forms.Label();
            this.hologram2PictureBox = new System.Windows.Forms.PictureBox();
            this.typLabel = new System.Windows.Forms.Label();
            this.hologram1PictureBox = new System.Windows.Forms.PictureBox();
            this.seriaLabel = new System.Windows.Forms.Label();
            this.numerBlankietuLabel = new System.Windows.Forms.Label();
            this.rewersPictureBox = new System.Windows.Forms.PictureBox();
            this.awersPanel = new System.Windows.Forms.Panel();
            this.zdjeciePictureBox = new System.Windows.Forms.PictureBox();
            this.nrLabel = new System.Windows.Forms.Label();
            this.imieINazwiskoLabel = new System.Windows.Forms.Label();
            this.numerPESELLabel = new System.Windows.Forms.Label();
            this.dataUrodzeniaLabel = new System.Windows.Forms.Label();
            this.dataWydaniaLabel = new System.Windows.Forms.Label();
            this.dyrektorSzkolyLabel = new System.Windows.Forms.Label();
            this.nazwaIAdresSzkolyLabel = new System.Windows.Forms.Label();
            this.awersPictureBox = new System.Windows.Forms.PictureBox();
            this.OKButton = new ReaLTaiizor.Controls.HopeRoundButton();
            this.HiddenOKbutton = new System.Windows.Forms.Button();
            this.uniewaznionaLabel = new System.Windows.Forms.Label();
            this.typTextBox = new System.Windows.Forms.TextBox();
            this.rewersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hologram8PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram7PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram6PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram5PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram4PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram3PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram1PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rewersPictureBox)).BeginInit();
            this.awersPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.zdjeciePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.awersPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // rewersPanel
            // 
            this.rewersPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rewersPanel.Controls.Add(this.hologram1Label);
            this.rewersPanel.Controls.Add(this.hologram8Label);
            this.rewersPanel.Controls.Add(this.hologram8PictureBox);
            this.rewersPanel.Controls.Add(this.hologram7Label);
            this.rewersPanel.Controls.Add(this.hologram5Label);
            this.rewersPanel.Controls.Add(this.hologram7PictureBox);
            this.rewersPanel.Controls.Add(this.hologram6Label);
            this.rewersPanel.Controls.Add(this.hologram6PictureBox);
            this.rewersPanel.Controls.Add(this.hologram5PictureBox);
            this.rewersPanel.Controls.Add(this.hologram4Label);
            this.rewersPanel.Controls.Add(this.hologram4PictureBox);
            this.rewersPanel.Controls.Add(this.hologram3Label);
            this.rewersPanel.Controls.Add(this.hologram3PictureBox);
            this.rewersPanel.Controls.Add(this.hologram2Label);
            this.rewersPanel.Controls.Add(this.hologram2PictureBox);
            this.rewersPanel.Controls.Add(this.typLabel);
            this.rewersPanel.Controls.Add(this.hologram1PictureBox);
            this.rewersPanel.Controls.Add(this.seriaLabel);
            this.rewersPanel.Controls.Add(this.numerBlankietuLabel);
            this.rewersPanel.Controls.Add(this.rewersPictureBox);
            this.rewersPanel.Location = new System.Drawing.Point(541, 101);
            this.rewersPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rewersPanel.Name = "rewersPanel";
            this.rewersPanel.Size = new System.Drawing.Size(479, 313);
            this.rewersPanel.TabIndex = 16;
            // 
            // hologram1Label
            // 
            this.hologram1Label.BackColor = System.Drawing.Color.Transparent;
            this.hologram1Label.Font = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hologram1Label.Location = new System.Drawing.Point(53, 146);
            this.hologram1Label.Name = "hologram1Label";
            this.hologram1Label.Size = new System.Drawing.Size(77, 18);
            this.hologram1Label.TabIndex = 17;
            this.hologram1Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram8Label
            // 
            this.hologram8Label.BackColor = System.Drawing.Color.Transparent;
            this.hologram8Label.Font = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hologram8Label.Location = new System.Drawing.Point(343, 242);
            this.hologram8Label.Name = "hologram8Label";
            this.hologram8Label.Size = new System.Drawing.Size(77, 18);
            this.hologram8Label.TabIndex = 31;
            this.hologram8Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram8PictureBox
            // 
            this.hologram8PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram8PictureBox.Image")));
            this.hologram8PictureBox.Location = new System.Drawing.Point(343, 199);
            this.hologram8PictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hologram8PictureBox.Name = "hologram8PictureBox";
            this.hologram8PictureBox.Size = new System.Drawing.Size(77, 76);
            this.hologram8PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.hologram8PictureBox.TabIndex = 30;
            this.hologram8PictureBox.TabStop = false;
            // 
            // hologram7Label
            // 
            this.hologram7Label.BackColor = System.Drawing.Color.Transparent;
            this.hologram7Label.Font = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hologram7Label.Location = new System.Drawing.Point(249, 242);
            this.hologram7Label.Name = "hologram7Label";
            this.hologram7Label.Size = new System.Drawing.Size(77, 18);
            this.hologram7Label.TabIndex = 29;
            this.hologram7Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram5Label
            // 
            this.hologram5Label.BackColor = System.Drawing.Color.Transparent;
            this.hologram5Label.Font = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hologram5Label.Location = new System.Drawing.Point(53, 242);
            this.hologram5Label.Name = "hologram5Label";
            this.hologram5Label.Size = new System.Drawing.Size(77, 18);
            this.hologram5Label.TabIndex = 25;
            this.hologram5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram7PictureBox
            // 
            this.hologram7PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram7PictureBox.Image")));
            this.hologram7PictureBox.Location = new System.Drawing.Point(249, 199);
            this.hologram7PictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hologram7PictureBox.Name = "hologram7PictureBox";
            this.hologram7PictureBox.Size = new System.Drawing.Size(77, 76);
            this.hologram7PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.hologram7PictureBox.TabIndex = 28;
            this.hologram7PictureBox.TabStop = false;
            // 
            // hologram6Label
            // 
            this.hologram6Label.BackColor = System.Drawing.Color.Transparent;
            this.hologram6Label.Font = new System.Drawing.Font("Segoe UI", 7.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.hologram6Label.Location = new System.Drawing.Point(151, 242);
            this.hologram6Label.Name = "hologram6Label";
            this.hologram6Label.Size = new System.Drawing.Size(77, 18);
            this.hologram6Label.TabIndex = 27;
            this.hologram6Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram6PictureBox
            // 
            this.hologram6PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram6PictureBox.Image")));
            this.hologram6PictureBox.Location = new System.Drawing.Point(151, 199);
            this.hologram6PictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hologram6PictureBox.Name = "hologram6PictureBox";
            this.hologram6PictureBox.Size = new System.Drawing.Size(77, 76);
            this.hologram6PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.hologram6PictureBox.TabIndex = 26;
            this.hologram6PictureBox.TabStop = false;
            // 
            // hologram5PictureBox
            // 
            this.hologram5PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram5PictureBox.Image")));
            this.hologram5PictureBox.Location = new System.Drawing.Point(53, 199);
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
            this.hologram4Label.Location = new System.Drawing.Point(343, 146);
            this.hologram4Label.Name = "hologram4Label";
            this.hologram4Label.Size = new System.Drawing.Size(77, 18);
            this.hologram4Label.TabIndex = 23;
            this.hologram4Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram4PictureBox
            // 
            this.hologram4PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram4PictureBox.Image")));
            this.hologram4PictureBox.Location = new System.Drawing.Point(343, 102);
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
            this.hologram3Label.Location = new System.Drawing.Point(249, 146);
            this.hologram3Label.Name = "hologram3Label";
            this.hologram3Label.Size = new System.Drawing.Size(77, 18);
            this.hologram3Label.TabIndex = 21;
            this.hologram3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram3PictureBox
            // 
            this.hologram3PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram3PictureBox.Image")));
            this.hologram3PictureBox.Location = new System.Drawing.Point(249, 102);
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
            this.hologram2Label.Location = new System.Drawing.Point(151, 146);
            this.hologram2Label.Name = "hologram2Label";
            this.hologram2Label.Size = new System.Drawing.Size(77, 18);
            this.hologram2Label.TabIndex = 19;
            this.hologram2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hologram2PictureBox
            // 
            this.hologram2PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram2PictureBox.Image")));
            this.hologram2PictureBox.Location = new System.Drawing.Point(151, 102);
            this.hologram2PictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hologram2PictureBox.Name = "hologram2PictureBox";
            this.hologram2PictureBox.Size = new System.Drawing.Size(77, 76);
            this.hologram2PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.hologram2PictureBox.TabIndex = 18;
            this.hologram2PictureBox.TabStop = false;
            // 
            // typLabel
            // 
            this.typLabel.BackColor = System.Drawing.Color.Transparent;
            this.typLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.typLabel.Location = new System.Drawing.Point(55, 277);
            this.typLabel.Name = "typLabel";
            this.typLabel.Size = new System.Drawing.Size(96, 18);
            this.typLabel.TabIndex = 14;
            // 
            // hologram1PictureBox
            // 
            this.hologram1PictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hologram1PictureBox.Image")));
            this.hologram1PictureBox.Location = new System.Drawing.Point(53, 102);
            this.hologram1PictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.hologram1PictureBox.Name = "hologram1PictureBox";
            this.hologram1PictureBox.Size = new System.Drawing.Size(77, 76);
            this.hologram1PictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.hologram1PictureBox.TabIndex = 14;
            this.hologram1PictureBox.TabStop = false;
            // 
            // seriaLabel
            // 
            this.seriaLabel.BackColor = System.Drawing.Color.Transparent;
            this.seriaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.seriaLabel.Location = new System.Drawing.Point(213, 277);
            this.seriaLabel.Name = "seriaLabel";
            this.seriaLabel.Size = new System.Drawing.Size(96, 18);
            this.seriaLabel.TabIndex = 15;
            // 
            // numerBlankietuLabel
            // 
            this.numerBlankietuLabel.BackColor = System.Drawing.Color.Transparent;
            this.numerBlankietuLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numerBlankietuLabel.Location = new System.Drawing.Point(332, 277);
            this.numerBlankietuLabel.Name = "numerBlankietuLabel";
            this.numerBlankietuLabel.Size = new System.Drawing.Size(100, 18);
            this.numerBlankietuLabel.TabIndex = 16;
            // 
            // rewersPictureBox
            // 
            this.rewersPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("rewersPictureBox.Image")));
            this.rewersPictureBox.Location = new System.Drawing.Point(0, 0);
            this.rewersPictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rewersPictureBox.Name = "rewersPictureBox";
            this.rewersPictureBox.Size = new System.Drawing.Size(476, 313);
            this.rewersPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.rewersPictureBox.TabIndex = 5;
            this.rewersPictureBox.TabStop = false;
            // 
            // awersPanel
            // 
            this.awersPanel.Controls.Add(this.zdjeciePictureBox);
            this.awersPanel.Controls.Add(this.nrLabel);
            this.awersPanel.Controls.Add(this.imieINazwiskoLabel);
            this.awersPanel.Controls.Add(this.numerPESELLabel);
            this.awersPanel.Controls.Add(this.dataUrodzeniaLabel);
            this.awersPanel.Controls.Add(this.dataWydaniaLabel);
            this.awersPanel.Controls.Add(this.dyrektorSzkolyLabel);
            this.awersPanel.Controls.Add(this.nazwaIAdresSzkolyLabel);
            this.awersPanel.Controls.Add(this.awersPictureBox);
            this.awersPanel.Location = new System.Drawing.Point(12, 103);
            this.awersPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.awersPanel.Name = "awersPanel";
            this.awersPanel.Size = new System.Drawing.Size(476, 313);
            this.awersPanel.TabIndex = 15;
            // 
            // zdjeciePictureBox
            // 
            this.zdjeciePictureBox.Location = new System.Drawing.Point(16, 89);
            this.zdjeciePictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.zdjeciePictureBox.Name = "zdjeciePictureBox";
            this.zdjeciePictureBox.Size = new System.Drawing.Size(131, 159);
            this.zdjeciePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.zdjeciePictureBox.TabIndex = 9;
            this.zdjeciePictureBox.TabStop = false;
            // 
            // nrLabel
            // 
            this.nrLabel.BackColor = System.Drawing.Color.Transparent;
            this.nrLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nrLabel.Location = new System.Drawing.Point(53, 260);
            this.nrLabel.Name = "nrLabel";
            this.nrLabel.Size = new System.Drawing.Size(92, 18);
            this.nrLabel.TabIndex = 13;
            // 
            // imieINazwiskoLabel
            // 
            this.imieINazwiskoLabel.BackColor = System.Drawing.Color.Transparent;
            this.imieINazwiskoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.imieINazwiskoLabel.Location = new System.Drawing.Point(151, 94);
            this.imieINazwiskoLabel.Name = "imieINazwiskoLabel";
            this.imieINazwiskoLabel.Size = new System.Drawing.Size(308, 18);
            this.imieINazwiskoLabel.TabIndex = 12;
            // 
            // numerPESELLabel
            // 
            this.numerPESELLabel.BackColor = System.Drawing.Color.Transparent;
            this.numerPESELLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numerPESELLabel.Location = new System.Drawing.Point(305, 129);
            this.numerPESELLabel.Name = "numerPESELLabel";
            this.numerPESELLabel.Size = new System.Drawing.Size(136, 18);
            this.numerPESELLabel.TabIndex = 11;
            // 
            // dataUrodzeniaLabel
            // 
            this.dataUrodzeniaLabel.BackColor = System.Drawing.Color.Transparent;
            this.dataUrodzeniaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataUrodzeniaLabel.Location = new System.Drawing.Point(151, 129);
            this.dataUrodzeniaLabel.Name = "dataUrodzeniaLabel";
            this.dataUrodzeniaLabel.Size = new System.Drawing.Size(136, 18);
            this.dataUrodzeniaLabel.TabIndex = 10;
            // 
            // dataWydaniaLabel
            // 
            this.dataWydaniaLabel.BackColor = System.Drawing.Color.Transparent;
            this.dataWydaniaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataWydaniaLabel.Location = new System.Drawing.Point(151, 260);
            this.dataWydaniaLabel.Name = "dataWydaniaLabel";
            this.dataWydaniaLabel.Size = new System.Drawing.Size(256, 18);
            this.dataWydaniaLabel.TabIndex = 9;
            // 
            // dyrektorSzkolyLabel
            // 
            this.dyrektorSzkolyLabel.BackColor = System.Drawing.Color.Transparent;
            this.dyrektorSzkolyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dyrektorSzkolyLabel.Location = new System.Drawing.Point(151, 228);
            this.dyrektorSzkolyLabel.Name = "dyrektorSzkolyLabel";
            this.dyrektorSzkolyLabel.Size = new System.Drawing.Size(256, 18);
            this.dyrektorSzkolyLabel.TabIndex = 8;
            // 
            // nazwaIAdresSzkolyLabel
            // 
            this.nazwaIAdresSzkolyLabel.BackColor = System.Drawing.Color.Transparent;
            this.nazwaIAdresSzkolyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nazwaIAdresSzkolyLabel.Location = new System.Drawing.Point(151, 158);
            this.nazwaIAdresSzkolyLabel.Name = "nazwaIAdresSzkolyLabel";
            this.nazwaIAdresSzkolyLabel.Size = new System.Drawing.Size(308, 63);
            this.nazwaIAdresSzkolyLabel.TabIndex = 7;
            // 
            // awersPictureBox
            // 
            this.awersPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("awersPictureBox.Image")));
            this.awersPictureBox.Location = new System.Drawing.Point(0, 0);
            this.awersPictureBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.awersPictureBox.Name = "awersPictureBox";
            this.awersPictureBox.Size = new System.Drawing.Size(476, 313);
            this.awersPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.awersPictureBox.TabIndex = 6;
            this.awersPictureBox.TabStop = false;
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(223)))), ((int)(((byte)(230)))));
            this.OKButton.ButtonType = ReaLTaiizor.Util.HopeButtonType.Success;
            this.OKButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OKButton.DangerColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.OKButton.DefaultColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.OKButton.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.OKButton.HoverTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(49)))), ((int)(((byte)(51)))));
            this.OKButton.InfoColor = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(147)))), ((int)(((byte)(153)))));
            this.OKButton.Location = new System.Drawing.Point(821, 432);
            this.OKButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.OKButton.Name = "OKButton";
            this.OKButton.PrimaryColor = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(52)))), ((int)(((byte)(52)))));
            this.OKButton.Size = new System.Drawing.Size(200, 71);
            this.OKButton.SuccessColor = System.Drawing.Color.FromArgb(((int)(((byte)(103)))), ((int)(((byte)(194)))), ((int)(((byte)(58)))));
            this.OKButton.TabIndex = 17;
            this.OKButton.Text = "OK";
            this.OKButton.TextColor = System.Drawing.Color.White;
            this.OKButton.WarningColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(162)))), ((int)(((byte)(60)))));
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // HiddenOKbutton
            // 
            this.HiddenOKbutton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.HiddenOKbutton.Location = new System.Drawing.Point(877, 439);
            this.HiddenOKbutton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.HiddenOKbutton.Name = "HiddenOKbutton";
            this.HiddenOKbutton.Size = new System.Drawing.Size(109, 23);
            this.HiddenOKbutton.TabIndex = 18;
            this.HiddenOKbutton.TabStop = false;
            this.HiddenOKbutton.Text = "hidden OK";
            this.HiddenOKbutton.UseVisualStyleBackColor = true;
            this.HiddenOKbutton.Click += new System.EventHandler(this.HiddenOKbutton_Click);
            // 
            // uniewaznionaLabel
            // 
            this.uniewaznionaLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uniewaznionaLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 48F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.uniewaznionaLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.uniewaznionaLabel.Location = new System.Drawing.Point(12, 418);
            this.uniewaznionaLabel.Name = "uniewaznionaLabel";
            this.uniewaznionaLabel.Size = new System.Drawing.Size(727, 85);
            this.uniewaznionaLabel.TabIndex = 19;
            this.uniewaznionaLabel.Text = "UNIEWAŻNIONA";
            this.uniewaznionaLabel.Visible = false;
            // 
            // typTextBox
            // 
            this.typTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.typTextBox.Location = new System.Drawing.Point(12, 34);
            this.typTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.typTextBox.Name = "typTextBox";
            this.typTextBox.ReadOnly = true;
            this.typTextBox.Size = new System.Drawing.Size(1007, 28);
            this.typTextBox.TabIndex = 20;
            this.typTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // FormPodglad
            // 
            this.AcceptButton = this.HiddenOKbutton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1033, 516);
            this.Controls.Add(this.typTextBox);
            this.Controls.Add(this.uniewaznionaLabel);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.HiddenOKbutton);
            this.Controls.Add(this.awersPanel);
            this.Controls.Add(this.rewersPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPodglad";
            this.Text = "Podglad legitymacji";
            this.Load += new System.EventHandler(this.FormPodglad_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormPodglad_KeyDown);
            this.rewersPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hologram8PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram7PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram6PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram5PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram4PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram3PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hologram1PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rewersPictureBox)).EndInit();
            this.awersPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.zdjeciePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.awersPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Kod generowany przez Projektanta formularzy systemu Windows

        private System.Windows.Forms.Panel rewersPanel;
        private System.Windows.Forms.Panel awersPanel;
        private System.Windows.Forms.PictureBox awersPictureBox;
        private System.Windows.Forms.PictureBox rewersPictureBox;
        private System.Windows.Forms.Label numerBlankietuLabel;
        private System.Windows.Forms.Label seriaLabel;
        private System.Windows.Forms.PictureBox hologram1PictureBox;
        private System.Windows.Forms.Label typLabel;
        private System.Windows.Forms.Label hologram2Label;
        private System.Windows.Forms.PictureBox hologram2PictureBox;
        private System.Windows.Forms.Label hologram3Label;
        private System.Windows.Forms.PictureBox hologram3PictureBox;
        private System.Windows.Forms.Label hologram4Label;
        private System.Windows.Forms.PictureBox hologram4PictureBox;
        private System.Windows.Forms.Label hologram5Label;
        private System.Windows.Forms.PictureBox hologram5PictureBox;
        private System.Windows.Forms.Label hologram6Label;
        private System.Windows.Forms.PictureBox hologram6PictureBox;
        private System.Windows.Forms.Label hologram7Label;
        private System.Windows.Forms.PictureBox hologram7PictureBox;
        private System.Windows.Forms.Label hologram8Label;
        private System.Windows.Forms.PictureBox hologram8PictureBox;
        private System.Windows.Forms.Label nazwaIAdresSzkolyLabel;
        private System.Windows.Forms.Label dyrektorSzkolyLabel;
        private System.Windows.Forms.Label dataWydaniaLabel;
        private System.Windows.Forms.Label dataUrodzeniaLabel;
        private System.Windows.Forms.Label numerPESELLabel;
        private System.Windows.Forms.Label imieINazwiskoLabel;
        private System.Windows.Forms.Label nrLabel;
        private System.Windows.Forms.PictureBox zdjeciePictureBox;
        private ReaLTaiizor.Controls.HopeRoundButton OKButton;
        private System.Windows.Forms.Button HiddenOKbutton;
        private System.Windows.Forms.Label uniewaznionaLabel;
        private TextBox typTextBox;
        private Label hologram1Label;
    }
}
