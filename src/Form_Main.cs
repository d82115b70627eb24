/*
 * Loads person records from a SQLite database into the persons grid, lays out and colours its rows
 * by status, and draws a thick frame around selected rows. The legitymacje grid is coloured and
 * framed the same way. FormMain_Load must run first: it creates the connection and adapters, fills
 * the grid, sets up the columns and then colours the rows, in that order, because each step needs
 * the result of the one before. ReloadOsobyFromDB repeats the fill, layout and colouring on the
 * existing connection. Konfiguracja supplies the colours, flags and stored column widths
 * throughout.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;

namespace Welvevia
{
    public partial class Form_Main : Form_Base
    {
        /// <summary>
        /// Created in Load only when the configuration check passes, so it stays null when Load
        /// returns early. Every adapter is built on this one connection.
        /// </summary>
        public SQLiteConnection connection;

        /// <summary>
        /// Rebuilt from the connection on each reload before FillOsoby fills a fresh table from it.
        /// </summary>
        private SQLiteDataAdapter osobyAdapter;
        private SQLiteDataAdapter legitymacjeAdapter;
        private SQLiteDataAdapter hologramyAdapter;

        #region stale

        /// <summary>
        /// Field initializers run before the constructor body, so Konfiguracja is queried as soon
        /// as the form object is created. The colour is used for selected header cells and for the
        /// legitymacje selection frame.
        /// </summary>
        Color colorMenuBlack = Konfiguracja.GetColor(Kolor.MenuBlack);

        /// <summary>
        /// FillOsoby replaces this with a new instance on every call. Any reference kept to an
        /// earlier instance stays bound to the old table.
        /// </summary>
        private BindingSource osobyBinder = new BindingSource();
        private BindingSource legitymacjeBinder = new BindingSource();
        private BindingSource hologramyBinder = new BindingSource();

        private string backuped_db_name = "m@1n_db_k@cp3rBACKP$.db";
        #endregion

        #region pola

        private bool scrollingMode = false;


        //wybrane pola
        private int osoba_id;
        private int legit_id;
        private string legFromGrid;

        //kolekcje gridów
        DataGridView[] mainGridViews;

        //rozmiary/widok kolumn
        private bool recznaSzerokoscKolumn;
        private int gridIndex = 0;

        // form
        private bool formWasMaximized = false;

        //export csv
        private int lastAddedRow;

        #endregion

        #region kontrolki

        private System.ComponentModel.IContainer components;
        private ReaLTaiizor.Controls.HopeRoundButton MifareButton;
        private ReaLTaiizor.Controls.HopeRoundButton uniewaznijButton;
        private ReaLTaiizor.Controls.HopeRoundButton przedluzButton;
        private ReaLTaiizor.Controls.HopeRoundButton blankietButton;
        private ReaLTaiizor.Controls.HopeRoundButton podgladButton;
        private TextBox filterTextBox;
        private ReaLTaiizor.Controls.HopeRoundButton uniewaznijHologramButton;
        private ReaLTaiizor.Controls.HopeRoundButton drukujButton;
        private ReaLTaiizor.Controls.HopeRoundButton nowaLegitymacjaButton;
        private ReaLTaiizor.Controls.HopeRoundButton usunOsobeButton;
        private ReaLTaiizor.Controls.HopeRoundButton archiwizujButton;
        private ReaLTaiizor.Controls.HopeRoundButton zdjecieButton;
        private ReaLTaiizor.Controls.HopeRoundButton edytujButton;
        private ReaLTaiizor.Controls.HopeRoundButton dodajButton;
        private ReaLTaiizor.Controls.PoisonDataGridView legitymacjeDataGridView;
        private PictureBox zdjeciePictureBox;
        private ReaLTaiizor.Controls.PoisonDataGridView hologramyDataGridView;
        private ReaLTaiizor.Controls.PoisonDataGridView osobyDataGridView;
        private Panel checkBoxPanel;
        private ReaLTaiizor.Controls.ParrotFlatMenuStrip mainMenuStrip;
        private ToolStripMenuItem plikToolStripMenuItem;
        private ToolStripMenuItem zmieńBazęDanychToolStripMenuItem;
        private ToolStripMenuItem sprawdźAktualizacjeToolStripMenuItem;
        private ToolStripMenuItem synchronizujZSerweremToolStripMenuItem;
        private ToolStripMenuItem zakończToolStripMenuItem;
        private ToolStripMenuItem konfiguracjaToolStripMenuItem;
        private ToolStripMenuItem aktywnaLicencjaToolStripMenuItem;
        private ToolStripMenuItem drukarkaBlankietówToolStripMenuItem;
        private ToolStripMenuItem drukarkaRaportówToolStripMenuItem;
        private ToolStripMenuItem nazwiskoDyrektoraToolStripMenuItem;
        private ToolStripMenuItem filtryWyświetlaniaToolStripMenuItem;
        private ToolStripMenuItem raportyToolStripMenuItem;
        private ToolStripMenuItem ewidencjaMinisterialnaToolStripMenuItem;
        private ToolStripMenuItem hologramyToolStripMenuItem;
        private ToolStripMenuItem blankietyToolStripMenuItem;
        private ToolStripMenuItem przedłużeniaWażnościToolStripMenuItem;
        private ToolStripMenuItem aktywneOsobyToolStripMenuItem;
        private ToolStripMenuItem archiwalneOsobyToolStripMenuItem;
        private ToolStripMenuItem usunięteOsobyToolStripMenuItem;
        private ToolStripMenuItem wydrukLegitymacjiToolStripMenuItem;
        private ToolStripMenuItem wysyłkiDoDrukuToolStripMenuItem;
        private ToolStripMenuItem operacjeGrupoweToolStripMenuItem;
        private ToolStripMenuItem importujDaneToolStripMenuItem;
        private ToolStripMenuItem rejestrujMIFAREToolStripMenuItem;
        private ToolStripMenuItem przypiszBlankietyToolStripMenuItem;
        private ToolStripMenuItem predrukujRewersyToolStripMenuItem;
        private ToolStripMenuItem drukujZaległeToolStripMenuItem;
        private ToolStripMenuItem wyślijDoDrukuToolStripMenuItem;
        private ToolStripMenuItem osobaToolStripMenuItem;
        private ToolStripMenuItem dodajToolStripMenuItem;
        private ToolStripMenuItem edytujToolStripMenuItem;
        private ToolStripMenuItem zdjęcieToolStripMenuItem;
        private ToolStripMenuItem archiwizujToolStripMenuItem;
        private ToolStripMenuItem usuńToolStripMenuItem;
        private ToolStripMenuItem legitymacjaToolStripMenuItem;
        private ToolStripMenuItem nowaLegitymacjaToolStripMenuItem;
        private ToolStripMenuItem podglądLegitymacjiToolStripMenuItem;
        private ToolStripMenuItem drukujToolStripMenuItem;
        private ToolStripMenuItem blankietToolStripMenuItem;
        private ToolStripMenuItem przedłużToolStripMenuItem;
        private ToolStripMenuItem unieważnijToolStripMenuItem;
        private ToolStripMenuItem MIFAREToolStripMenuItem;
        private ToolStripMenuItem usuńHologramToolStripMenuItem;
        private ToolStripMenuItem topBlankietyToolStripMenuItem;
        private ToolStripMenuItem stanBlankietowToolStripMenuItem;
        private ToolStripMenuItem nowaPartiaBlankietowToolStripMenuItem;
        private ToolStripMenuItem raportBlankietowToolStripMenuItem;
        private ToolStripMenuItem topHologramyToolStripMenuItem;
        private ToolStripMenuItem stanHoloToolStripMenuItem;
        private ToolStripMenuItem nowaPHoloToolStripMenuItem;
        private ToolStripMenuItem zniszczToolStripMenuItem;
        private ToolStripMenuItem raportHoloToolStripMenuItem;
        private ToolStripMenuItem adresSerweraToolStripMenuItem;
        private ToolStripMenuItem pomocToolStripMenuItem;
        private ToolStripMenuItem kontaktToolStripMenuItem;
        private Button filterButton;
        private TextBox typBlankietuTextBox;
        private CheckBox daneArchiwalneCheckBox;
        private CheckBox brakLegitymacjiCheckBox;
        private CheckBox brakZdjeciaCheckBox;
        private CheckBox brakMIFARECheckBox;
        private CheckBox koniecWaznosciCheckBox;
        private CheckBox niewaznaCheckBox;
        private CheckBox brakBlankietuCheckBox;
        private CheckBox niewydrukowanaCheckBox;
        private CheckBox naSerwerzeCheckBox;
        private ToolStripMenuItem importujDaneOsoboweToolStripMenuItem;
        private ToolStripMenuItem wycofajToolStripMenuItem;
        private Panel revisedPanel;
        private CheckBox fixBrakZdjeciaCheckBox;
        private CheckBox fixNiewydanaCheckBox;
        private CheckBox fixWymagaPrzedluzeniaCheckBox;
        private CheckBox fixNiewydrukowanaCheckBox;
        private ToolStripMenuItem autoSzerokośćKolumnToolStripMenuItem;
        private ToolStripMenuItem kopiaBezpieczeństwaToolStripMenuItem;
        private ToolStripMenuItem zapiszToolStripMenuItem;
        private ToolStripMenuItem przywróćToolStripMenuItem;

        #endregion

        /// <summary>
        /// The constructor only builds the controls. The database and grids are set up later, in
        /// FormMain_Load.
        /// </summary>
        public Form_Main()
        {
            // Creates the controls declared in the kontrolki region. Load and the grid handlers
            // use those controls, so this must run first.
            InitializeComponent();
        }

        /// <summary>
        /// P/Invoke into user32 for a message box that closes itself after dwMilliseconds.
        /// SetLastError lets Marshal.GetLastWin32Error report a failed call.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int MessageBoxTimeout(IntPtr hWnd, string lpText, string lpCaption, uint uType, Int16 wLanguageId, Int32 dwMilliseconds);

        /// <summary>
        /// P/Invoke returning the handle of the window that currently has the foreground.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr GetForegroundWindow();

        #region Form events

        /// <summary>
        /// Has two paths. When configuration is not OK, it may prompt for a licence, may report a
        /// database error, restricts the controls and returns with no database work. Otherwise it
        /// opens the data path and builds the persons grid step by step, then optionally checks for
        /// updates.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
        {
            //jeśli brak licencjiOK, pokaż info i podpowiedź
            if (!Konfiguracja.Ok)
            {
                // The licence dialog opens only when the licence is bad and no multi-base
                // connection string is set, so a multi-base setup skips the prompt.
                if (!Konfiguracja.licencjaOK && String.IsNullOrEmpty(Konfiguracja.DbMultiBaseConnectionString))
                    aktywnaLicencjaToolStripMenuItem_Click(sender, e);

                // Only a database failure gets a message here. A licence failure with a database
                // that is OK shows nothing beyond the dialog above.
                if (!Konfiguracja.DbOK) MessageBoxTimeoutError("Brak lub uszkodzony plik bazy danych!", "Inicjalizacja", 10);

                // Returning right after this leaves connection, the adapters and mainGridViews
                // unset. ReloadOsobyFromDB relies on the null connection to do nothing in that
                // state.
                DisableControlsByLicence();
                return;
            }

            // Every adapter built below shares this connection.
            connection = new SQLiteConnection(Konfiguracja.DbConnectionString);

            // Read before UstawKolumnyOsob, which branches on it for widths, scroll bars and
            // resizing.
            recznaSzerokoscKolumn = Konfiguracja.getBool("Ręczna szerokość kolumn");

            // For example, a version "x" and licensee "y" give " Welvevia legitymacje [x] -
            // Licencja dla: y", followed by the active base name when a multi-base string is set.
            Text = " Welvevia legitymacje [" + Konfiguracja.wersja + "] - Licencja dla: " + Konfiguracja.Licencjobiorca;

            if (!String.IsNullOrEmpty(Konfiguracja.DbMultiBaseConnectionString))
            {
                Text += " (Aktywna baza: [" + Konfiguracja.getString("multilicencja: baza startowa") + "])";
            }

            //setup adpterów tabel osoby więcej w modelu w project.cs
            osobyAdapter = SetOsobyAdapter(connection);
            // The legitymacje and hologramy adapters share the same connection as the persons
            // adapter.
            legitymacjeAdapter = SetLegitymacjeAdapter(connection);
            hologramyAdapter = SetHologramyAdapter(connection);

            //optymalizujemy wyword grafiki, widoczność pasków itd.
            OptimizeDatagrids();

            //wypełniamy grida osoby
            FillOsoby();
            // The columns exist only after FillOsoby binds the table, so this layout call must
            // come after the fill. With onLoad true it also sets visibility, minimum widths and
            // resizing.
            UstawKolumnyOsob(true);

            // Runs after the layout because it reads cells by column name from the bound rows.
            ColorOsoby(); //kolorujemy widok

            SetCheckBoxColors();

            // Built only on the full path of Load, so it stays null when Load returns early.
            mainGridViews = new DataGridView[] { osobyDataGridView, legitymacjeDataGridView, hologramyDataGridView };

            SwitchIndywidualPersonControls(null);

            //wszystkie kontrolki ogólne nie edtycji/dodawania osoby
            SwitchIndywidualLegitControls(null);

            DisableControlsByLicence();

            // Maximizes only when the setting is on. Otherwise the designer size is kept.
            if (Konfiguracja.getBool("fullscreen"))
            {
                this.WindowState = FormWindowState.Maximized;
            }

            //update dostepny?
            this.Refresh();

            // The check can be turned off by a setting. When an update exists, only a message is
            // shown, and the user then updates through the Plik menu.
            if (!Konfiguracja.getBool("nie sprawdzaj aktualizacji przy starcie"))
            {
                FormAktualizuj formAktualizuj = new FormAktualizuj();
                if (formAktualizuj.GetUpdateInfo() == true)
                    MessageBoxTimeoutInfo("Dostępna jest aktualizacja programu." + 
                        "\n Wybierz opcję 'Sprawdź aktualizacje' z menu 'Plik' żeby zaktualizować." , "Dostępna aktualizacja", 60);
                        
            }
            


            // Gives keyboard focus to the persons grid, so arrow keys move between persons right
            // away.
            this.ActiveControl = osobyDataGridView;
        }

        /// <summary>
        /// Gives each filter checkbox the same colour that ColorOsoby uses for that state, so the
        /// checkboxes double as a colour legend for the grid.
        /// </summary>
        private void SetCheckBoxColors()
        {
            // kolory filtrów
            daneArchiwalneCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Archiwalne);
            brakZdjeciaCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Zdjecia);
            brakLegitymacjiCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Legitymacja);
            naSerwerzeCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Serwer);
            niewydrukowanaCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Niewydrukowane);
            brakBlankietuCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Blankiet);
            niewaznaCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Niewazne);
            koniecWaznosciCheckBox.BackColor = Konfiguracja.GetColor(Kolor.Koniec);
            brakMIFARECheckBox.BackColor = Konfiguracja.GetColor(Kolor.Mifare);

            //kolory pól do zmiany
            fixBrakZdjeciaCheckBox.BackColor = brakZdjeciaCheckBox.BackColor;
            // The fix checkboxes reuse their filter checkbox colours: "niewydana" takes the
            // missing-blank colour and "wymaga przedłużenia" takes the invalid colour.
            fixNiewydanaCheckBox.BackColor = brakBlankietuCheckBox.BackColor;
            fixNiewydrukowanaCheckBox.BackColor = niewydrukowanaCheckBox.BackColor;
            fixWymagaPrzedluzeniaCheckBox.BackColor = niewaznaCheckBox.BackColor;
        }

        #endregion Form events

        #region Osoby

        /// <summary>
        /// DoubleBuffered is protected on Control, so it is set through reflection with NonPublic
        /// and Instance flags. Each grid then draws off-screen and shows the finished frame.
        /// </summary>
        private void OptimizeDatagrids()
        {
            // grida osoby optymalizacja wyświetlania (eliminacja migotania)
            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance)
                               .SetValue(osobyDataGridView, true, null);

            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance)
                              .SetValue(legitymacjeDataGridView, true, null);

            typeof(DataGridView).GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance)
                              .SetValue(hologramyDataGridView, true, null);
        }

        /// <summary>
        /// onlySelected=true koloruje tylko wybrane wiersze gridOsoby; false wszystkie
        /// </summary>
        /// <param name="onlySelected"></param>
        private void ColorOsoby(bool onlySelected = false)
        {
            // With onlySelected true, only the selected rows are recoloured, which is cheaper
            // after a change to those rows. Otherwise every row is coloured.
            if (onlySelected)
            {
                //pokoloruj wybrane wiersze
                foreach (DataGridViewRow row in osobyDataGridView.SelectedRows)
                {
                    ColorOsoby(row);
                }
            }
            else
            {
                //pokoloruj wszystkie wiersze
                foreach (DataGridViewRow row in osobyDataGridView.Rows)
                {
                    ColorOsoby(row);
                }
            }


        }

        /// <summary>
        /// Picks one colour per row by a chain of checks in which each later match overwrites an
        /// earlier one. The order, from lowest to highest priority, is: OK, Mifare, Koniec,
        /// Niewazne, Blankiet, Niewydrukowane, Serwer, Legitymacja, Zdjecia, Archiwalne. For
        /// example, a row with no mifare value, a date ten days ahead and an outsourcing value but
        /// no print date ends as Serwer.
        /// </summary>
        private void ColorOsoby(DataGridViewRow row)
        {

            Color color = Konfiguracja.GetColor(Kolor.OK);

            // The mifare column is hidden but still read here, which is why UstawKolumnyOsob hides
            // columns instead of removing them.
            if (row.Cells["mifare"].Value == DBNull.Value) color = Konfiguracja.GetColor(Kolor.Mifare);

            DateTime waznyDo = DateTime.MinValue;

            // A missing date leaves waznyDo at MinValue. The check below then marks the row
            // Niewazne through bezWaznosci.
            bool bezWaznosci = row.Cells["Data ważności"].Value == DBNull.Value;
            if (!bezWaznosci)
            {
                waznyDo = Convert.ToDateTime(row.Cells["Data ważności"].Value);
                // The test also matches dates already past. For example, a date 20 days ago gives
                // -20, which is at most 30, so the row becomes Koniec here and is turned into
                // Niewazne by the next check.
                if ((waznyDo - DateTime.Now).TotalDays <= 30) color = Konfiguracja.GetColor(Kolor.Koniec);
            }

            if (bezWaznosci || (waznyDo - DateTime.Now).TotalDays < 0)
                color = Konfiguracja.GetColor(Kolor.Niewazne);

            // nie ma nr blankietu
            if (row.Cells["nr_blankietu"].Value == DBNull.Value) color = Konfiguracja.GetColor(Kolor.Blankiet);

            // blankiet nie został wydrukowany
            bool wydrukowane = !(row.Cells["Data druku"].Value == DBNull.Value);
            // wydrukowane is true when "Data druku" holds a value, so the colour applies only
            // when there is no print date. The outsourcing check below then overrides it when
            // there is also an outsourcing value.
            if (!wydrukowane) color = Konfiguracja.GetColor(Kolor.Niewydrukowane);

            //że co się nie wydrukowało i poszło na outsourcing
            // albo
            //że poszło na serwer a nie wydrukowało
            if (!(row.Cells["outsourcing"].Value == DBNull.Value) && wydrukowane == false) color = Konfiguracja.GetColor(Kolor.Serwer);

            //że nnie ma nr legitymacji
            if (row.Cells["Nr legit."].Value == DBNull.Value) color = Konfiguracja.GetColor(Kolor.Legitymacja);

            //że ma miejsce unieważnienie legitymacji bez wzxnowienia 
            if (row.Cells["Data unieważnienia leg."].Value != DBNull.Value) color = Konfiguracja.GetColor(Kolor.Legitymacja);

            // Only a cell whose text form is exactly empty matches. A null Value gives null
            // through ?., which is not equal to "", so the photo colour is not applied.
            if (row.Cells["zdjecie"].Value?.ToString() == "") color = Konfiguracja.GetColor(Kolor.Zdjecia);

            //jeśli archiwalna 
            if (Convert.ToBoolean(row.Cells["archiwalna"].Value)) color = Konfiguracja.GetColor(Kolor.Archiwalne);


            // SelectionBackColor is set to the same colour so selecting a row does not hide its
            // status. Selection is shown by the frame drawn in RowPostPaint.
            row.DefaultCellStyle.BackColor = color;

            row.DefaultCellStyle.SelectionBackColor = color;

            row.HeaderCell.Style.BackColor = color;

            // Only the header cell of a selected row switches to the menu colour, which marks the
            // selection in the row header.
            row.HeaderCell.Style.SelectionBackColor = colorMenuBlack;
        }

        //odswieżenie bazy i wszystkiego po niej
        private void ReloadOsobyFromDB()
        {
            // Without a licence Load leaves no connection and nothing to reload.
            if (connection == null) return;
            // Both the cursor and the application-wide wait cursor are set, and both are reset at
            // the end of the method.
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            // Defaults to 0 when there is no current row. If the reload returns fewer rows, for
            // example curr 50 but only 40 rows, the bounds check below skips restoring the
            // position.
            int curr = osobyDataGridView?.CurrentRow?.Index ?? 0 ;

            //pobieramy tabelę
            osobyAdapter = SetOsobyAdapter(connection);
            // The refill builds a new DataTable and new rows, so all row colours are lost and must
            // be applied again. Mono also builds new columns, so their layout is set again too.
            FillOsoby();
            UstawKolumnyOsob(true);

            //odtwarzamy kolory
            ColorOsoby();

            //przewijamy do wcześniej aktywnej
            if (curr >= 0 && curr < osobyDataGridView.Rows.Count)
                osobyDataGridView.CurrentCell = osobyDataGridView[0, curr];

            // odświeżamy powiązane widoki
            RefreshOsobaRelatedViews();

            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Fills a new table and wraps it in a new BindingSource each time. The grid then rebinds,
        /// and its columns come from the table.
        /// </summary>
        private void FillOsoby()
        {
            DataTable table = new DataTable();

            osobyBinder = new BindingSource();

            // Runs the adapter's select command against its connection and loads all result rows
            // into the table.
            osobyAdapter.Fill(table);
            osobyBinder.DataSource = table;
            osobyDataGridView.DataSource = osobyBinder;
        }

        /// <summary>
        /// Ustalamy sposób wyświetlania kolumn osób.
        /// </summary>
        /// <param name="onLoad"></param>
        private void UstawKolumnyOsob(bool onLoad = false)
        {
            // The onLoad part sets visibility, formats, minimum widths and resizing. The part
            // after it always runs and sets the column widths.
            if (onLoad)
            {
                // Only "Data ważności" fills the remaining width. Every other column gets None, so
                // it keeps an explicit width.
                osobyDataGridView.Columns["Data ważności"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                foreach (DataGridViewColumn col in osobyDataGridView.Columns)
                {
                    if (col != osobyDataGridView.Columns["Data ważności"]) col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                }

                osobyDataGridView.Columns["Data ważności"].DefaultCellStyle.Format = "dd.MM.yyy";
                osobyDataGridView.Columns["Nr legit."].MinimumWidth = 23;
                osobyDataGridView.Columns["Imię"].MinimumWidth = 25;
                osobyDataGridView.Columns["Nazwisko"].MinimumWidth = 40;
                // The proportional scaling below uses these minimum widths as weights, so changing
                // them changes how the width is shared.
                osobyDataGridView.Columns["PESEL"].MinimumWidth = 36;

                //chowamy wszystkie kolumny
                foreach (var column in osobyDataGridView.Columns)
                {
                    ((DataGridViewColumn)column).Visible = false;
                }
                //pokazujemy tylko wybrane
                osobyDataGridView.Columns["Nr legit."].Visible = true;
                // Only these five columns stay visible. The hidden columns stay in the grid so
                // ColorOsoby can still read their cells.
                osobyDataGridView.Columns["Imię"].Visible = true;
                osobyDataGridView.Columns["Nazwisko"].Visible = true;
                osobyDataGridView.Columns["PESEL"].Visible = true;
                osobyDataGridView.Columns["Data ważności"].Visible = true;

                // The filling column cannot be resized by hand. Its width is always what remains
                // after the other columns.
                osobyDataGridView.Columns["Data ważności"].Resizable = DataGridViewTriState.False;

                //reset ustawień kolumn

                if (recznaSzerokoscKolumn)
                {
                    // Manual widths can exceed the window width, so a horizontal scroll bar is
                    // enabled as well.
                    osobyDataGridView.ScrollBars = ScrollBars.Both;

                    osobyDataGridView.Columns["Data ważności"].MinimumWidth = 90;

                    // wszystkim kolumnom ustwiamy ostatnią wybrana szerokość
                    foreach (DataGridViewColumn column in osobyDataGridView.Columns)
                    {
                        // Stored widths are read per column name with a grid prefix and applied to
                        // every column, hidden ones too. A missing width (-1) becomes the minimum,
                        // as Mono throws below it.
                        column.Width = Math.Max(column.MinimumWidth, Konfiguracja.getInt("osobyGrid" + column.Name));
                        column.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                    }
                    // Stored widths for the legitymacje grid are applied here too, but only to the
                    // columns that grid has at this moment.
                    foreach (DataGridViewColumn column in legitymacjeDataGridView.Columns)
                    {
                        column.Width = Math.Max(column.MinimumWidth, Konfiguracja.getInt("legitGrid" + column.Name));
                    }

                    //zmiana szerokości kolumn jest dozwlona
                    osobyDataGridView.Columns["Nr legit."].Resizable = DataGridViewTriState.True;
                    osobyDataGridView.Columns["Imię"].Resizable = DataGridViewTriState.True;
                    osobyDataGridView.Columns["Nazwisko"].Resizable = DataGridViewTriState.True;
                    osobyDataGridView.Columns["PESEL"].Resizable = DataGridViewTriState.True;

                }
                else
                {
                    // A smaller minimum lets the filling column shrink when the scaled columns
                    // take most of the width.
                    osobyDataGridView.Columns["Data ważności"].MinimumWidth = 30;

                    // Auto widths are scaled to fit the window, so only vertical scrolling is
                    // offered.
                    osobyDataGridView.ScrollBars = ScrollBars.Vertical;

                    //zmiana szerokości kolumn jest niedozwlona
                    osobyDataGridView.Columns["Nr legit."].Resizable = DataGridViewTriState.False;
                    osobyDataGridView.Columns["Imię"].Resizable = DataGridViewTriState.False;
                    osobyDataGridView.Columns["Nazwisko"].Resizable = DataGridViewTriState.False;
                    osobyDataGridView.Columns["PESEL"].Resizable = DataGridViewTriState.False;
                }
            }

            // w każdym przypadku wyrównaj
            if (recznaSzerokoscKolumn)
            {
                // In manual mode the other widths stay as stored, and only the last column fills
                // the rest.
                osobyDataGridView.Columns["Data ważności"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            else
            {
                //najpierw ustawiamy rozmiar na autmatyczny na podstawie cuntent
                osobyDataGridView.Columns["Nr legit."].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                osobyDataGridView.Columns["Imię"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                osobyDataGridView.Columns["Nazwisko"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                osobyDataGridView.Columns["PESEL"].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                // PESEL gets its preferred width for all cells right away, so sumCurrent below
                // sees a value based on content.
                osobyDataGridView.Columns["PESEL"].Width = osobyDataGridView.Columns["PESEL"].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);

                //obliczamy szerokość tak żeby kolumny zajęły całą wysokość i pozostawały proporcjonalne do optymalnego widoku
                //stosujemy minimar width i przeskalowujemy w dół żeby zmieściło się do okna

                int sumCurrent = 0; int sumMin = 0;
                // Only visible columns are summed. The filling column is counted too, even though
                // it is not scaled below.
                foreach (DataGridViewColumn column in osobyDataGridView.Columns)
                {
                    if (column.Visible)
                    {
                        sumCurrent += column.Width;
                        sumMin += column.MinimumWidth;
                    }
                }

                // Guards the division by sumMin below, in debug builds only.
                Debug.Assert(sumMin > 0);

                foreach (DataGridViewColumn col in osobyDataGridView.Columns)
                {
                    if (col != osobyDataGridView.Columns["Data ważności"] && col.Visible)
                    {
                        col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        // Multiplies before dividing, and integer division truncates. For example,
                        // with sumCurrent 300 and sumMin 154, "Nr legit." with minimum 23 gets
                        // 23*300/154 = 6900/154 = 44.
                        col.Width = col.MinimumWidth * sumCurrent / sumMin;
                    }
                }

            }
        }

        /// <summary>
        /// metoda odpowiedzialan za rysowanie pogruboniej ramki przy zaznaczeniu w widoku osoby
        /// </summary>
        private void osobyDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws after the row's normal paint, so the frame is drawn on top of the status
            // colour.
            if (osobyDataGridView.Rows[e.RowIndex].Selected)
            {
                using (Pen p = new Pen(Konfiguracja.GetColor(Kolor.selectedRow)))
                {
                    int width = 4;
                    p.Width = width;

                    // The pen stroke is centred on the rectangle edge, so the rectangle is inset
                    // by half the pen width. For example, a row at Left 0, Top 20, Width 300 and
                    // Height 22 gives the rectangle (2, 22, 296, 18), and its stroke covers
                    // exactly 0 to 300 and 20 to 42.
                    int x = e.RowBounds.Left + width / 2;
                    int y = e.RowBounds.Top + width / 2;
                    int w = e.RowBounds.Width - width;
                    int h = e.RowBounds.Height - width;

                    e.Graphics.DrawRectangle(p, x, y, w, h);
                }
            }
        }


        #endregion Osoby

        #region legitymacje

        /// <summary>
        /// Colours every row of the legitymacje grid using an override chain like ColorOsoby,
        /// ending with Archiwalne as the highest priority. The dates are read by parsing each
        /// cell's text, so an empty or non-date cell counts as a missing date.
        /// </summary>
        private void ColorLegitymacje()
        {
            foreach (DataGridViewRow row in legitymacjeDataGridView.Rows)
            {
                Color color = Konfiguracja.GetColor(Kolor.OK);

                // The lowest-priority check. Any later match overwrites it.
                if (row.Cells["mifare"].Value == DBNull.Value) color = Konfiguracja.GetColor(Kolor.Mifare);

                //termin
                bool validDate = DateTime.TryParse(Convert.ToString(row.Cells["Data ważności"].Value), out DateTime waznyDo);

                //czy dataparse powiodła się i termin ważności legitki jest 30 dni lub mniej
                //czy parse się nie powiódł lub termin ważności minął
                if (validDate) if ((waznyDo - DateTime.Now).TotalDays <= 30) color = Konfiguracja.GetColor(Kolor.Koniec);
                // An unparseable date and a past date both count as invalid. Past dates also
                // matched the 30-day check above, and this check overrides it.
                if (!validDate || validDate && (waznyDo - DateTime.Now).TotalDays < 0) color = Konfiguracja.GetColor(Kolor.Niewazne);

                //nr blankietu
                if (row.Cells["Nr blankietu"].Value == DBNull.Value) color = Konfiguracja.GetColor(Kolor.Blankiet);

                // blankiet nie został wydrukowany
                bool wydrukowana = DateTime.TryParse(Convert.ToString(row.Cells["Data druku"].Value), out DateTime druk);
                // A missing or unparseable print date counts as not printed. This colour applies
                // unless a later check overrides it.
                if (!wydrukowana) color = Konfiguracja.GetColor(Kolor.Niewydrukowane);

                //że co się nie wydrukowało i poszło na outsourcing
                // albo
                //że poszło na serwer a nie wydrukowało
                if (DateTime.TryParse(Convert.ToString(row.Cells["Data outsourcingu"].Value), out DateTime outsourcing))
                    if (!wydrukowana) color = Konfiguracja.GetColor(Kolor.Serwer);

                //że ma miejsce unieważnienie legitymacji bez wzxnowienia lub ma kolejny hologram
                var unewazniona = DateTime.TryParse(Convert.ToString(row.Cells["Data unieważnienia"].Value), out DateTime unew);
                // Any cell text that parses as an integer counts as having a next record. The
                // parsed value itself is not used.
                var kolejnyHolo = int.TryParse(Convert.ToString(row.Cells["nastepny"].Value), out int next);

                // An invalidated record or one with a next record overrides all earlier colours.
                if (unewazniona || kolejnyHolo)
                    color = Konfiguracja.GetColor(Kolor.Archiwalne);

                //to na koniec
                row.DefaultCellStyle.BackColor = color;
                row.DefaultCellStyle.SelectionBackColor = color;
                row.HeaderCell.Style.BackColor = color;

                row.HeaderCell.Style.SelectionBackColor = colorMenuBlack;
            }

        }

        /// <summary>
        /// metoda odpowiedzialan za rysowanie pogruboniej ramki przy zaznaczeniu w widoku legit
        /// </summary>
        private void legitymacjeDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Works like the persons handler, but the frame uses the menu colour instead of the
            // configured selectedRow colour.
            if (legitymacjeDataGridView.Rows[e.RowIndex].Selected)
            {
                using (Pen p = new Pen(colorMenuBlack))
                {
                    int width = 4;
                    p.Width = width;

                    int x = e.RowBounds.Left + width / 2;
                    int y = e.RowBounds.Top + width / 2;
                    int w = e.RowBounds.Width - width;
                    int h = e.RowBounds.Height - width;

                    e.Graphics.DrawRectangle(p, x, y, w, h);
                }
            }
        }

        #endregion legitymacje
    }
}
