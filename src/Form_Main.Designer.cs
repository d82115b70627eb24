using ReaLTaiizor.Controls;
using ReaLTaiizor.Util;
using System.Drawing;
using System.Windows.Forms;

namespace Welvevia
{
    public partial class Form_Main : Form_Base
    {
        // Ustawienia wyglądu i właściwości formatki
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Main));
            MifareButton = new HopeRoundButton();
            uniewaznijButton = new HopeRoundButton();
            przedluzButton = new HopeRoundButton();
            blankietButton = new HopeRoundButton();
            podgladButton = new HopeRoundButton();
            filterTextBox = new TextBox();
            uniewaznijHologramButton = new HopeRoundButton();
            drukujButton = new HopeRoundButton();
            nowaLegitymacjaButton = new HopeRoundButton();
            usunOsobeButton = new HopeRoundButton();
            archiwizujButton = new HopeRoundButton();
            zdjecieButton = new HopeRoundButton();
            edytujButton = new HopeRoundButton();
            dodajButton = new HopeRoundButton();
            legitymacjeDataGridView = new PoisonDataGridView();
            zdjeciePictureBox = new PictureBox();
            hologramyDataGridView = new PoisonDataGridView();
            osobyDataGridView = new PoisonDataGridView();
            checkBoxPanel = new Panel();
            brakMIFARECheckBox = new CheckBox();
            koniecWaznosciCheckBox = new CheckBox();
            niewaznaCheckBox = new CheckBox();
            brakBlankietuCheckBox = new CheckBox();
            niewydrukowanaCheckBox = new CheckBox();
            naSerwerzeCheckBox = new CheckBox();
            brakLegitymacjiCheckBox = new CheckBox();
            brakZdjeciaCheckBox = new CheckBox();
            daneArchiwalneCheckBox = new CheckBox();
            typBlankietuTextBox = new TextBox();
            mainMenuStrip = new ReaLTaiizor.Controls.ParrotFlatMenuStrip();
            plikToolStripMenuItem = new ToolStripMenuItem();
            kopiaBezpieczeństwaToolStripMenuItem = new ToolStripMenuItem();
            zapiszToolStripMenuItem = new ToolStripMenuItem();
            przywróćToolStripMenuItem = new ToolStripMenuItem();
            zmieńBazęDanychToolStripMenuItem = new ToolStripMenuItem();
            sprawdźAktualizacjeToolStripMenuItem = new ToolStripMenuItem();
            synchronizujZSerweremToolStripMenuItem = new ToolStripMenuItem();
            importujDaneOsoboweToolStripMenuItem = new ToolStripMenuItem();
            zakończToolStripMenuItem = new ToolStripMenuItem();
            konfiguracjaToolStripMenuItem = new ToolStripMenuItem();
            aktywnaLicencjaToolStripMenuItem = new ToolStripMenuItem();
            adresSerweraToolStripMenuItem = new ToolStripMenuItem();
            drukarkaBlankietówToolStripMenuItem = new ToolStripMenuItem();
            drukarkaRaportówToolStripMenuItem = new ToolStripMenuItem();
            nazwiskoDyrektoraToolStripMenuItem = new ToolStripMenuItem();
            filtryWyświetlaniaToolStripMenuItem = new ToolStripMenuItem();
            autoSzerokośćKolumnToolStripMenuItem = new ToolStripMenuItem();
            raportyToolStripMenuItem = new ToolStripMenuItem();
            ewidencjaMinisterialnaToolStripMenuItem = new ToolStripMenuItem();
            hologramyToolStripMenuItem = new ToolStripMenuItem();
            blankietyToolStripMenuItem = new ToolStripMenuItem();
            przedłużeniaWażnościToolStripMenuItem = new ToolStripMenuItem();
            aktywneOsobyToolStripMenuItem = new ToolStripMenuItem();
            archiwalneOsobyToolStripMenuItem = new ToolStripMenuItem();
            usunięteOsobyToolStripMenuItem = new ToolStripMenuItem();
            wydrukLegitymacjiToolStripMenuItem = new ToolStripMenuItem();
            wysyłkiDoDrukuToolStripMenuItem = new ToolStripMenuItem();
            operacjeGrupoweToolStripMenuItem = new ToolStripMenuItem();
            importujDaneToolStripMenuItem = new ToolStripMenuItem();
            rejestrujMIFAREToolStripMenuItem = new ToolStripMenuItem();
            przypiszBlankietyToolStripMenuItem = new ToolStripMenuItem();
            predrukujRewersyToolStripMenuItem = new ToolStripMenuItem();
            drukujZaległeToolStripMenuItem = new ToolStripMenuItem();
            wyślijDoDrukuToolStripMenuItem = new ToolStripMenuItem();
            osobaToolStripMenuItem = new ToolStripMenuItem();
            dodajToolStripMenuItem = new ToolStripMenuItem();
            edytujToolStripMenuItem = new ToolStripMenuItem();
            zdjęcieToolStripMenuItem = new ToolStripMenuItem();
            archiwizujToolStripMenuItem = new ToolStripMenuItem();
            usuńToolStripMenuItem = new ToolStripMenuItem();
            legitymacjaToolStripMenuItem = new ToolStripMenuItem();
            nowaLegitymacjaToolStripMenuItem = new ToolStripMenuItem();
            podglądLegitymacjiToolStripMenuItem = new ToolStripMenuItem();
            drukujToolStripMenuItem = new ToolStripMenuItem();
            blankietToolStripMenuItem = new ToolStripMenuItem();
            MIFAREToolStripMenuItem = new ToolStripMenuItem();
            przedłużToolStripMenuItem = new ToolStripMenuItem();
            usuńHologramToolStripMenuItem = new ToolStripMenuItem();
            unieważnijToolStripMenuItem = new ToolStripMenuItem();
            topBlankietyToolStripMenuItem = new ToolStripMenuItem();
            stanBlankietowToolStripMenuItem = new ToolStripMenuItem();
            nowaPartiaBlankietowToolStripMenuItem = new ToolStripMenuItem();
            wycofajToolStripMenuItem = new ToolStripMenuItem();
            raportBlankietowToolStripMenuItem = new ToolStripMenuItem();
            topHologramyToolStripMenuItem = new ToolStripMenuItem();
            stanHoloToolStripMenuItem = new ToolStripMenuItem();
            nowaPHoloToolStripMenuItem = new ToolStripMenuItem();
            zniszczToolStripMenuItem = new ToolStripMenuItem();
            raportHoloToolStripMenuItem = new ToolStripMenuItem();
            pomocToolStripMenuItem = new ToolStripMenuItem();
            kontaktToolStripMenuItem = new ToolStripMenuItem();
            filterButton = new Button();
            revisedPanel = new Panel();
            fixNiewydanaCheckBox = new CheckBox();
            fixWymagaPrzedluzeniaCheckBox = new CheckBox();
            fixNiewydrukowanaCheckBox = new CheckBox();
            fixBrakZdjeciaCheckBox = new CheckBox();
            ((System.ComponentModel.ISupportInitialize)legitymacjeDataGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)zdjeciePictureBox).BeginInit();
            ((System.ComponentModel.ISupportInitialize)hologramyDataGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)osobyDataGridView).BeginInit();
            checkBoxPanel.SuspendLayout();
            mainMenuStrip.SuspendLayout();
            revisedPanel.SuspendLayout();
            SuspendLayout();
            // 
            // MifareButton
            // 
            MifareButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            MifareButton.BorderColor = Color.FromArgb(220, 223, 230);
            MifareButton.ButtonType = HopeButtonType.Primary;
            MifareButton.Cursor = Cursors.Hand;
            MifareButton.DangerColor = Color.FromArgb(245, 108, 108);
            MifareButton.DefaultColor = Color.FromArgb(255, 255, 255);
            MifareButton.Font = new Font("Segoe UI Semibold", 9F);
            MifareButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            MifareButton.InfoColor = Color.FromArgb(144, 147, 153);
            MifareButton.Location = new Point(876, 543);
            MifareButton.Margin = new Padding(2, 1, 2, 1);
            MifareButton.Name = "MifareButton";
            MifareButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            MifareButton.Size = new Size(114, 43);
            MifareButton.SuccessColor = Color.FromArgb(103, 194, 58);
            MifareButton.TabIndex = 84;
            MifareButton.Text = "Karta zbliżeniowa";
            MifareButton.TextColor = Color.White;
            MifareButton.WarningColor = Color.FromArgb(230, 162, 60);
            MifareButton.Click += MifareButton_Click;
            // 
            // uniewaznijButton
            // 
            uniewaznijButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            uniewaznijButton.BorderColor = Color.FromArgb(220, 223, 230);
            uniewaznijButton.ButtonType = HopeButtonType.Primary;
            uniewaznijButton.Cursor = Cursors.Hand;
            uniewaznijButton.DangerColor = Color.FromArgb(245, 108, 108);
            uniewaznijButton.DefaultColor = Color.FromArgb(255, 255, 255);
            uniewaznijButton.Font = new Font("Segoe UI Semibold", 9F);
            uniewaznijButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            uniewaznijButton.InfoColor = Color.FromArgb(144, 147, 153);
            uniewaznijButton.Location = new Point(876, 591);
            uniewaznijButton.Margin = new Padding(2, 1, 2, 1);
            uniewaznijButton.Name = "uniewaznijButton";
            uniewaznijButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            uniewaznijButton.Size = new Size(114, 43);
            uniewaznijButton.SuccessColor = Color.FromArgb(103, 194, 58);
            uniewaznijButton.TabIndex = 83;
            uniewaznijButton.Text = "Unieważnij legitymację";
            uniewaznijButton.TextColor = Color.White;
            uniewaznijButton.WarningColor = Color.FromArgb(230, 162, 60);
            uniewaznijButton.Click += uniewaznijButton_Click;
            // 
            // przedluzButton
            // 
            przedluzButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            przedluzButton.BorderColor = Color.FromArgb(220, 223, 230);
            przedluzButton.ButtonType = HopeButtonType.Primary;
            przedluzButton.Cursor = Cursors.Hand;
            przedluzButton.DangerColor = Color.FromArgb(245, 108, 108);
            przedluzButton.DefaultColor = Color.FromArgb(255, 255, 255);
            przedluzButton.Font = new Font("Segoe UI Semibold", 9F);
            przedluzButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            przedluzButton.InfoColor = Color.FromArgb(144, 147, 153);
            przedluzButton.Location = new Point(639, 404);
            przedluzButton.Margin = new Padding(2, 1, 2, 1);
            przedluzButton.Name = "przedluzButton";
            przedluzButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            przedluzButton.Size = new Size(114, 43);
            przedluzButton.SuccessColor = Color.FromArgb(103, 194, 58);
            przedluzButton.TabIndex = 82;
            przedluzButton.Text = "Przedłuż ważność";
            przedluzButton.TextColor = Color.White;
            przedluzButton.WarningColor = Color.FromArgb(230, 162, 60);
            przedluzButton.Click += przedluzButton_Click;
            // 
            // blankietButton
            // 
            blankietButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            blankietButton.BorderColor = Color.FromArgb(220, 223, 230);
            blankietButton.ButtonType = HopeButtonType.Primary;
            blankietButton.Cursor = Cursors.Hand;
            blankietButton.DangerColor = Color.FromArgb(245, 108, 108);
            blankietButton.DefaultColor = Color.FromArgb(255, 255, 255);
            blankietButton.Font = new Font("Segoe UI Semibold", 9F);
            blankietButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            blankietButton.InfoColor = Color.FromArgb(144, 147, 153);
            blankietButton.Location = new Point(876, 497);
            blankietButton.Margin = new Padding(2, 1, 2, 1);
            blankietButton.Name = "blankietButton";
            blankietButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            blankietButton.Size = new Size(114, 43);
            blankietButton.SuccessColor = Color.FromArgb(103, 194, 58);
            blankietButton.TabIndex = 81;
            blankietButton.Text = "Numer blankietu";
            blankietButton.TextColor = Color.White;
            blankietButton.WarningColor = Color.FromArgb(230, 162, 60);
            blankietButton.Click += blankietButton_Click;
            // 
            // podgladButton
            // 
            podgladButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            podgladButton.BorderColor = Color.FromArgb(220, 223, 230);
            podgladButton.ButtonType = HopeButtonType.Primary;
            podgladButton.Cursor = Cursors.Hand;
            podgladButton.DangerColor = Color.FromArgb(245, 108, 108);
            podgladButton.DefaultColor = Color.FromArgb(255, 255, 255);
            podgladButton.Font = new Font("Segoe UI Semibold", 9F);
            podgladButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            podgladButton.InfoColor = Color.FromArgb(144, 147, 153);
            podgladButton.Location = new Point(758, 404);
            podgladButton.Margin = new Padding(2, 1, 2, 1);
            podgladButton.Name = "podgladButton";
            podgladButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            podgladButton.Size = new Size(114, 43);
            podgladButton.SuccessColor = Color.FromArgb(103, 194, 58);
            podgladButton.TabIndex = 79;
            podgladButton.Text = "Podgląd legitymacji";
            podgladButton.TextColor = Color.White;
            podgladButton.WarningColor = Color.FromArgb(230, 162, 60);
            podgladButton.Click += podgladButton_Click;
            // 
            // filterTextBox
            // 
            filterTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            filterTextBox.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, 238);
            filterTextBox.Location = new Point(8, 46);
            filterTextBox.Margin = new Padding(2, 3, 2, 3);
            filterTextBox.Name = "filterTextBox";
            filterTextBox.Size = new Size(480, 23);
            filterTextBox.TabIndex = 74;
            filterTextBox.TextChanged += filterTextBox_TextChanged;
            // 
            // uniewaznijHologramButton
            // 
            uniewaznijHologramButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            uniewaznijHologramButton.BorderColor = Color.FromArgb(220, 223, 230);
            uniewaznijHologramButton.ButtonType = HopeButtonType.Primary;
            uniewaznijHologramButton.Cursor = Cursors.Hand;
            uniewaznijHologramButton.DangerColor = Color.FromArgb(245, 108, 108);
            uniewaznijHologramButton.DefaultColor = Color.FromArgb(255, 255, 255);
            uniewaznijHologramButton.Enabled = false;
            uniewaznijHologramButton.Font = new Font("Segoe UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            uniewaznijHologramButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            uniewaznijHologramButton.InfoColor = Color.FromArgb(144, 147, 153);
            uniewaznijHologramButton.Location = new Point(983, 628);
            uniewaznijHologramButton.Margin = new Padding(2, 1, 2, 1);
            uniewaznijHologramButton.Name = "uniewaznijHologramButton";
            uniewaznijHologramButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            uniewaznijHologramButton.Size = new Size(125, 43);
            uniewaznijHologramButton.SuccessColor = Color.FromArgb(103, 194, 58);
            uniewaznijHologramButton.TabIndex = 69;
            uniewaznijHologramButton.Text = "Unieważnij hologram";
            uniewaznijHologramButton.TextColor = Color.White;
            uniewaznijHologramButton.Visible = false;
            uniewaznijHologramButton.WarningColor = Color.FromArgb(230, 162, 60);
            uniewaznijHologramButton.Click += uniewaznijHologramButton_Click;
            // 
            // drukujButton
            // 
            drukujButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            drukujButton.BorderColor = Color.FromArgb(220, 223, 230);
            drukujButton.ButtonType = HopeButtonType.Primary;
            drukujButton.Cursor = Cursors.Hand;
            drukujButton.DangerColor = Color.FromArgb(245, 108, 108);
            drukujButton.DefaultColor = Color.FromArgb(255, 255, 255);
            drukujButton.Font = new Font("Segoe UI Semibold", 9F);
            drukujButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            drukujButton.InfoColor = Color.FromArgb(144, 147, 153);
            drukujButton.Location = new Point(876, 450);
            drukujButton.Margin = new Padding(2, 1, 2, 1);
            drukujButton.Name = "drukujButton";
            drukujButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            drukujButton.Size = new Size(114, 43);
            drukujButton.SuccessColor = Color.FromArgb(103, 194, 58);
            drukujButton.TabIndex = 68;
            drukujButton.Text = "Drukuj legitymację";
            drukujButton.TextColor = Color.White;
            drukujButton.WarningColor = Color.FromArgb(230, 162, 60);
            drukujButton.Click += drukujButton_Click;
            // 
            // nowaLegitymacjaButton
            // 
            nowaLegitymacjaButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            nowaLegitymacjaButton.BorderColor = Color.FromArgb(220, 223, 230);
            nowaLegitymacjaButton.ButtonType = HopeButtonType.Primary;
            nowaLegitymacjaButton.Cursor = Cursors.Hand;
            nowaLegitymacjaButton.DangerColor = Color.FromArgb(245, 108, 108);
            nowaLegitymacjaButton.DefaultColor = Color.FromArgb(255, 255, 255);
            nowaLegitymacjaButton.Font = new Font("Segoe UI Semibold", 9F);
            nowaLegitymacjaButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            nowaLegitymacjaButton.InfoColor = Color.FromArgb(144, 147, 153);
            nowaLegitymacjaButton.Location = new Point(876, 404);
            nowaLegitymacjaButton.Margin = new Padding(2, 1, 2, 1);
            nowaLegitymacjaButton.Name = "nowaLegitymacjaButton";
            nowaLegitymacjaButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            nowaLegitymacjaButton.Size = new Size(114, 43);
            nowaLegitymacjaButton.SuccessColor = Color.FromArgb(103, 194, 58);
            nowaLegitymacjaButton.TabIndex = 67;
            nowaLegitymacjaButton.Text = "Nowa legitymacja";
            nowaLegitymacjaButton.TextColor = Color.White;
            nowaLegitymacjaButton.WarningColor = Color.FromArgb(230, 162, 60);
            nowaLegitymacjaButton.Click += nowaLegitymacjaButton_Click;
            // 
            // usunOsobeButton
            // 
            usunOsobeButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            usunOsobeButton.BorderColor = Color.FromArgb(220, 223, 230);
            usunOsobeButton.ButtonType = HopeButtonType.Primary;
            usunOsobeButton.Cursor = Cursors.Hand;
            usunOsobeButton.DangerColor = Color.FromArgb(245, 108, 108);
            usunOsobeButton.DefaultColor = Color.FromArgb(255, 255, 255);
            usunOsobeButton.Font = new Font("Segoe UI Semibold", 9F);
            usunOsobeButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            usunOsobeButton.InfoColor = Color.FromArgb(144, 147, 153);
            usunOsobeButton.Location = new Point(641, 216);
            usunOsobeButton.Margin = new Padding(2, 1, 2, 1);
            usunOsobeButton.Name = "usunOsobeButton";
            usunOsobeButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            usunOsobeButton.Size = new Size(114, 43);
            usunOsobeButton.SuccessColor = Color.FromArgb(103, 194, 58);
            usunOsobeButton.TabIndex = 66;
            usunOsobeButton.Text = "Usuń";
            usunOsobeButton.TextColor = Color.White;
            usunOsobeButton.WarningColor = Color.FromArgb(230, 162, 60);
            usunOsobeButton.Click += usunOsobeButton_Click;
            // 
            // archiwizujButton
            // 
            archiwizujButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            archiwizujButton.BorderColor = Color.FromArgb(220, 223, 230);
            archiwizujButton.ButtonType = HopeButtonType.Primary;
            archiwizujButton.Cursor = Cursors.Hand;
            archiwizujButton.DangerColor = Color.FromArgb(245, 108, 108);
            archiwizujButton.DefaultColor = Color.FromArgb(255, 255, 255);
            archiwizujButton.Font = new Font("Segoe UI Semibold", 9F);
            archiwizujButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            archiwizujButton.InfoColor = Color.FromArgb(144, 147, 153);
            archiwizujButton.Location = new Point(641, 216);
            archiwizujButton.Margin = new Padding(2, 1, 2, 1);
            archiwizujButton.Name = "archiwizujButton";
            archiwizujButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            archiwizujButton.Size = new Size(114, 44);
            archiwizujButton.SuccessColor = Color.FromArgb(103, 194, 58);
            archiwizujButton.TabIndex = 65;
            archiwizujButton.Text = "Archiwizuj";
            archiwizujButton.TextColor = Color.White;
            archiwizujButton.WarningColor = Color.FromArgb(230, 162, 60);
            archiwizujButton.Click += archiwizujButton_Click;
            // 
            // zdjecieButton
            // 
            zdjecieButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            zdjecieButton.BorderColor = Color.FromArgb(220, 223, 230);
            zdjecieButton.ButtonType = HopeButtonType.Primary;
            zdjecieButton.Cursor = Cursors.Hand;
            zdjecieButton.DangerColor = Color.FromArgb(245, 108, 108);
            zdjecieButton.DefaultColor = Color.FromArgb(255, 255, 255);
            zdjecieButton.Font = new Font("Segoe UI Semibold", 9F);
            zdjecieButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            zdjecieButton.InfoColor = Color.FromArgb(144, 147, 153);
            zdjecieButton.Location = new Point(641, 123);
            zdjecieButton.Margin = new Padding(2, 1, 2, 1);
            zdjecieButton.Name = "zdjecieButton";
            zdjecieButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            zdjecieButton.Size = new Size(114, 44);
            zdjecieButton.SuccessColor = Color.FromArgb(103, 194, 58);
            zdjecieButton.TabIndex = 64;
            zdjecieButton.Text = "Zdjęcie";
            zdjecieButton.TextColor = Color.White;
            zdjecieButton.WarningColor = Color.FromArgb(230, 162, 60);
            zdjecieButton.Click += zdjecieButton_Click;
            // 
            // edytujButton
            // 
            edytujButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            edytujButton.BorderColor = Color.FromArgb(220, 223, 230);
            edytujButton.ButtonType = HopeButtonType.Primary;
            edytujButton.Cursor = Cursors.Hand;
            edytujButton.DangerColor = Color.FromArgb(245, 108, 108);
            edytujButton.DefaultColor = Color.FromArgb(255, 255, 255);
            edytujButton.Font = new Font("Segoe UI Semibold", 9F);
            edytujButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            edytujButton.InfoColor = Color.FromArgb(144, 147, 153);
            edytujButton.Location = new Point(641, 170);
            edytujButton.Margin = new Padding(2, 1, 2, 1);
            edytujButton.Name = "edytujButton";
            edytujButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            edytujButton.Size = new Size(114, 43);
            edytujButton.SuccessColor = Color.FromArgb(103, 194, 58);
            edytujButton.TabIndex = 63;
            edytujButton.Text = "Edytuj";
            edytujButton.TextColor = Color.White;
            edytujButton.WarningColor = Color.FromArgb(230, 162, 60);
            edytujButton.Click += edytujButton_Click;
            // 
            // dodajButton
            // 
            dodajButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            dodajButton.BorderColor = Color.FromArgb(220, 223, 230);
            dodajButton.ButtonType = HopeButtonType.Primary;
            dodajButton.Cursor = Cursors.Hand;
            dodajButton.DangerColor = Color.FromArgb(245, 108, 108);
            dodajButton.DefaultColor = Color.FromArgb(255, 255, 255);
            dodajButton.Font = new Font("Segoe UI Semibold", 9F);
            dodajButton.HoverTextColor = Color.FromArgb(48, 49, 51);
            dodajButton.InfoColor = Color.FromArgb(144, 147, 153);
            dodajButton.Location = new Point(641, 77);
            dodajButton.Margin = new Padding(2, 1, 2, 1);
            dodajButton.Name = "dodajButton";
            dodajButton.PrimaryColor = Color.FromArgb(56, 52, 52);
            dodajButton.Size = new Size(114, 43);
            dodajButton.SuccessColor = Color.FromArgb(103, 194, 58);
            dodajButton.TabIndex = 62;
            dodajButton.Text = "Dodaj";
            dodajButton.TextColor = Color.White;
            dodajButton.WarningColor = Color.FromArgb(230, 162, 60);
            dodajButton.Click += dodajButton_Click;
            // 
            // legitymacjeDataGridView
            // 
            legitymacjeDataGridView.AllowUserToAddRows = false;
            legitymacjeDataGridView.AllowUserToDeleteRows = false;
            legitymacjeDataGridView.AllowUserToResizeRows = false;
            legitymacjeDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            legitymacjeDataGridView.BackgroundColor = Color.FromArgb(255, 255, 255);
            legitymacjeDataGridView.BorderStyle = BorderStyle.None;
            legitymacjeDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            legitymacjeDataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = Color.FromArgb(56, 52, 52);
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 7.2F, FontStyle.Bold, GraphicsUnit.Point, 238);
            dataGridViewCellStyle1.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle1.SelectionBackColor = Color.FromArgb(56, 52, 52);
            dataGridViewCellStyle1.SelectionForeColor = Color.White;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            legitymacjeDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            legitymacjeDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle2.ForeColor = Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = Color.White;
            dataGridViewCellStyle2.SelectionForeColor = Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            legitymacjeDataGridView.DefaultCellStyle = dataGridViewCellStyle2;
            legitymacjeDataGridView.EnableHeadersVisualStyles = false;
            legitymacjeDataGridView.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            legitymacjeDataGridView.GridColor = Color.WhiteSmoke;
            legitymacjeDataGridView.Location = new Point(639, 309);
            legitymacjeDataGridView.Margin = new Padding(2, 1, 2, 1);
            legitymacjeDataGridView.MultiSelect = false;
            legitymacjeDataGridView.Name = "legitymacjeDataGridView";
            legitymacjeDataGridView.ReadOnly = true;
            legitymacjeDataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle3.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle3.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle3.SelectionBackColor = Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle3.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.True;
            legitymacjeDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            legitymacjeDataGridView.RowHeadersWidth = 30;
            legitymacjeDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            legitymacjeDataGridView.RowTemplate.Height = 24;
            legitymacjeDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            legitymacjeDataGridView.Size = new Size(351, 88);
            legitymacjeDataGridView.StandardTab = true;
            legitymacjeDataGridView.TabIndex = 157;
            legitymacjeDataGridView.RowEnter += legitymacjeDataGridView_RowEnter;
            legitymacjeDataGridView.RowPostPaint += legitymacjeDataGridView_RowPostPaint;
            legitymacjeDataGridView.RowsAdded += legitymacjeDataGridView_RowsAdded;
            legitymacjeDataGridView.Scroll += legitymacjeDataGridView_Scroll;
            // 
            // zdjeciePictureBox
            // 
            zdjeciePictureBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            zdjeciePictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            zdjeciePictureBox.Location = new Point(797, 81);
            zdjeciePictureBox.Margin = new Padding(2, 1, 2, 1);
            zdjeciePictureBox.Name = "zdjeciePictureBox";
            zdjeciePictureBox.Size = new Size(157, 220);
            zdjeciePictureBox.SizeMode = PictureBoxSizeMode.Zoom;
            zdjeciePictureBox.TabIndex = 60;
            zdjeciePictureBox.TabStop = false;
            // 
            // hologramyDataGridView
            // 
            hologramyDataGridView.AllowUserToAddRows = false;
            hologramyDataGridView.AllowUserToDeleteRows = false;
            hologramyDataGridView.AllowUserToResizeRows = false;
            hologramyDataGridView.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            hologramyDataGridView.BackgroundColor = Color.FromArgb(255, 255, 255);
            hologramyDataGridView.BorderStyle = BorderStyle.None;
            hologramyDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.None;
            hologramyDataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = Color.FromArgb(56, 52, 52);
            dataGridViewCellStyle4.Font = new Font("Segoe UI", 7.2F, FontStyle.Bold, GraphicsUnit.Point, 238);
            dataGridViewCellStyle4.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle4.SelectionBackColor = Color.FromArgb(56, 52, 52);
            dataGridViewCellStyle4.SelectionForeColor = Color.White;
            dataGridViewCellStyle4.WrapMode = DataGridViewTriState.True;
            hologramyDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            hologramyDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle5.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle5.ForeColor = Color.Black;
            dataGridViewCellStyle5.SelectionBackColor = Color.White;
            dataGridViewCellStyle5.SelectionForeColor = Color.Black;
            dataGridViewCellStyle5.WrapMode = DataGridViewTriState.False;
            hologramyDataGridView.DefaultCellStyle = dataGridViewCellStyle5;
            hologramyDataGridView.Enabled = false;
            hologramyDataGridView.EnableHeadersVisualStyles = false;
            hologramyDataGridView.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            hologramyDataGridView.GridColor = Color.FromArgb(255, 255, 255);
            hologramyDataGridView.Location = new Point(989, 628);
            hologramyDataGridView.Margin = new Padding(2, 1, 2, 1);
            hologramyDataGridView.MultiSelect = false;
            hologramyDataGridView.Name = "hologramyDataGridView";
            hologramyDataGridView.ReadOnly = true;
            hologramyDataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle6.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle6.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle6.SelectionBackColor = Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle6.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
            hologramyDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            hologramyDataGridView.RowHeadersWidth = 30;
            hologramyDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            hologramyDataGridView.RowTemplate.Height = 24;
            hologramyDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            hologramyDataGridView.Size = new Size(258, 276);
            hologramyDataGridView.StandardTab = true;
            hologramyDataGridView.TabIndex = 158;
            hologramyDataGridView.Visible = false;
            hologramyDataGridView.RowEnter += hologramyDataGridView_RowEnter;
            hologramyDataGridView.RowPostPaint += hologramyDataGridView_RowPostPaint;
            // 
            // osobyDataGridView
            // 
            osobyDataGridView.AllowUserToAddRows = false;
            osobyDataGridView.AllowUserToDeleteRows = false;
            osobyDataGridView.AllowUserToResizeRows = false;
            osobyDataGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            osobyDataGridView.BackgroundColor = Color.FromArgb(255, 255, 255);
            osobyDataGridView.BorderStyle = BorderStyle.None;
            osobyDataGridView.CellBorderStyle = DataGridViewCellBorderStyle.Raised;
            osobyDataGridView.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = Color.FromArgb(56, 52, 52);
            dataGridViewCellStyle7.Font = new Font("Segoe UI", 7.2F, FontStyle.Bold, GraphicsUnit.Point, 238);
            dataGridViewCellStyle7.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle7.SelectionBackColor = Color.FromArgb(56, 52, 52);
            dataGridViewCellStyle7.SelectionForeColor = Color.White;
            dataGridViewCellStyle7.WrapMode = DataGridViewTriState.True;
            osobyDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            osobyDataGridView.ColumnHeadersHeight = 29;
            osobyDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle8.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 238);
            dataGridViewCellStyle8.ForeColor = Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = Color.White;
            dataGridViewCellStyle8.SelectionForeColor = Color.Black;
            dataGridViewCellStyle8.WrapMode = DataGridViewTriState.False;
            osobyDataGridView.DefaultCellStyle = dataGridViewCellStyle8;
            osobyDataGridView.EnableHeadersVisualStyles = false;
            osobyDataGridView.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            osobyDataGridView.GridColor = Color.WhiteSmoke;
            osobyDataGridView.Location = new Point(8, 75);
            osobyDataGridView.Margin = new Padding(2, 3, 2, 3);
            osobyDataGridView.Name = "osobyDataGridView";
            osobyDataGridView.ReadOnly = true;
            osobyDataGridView.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle9.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = Color.FromArgb(0, 174, 219);
            dataGridViewCellStyle9.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Pixel);
            dataGridViewCellStyle9.ForeColor = Color.FromArgb(255, 255, 255);
            dataGridViewCellStyle9.SelectionBackColor = Color.FromArgb(0, 198, 247);
            dataGridViewCellStyle9.SelectionForeColor = Color.FromArgb(17, 17, 17);
            dataGridViewCellStyle9.WrapMode = DataGridViewTriState.True;
            osobyDataGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            osobyDataGridView.RowHeadersWidth = 30;
            osobyDataGridView.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            osobyDataGridView.RowTemplate.Height = 24;
            osobyDataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            osobyDataGridView.Size = new Size(622, 556);
            osobyDataGridView.StandardTab = true;
            osobyDataGridView.TabIndex = 156;
            osobyDataGridView.CellDoubleClick += osobyDataGridView_CellDoubleClick;
            osobyDataGridView.RowEnter += osobyDataGridView_RowEnter;
            osobyDataGridView.RowPostPaint += osobyDataGridView_RowPostPaint;
            osobyDataGridView.RowsAdded += osobyDataGridView_RowsAdded;
            osobyDataGridView.Sorted += osobyDataGridView_Sorted;
            osobyDataGridView.KeyDown += osobyDataGridView_KeyDown;
            osobyDataGridView.KeyUp += osobyDataGridView_KeyUp;
            // 
            // checkBoxPanel
            // 
            checkBoxPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            checkBoxPanel.Controls.Add(brakMIFARECheckBox);
            checkBoxPanel.Controls.Add(koniecWaznosciCheckBox);
            checkBoxPanel.Controls.Add(niewaznaCheckBox);
            checkBoxPanel.Controls.Add(brakBlankietuCheckBox);
            checkBoxPanel.Controls.Add(niewydrukowanaCheckBox);
            checkBoxPanel.Controls.Add(naSerwerzeCheckBox);
            checkBoxPanel.Controls.Add(brakLegitymacjiCheckBox);
            checkBoxPanel.Controls.Add(brakZdjeciaCheckBox);
            checkBoxPanel.Controls.Add(daneArchiwalneCheckBox);
            checkBoxPanel.Location = new Point(989, 35);
            checkBoxPanel.Margin = new Padding(2, 1, 2, 1);
            checkBoxPanel.Name = "checkBoxPanel";
            checkBoxPanel.Size = new Size(151, 202);
            checkBoxPanel.TabIndex = 86;
            checkBoxPanel.Visible = false;
            // 
            // brakMIFARECheckBox
            // 
            brakMIFARECheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            brakMIFARECheckBox.BackColor = Color.FromArgb(229, 247, 228);
            brakMIFARECheckBox.Enabled = false;
            brakMIFARECheckBox.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            brakMIFARECheckBox.Location = new Point(2, 183);
            brakMIFARECheckBox.Margin = new Padding(2, 1, 2, 1);
            brakMIFARECheckBox.Name = "brakMIFARECheckBox";
            brakMIFARECheckBox.Size = new Size(142, 17);
            brakMIFARECheckBox.TabIndex = 169;
            brakMIFARECheckBox.Text = "Brak MIFARE";
            brakMIFARECheckBox.ThreeState = true;
            brakMIFARECheckBox.UseVisualStyleBackColor = false;
            brakMIFARECheckBox.Visible = false;
            // 
            // koniecWaznosciCheckBox
            // 
            koniecWaznosciCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            koniecWaznosciCheckBox.BackColor = Color.FromArgb(255, 234, 207);
            koniecWaznosciCheckBox.Enabled = false;
            koniecWaznosciCheckBox.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            koniecWaznosciCheckBox.Location = new Point(2, 163);
            koniecWaznosciCheckBox.Margin = new Padding(2, 1, 2, 1);
            koniecWaznosciCheckBox.Name = "koniecWaznosciCheckBox";
            koniecWaznosciCheckBox.Size = new Size(142, 17);
            koniecWaznosciCheckBox.TabIndex = 168;
            koniecWaznosciCheckBox.Text = "Bliski termin ważności";
            koniecWaznosciCheckBox.ThreeState = true;
            koniecWaznosciCheckBox.UseVisualStyleBackColor = false;
            koniecWaznosciCheckBox.Visible = false;
            // 
            // niewaznaCheckBox
            // 
            niewaznaCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            niewaznaCheckBox.BackColor = Color.FromArgb(252, 210, 204);
            niewaznaCheckBox.Enabled = false;
            niewaznaCheckBox.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            niewaznaCheckBox.Location = new Point(2, 143);
            niewaznaCheckBox.Margin = new Padding(2, 1, 2, 1);
            niewaznaCheckBox.Name = "niewaznaCheckBox";
            niewaznaCheckBox.Size = new Size(142, 17);
            niewaznaCheckBox.TabIndex = 167;
            niewaznaCheckBox.Text = "Po terminie ważności";
            niewaznaCheckBox.ThreeState = true;
            niewaznaCheckBox.UseVisualStyleBackColor = false;
            niewaznaCheckBox.Visible = false;
            // 
            // brakBlankietuCheckBox
            // 
            brakBlankietuCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            brakBlankietuCheckBox.BackColor = Color.FromArgb(244, 255, 217);
            brakBlankietuCheckBox.Enabled = false;
            brakBlankietuCheckBox.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            brakBlankietuCheckBox.Location = new Point(2, 123);
            brakBlankietuCheckBox.Margin = new Padding(2, 1, 2, 1);
            brakBlankietuCheckBox.Name = "brakBlankietuCheckBox";
            brakBlankietuCheckBox.Size = new Size(142, 17);
            brakBlankietuCheckBox.TabIndex = 166;
            brakBlankietuCheckBox.Text = "Brak blankietu";
            brakBlankietuCheckBox.ThreeState = true;
            brakBlankietuCheckBox.UseVisualStyleBackColor = false;
            brakBlankietuCheckBox.Visible = false;
            // 
            // niewydrukowanaCheckBox
            // 
            niewydrukowanaCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            niewydrukowanaCheckBox.BackColor = Color.FromArgb(209, 225, 255);
            niewydrukowanaCheckBox.Enabled = false;
            niewydrukowanaCheckBox.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            niewydrukowanaCheckBox.Location = new Point(2, 103);
            niewydrukowanaCheckBox.Margin = new Padding(2, 1, 2, 1);
            niewydrukowanaCheckBox.Name = "niewydrukowanaCheckBox";
            niewydrukowanaCheckBox.Size = new Size(142, 17);
            niewydrukowanaCheckBox.TabIndex = 165;
            niewydrukowanaCheckBox.Text = "Niewydrukowane";
            niewydrukowanaCheckBox.ThreeState = true;
            niewydrukowanaCheckBox.UseVisualStyleBackColor = false;
            niewydrukowanaCheckBox.Visible = false;
            // 
            // naSerwerzeCheckBox
            // 
            naSerwerzeCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            naSerwerzeCheckBox.BackColor = Color.FromArgb(212, 250, 244);
            naSerwerzeCheckBox.Enabled = false;
            naSerwerzeCheckBox.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            naSerwerzeCheckBox.Location = new Point(2, 82);
            naSerwerzeCheckBox.Margin = new Padding(2, 1, 2, 1);
            naSerwerzeCheckBox.Name = "naSerwerzeCheckBox";
            naSerwerzeCheckBox.Size = new Size(142, 17);
            naSerwerzeCheckBox.TabIndex = 164;
            naSerwerzeCheckBox.Text = "Czeka na serwerze";
            naSerwerzeCheckBox.ThreeState = true;
            naSerwerzeCheckBox.UseVisualStyleBackColor = false;
            naSerwerzeCheckBox.Visible = false;
            // 
            // brakLegitymacjiCheckBox
            // 
            brakLegitymacjiCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            brakLegitymacjiCheckBox.BackColor = Color.FromArgb(190, 228, 235);
            brakLegitymacjiCheckBox.Enabled = false;
            brakLegitymacjiCheckBox.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            brakLegitymacjiCheckBox.Location = new Point(2, 62);
            brakLegitymacjiCheckBox.Margin = new Padding(2, 1, 2, 1);
            brakLegitymacjiCheckBox.Name = "brakLegitymacjiCheckBox";
            brakLegitymacjiCheckBox.Size = new Size(142, 17);
            brakLegitymacjiCheckBox.TabIndex = 163;
            brakLegitymacjiCheckBox.Text = "Brak legitymacji";
            brakLegitymacjiCheckBox.ThreeState = true;
            brakLegitymacjiCheckBox.UseVisualStyleBackColor = false;
            brakLegitymacjiCheckBox.Visible = false;
            // 
            // brakZdjeciaCheckBox
            // 
            brakZdjeciaCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            brakZdjeciaCheckBox.BackColor = Color.FromArgb(242, 230, 255);
            brakZdjeciaCheckBox.Enabled = false;
            brakZdjeciaCheckBox.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            brakZdjeciaCheckBox.Location = new Point(2, 42);
            brakZdjeciaCheckBox.Margin = new Padding(2, 1, 2, 1);
            brakZdjeciaCheckBox.Name = "brakZdjeciaCheckBox";
            brakZdjeciaCheckBox.Size = new Size(142, 17);
            brakZdjeciaCheckBox.TabIndex = 162;
            brakZdjeciaCheckBox.Text = "Brak zdjęcia";
            brakZdjeciaCheckBox.ThreeState = true;
            brakZdjeciaCheckBox.UseVisualStyleBackColor = false;
            brakZdjeciaCheckBox.Visible = false;
            // 
            // daneArchiwalneCheckBox
            // 
            daneArchiwalneCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            daneArchiwalneCheckBox.BackColor = Color.FromArgb(227, 227, 227);
            daneArchiwalneCheckBox.Enabled = false;
            daneArchiwalneCheckBox.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            daneArchiwalneCheckBox.Location = new Point(2, 21);
            daneArchiwalneCheckBox.Margin = new Padding(2, 1, 2, 1);
            daneArchiwalneCheckBox.Name = "daneArchiwalneCheckBox";
            daneArchiwalneCheckBox.Size = new Size(142, 17);
            daneArchiwalneCheckBox.TabIndex = 161;
            daneArchiwalneCheckBox.Text = "Dane Archiwalne";
            daneArchiwalneCheckBox.ThreeState = true;
            daneArchiwalneCheckBox.UseVisualStyleBackColor = false;
            daneArchiwalneCheckBox.Visible = false;
            // 
            // typBlankietuTextBox
            // 
            typBlankietuTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            typBlankietuTextBox.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            typBlankietuTextBox.Location = new Point(635, 48);
            typBlankietuTextBox.Margin = new Padding(2, 1, 2, 1);
            typBlankietuTextBox.Name = "typBlankietuTextBox";
            typBlankietuTextBox.ReadOnly = true;
            typBlankietuTextBox.Size = new Size(320, 21);
            typBlankietuTextBox.TabIndex = 2;
            typBlankietuTextBox.TextAlign = HorizontalAlignment.Center;
            // 
            // mainMenuStrip
            // 
            mainMenuStrip.BackColor = Color.FromArgb(56, 52, 52);
            mainMenuStrip.Font = new Font("Segoe UI", 10.8F, FontStyle.Regular, GraphicsUnit.Point, 238);
            mainMenuStrip.HoverBackColor = Color.MediumBlue;
            mainMenuStrip.HoverTextColor = Color.White;
            mainMenuStrip.ImageScalingSize = new Size(20, 20);
            mainMenuStrip.ItemBackColor = Color.FromArgb(0, 174, 219);
            mainMenuStrip.Items.AddRange(new ToolStripItem[] { plikToolStripMenuItem, konfiguracjaToolStripMenuItem, raportyToolStripMenuItem, operacjeGrupoweToolStripMenuItem, osobaToolStripMenuItem, legitymacjaToolStripMenuItem, topBlankietyToolStripMenuItem, topHologramyToolStripMenuItem, pomocToolStripMenuItem });
            mainMenuStrip.Location = new Point(0, 0);
            mainMenuStrip.Name = "mainMenuStrip";
            mainMenuStrip.Padding = new Padding(6, 1, 0, 4);
            mainMenuStrip.SelectedBackColor = Color.MediumBlue;
            mainMenuStrip.SelectedTextColor = Color.White;
            mainMenuStrip.SeparatorColor = Color.White;
            mainMenuStrip.Size = new Size(999, 29);
            mainMenuStrip.TabIndex = 159;
            mainMenuStrip.Text = "parrotFlatMenuStrip1";
            mainMenuStrip.TextColor = Color.White;
            // 
            // plikToolStripMenuItem
            // 
            plikToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { zmieńBazęDanychToolStripMenuItem, sprawdźAktualizacjeToolStripMenuItem, synchronizujZSerweremToolStripMenuItem, importujDaneOsoboweToolStripMenuItem, kopiaBezpieczeństwaToolStripMenuItem, zakończToolStripMenuItem });
            plikToolStripMenuItem.ForeColor = Color.White;
            plikToolStripMenuItem.Name = "plikToolStripMenuItem";
            plikToolStripMenuItem.Size = new Size(44, 24);
            plikToolStripMenuItem.Text = "Plik";
            // 
            // kopiaBezpieczeństwaToolStripMenuItem
            // 
            kopiaBezpieczeństwaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { zapiszToolStripMenuItem, przywróćToolStripMenuItem });
            kopiaBezpieczeństwaToolStripMenuItem.ForeColor = Color.White;
            kopiaBezpieczeństwaToolStripMenuItem.Name = "kopiaBezpieczeństwaToolStripMenuItem";
            kopiaBezpieczeństwaToolStripMenuItem.Size = new Size(240, 24);
            kopiaBezpieczeństwaToolStripMenuItem.Text = "Kopia bezpieczeństwa";
            // 
            // zapiszToolStripMenuItem
            // 
            zapiszToolStripMenuItem.ForeColor = Color.White;
            zapiszToolStripMenuItem.Name = "zapiszToolStripMenuItem";
            zapiszToolStripMenuItem.Size = new Size(180, 24);
            zapiszToolStripMenuItem.Text = "Zapisz";
            zapiszToolStripMenuItem.Click += zapiszToolStripMenuItem_Click;
            // 
            // przywróćToolStripMenuItem
            // 
            przywróćToolStripMenuItem.ForeColor = Color.White;
            przywróćToolStripMenuItem.Name = "przywróćToolStripMenuItem";
            przywróćToolStripMenuItem.Size = new Size(180, 24);
            przywróćToolStripMenuItem.Text = "Przywróć";
            przywróćToolStripMenuItem.Click += przywróćToolStripMenuItem_Click;
            // 
            // zmieńBazęDanychToolStripMenuItem
            // 
            zmieńBazęDanychToolStripMenuItem.Enabled = false;
            zmieńBazęDanychToolStripMenuItem.ForeColor = Color.White;
            zmieńBazęDanychToolStripMenuItem.Name = "zmieńBazęDanychToolStripMenuItem";
            zmieńBazęDanychToolStripMenuItem.Size = new Size(240, 24);
            zmieńBazęDanychToolStripMenuItem.Text = "Zmień bazę danych";
            zmieńBazęDanychToolStripMenuItem.Click += zmieńBazęDanychToolStripMenuItem_Click;
            // 
            // sprawdźAktualizacjeToolStripMenuItem
            // 
            sprawdźAktualizacjeToolStripMenuItem.ForeColor = Color.White;
            sprawdźAktualizacjeToolStripMenuItem.Name = "sprawdźAktualizacjeToolStripMenuItem";
            sprawdźAktualizacjeToolStripMenuItem.Size = new Size(240, 24);
            sprawdźAktualizacjeToolStripMenuItem.Text = "Sprawdź aktualizacje";
            sprawdźAktualizacjeToolStripMenuItem.Click += sprawdźAktualizacjeToolStripMenuItem_Click;
            // 
            // synchronizujZSerweremToolStripMenuItem
            // 
            synchronizujZSerweremToolStripMenuItem.Enabled = false;
            synchronizujZSerweremToolStripMenuItem.ForeColor = Color.White;
            synchronizujZSerweremToolStripMenuItem.Name = "synchronizujZSerweremToolStripMenuItem";
            synchronizujZSerweremToolStripMenuItem.Size = new Size(240, 24);
            synchronizujZSerweremToolStripMenuItem.Text = "Synchronizuj z serwerem";
            synchronizujZSerweremToolStripMenuItem.Visible = false;
            synchronizujZSerweremToolStripMenuItem.Click += synchronizujZSerweremToolStripMenuItem_Click;
            // 
            // importujDaneOsoboweToolStripMenuItem
            // 
            importujDaneOsoboweToolStripMenuItem.ForeColor = Color.White;
            importujDaneOsoboweToolStripMenuItem.Name = "importujDaneOsoboweToolStripMenuItem";
            importujDaneOsoboweToolStripMenuItem.Size = new Size(240, 24);
            importujDaneOsoboweToolStripMenuItem.Text = "Importuj dane osobowe";
            importujDaneOsoboweToolStripMenuItem.Click += importujDaneOsoboweToolStripMenuItem_Click;
            // 
            // zakończToolStripMenuItem
            // 
            zakończToolStripMenuItem.ForeColor = Color.White;
            zakończToolStripMenuItem.Name = "zakończToolStripMenuItem";
            zakończToolStripMenuItem.Size = new Size(240, 24);
            zakończToolStripMenuItem.Text = "Zakończ";
            zakończToolStripMenuItem.Click += zakończToolStripMenuItem_Click;
            // 
            // konfiguracjaToolStripMenuItem
            // 
            konfiguracjaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { aktywnaLicencjaToolStripMenuItem, adresSerweraToolStripMenuItem, drukarkaBlankietówToolStripMenuItem, drukarkaRaportówToolStripMenuItem, nazwiskoDyrektoraToolStripMenuItem, filtryWyświetlaniaToolStripMenuItem, autoSzerokośćKolumnToolStripMenuItem });
            konfiguracjaToolStripMenuItem.ForeColor = Color.White;
            konfiguracjaToolStripMenuItem.Name = "konfiguracjaToolStripMenuItem";
            konfiguracjaToolStripMenuItem.Size = new Size(105, 24);
            konfiguracjaToolStripMenuItem.Text = "Konfiguracja";
            // 
            // aktywnaLicencjaToolStripMenuItem
            // 
            aktywnaLicencjaToolStripMenuItem.ForeColor = Color.White;
            aktywnaLicencjaToolStripMenuItem.Name = "aktywnaLicencjaToolStripMenuItem";
            aktywnaLicencjaToolStripMenuItem.Size = new Size(255, 24);
            aktywnaLicencjaToolStripMenuItem.Text = "Aktywna licencja";
            aktywnaLicencjaToolStripMenuItem.Click += aktywnaLicencjaToolStripMenuItem_Click;
            // 
            // adresSerweraToolStripMenuItem
            // 
            adresSerweraToolStripMenuItem.ForeColor = Color.White;
            adresSerweraToolStripMenuItem.Name = "adresSerweraToolStripMenuItem";
            adresSerweraToolStripMenuItem.Size = new Size(255, 24);
            adresSerweraToolStripMenuItem.Text = "Adres serwera";
            adresSerweraToolStripMenuItem.Click += adresSerweraToolStripMenuItem_Click;
            // 
            // drukarkaBlankietówToolStripMenuItem
            // 
            drukarkaBlankietówToolStripMenuItem.ForeColor = Color.White;
            drukarkaBlankietówToolStripMenuItem.Name = "drukarkaBlankietówToolStripMenuItem";
            drukarkaBlankietówToolStripMenuItem.Size = new Size(255, 24);
            drukarkaBlankietówToolStripMenuItem.Text = "Wydruk blankietów";
            drukarkaBlankietówToolStripMenuItem.Click += drukarkaBlankietówToolStripMenuItem_Click;
            // 
            // drukarkaRaportówToolStripMenuItem
            // 
            drukarkaRaportówToolStripMenuItem.Enabled = false;
            drukarkaRaportówToolStripMenuItem.ForeColor = Color.White;
            drukarkaRaportówToolStripMenuItem.Name = "drukarkaRaportówToolStripMenuItem";
            drukarkaRaportówToolStripMenuItem.Size = new Size(255, 24);
            drukarkaRaportówToolStripMenuItem.Text = "Drukarka raportów";
            drukarkaRaportówToolStripMenuItem.Visible = false;
            drukarkaRaportówToolStripMenuItem.Click += drukarkaRaportówToolStripMenuItem_Click;
            // 
            // nazwiskoDyrektoraToolStripMenuItem
            // 
            nazwiskoDyrektoraToolStripMenuItem.ForeColor = Color.White;
            nazwiskoDyrektoraToolStripMenuItem.Name = "nazwiskoDyrektoraToolStripMenuItem";
            nazwiskoDyrektoraToolStripMenuItem.Size = new Size(255, 24);
            nazwiskoDyrektoraToolStripMenuItem.Text = "Nazwisko Dyrektora";
            nazwiskoDyrektoraToolStripMenuItem.Click += nazwiskoDyrektoraToolStripMenuItem_Click;
            // 
            // filtryWyświetlaniaToolStripMenuItem
            // 
            filtryWyświetlaniaToolStripMenuItem.ForeColor = Color.White;
            filtryWyświetlaniaToolStripMenuItem.Name = "filtryWyświetlaniaToolStripMenuItem";
            filtryWyświetlaniaToolStripMenuItem.Size = new Size(255, 24);
            filtryWyświetlaniaToolStripMenuItem.Text = "Filtry wyświetlania";
            filtryWyświetlaniaToolStripMenuItem.Click += filtryWyświetlaniaToolStripMenuItem_Click;
            // 
            // autoSzerokośćKolumnToolStripMenuItem
            // 
            autoSzerokośćKolumnToolStripMenuItem.ForeColor = Color.White;
            autoSzerokośćKolumnToolStripMenuItem.Name = "autoSzerokośćKolumnToolStripMenuItem";
            autoSzerokośćKolumnToolStripMenuItem.Size = new Size(255, 24);
            autoSzerokośćKolumnToolStripMenuItem.Text = "Własne  szerokości kolumn";
            autoSzerokośćKolumnToolStripMenuItem.Click += autoSzerokośćKolumnToolStripMenuItem_Click;
            // 
            // raportyToolStripMenuItem
            // 
            raportyToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ewidencjaMinisterialnaToolStripMenuItem, hologramyToolStripMenuItem, blankietyToolStripMenuItem, przedłużeniaWażnościToolStripMenuItem, aktywneOsobyToolStripMenuItem, archiwalneOsobyToolStripMenuItem, usunięteOsobyToolStripMenuItem, wydrukLegitymacjiToolStripMenuItem, wysyłkiDoDrukuToolStripMenuItem });
            raportyToolStripMenuItem.ForeColor = Color.White;
            raportyToolStripMenuItem.Name = "raportyToolStripMenuItem";
            raportyToolStripMenuItem.Size = new Size(73, 24);
            raportyToolStripMenuItem.Text = "Raporty";
            // 
            // ewidencjaMinisterialnaToolStripMenuItem
            // 
            ewidencjaMinisterialnaToolStripMenuItem.ForeColor = Color.White;
            ewidencjaMinisterialnaToolStripMenuItem.Name = "ewidencjaMinisterialnaToolStripMenuItem";
            ewidencjaMinisterialnaToolStripMenuItem.Size = new Size(234, 24);
            ewidencjaMinisterialnaToolStripMenuItem.Text = "Ewidencja ministerialna";
            ewidencjaMinisterialnaToolStripMenuItem.Click += ewidencjaMinisterialnaToolStripMenuItem_Click;
            // 
            // hologramyToolStripMenuItem
            // 
            hologramyToolStripMenuItem.ForeColor = Color.White;
            hologramyToolStripMenuItem.Name = "hologramyToolStripMenuItem";
            hologramyToolStripMenuItem.Size = new Size(234, 24);
            hologramyToolStripMenuItem.Text = "Hologramy";
            hologramyToolStripMenuItem.Click += hologramyToolStripMenuItem_Click;
            // 
            // blankietyToolStripMenuItem
            // 
            blankietyToolStripMenuItem.ForeColor = Color.White;
            blankietyToolStripMenuItem.Name = "blankietyToolStripMenuItem";
            blankietyToolStripMenuItem.Size = new Size(234, 24);
            blankietyToolStripMenuItem.Text = "Blankiety";
            blankietyToolStripMenuItem.Click += blankietyToolStripMenuItem_Click;
            // 
            // przedłużeniaWażnościToolStripMenuItem
            // 
            przedłużeniaWażnościToolStripMenuItem.ForeColor = Color.White;
            przedłużeniaWażnościToolStripMenuItem.Name = "przedłużeniaWażnościToolStripMenuItem";
            przedłużeniaWażnościToolStripMenuItem.Size = new Size(234, 24);
            przedłużeniaWażnościToolStripMenuItem.Text = "Przedłużenia ważności";
            przedłużeniaWażnościToolStripMenuItem.Click += przedłużeniaWażnościToolStripMenuItem_Click;
            // 
            // aktywneOsobyToolStripMenuItem
            // 
            aktywneOsobyToolStripMenuItem.ForeColor = Color.White;
            aktywneOsobyToolStripMenuItem.Name = "aktywneOsobyToolStripMenuItem";
            aktywneOsobyToolStripMenuItem.Size = new Size(234, 24);
            aktywneOsobyToolStripMenuItem.Text = "Aktywne osoby";
            aktywneOsobyToolStripMenuItem.Click += aktywneOsobyToolStripMenuItem_Click;
            // 
            // archiwalneOsobyToolStripMenuItem
            // 
            archiwalneOsobyToolStripMenuItem.ForeColor = Color.White;
            archiwalneOsobyToolStripMenuItem.Name = "archiwalneOsobyToolStripMenuItem";
            archiwalneOsobyToolStripMenuItem.Size = new Size(234, 24);
            archiwalneOsobyToolStripMenuItem.Text = "Archiwalne osoby";
            archiwalneOsobyToolStripMenuItem.Click += archiwalneOsobyToolStripMenuItem_Click;
            // 
            // usunięteOsobyToolStripMenuItem
            // 
            usunięteOsobyToolStripMenuItem.ForeColor = Color.White;
            usunięteOsobyToolStripMenuItem.Name = "usunięteOsobyToolStripMenuItem";
            usunięteOsobyToolStripMenuItem.Size = new Size(234, 24);
            usunięteOsobyToolStripMenuItem.Text = "Usunięte osoby";
            usunięteOsobyToolStripMenuItem.Click += usunięteOsobyToolStripMenuItem_Click;
            // 
            // wydrukLegitymacjiToolStripMenuItem
            // 
            wydrukLegitymacjiToolStripMenuItem.ForeColor = Color.White;
            wydrukLegitymacjiToolStripMenuItem.Name = "wydrukLegitymacjiToolStripMenuItem";
            wydrukLegitymacjiToolStripMenuItem.Size = new Size(234, 24);
            wydrukLegitymacjiToolStripMenuItem.Text = "Wydruk legitymacji";
            wydrukLegitymacjiToolStripMenuItem.Click += wydrukLegitymacjiToolStripMenuItem_Click;
            // 
            // wysyłkiDoDrukuToolStripMenuItem
            // 
            wysyłkiDoDrukuToolStripMenuItem.ForeColor = Color.White;
            wysyłkiDoDrukuToolStripMenuItem.Name = "wysyłkiDoDrukuToolStripMenuItem";
            wysyłkiDoDrukuToolStripMenuItem.Size = new Size(234, 24);
            wysyłkiDoDrukuToolStripMenuItem.Text = "Wysyłki do druku";
            wysyłkiDoDrukuToolStripMenuItem.Click += wysyłkiDoDrukuToolStripMenuItem_Click;
            // 
            // operacjeGrupoweToolStripMenuItem
            // 
            operacjeGrupoweToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { importujDaneToolStripMenuItem, rejestrujMIFAREToolStripMenuItem, przypiszBlankietyToolStripMenuItem, predrukujRewersyToolStripMenuItem, drukujZaległeToolStripMenuItem, wyślijDoDrukuToolStripMenuItem });
            operacjeGrupoweToolStripMenuItem.Enabled = false;
            operacjeGrupoweToolStripMenuItem.ForeColor = Color.White;
            operacjeGrupoweToolStripMenuItem.Name = "operacjeGrupoweToolStripMenuItem";
            operacjeGrupoweToolStripMenuItem.Size = new Size(81, 24);
            operacjeGrupoweToolStripMenuItem.Text = "Grupowe";
            operacjeGrupoweToolStripMenuItem.Visible = false;
            // 
            // importujDaneToolStripMenuItem
            // 
            importujDaneToolStripMenuItem.ForeColor = Color.White;
            importujDaneToolStripMenuItem.Name = "importujDaneToolStripMenuItem";
            importujDaneToolStripMenuItem.Size = new Size(195, 24);
            importujDaneToolStripMenuItem.Text = "Importuj dane";
            importujDaneToolStripMenuItem.Visible = false;
            importujDaneToolStripMenuItem.Click += importujDaneToolStripMenuItem_Click;
            // 
            // rejestrujMIFAREToolStripMenuItem
            // 
            rejestrujMIFAREToolStripMenuItem.ForeColor = Color.White;
            rejestrujMIFAREToolStripMenuItem.Name = "rejestrujMIFAREToolStripMenuItem";
            rejestrujMIFAREToolStripMenuItem.Size = new Size(195, 24);
            rejestrujMIFAREToolStripMenuItem.Text = "Rejestruj MIFARE";
            rejestrujMIFAREToolStripMenuItem.Click += rejestrujMIFAREToolStripMenuItem_Click;
            // 
            // przypiszBlankietyToolStripMenuItem
            // 
            przypiszBlankietyToolStripMenuItem.ForeColor = Color.White;
            przypiszBlankietyToolStripMenuItem.Name = "przypiszBlankietyToolStripMenuItem";
            przypiszBlankietyToolStripMenuItem.Size = new Size(195, 24);
            przypiszBlankietyToolStripMenuItem.Text = "Przypisz blankiety";
            przypiszBlankietyToolStripMenuItem.Click += przypiszBlankietyToolStripMenuItem_Click;
            // 
            // predrukujRewersyToolStripMenuItem
            // 
            predrukujRewersyToolStripMenuItem.ForeColor = Color.White;
            predrukujRewersyToolStripMenuItem.Name = "predrukujRewersyToolStripMenuItem";
            predrukujRewersyToolStripMenuItem.Size = new Size(195, 24);
            predrukujRewersyToolStripMenuItem.Text = "Predrukuj rewersy";
            predrukujRewersyToolStripMenuItem.Click += predrukujRewersyToolStripMenuItem_Click;
            // 
            // drukujZaległeToolStripMenuItem
            // 
            drukujZaległeToolStripMenuItem.ForeColor = Color.White;
            drukujZaległeToolStripMenuItem.Name = "drukujZaległeToolStripMenuItem";
            drukujZaległeToolStripMenuItem.Size = new Size(195, 24);
            drukujZaległeToolStripMenuItem.Text = "Drukuj zaległe";
            drukujZaległeToolStripMenuItem.Click += drukujZaległeToolStripMenuItem_Click;
            // 
            // wyślijDoDrukuToolStripMenuItem
            // 
            wyślijDoDrukuToolStripMenuItem.ForeColor = Color.White;
            wyślijDoDrukuToolStripMenuItem.Name = "wyślijDoDrukuToolStripMenuItem";
            wyślijDoDrukuToolStripMenuItem.Size = new Size(195, 24);
            wyślijDoDrukuToolStripMenuItem.Text = "Wyślij do druku";
            wyślijDoDrukuToolStripMenuItem.Click += wyślijDoDrukuToolStripMenuItem_Click;
            // 
            // osobaToolStripMenuItem
            // 
            osobaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { dodajToolStripMenuItem, edytujToolStripMenuItem, zdjęcieToolStripMenuItem, archiwizujToolStripMenuItem, usuńToolStripMenuItem });
            osobaToolStripMenuItem.ForeColor = Color.White;
            osobaToolStripMenuItem.Name = "osobaToolStripMenuItem";
            osobaToolStripMenuItem.Size = new Size(64, 24);
            osobaToolStripMenuItem.Text = "Osoba";
            // 
            // dodajToolStripMenuItem
            // 
            dodajToolStripMenuItem.ForeColor = Color.White;
            dodajToolStripMenuItem.Name = "dodajToolStripMenuItem";
            dodajToolStripMenuItem.Size = new Size(146, 24);
            dodajToolStripMenuItem.Text = "Dodaj";
            dodajToolStripMenuItem.Click += dodajToolStripMenuItem_Click;
            // 
            // edytujToolStripMenuItem
            // 
            edytujToolStripMenuItem.ForeColor = Color.White;
            edytujToolStripMenuItem.Name = "edytujToolStripMenuItem";
            edytujToolStripMenuItem.Size = new Size(146, 24);
            edytujToolStripMenuItem.Text = "Edytuj";
            edytujToolStripMenuItem.Click += edytujToolStripMenuItem_Click;
            // 
            // zdjęcieToolStripMenuItem
            // 
            zdjęcieToolStripMenuItem.ForeColor = Color.White;
            zdjęcieToolStripMenuItem.Name = "zdjęcieToolStripMenuItem";
            zdjęcieToolStripMenuItem.Size = new Size(146, 24);
            zdjęcieToolStripMenuItem.Text = "Zdjęcie";
            zdjęcieToolStripMenuItem.Click += zdjęcieToolStripMenuItem_Click;
            // 
            // archiwizujToolStripMenuItem
            // 
            archiwizujToolStripMenuItem.ForeColor = Color.White;
            archiwizujToolStripMenuItem.Name = "archiwizujToolStripMenuItem";
            archiwizujToolStripMenuItem.Size = new Size(146, 24);
            archiwizujToolStripMenuItem.Text = "Archiwizuj";
            archiwizujToolStripMenuItem.Click += archiwizujToolStripMenuItem_Click;
            // 
            // usuńToolStripMenuItem
            // 
            usuńToolStripMenuItem.ForeColor = Color.White;
            usuńToolStripMenuItem.Name = "usuńToolStripMenuItem";
            usuńToolStripMenuItem.Size = new Size(146, 24);
            usuńToolStripMenuItem.Text = "Usuń";
            usuńToolStripMenuItem.Click += usuńToolStripMenuItem_Click;
            // 
            // legitymacjaToolStripMenuItem
            // 
            legitymacjaToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { nowaLegitymacjaToolStripMenuItem, podglądLegitymacjiToolStripMenuItem, drukujToolStripMenuItem, blankietToolStripMenuItem, MIFAREToolStripMenuItem, przedłużToolStripMenuItem, usuńHologramToolStripMenuItem, unieważnijToolStripMenuItem });
            legitymacjaToolStripMenuItem.ForeColor = Color.White;
            legitymacjaToolStripMenuItem.Name = "legitymacjaToolStripMenuItem";
            legitymacjaToolStripMenuItem.Size = new Size(101, 24);
            legitymacjaToolStripMenuItem.Text = "Legitymacja";
            // 
            // nowaLegitymacjaToolStripMenuItem
            // 
            nowaLegitymacjaToolStripMenuItem.ForeColor = Color.White;
            nowaLegitymacjaToolStripMenuItem.Name = "nowaLegitymacjaToolStripMenuItem";
            nowaLegitymacjaToolStripMenuItem.Size = new Size(210, 24);
            nowaLegitymacjaToolStripMenuItem.Text = "Nowa legitymacja";
            nowaLegitymacjaToolStripMenuItem.Click += nowaLegitymacjaToolStripMenuItem_Click;
            // 
            // podglądLegitymacjiToolStripMenuItem
            // 
            podglądLegitymacjiToolStripMenuItem.ForeColor = Color.White;
            podglądLegitymacjiToolStripMenuItem.Name = "podglądLegitymacjiToolStripMenuItem";
            podglądLegitymacjiToolStripMenuItem.Size = new Size(210, 24);
            podglądLegitymacjiToolStripMenuItem.Text = "Podgląd legitymacji";
            podglądLegitymacjiToolStripMenuItem.Click += podglądLegitymacjiToolStripMenuItem_Click;
            // 
            // drukujToolStripMenuItem
            // 
            drukujToolStripMenuItem.ForeColor = Color.White;
            drukujToolStripMenuItem.Name = "drukujToolStripMenuItem";
            drukujToolStripMenuItem.Size = new Size(210, 24);
            drukujToolStripMenuItem.Text = "Drukuj";
            drukujToolStripMenuItem.Click += drukujToolStripMenuItem_Click;
            // 
            // blankietToolStripMenuItem
            // 
            blankietToolStripMenuItem.ForeColor = Color.White;
            blankietToolStripMenuItem.Name = "blankietToolStripMenuItem";
            blankietToolStripMenuItem.Size = new Size(210, 24);
            blankietToolStripMenuItem.Text = "Blankiet";
            blankietToolStripMenuItem.Click += blankietToolStripMenuItem_Click;
            // 
            // MIFAREToolStripMenuItem
            // 
            MIFAREToolStripMenuItem.ForeColor = Color.White;
            MIFAREToolStripMenuItem.Name = "MIFAREToolStripMenuItem";
            MIFAREToolStripMenuItem.Size = new Size(210, 24);
            MIFAREToolStripMenuItem.Text = "MIFARE";
            MIFAREToolStripMenuItem.Click += MIFAREToolStripMenuItem_Click;
            // 
            // przedłużToolStripMenuItem
            // 
            przedłużToolStripMenuItem.ForeColor = Color.White;
            przedłużToolStripMenuItem.Name = "przedłużToolStripMenuItem";
            przedłużToolStripMenuItem.Size = new Size(210, 24);
            przedłużToolStripMenuItem.Text = "Przedłuż";
            przedłużToolStripMenuItem.Click += przedłużToolStripMenuItem_Click;
            // 
            // usuńHologramToolStripMenuItem
            // 
            usuńHologramToolStripMenuItem.ForeColor = Color.White;
            usuńHologramToolStripMenuItem.Name = "usuńHologramToolStripMenuItem";
            usuńHologramToolStripMenuItem.Size = new Size(210, 24);
            usuńHologramToolStripMenuItem.Text = "Usuń hologram";
            usuńHologramToolStripMenuItem.Click += usuńHologramToolStripMenuItem_Click;
            // 
            // unieważnijToolStripMenuItem
            // 
            unieważnijToolStripMenuItem.ForeColor = Color.White;
            unieważnijToolStripMenuItem.Name = "unieważnijToolStripMenuItem";
            unieważnijToolStripMenuItem.Size = new Size(210, 24);
            unieważnijToolStripMenuItem.Text = "Unieważnij";
            unieważnijToolStripMenuItem.Click += unieważnijToolStripMenuItem_Click;
            // 
            // topBlankietyToolStripMenuItem
            // 
            topBlankietyToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { stanBlankietowToolStripMenuItem, nowaPartiaBlankietowToolStripMenuItem, wycofajToolStripMenuItem, raportBlankietowToolStripMenuItem });
            topBlankietyToolStripMenuItem.ForeColor = Color.White;
            topBlankietyToolStripMenuItem.Name = "topBlankietyToolStripMenuItem";
            topBlankietyToolStripMenuItem.Size = new Size(81, 24);
            topBlankietyToolStripMenuItem.Text = "Blankiety";
            // 
            // stanBlankietowToolStripMenuItem
            // 
            stanBlankietowToolStripMenuItem.ForeColor = Color.White;
            stanBlankietowToolStripMenuItem.Name = "stanBlankietowToolStripMenuItem";
            stanBlankietowToolStripMenuItem.Size = new Size(160, 24);
            stanBlankietowToolStripMenuItem.Text = "Stan";
            stanBlankietowToolStripMenuItem.Click += stanBlankietowToolStripMenuItem_Click;
            // 
            // nowaPartiaBlankietowToolStripMenuItem
            // 
            nowaPartiaBlankietowToolStripMenuItem.ForeColor = Color.White;
            nowaPartiaBlankietowToolStripMenuItem.Name = "nowaPartiaBlankietowToolStripMenuItem";
            nowaPartiaBlankietowToolStripMenuItem.Size = new Size(160, 24);
            nowaPartiaBlankietowToolStripMenuItem.Text = "Nowa partia";
            nowaPartiaBlankietowToolStripMenuItem.Click += nowaPartiaBlankietowToolStripMenuItem_Click;
            // 
            // wycofajToolStripMenuItem
            // 
            wycofajToolStripMenuItem.Enabled = false;
            wycofajToolStripMenuItem.ForeColor = Color.White;
            wycofajToolStripMenuItem.Name = "wycofajToolStripMenuItem";
            wycofajToolStripMenuItem.Size = new Size(160, 24);
            wycofajToolStripMenuItem.Text = "Wycofaj";
            wycofajToolStripMenuItem.Visible = false;
            // 
            // raportBlankietowToolStripMenuItem
            // 
            raportBlankietowToolStripMenuItem.Enabled = false;
            raportBlankietowToolStripMenuItem.ForeColor = Color.White;
            raportBlankietowToolStripMenuItem.Name = "raportBlankietowToolStripMenuItem";
            raportBlankietowToolStripMenuItem.Size = new Size(160, 24);
            raportBlankietowToolStripMenuItem.Text = "Raport";
            raportBlankietowToolStripMenuItem.Visible = false;
            raportBlankietowToolStripMenuItem.Click += raportBlankietowToolStripMenuItem_Click;
            // 
            // topHologramyToolStripMenuItem
            // 
            topHologramyToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { stanHoloToolStripMenuItem, nowaPHoloToolStripMenuItem, zniszczToolStripMenuItem, raportHoloToolStripMenuItem });
            topHologramyToolStripMenuItem.ForeColor = Color.White;
            topHologramyToolStripMenuItem.Name = "topHologramyToolStripMenuItem";
            topHologramyToolStripMenuItem.Size = new Size(96, 24);
            topHologramyToolStripMenuItem.Text = "Hologramy";
            // 
            // stanHoloToolStripMenuItem
            // 
            stanHoloToolStripMenuItem.ForeColor = Color.White;
            stanHoloToolStripMenuItem.Name = "stanHoloToolStripMenuItem";
            stanHoloToolStripMenuItem.Size = new Size(160, 24);
            stanHoloToolStripMenuItem.Text = "Stan";
            stanHoloToolStripMenuItem.Click += stanHoloToolStripMenuItem_Click;
            // 
            // nowaPHoloToolStripMenuItem
            // 
            nowaPHoloToolStripMenuItem.ForeColor = Color.White;
            nowaPHoloToolStripMenuItem.Name = "nowaPHoloToolStripMenuItem";
            nowaPHoloToolStripMenuItem.Size = new Size(160, 24);
            nowaPHoloToolStripMenuItem.Text = "Nowa partia";
            nowaPHoloToolStripMenuItem.Click += nowaPHoloToolStripMenuItem_Click;
            // 
            // zniszczToolStripMenuItem
            // 
            zniszczToolStripMenuItem.Enabled = false;
            zniszczToolStripMenuItem.ForeColor = Color.White;
            zniszczToolStripMenuItem.Name = "zniszczToolStripMenuItem";
            zniszczToolStripMenuItem.Size = new Size(160, 24);
            zniszczToolStripMenuItem.Text = "Zniszcz";
            zniszczToolStripMenuItem.Visible = false;
            zniszczToolStripMenuItem.Click += zniszczToolStripMenuItem_Click;
            // 
            // raportHoloToolStripMenuItem
            // 
            raportHoloToolStripMenuItem.Enabled = false;
            raportHoloToolStripMenuItem.ForeColor = Color.White;
            raportHoloToolStripMenuItem.Name = "raportHoloToolStripMenuItem";
            raportHoloToolStripMenuItem.Size = new Size(160, 24);
            raportHoloToolStripMenuItem.Text = "Raport";
            raportHoloToolStripMenuItem.Visible = false;
            raportHoloToolStripMenuItem.Click += raportHoloToolStripMenuItem_Click;
            // 
            // pomocToolStripMenuItem
            // 
            pomocToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { kontaktToolStripMenuItem });
            pomocToolStripMenuItem.ForeColor = Color.White;
            pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
            pomocToolStripMenuItem.Size = new Size(66, 24);
            pomocToolStripMenuItem.Text = "Pomoc";
            // 
            // kontaktToolStripMenuItem
            // 
            kontaktToolStripMenuItem.ForeColor = Color.White;
            kontaktToolStripMenuItem.Name = "kontaktToolStripMenuItem";
            kontaktToolStripMenuItem.Size = new Size(129, 24);
            kontaktToolStripMenuItem.Text = "Kontakt";
            kontaktToolStripMenuItem.Click += kontaktToolStripMenuItem_Click;
            // 
            // filterButton
            // 
            filterButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            filterButton.BackgroundImage = (Image)resources.GetObject("filterButton.BackgroundImage");
            filterButton.BackgroundImageLayout = ImageLayout.Center;
            filterButton.Location = new Point(494, 46);
            filterButton.Margin = new Padding(2, 3, 2, 3);
            filterButton.Name = "filterButton";
            filterButton.Size = new Size(46, 22);
            filterButton.TabIndex = 160;
            filterButton.UseVisualStyleBackColor = true;
            filterButton.Click += filterButton_Click;
            // 
            // revisedPanel
            // 
            revisedPanel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            revisedPanel.Controls.Add(fixNiewydanaCheckBox);
            revisedPanel.Controls.Add(fixWymagaPrzedluzeniaCheckBox);
            revisedPanel.Controls.Add(fixNiewydrukowanaCheckBox);
            revisedPanel.Controls.Add(fixBrakZdjeciaCheckBox);
            revisedPanel.Location = new Point(639, 467);
            revisedPanel.Margin = new Padding(2, 1, 2, 1);
            revisedPanel.Name = "revisedPanel";
            revisedPanel.Size = new Size(216, 166);
            revisedPanel.TabIndex = 170;
            // 
            // fixNiewydanaCheckBox
            // 
            fixNiewydanaCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fixNiewydanaCheckBox.BackColor = Color.FromArgb(209, 225, 255);
            fixNiewydanaCheckBox.Enabled = false;
            fixNiewydanaCheckBox.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            fixNiewydanaCheckBox.Location = new Point(2, 79);
            fixNiewydanaCheckBox.Margin = new Padding(2, 1, 2, 1);
            fixNiewydanaCheckBox.Name = "fixNiewydanaCheckBox";
            fixNiewydanaCheckBox.Size = new Size(211, 31);
            fixNiewydanaCheckBox.TabIndex = 173;
            fixNiewydanaCheckBox.Text = "Legitymacja niewydana";
            fixNiewydanaCheckBox.ThreeState = true;
            fixNiewydanaCheckBox.UseVisualStyleBackColor = false;
            // 
            // fixWymagaPrzedluzeniaCheckBox
            // 
            fixWymagaPrzedluzeniaCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fixWymagaPrzedluzeniaCheckBox.BackColor = Color.FromArgb(209, 225, 255);
            fixWymagaPrzedluzeniaCheckBox.Enabled = false;
            fixWymagaPrzedluzeniaCheckBox.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            fixWymagaPrzedluzeniaCheckBox.Location = new Point(2, 113);
            fixWymagaPrzedluzeniaCheckBox.Margin = new Padding(2, 1, 2, 1);
            fixWymagaPrzedluzeniaCheckBox.Name = "fixWymagaPrzedluzeniaCheckBox";
            fixWymagaPrzedluzeniaCheckBox.Size = new Size(211, 31);
            fixWymagaPrzedluzeniaCheckBox.TabIndex = 172;
            fixWymagaPrzedluzeniaCheckBox.Text = "Wymaga przedłużenia";
            fixWymagaPrzedluzeniaCheckBox.ThreeState = true;
            fixWymagaPrzedluzeniaCheckBox.UseVisualStyleBackColor = false;
            // 
            // fixNiewydrukowanaCheckBox
            // 
            fixNiewydrukowanaCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fixNiewydrukowanaCheckBox.BackColor = Color.FromArgb(209, 225, 255);
            fixNiewydrukowanaCheckBox.Enabled = false;
            fixNiewydrukowanaCheckBox.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            fixNiewydrukowanaCheckBox.Location = new Point(2, 45);
            fixNiewydrukowanaCheckBox.Margin = new Padding(2, 1, 2, 1);
            fixNiewydrukowanaCheckBox.Name = "fixNiewydrukowanaCheckBox";
            fixNiewydrukowanaCheckBox.Size = new Size(211, 31);
            fixNiewydrukowanaCheckBox.TabIndex = 171;
            fixNiewydrukowanaCheckBox.Text = "Legitymacja niewydrukowana";
            fixNiewydrukowanaCheckBox.ThreeState = true;
            fixNiewydrukowanaCheckBox.UseVisualStyleBackColor = false;
            // 
            // fixBrakZdjeciaCheckBox
            // 
            fixBrakZdjeciaCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            fixBrakZdjeciaCheckBox.BackColor = Color.FromArgb(242, 230, 255);
            fixBrakZdjeciaCheckBox.Enabled = false;
            fixBrakZdjeciaCheckBox.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
            fixBrakZdjeciaCheckBox.Location = new Point(2, 10);
            fixBrakZdjeciaCheckBox.Margin = new Padding(2, 1, 2, 1);
            fixBrakZdjeciaCheckBox.Name = "fixBrakZdjeciaCheckBox";
            fixBrakZdjeciaCheckBox.Size = new Size(211, 31);
            fixBrakZdjeciaCheckBox.TabIndex = 170;
            fixBrakZdjeciaCheckBox.Text = "Brak zdjęcia";
            fixBrakZdjeciaCheckBox.ThreeState = true;
            fixBrakZdjeciaCheckBox.UseVisualStyleBackColor = false;
            // 
            // Form_Main
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(999, 641);
            Controls.Add(podgladButton);
            Controls.Add(przedluzButton);
            Controls.Add(MifareButton);
            Controls.Add(typBlankietuTextBox);
            Controls.Add(revisedPanel);
            Controls.Add(filterButton);
            Controls.Add(osobyDataGridView);
            Controls.Add(mainMenuStrip);
            Controls.Add(checkBoxPanel);
            Controls.Add(uniewaznijButton);
            Controls.Add(blankietButton);
            Controls.Add(filterTextBox);
            Controls.Add(uniewaznijHologramButton);
            Controls.Add(drukujButton);
            Controls.Add(nowaLegitymacjaButton);
            Controls.Add(usunOsobeButton);
            Controls.Add(archiwizujButton);
            Controls.Add(zdjecieButton);
            Controls.Add(edytujButton);
            Controls.Add(dodajButton);
            Controls.Add(legitymacjeDataGridView);
            Controls.Add(zdjeciePictureBox);
            Controls.Add(hologramyDataGridView);
            KeyPreview = true;
            Margin = new Padding(2, 3, 2, 3);
            MinimumSize = new Size(780, 630);
            Name = "Form_Main";
            Text = "Welvevia e-legitymacje 2.0";
            FormClosing += Form_Main_FormClosing;
            Load += FormMain_Load;
            ResizeEnd += FormMain_ResizeEnd;
            ClientSizeChanged += FormMain_ClientSizeChanged;
            KeyDown += FormMain_KeyDown;
            ((System.ComponentModel.ISupportInitialize)legitymacjeDataGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)zdjeciePictureBox).EndInit();
            ((System.ComponentModel.ISupportInitialize)hologramyDataGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)osobyDataGridView).EndInit();
            checkBoxPanel.ResumeLayout(false);
            mainMenuStrip.ResumeLayout(false);
            mainMenuStrip.PerformLayout();
            revisedPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
