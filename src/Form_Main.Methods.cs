/*
 * Keeps the main window's three linked grids (osoby, legitymacje, hologramy) in step with the
 * selected person, and switches the matching buttons and menu items on or off. Row-enter handlers
 * on the osoby grid store osoba_id and legit_id in shared fields and call
 * RefreshOsobaRelatedViews. That method either clears the detail side (no single selection,
 * selection not yet moved, or scrollingMode) or refills the legitymacje and hologramy grids, loads
 * the photo and sets the status check boxes. Control switching runs in layers: person controls,
 * then card controls, then DisableControlsByLicence last, so licence rules override earlier
 * enabling. The filter box rewrites osobyBinder.Filter and then reruns the same refresh.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Welvevia
{
    public partial class Form_Main : Form_Base //Form
    {

        //========================================================
        private void FillLegitymacje( int osobaID )
        {
            // Loads one person's legitymacje into a fresh DataTable bound through
            // legitymacjeBinder, shows four columns and blocks sorting. Row colouring is left to
            // ColorLegitymacje. The parameter list is cleared first so repeated calls on the same
            // adapter never stack a second "@id" value. The hologramy grid is disabled while the
            // fill and bind run.
            hologramyDataGridView.Enabled = false;
            legitymacjeAdapter.SelectCommand.Parameters.Clear();
            legitymacjeAdapter.SelectCommand.Parameters.AddWithValue( "@id" , osobaID );

            // A new table on each call means rows of the previously shown person are never merged
            // in; the binder just switches to the new table.
            DataTable dt = new DataTable ();

            this.legitymacjeAdapter.Fill( dt );
            this.legitymacjeBinder.DataSource = dt;
            this.legitymacjeDataGridView.DataSource = legitymacjeBinder;

            hologramyDataGridView.Enabled = true;

            // Every column starts hidden and only the named ones are shown again, so the query
            // must return columns with exactly these headers for the name lookups below.
            foreach ( DataGridViewColumn col in legitymacjeDataGridView.Columns )
                col.Visible = false;

            this.legitymacjeDataGridView.Columns[ "Data wydania" ].Visible = true;
            // The format shows the date as day.month.year separated by dots; "yyy" gives at least
            // three year digits, so a four-digit year prints in full.
            this.legitymacjeDataGridView.Columns[ "Data wydania" ].DefaultCellStyle.Format = "dd.MM.yyy";
            this.legitymacjeDataGridView.Columns[ "Data wydania" ].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.legitymacjeDataGridView.Columns[ "Data ważności" ].Visible = true;
            this.legitymacjeDataGridView.Columns[ "Data ważności" ].DefaultCellStyle.Format = "dd.MM.yyy";
            this.legitymacjeDataGridView.Columns[ "Data ważności" ].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.legitymacjeDataGridView.Columns[ "Nr blankietu" ].Visible = true;
            this.legitymacjeDataGridView.Columns[ "Nr blankietu" ].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.legitymacjeDataGridView.Columns[ "Nr legit." ].Visible = true;
            this.legitymacjeDataGridView.Columns[ "Nr legit." ].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // Sorting is blocked so rows stay in query order; the switching code treats row index
            // 0 as the current card.
            foreach ( DataGridViewColumn col in this.legitymacjeDataGridView.Columns )
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

            // Colouring runs while the Fill modes are still active.
            ColorLegitymacje();

            // Switching to None keeps the widths that Fill has just computed. Only "Data ważności"
            // goes back to Fill and takes whatever width is left.
            foreach ( DataGridViewColumn col in legitymacjeDataGridView.Columns )
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }
            legitymacjeDataGridView.Columns[ "Data ważności" ].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }


        //========================================================
        private void FillHologramy( int legitymacjaID )
        {
            // Same pattern as FillLegitymacje, for the hologramy of one card: clear and set "@id",
            // fill a new table, bind through hologramyBinder, block sorting and show three date
            // columns. When the person row had no legit_id, the shared legit_id is -1 and that
            // value is passed as the parameter.
            hologramyAdapter.SelectCommand.Parameters.Clear();
            hologramyAdapter.SelectCommand.Parameters.AddWithValue( "@id" , legitymacjaID );

            DataTable dt = new DataTable ();

            this.hologramyAdapter.Fill( dt );
            this.hologramyBinder.DataSource = dt;
            this.hologramyDataGridView.DataSource = hologramyBinder;

            foreach ( DataGridViewColumn col in this.hologramyDataGridView.Columns )
                col.SortMode = DataGridViewColumnSortMode.NotSortable;

            foreach ( DataGridViewColumn col in hologramyDataGridView.Columns )
                col.Visible = false;

            this.hologramyDataGridView.Columns[ "Data wydania" ].Visible = true;
            this.hologramyDataGridView.Columns[ "Data wydania" ].DefaultCellStyle.Format = "dd.MM.yyy";
            this.hologramyDataGridView.Columns[ "Data wydania" ].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.hologramyDataGridView.Columns[ "Data ważności" ].Visible = true;
            this.hologramyDataGridView.Columns[ "Data ważności" ].DefaultCellStyle.Format = "dd.MM.yyy";
            this.hologramyDataGridView.Columns[ "Data ważności" ].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.hologramyDataGridView.Columns[ "Data unieważnienia" ].Visible = true;
            this.hologramyDataGridView.Columns[ "Data unieważnienia" ].DefaultCellStyle.Format = "dd.MM.yyy";
            this.hologramyDataGridView.Columns[ "Data unieważnienia" ].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // The Fill widths are frozen as in FillLegitymacje, but here no column is left in Fill
            // mode.
            foreach ( DataGridViewColumn col in this.hologramyDataGridView.Columns )
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            // Header styles are set per row after binding, so rows are styled only by a run of
            // this method.
            foreach (DataGridViewRow row in hologramyDataGridView.Rows)
            {
                row.HeaderCell.Style.SelectionBackColor = colorMenuBlack;
                row.HeaderCell.Style.BackColor = Color.White;
            }

            // SwitchIndywidualPersonControls hides this grid when no single person is selected;
            // each fill shows it again.
            hologramyDataGridView.Visible = true;
        }


        // ======================================================
        private void hologramyDataGridView_RowPostPaint( object sender , DataGridViewRowPostPaintEventArgs e )
        {
            if ( hologramyDataGridView.Rows[ e.RowIndex ].Selected )
            {
                using ( Pen p = new Pen( colorMenuBlack ) )
                {
                    int penWidth = 4;
                    p.Width = penWidth;
                }
            }
            hologramyDataGridView.Visible = true;
        }

        //=========================================================
        private void LoadZdjecie( string filename )
        {
            // Photo file names stored in the osoby row are resolved against Konfiguracja.ImgPath.
            // A null or empty name gives no path, which is how RefreshOsobaRelatedViews clears the
            // picture by passing null.
            string path = string.IsNullOrEmpty( filename ) ? null : Path.Combine( Konfiguracja.ImgPath , filename );
            // The previous photo is released before the box gets the next one.
            zdjeciePictureBox.Image?.Dispose();

            if ( !string.IsNullOrEmpty( path ) && File.Exists( path ) )
            {
                // The whole file is read into memory and the image is built from a MemoryStream,
                // so the Image never holds the file on disk open.
                zdjeciePictureBox.Image = Image.FromStream( new MemoryStream( File.ReadAllBytes( path ) ) );
            }
            else
            {
                // A missing file gives an empty picture box rather than an exception.
                zdjeciePictureBox.Image = null;
            }
        }


        //========================================================
        private void osobyDataGridView_RowEnter( object sender , DataGridViewCellEventArgs e )
        {
            if ( scrollingMode ) {  return; } // after scrolling all rows are focused in the row enter event

            // A DBNull legit_id turns into an empty string through ToString. It is mapped to "-1"
            // so Convert.ToInt32 below always gets a number, and legit_id -1 then stands for a
            // person without a card.
            legFromGrid = osobyDataGridView.Rows[ e.RowIndex ].Cells[ "legit_id" ].Value.ToString();
            if ( string.IsNullOrEmpty( legFromGrid ) )
                legFromGrid = "-1";

            // osoba_id and legit_id are shared fields that RefreshOsobaRelatedViews reads to fill
            // the detail grids, so they must be set before it is called.
            osoba_id = Convert.ToInt32( osobyDataGridView.Rows[ e.RowIndex ].Cells[ "osoba_id" ].Value );
            legit_id = Convert.ToInt32( legFromGrid );

            // The entered row index is passed so the refresh can check whether the selection has
            // already reached this row.
            RefreshOsobaRelatedViews( e.RowIndex );
        }


        //========================================================
        private void legitymacjeDataGridView_RowEnter( object sender , DataGridViewCellEventArgs e )
        {
            // Reacts only when the legitymacje grid itself has focus, so row enters raised while
            // FillLegitymacje rebinds the grid from elsewhere do not reload hologramy.
            if ( legitymacjeDataGridView.Focused && !scrollingMode )
            {
                DataGridViewCellCollection osoba = osobyDataGridView.SelectedRows[ 0 ].Cells;
                // The entered row index goes in as legitIndex, so actions that need index 0 are
                // enabled only on the top card row. This needs one selected osoby row, because
                // SelectedRows[0] is read.
                SwitchIndywidualLegitControls( osoba , e.RowIndex, false, false ); // jeden row z legitymacjami

                // legit_id is overwritten with the chosen card, so FillHologramy and later actions
                // use this card rather than the one on the person row.
                legit_id = Convert.ToInt32( legitymacjeDataGridView.Rows[ e.RowIndex ].Cells[ "legit_id" ].Value );
                FillHologramy( legit_id );
            }
        }


        // ===============================================
        private void SwitchIndywidualHoloControls( int RowIndex = 0 )
        {
            // Hologram invalidation (button and menu item) is enabled only when three checks all
            // hold. The person must not be archived. Exactly one card must be selected, and it
            // must be the top row with no "nastepny" value. The entered hologram row must be row
            // 0, and row 0 must have no "Data unieważnienia". Example: entering hologram row 2
            // makes IsFirstRowSelected false, so both stay disabled. A missing archiwalna cell
            // gives a null value, which Convert.ToBoolean turns into false, i.e. an active person.
            DataGridViewCellCollection osoba = osobyDataGridView.SelectedRows[ 0 ].Cells;
            bool AktywnaOsoba = osoba != null &&
                                !Convert.ToBoolean( osoba[ "archiwalna" ]?.Value );

            bool AktualnaLegitymacja = legitymacjeDataGridView.SelectedRows.Count == 1 &&
          			               legitymacjeDataGridView.SelectedRows[ 0 ].Index == 0 &&
                                       legitymacjeDataGridView.SelectedRows[ 0 ].Cells[ "nastepny" ].Value == DBNull.Value;

            bool IsFirstRowSelected = RowIndex == 0 &&
                                      hologramyDataGridView.Rows[ 0 ]?.Cells[ "Data unieważnienia" ]?.Value == DBNull.Value; // pokazuj tylko dla pierwszego holo na gorze

            usuńHologramToolStripMenuItem.Enabled = 
            uniewaznijHologramButton.Enabled = AktywnaOsoba && AktualnaLegitymacja && IsFirstRowSelected;
            // The colour follows the same condition as Enabled, using Konfiguracja's enabled and
            // disabled colours.
            uniewaznijHologramButton.PrimaryColor = (AktywnaOsoba && AktualnaLegitymacja && IsFirstRowSelected) ? Konfiguracja.GetColor(Kolor.ButtonEnabled) : Konfiguracja.GetColor(Kolor.ButtonDisabled);
        }


        //========================================================
        private void hologramyDataGridView_RowEnter( object sender , DataGridViewCellEventArgs e )
        {
            SwitchIndywidualHoloControls( e.RowIndex );
        }


        //========================================================
        private void RefreshOsobaRelatedViews( int newRowIndex = -1)
        {
            // Without an index (the default -1, as filterOsobyView calls it), the grid's current
            // row is used; the null check is false only when there is no current row.
            if ( newRowIndex < 0 && osobyDataGridView.CurrentRow?.Index != null )
            {
                newRowIndex = osobyDataGridView.CurrentRow.Index;
            }

            // The detail side is cleared in three cases: zero or several people selected, the
            // selection not yet on the entered row, or scrollingMode set. Example: two selected
            // rows make Count 2, so this branch runs and CheckMultiSelectOsobaState builds the
            // summary flags.
            if (osobyDataGridView.SelectedRows.Count != 1 || osobyDataGridView.SelectedRows[ 0 ].Index != newRowIndex || scrollingMode)
            {
                // With zero or one selected row the three flags stay null, so nothing that depends
                // on a multi-selection summary is enabled.
                bool? MultiAkt = null;
                bool? Multi2Print = null;
                bool? MultiBlankiety = null;
                if ( osobyDataGridView.SelectedRows.Count > 1 )
                    CheckMultiSelectOsobaState( out MultiAkt , out Multi2Print , out MultiBlankiety );

                SwitchIndywidualPersonControls( null , MultiAkt , MultiBlankiety ); // BRAK selekcji lub gdy wiecej niz jeden row - wszystkiie guziki nieaktywne
                // Comparing with true turns each nullable summary into a plain bool: both null and
                // false become false.
                SwitchIndywidualLegitControls( null , -1 , MultiAkt == true , Multi2Print == true );

                LoadZdjecie(null);
                SetCheckBoxStates( null );
            }
            else
            {
                DataGridViewCellCollection osobaDGVRowCells = osobyDataGridView.SelectedRows[ 0 ].Cells; // OSOBA aktywna zaznaczona, nie trzeba ladowac (chyba ze byla scrollowana)
                // HaveLegitymacjaID picks legitIndex 0, with the top card treated as current, or
                // -1 for a person without a card.
                bool HaveLegitymacjaID = !( osobaDGVRowCells?[ "legit_id" ]?.Value == DBNull.Value );

                SwitchIndywidualPersonControls( osobaDGVRowCells );
                SwitchIndywidualLegitControls( osobaDGVRowCells ,  HaveLegitymacjaID ? 0 : -1, false ,false );

                // These read the shared osoba_id and legit_id rather than the selected row. When
                // called from the filter, they keep the values of the last entered row.
                FillLegitymacje( osoba_id );
                FillHologramy( legit_id );

                LoadZdjecie( osobyDataGridView.SelectedRows[ 0 ].Cells[ "zdjecie" ].Value.ToString() );
                SetCheckBoxStates( osobyDataGridView.SelectedRows[ 0 ].Cells );
            }
            // Licence rules run last, so they override anything enabled by the switching above.
            DisableControlsByLicence();
        }


        //========================================================
        private void CheckMultiSelectOsobaState( out bool? MultiAkt , out bool? Multi2Print , out bool? MultiBlankiety )
        {
            // Walks the selected osoby rows once. For each property it records whether at least
            // one row has it and whether at least one lacks it. Each pair then collapses to true
            // (every row has it), false (no row has it) or null (mixed). Example: one archived and
            // one active row set both StanAktMulti and StanArchMulti, so MultiAkt is null.
            bool StanAktMulti = false;
            bool StanArchMulti = false;

            bool StanPrintMulti = false;
            bool StanNotPrintMulti = false;

            bool StanRejestrMulti = false;
            bool StanNotRejestrMulti = false;

            foreach ( DataGridViewRow row in osobyDataGridView.SelectedRows )
            {
                if ( Convert.ToBoolean( row.Cells[ "archiwalna" ]?.Value ) ) { StanArchMulti = true; } else StanAktMulti = true;

                // A row counts as printed when it has either a print date or an outsourcing value;
                // Multi2Print ends up true only when no selected row has either.
                if ( row.Cells[ "Data druku" ]?.Value != DBNull.Value ||  // maja  ustawiona date lub outsourcing - nie mozna drukowac
                     row.Cells[ "outsourcing" ]?.Value != DBNull.Value ) { StanPrintMulti = true; } else StanNotPrintMulti = true;

                if ( Convert.ToBoolean( row.Cells[ "archiwalna" ]?.Value ) ) { StanArchMulti = true; } else StanAktMulti = true;

                // A null count is treated as 0 active cards.
                if ( Convert.ToInt32( row.Cells[ "aktywne_legit" ]?.Value ?? 0 ) > 0 ) { StanRejestrMulti = true; } else StanNotRejestrMulti = true;

                // Once all six flags are set, no result can change, so the loop stops early.
                if ( StanAktMulti && StanArchMulti && StanPrintMulti && StanNotPrintMulti && StanRejestrMulti && StanNotRejestrMulti )
                    break; // nothing to check anymore
            }

            MultiAkt = StanAktMulti && !StanArchMulti ?
                       true :
                       !StanAktMulti && StanArchMulti ?
                       false :
                       (bool?) null;
            // MultiBlankiety is true when every selected person has at least one active card, and
            // false when none has.
            MultiBlankiety = StanRejestrMulti && !StanNotRejestrMulti ?
                             true :
                             !StanRejestrMulti && StanNotRejestrMulti ?
                             false :
                             (bool?) null;

            Multi2Print = StanNotPrintMulti && !StanPrintMulti ?
                          true :
                          !StanNotPrintMulti && StanPrintMulti ?
                          false :
                          (bool?) null;
        }

        // ======================================================
        private void SetCheckBoxStates( DataGridViewCellCollection cells )
        {
            // Computed before the null check. With cells null, both ?. chains yield null, which is
            // neither int nor DateTime, so the flag is false. It is true when the card has a
            // successor or an invalidation date.
            bool KoniecAktywnegoRejestru = ( cells?[ "nastepna_leg" ]?.Value is int ) || cells?[ "Data unieważnienia leg." ]?.Value is DateTime;

            if ( cells == null )
            {
                // The panel is hidden, but SetVisibleCheckBoxes below still copies whatever states
                // these boxes last held.
                checkBoxPanel.Visible = false;
            }
            else
            {
                checkBoxPanel.Visible = true;

                // The "rodzaj" text is parsed by Konfiguracja.BlankietFromString and shown as its
                // short description.
                typBlankietuTextBox.Text = Konfiguracja.GetBlankietOpis( Konfiguracja.BlankietFromString( cells[ "rodzaj" ].Value.ToString() ) ,
                                                                         skrocony: true );
                daneArchiwalneCheckBox.CheckState = ( Convert.ToBoolean( cells[ "archiwalna" ].Value ) ) ?
                                                    CheckState.Checked :
                                                    CheckState.Unchecked;

                brakZdjeciaCheckBox.CheckState = ( cells[ "zdjecie" ].Value == DBNull.Value ) ?
                                                 CheckState.Checked :
                                                 CheckState.Unchecked;

                // A person counts as having no card when legit_id is missing or the card has ended
                // (successor or invalidation date).
                brakLegitymacjiCheckBox.CheckState = ( cells[ "legit_id" ].Value == DBNull.Value || KoniecAktywnegoRejestru ) ?
                                                      CheckState.Checked :
                                                      CheckState.Unchecked;

                // Print state gives at most one checked box. If there is a print date, both are
                // unchecked. With no print date, an outsourcing value checks naSerwerze, and no
                // outsourcing value checks niewydrukowana.
                if ( cells[ "Data druku" ].Value == DBNull.Value )
                {
                    naSerwerzeCheckBox.CheckState = ( cells[ "outsourcing" ].Value == DBNull.Value ) ?
                                                     CheckState.Unchecked :
                                                     CheckState.Checked;
                    niewydrukowanaCheckBox.CheckState = ( cells[ "outsourcing" ].Value == DBNull.Value ) ?
                                                         CheckState.Checked :
                                                         CheckState.Unchecked;
                }
                else
                {
                    naSerwerzeCheckBox.CheckState = CheckState.Unchecked;
                    niewydrukowanaCheckBox.CheckState = CheckState.Unchecked;
                }

                brakBlankietuCheckBox.CheckState = ( cells[ "nr_blankietu" ].Value == DBNull.Value ) ?
                				                    CheckState.Checked :
                                                    CheckState.Unchecked;


                // A missing validity date stays at DateTime.MinValue, which is always earlier than
                // now, so such a card shows as niewazna.
                DateTime dataWazn = DateTime.MinValue;
                if ( !( cells[ "Data ważności" ].Value == DBNull.Value ) )
                {
                    dataWazn = Convert.ToDateTime( cells[ "Data ważności" ].Value );
                }

                if ( dataWazn < DateTime.Now )
                {
                    niewaznaCheckBox.CheckState = CheckState.Checked;
                    koniecWaznosciCheckBox.CheckState = CheckState.Unchecked;
                }
                else
                {
                    niewaznaCheckBox.CheckState = CheckState.Unchecked;
                    // The card is valid but expiring soon. Example: a validity date 10 days ahead
                    // is not past but falls before now plus 30 days, so koniecWaznosci is checked;
                    // 40 days ahead leaves both boxes unchecked.
                    koniecWaznosciCheckBox.CheckState = ( dataWazn < DateTime.Now.AddDays( 30 ) ) ?
                    					                 CheckState.Checked :
                                                         CheckState.Unchecked;
                }

                brakMIFARECheckBox.Visible = false;
            }
            SetVisibleCheckBoxes();
        }


        // ======================================================
        private void SetVisibleCheckBoxes()
        {
            // The fix boxes mirror the detailed ones, so this must run after they are set, which
            // is why SetCheckBoxStates calls it last.
            fixBrakZdjeciaCheckBox.CheckState = brakZdjeciaCheckBox.CheckState;
            fixNiewydrukowanaCheckBox.CheckState = niewydrukowanaCheckBox.CheckState;

            // fixWymagaPrzedluzenia is checked both for an expired card and for one expiring
            // within 30 days.
            if ( koniecWaznosciCheckBox.CheckState == CheckState.Checked ||
                niewaznaCheckBox.CheckState == CheckState.Checked
               )
            {
                fixWymagaPrzedluzeniaCheckBox.CheckState = CheckState.Checked;
            }
            else
            {
                fixWymagaPrzedluzeniaCheckBox.CheckState = CheckState.Unchecked;
            }

            fixNiewydanaCheckBox.CheckState = brakBlankietuCheckBox.CheckState;
        }


        // ======================================================
        private void SwitchIndywidualPersonControls( DataGridViewCellCollection cc , bool? MultiAkt = null , bool? MultiBlankiet = null )
        {
            // A null cc means no single person is selected, so the Multi flags stand in for the
            // person's state. MultiAkt true means all active and false means all archived. Null
            // (mixed or no selection) leaves both OsobaAkt and OsobaArch false.
            bool ShowControlBox = cc != null;

            bool OsobaAkt = ShowControlBox && cc != null && !Convert.ToBoolean( cc[ "archiwalna" ]?.Value ) || 
                            !ShowControlBox && MultiAkt == true;

            bool OsobaArch = ShowControlBox && cc != null && Convert.ToBoolean( cc[ "archiwalna" ]?.Value ) || 
                             !ShowControlBox && MultiAkt == false;

            // True when the person, or for a multi-selection every selected person, has no active
            // card; with cc null and MultiBlankiet null it is false. Below it enables deletion and
            // blocks archiving.
            bool CannotDelete = !ShowControlBox && MultiBlankiet == false ||
                                ShowControlBox && Convert.ToInt32( cc[ "aktywne_legit" ]?.Value ?? 0 ) == 0;

            legitymacjeDataGridView.Visible = ShowControlBox;
            hologramyDataGridView.Visible = ShowControlBox;

            legitymacjeDataGridView.Enabled = ShowControlBox;  
            hologramyDataGridView.Enabled = ShowControlBox;    

            legitymacjaToolStripMenuItem.Enabled = ShowControlBox;  

            // Example: an active single person with aktywne_legit 0 gives OsobaArch false and
            // CannotDelete true. Delete is then enabled and archiving disabled; with an active
            // card it is the other way round.
            usuńToolStripMenuItem.Enabled =
            usunOsobeButton.Enabled = ( OsobaArch || CannotDelete );

            usunOsobeButton.PrimaryColor = (OsobaArch || CannotDelete ) ? colorMenuBlack : Color.LightGray;

            usunOsobeButton.Visible = OsobaArch || CannotDelete;

            archiwizujToolStripMenuItem.Enabled =
            archiwizujButton.Enabled = OsobaAkt && !CannotDelete;

            archiwizujButton.PrimaryColor = (OsobaAkt && !CannotDelete) ? colorMenuBlack : Color.LightGray;
            archiwizujButton.Visible = OsobaAkt && !CannotDelete;

            // When neither applies, for example a mixed selection, the delete button is still
            // shown, disabled and grey.
            if (!usunOsobeButton.Visible && !archiwizujButton.Visible)
            {
                usunOsobeButton.Visible = true;
            }

            zdjęcieToolStripMenuItem.Enabled =
            zdjecieButton.Enabled = ShowControlBox && OsobaAkt; 

            zdjecieButton.PrimaryColor = (ShowControlBox && OsobaAkt) ? colorMenuBlack : Color.LightGray;

            edytujToolStripMenuItem.Enabled =
            edytujButton.Enabled = ShowControlBox && OsobaAkt; 

            edytujButton.PrimaryColor = ( ShowControlBox && OsobaAkt ) ? colorMenuBlack : Color.LightGray;

            // Refresh repaints at once, so the new PrimaryColor values show.
            usunOsobeButton.Refresh();
            archiwizujButton.Refresh();
            zdjecieButton.Refresh();
            edytujButton.Refresh();
        }


        // ======================================================
        private void SwitchIndywidualLegitControls( DataGridViewCellCollection osoba , int legitIndex = -1 ,
                                                    bool MultiAkt = false , bool Multi2Print = false )
        {
            // With osoba null, ArchOsoba is true, so every single-person action below is blocked.
            // Only the drukuj case for a multi-selection can be enabled.
            bool ArchOsoba = osoba == null || Convert.ToBoolean( osoba[ "archiwalna" ]?.Value );

            // A DBNull blank number is not a string, so the flag needs a stored blank number.
            bool LegitRejestr = osoba?[ "nr_blankietu" ]?.Value is string;

            // A new card can be printed only when there is neither a print date nor an
            // invalidation date.
            bool MozliwaNowaLeg = osoba?[ "Data druku" ]?.Value is DBNull &&
                                  osoba?[ "Data unieważnienia leg." ]?.Value is DBNull;

            bool PrintedLegit = osoba?[ "Data druku" ]?.Value is DateTime;

            bool NaSerwerzeLegit = !( osoba?[ "outsourcing" ]?.Value == DBNull.Value );

            bool DataWaznosci = osoba?[ "Data ważności" ]?.Value is DateTime;

            bool KoniecLegit = ( osoba?[ "nastepna_leg" ]?.Value is int ) ||
                                osoba?[ "Data unieważnienia leg." ]?.Value is DateTime;

            // legitIndex is -1 for no card and 0 for the top (current) card row; higher values are
            // older cards entered in the legitymacje grid.
            bool ControlGroupBox = osoba == null;
            // true gdy podsumowanie przy multi select
            // multi: MultiAkt - wszystkie czynne zaznaczone osoby / Multi2Print - wszystkie wydrukowane

            bool BlokadaPrzedluzenia = ArchOsoba ||
                                       KoniecLegit ||
                                       !LegitRejestr ||
                                       legitIndex != 0;
            {
                // Extension needs an active person, a card that has not ended, a stored blank
                // number and the top card row. Example: entering the second card row passes
                // legitIndex 1 and blocks it.
                przedluzButton.PrimaryColor = (!BlokadaPrzedluzenia && LegitRejestr) ? colorMenuBlack : Color.LightGray;
                przedluzButton.Enabled =
                przedłużToolStripMenuItem.Enabled = !BlokadaPrzedluzenia && LegitRejestr; 
            }

            {
                // In the multi case, MultiAkt and Multi2Print both true mean every selected person
                // is active and none has a print date or outsourcing value.
                drukujButton.PrimaryColor = (ControlGroupBox && MultiAkt && Multi2Print) ||
                ( !ArchOsoba && MozliwaNowaLeg && legitIndex == 0 && !NaSerwerzeLegit ) ? colorMenuBlack : Color.LightGray;

                drukujButton.Enabled =
                drukujToolStripMenuItem.Enabled = (ControlGroupBox && MultiAkt && Multi2Print) ||
                ( !ArchOsoba && MozliwaNowaLeg && legitIndex == 0 && !NaSerwerzeLegit );
            }

            {
                // Preview accepts any card row, not only the top one.
                podgladButton.PrimaryColor = !ArchOsoba && legitIndex >= 0 ? colorMenuBlack : Color.LightGray;
                podgladButton.Enabled = !ArchOsoba && legitIndex >= 0;
                podglądLegitymacjiToolStripMenuItem.Enabled = !ArchOsoba && legitIndex >= 0;
            }

            {
                // Blankiet and Mifare share one rule: the current card is printed and has not
                // ended.
                blankietButton.PrimaryColor = !ArchOsoba && !KoniecLegit && legitIndex == 0 && PrintedLegit ? colorMenuBlack : Color.LightGray;
                blankietButton.Enabled =
                blankietToolStripMenuItem.Enabled = !ArchOsoba && !KoniecLegit && legitIndex == 0 && PrintedLegit;
            }

            {
                MifareButton.PrimaryColor = !ArchOsoba && !KoniecLegit && legitIndex == 0 && PrintedLegit ? colorMenuBlack : Color.LightGray;
                MifareButton.Enabled = 
                MIFAREToolStripMenuItem.Enabled = !ArchOsoba && !KoniecLegit && legitIndex == 0 && PrintedLegit;
            }

            {
                nowaLegitymacjaButton.PrimaryColor = !ArchOsoba ? colorMenuBlack : Color.LightGray;
                nowaLegitymacjaButton.Enabled =
                nowaLegitymacjaToolStripMenuItem.Enabled = !ArchOsoba;
            }

            {
                uniewaznijButton.PrimaryColor = !ArchOsoba && !KoniecLegit && legitIndex == 0 ? colorMenuBlack : Color.LightGray;
                uniewaznijButton.Enabled =
                unieważnijToolStripMenuItem.Enabled = !ArchOsoba && !KoniecLegit && legitIndex == 0;
            }

            {
                // The same two controls are also set by SwitchIndywidualHoloControls, and
                // whichever of the two runs later decides their state.
                uniewaznijHologramButton.PrimaryColor = DataWaznosci && !ArchOsoba && !KoniecLegit && legitIndex == 0 ? colorMenuBlack : Color.LightGray;
                uniewaznijHologramButton.Enabled =
                usuńHologramToolStripMenuItem.Enabled = DataWaznosci && !ArchOsoba && !KoniecLegit && legitIndex == 0;
            }
        }


        // =======================================================
        private void DisableControlsByLicence()
        {
            // A failed configuration check or a multi licence reduces the window. The photo is
            // hidden, top menus other than "Plik" and "Konfiguracja" are disabled, round buttons
            // are greyed and disabled, and data grids are hidden. Only the form's direct child
            // controls are walked, not controls nested inside containers.
            if ( !Konfiguracja.Ok || Konfiguracja.licencjaMulti )
            {
                zdjeciePictureBox.Visible = false;

                foreach ( ToolStripItem item in mainMenuStrip.Items )
                {
                    // Menus are matched by their displayed Text, so renaming either one changes
                    // which menus stay enabled.
                    if ( item.Text != "Plik" && item.Text != "Konfiguracja" )
                        item.Enabled = false;
                }
                importujDaneOsoboweToolStripMenuItem.Enabled = false;
                synchronizujZSerweremToolStripMenuItem.Enabled = false;
                nazwiskoDyrektoraToolStripMenuItem.Enabled = false;

                foreach (Control cc in Controls )
                {
                    if ( cc is ReaLTaiizor.Controls.HopeRoundButton button )
                    {
                        button.PrimaryColor = Color.LightGray;
                        button.Enabled = false;
                    }
                    else if ( cc is ReaLTaiizor.Controls.PoisonDataGridView ) 
                        cc.Visible = false;
                }
            }

            // A print-centre licence removes editing of people, cards and holograms, whatever the
            // switching methods enabled.
            if ( Konfiguracja.licencjaPrintCentre )
            {
                edytujButton.PrimaryColor = Color.LightGray;
                edytujButton.Enabled = false;         
                edytujToolStripMenuItem.Enabled = false;    

                dodajButton.PrimaryColor = Color.LightGray;
                dodajButton.Enabled = false;         
                dodajToolStripMenuItem.Enabled = false;    

                zdjecieButton.PrimaryColor = Color.LightGray;
                zdjecieButton.Enabled = false;         
                zdjęcieToolStripMenuItem.Enabled = false;    

                archiwizujButton.PrimaryColor = Color.LightGray;
                archiwizujButton.Enabled = false;         
                archiwizujToolStripMenuItem.Enabled = false;    

                usunOsobeButton.PrimaryColor = Color.LightGray;
                usunOsobeButton.Enabled = false;         
                usuńToolStripMenuItem.Enabled = false;    

                nowaLegitymacjaButton.PrimaryColor = Color.LightGray;
                nowaLegitymacjaButton.Enabled = false;         
                nowaLegitymacjaToolStripMenuItem.Enabled = false;    

                przedluzButton.PrimaryColor = Color.LightGray;
                przedluzButton.Enabled = false;         
                przedłużToolStripMenuItem.Enabled = false;    

                uniewaznijButton.PrimaryColor = Color.LightGray;
                uniewaznijButton.Enabled = false;         
                unieważnijToolStripMenuItem.Enabled = false;    

                topHologramyToolStripMenuItem.Enabled = false;    
            }

            // Database switching is offered with a multi licence or when a multi-base connection
            // string is configured.
            if ( Konfiguracja.licencjaMulti || !String.IsNullOrEmpty( Konfiguracja.DbMultiBaseConnectionString ) )
            {  
                zmieńBazęDanychToolStripMenuItem.Enabled = true;
            }
            else
            {
                zmieńBazęDanychToolStripMenuItem.Enabled = false;
            }

            // A standalone licence hides server sync, the send-to-print entries and the naSerwerze
            // status box.
            if ( Konfiguracja.licencjaStandalone )
            {
                synchronizujZSerweremToolStripMenuItem.Visible = false;

                wysyłkiDoDrukuToolStripMenuItem.Visible = false;
                wyślijDoDrukuToolStripMenuItem.Visible = false;

                naSerwerzeCheckBox.Visible = false;
            }

            // An outsourcing API licence hides all local printing entries and the drukuj button.
            if ( Konfiguracja.licencjaOutsourcingApi )
            {
                drukarkaBlankietówToolStripMenuItem.Visible = false;
                drukarkaRaportówToolStripMenuItem.Visible = false;
                predrukujRewersyToolStripMenuItem.Visible = false;
                drukujZaległeToolStripMenuItem.Visible = false;
                drukujToolStripMenuItem.Visible = false;
                drukujButton.Visible = false;
            }

            // Runs after SwitchIndywidualLegitControls, so without either licence the Mifare
            // controls stay disabled even for a printed current card.
            if ( !Konfiguracja.licencjaAdvanced && !Konfiguracja.licencjaPrintCentre )
            {
                raportyToolStripMenuItem.Enabled = false;

                MifareButton.PrimaryColor = Color.LightGray;
                MifareButton.Enabled = false;
                MIFAREToolStripMenuItem.Enabled = false;
            }
        }

        // ======================================================
        private void filterOsobyView()
        {
            // A single character returns at once, keeping the previous filter. Empty text, or text
            // containing any listed character, clears both filter and text box. Otherwise "/"
            // searches "Nr legit.", all digits search pesel, and anything else searches nazwisko.
            // Single quotes are doubled so the value stays inside the filter's quoted literal.
            // Example: "Kow" gives nazwisko like '%Kow%'; "8501" gives pesel like '%8501%'.
            string filterValue = filterTextBox.Text;

            if ( filterValue.Length == 1 ) { return; }

            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            string charsToCheck = "!#$%^&*(){}[];,";
            string escapedValue = filterValue.Replace( "'" , "''" );
            if ( String.IsNullOrWhiteSpace( filterValue ) ||
                 filterValue.Any( x => charsToCheck.Contains( x ) ) )
            {
                osobyBinder.Filter = "";
                filterTextBox.Text = "";
            }
            else if ( filterValue.Contains( "/" ) )
            {
                osobyBinder.Filter = $"[Nr legit.] like '%{escapedValue}%'";
            }
            else if ( filterValue.All( Char.IsDigit ) )
            {
                osobyBinder.Filter = $"pesel like '%{escapedValue}%'";
            }
            else
            {
                osobyBinder.Filter = $"nazwisko like '%{escapedValue}%'";
            }

            // The visible rows change with the filter, so colours are reapplied. The refresh then
            // runs without an index, so the grid's current row is used.
            ColorOsoby( false );
            RefreshOsobaRelatedViews();


            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
        }


        //========================================================
        private void osobyDataGridView_Sorted(object sender , EventArgs e)
        {
            // Sorting reorders the rows, so their colouring is reapplied.
            ColorOsoby( false );
        }

        //========================================================
    }
}
