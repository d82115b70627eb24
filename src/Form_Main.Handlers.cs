/*
 * Handles the main form's commands for people, their legitymacje and hologramy, and opens dialogs
 * for settings, stock, import and reports. Editing handlers share one order of steps: change the
 * bound DataRow through the grid, call EndEdit on its binder, write to the database with a DB*
 * helper, and then AcceptChanges so the local table keeps no pending change. After that,
 * DBOsobaMatchSqlFilter decides whether the person row is recoloured or removed from the local
 * table only, and RefreshOsobaRelatedViews then runs. Most menu items forward to the matching
 * button handler, and closing the form saves the window state and column widths to Konfiguracja.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;

namespace Welvevia
{
    public partial class Form_Main : Form_Base
    {
        private void edytujButton_Click(object sender, System.EventArgs e)
        {
            // Does nothing unless exactly one person is selected, because the dialog edits a
            // single row.
            if (osobyDataGridView.SelectedRows.Count != 1)
                return;
            DataGridViewRow dgvr = osobyDataGridView.SelectedRows[0];//pierwszy z 1-elementowej tablicy
            DataRow row = ((DataRowView)dgvr.DataBoundItem).Row;

            // Values are read from the grid before the dialog opens so that FormDodajOsobe starts
            // filled with the person's current data.
            string osoba_id_edit = dgvr.Cells["osoba_id"].Value.ToString();

            string imie = dgvr.Cells["Imię"].Value.ToString();
            string nazwisko = dgvr.Cells["Nazwisko"].Value.ToString();
            string pesel = dgvr.Cells["PESEL"].Value.ToString();
            string rodzaj = dgvr.Cells["rodzaj"].Value.ToString();
            DateTime data_urodz = (DateTime)dgvr.Cells["Data urodzenia"].Value;
            bool archiwalna = (bool)dgvr.Cells["archiwalna"].Value;

            FormDodajOsobe f = new FormDodajOsobe(archiwalna, imie, nazwisko, pesel, rodzaj, data_urodz);
            f.ShowDialog();

            // An archived person can be viewed in the dialog, but nothing is written back whatever
            // the dialog returns.
            if (archiwalna)
                return;

            if (f.DialogResult != DialogResult.OK)
                return;

            // The grid takes the new values before the database write. On failure they are not
            // rolled back here, and the message asks the user to restart and check the data.
            dgvr.Cells["Imię"].Value = f.imie;
            dgvr.Cells["Nazwisko"].Value = f.nazwisko;
            dgvr.Cells["PESEL"].Value = f.pesel;
            dgvr.Cells["rodzaj"].Value = f.blankiet;
            dgvr.Cells["Data urodzenia"].Value = f.data_urodz;

            osobyBinder.EndEdit();

            bool success;
            // Keys here have no @ prefix. The rodzaj column takes the dialog's blankiet value, and
            // the date is passed in the dialog's string form.
            var osobaEditData = new Dictionary<string, string> {
                {"id_osoby", osoba_id_edit}, {"imie",f.imie},   {"nazwisko",f.nazwisko},
                {"pesel",f.pesel},    {"rodzaj",f.blankiet }, {"data_urodz",f.data_urodz_Str}
            };
            // An exception thrown by DBOsobyUpdate is handled the same way as a false result.
            try { success = DBOsobyUpdate(row, "UPDATE osoby set imie = @imie, imie = @imie, nazwisko = @nazwisko, pesel = @pesel, rodzaj = @rodzaj, data_urodz = @data_urodz  where id = @id_osoby", osobaEditData); }
            catch { success = false; }
            if (!success)
            {
                MessageBoxTimeoutError("Nieudana aktualizacja bazy, dane tej osoby mogą być niepoprawnie zapisane. \nUruchom ponownie program i zweryfikuj dokonane zmiany", "Edycja danych", 20);
                return;
            }

            // Checks whether the person still passes the current display filter, and null counts
            // as no match. On no match the DataRow is marked Deleted (Rows.Remove does not do it
            // under Mono), and AcceptChanges then drops it from the local table only, so no delete
            // is pending for the database. The current cell is cleared first: Mono moves it off a
            // deleted row by stale indexes, and RowEnter then reads a row that is gone.
            var sqlMatch = DBOsobaMatchSqlFilter(osoba_id_edit);
            if (sqlMatch.HasValue && sqlMatch.Value)
            {
                // Only the edited row is recoloured; the other rows keep their colours.
                ColorOsoby(dgvr);
            }
            else
            {
                osobyDataGridView.CurrentCell = null;
                row.Delete();
                row.AcceptChanges();
            }
            RefreshOsobaRelatedViews();
        }

        /// <summary>
        /// After a successful change of database the whole application restarts, so every grid is
        /// loaded again from the new database.
        /// </summary>
        private void zmieńBazęDanychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormZmianaBazy fz = new FormZmianaBazy();
            if (fz.ShowDialog() == DialogResult.OK)
            {
                MessageBoxTimeoutInfo("Zmiana udana, program uruchamia się ponownie", "Zmiana aktywnej bazy", 1);
                Application.Restart();
            }
        }

        private void sprawdźAktualizacjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAktualizuj fa = new FormAktualizuj();
            // Only Abort is reported as an error; any other dialog result closes without a
            // message.
            if (fa.ShowDialog() == DialogResult.Abort)
            {
                MessageBoxTimeoutError("Błąd aktualizacji", "Aktualizacja", 30);
            }
        }

        private void synchronizujZSerweremToolStripMenuItem_Click(object sender, EventArgs e)
        {
           FormSynchronizuj f= new FormSynchronizuj();
           f.ShowDialog();
        }

        private void adresSerweraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormSerwer f = new FormSerwer();
            f.ShowDialog();
        }


        private void drukarkaBlankietówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormSetupDrukarki fsd = new FormSetupDrukarki();
            fsd.ShowDialog();
        }

        private void drukarkaRaportówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog opens on the printer stored under "drukarka raportów", and the choice is
            // saved only when the user confirms with OK.
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.AllowSomePages = false;
                dialog.AllowPrintToFile = false;
                dialog.PrinterSettings.PrinterName = Konfiguracja.getString(@"drukarka raportów");
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    Konfiguracja.setval(@"drukarka raportów", dialog.PrinterSettings.PrinterName);
                }
            }
        }

        private void filtryWyświetlaniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Menu items forward to the button handlers with the same sender and arguments, so
            // menu and button go through the same selection checks.
            filterButton_Click(sender, e);
        }

        private void dodajToolStripMenuItem_Click(object sender, EventArgs e)
        {
            dodajButton_Click(sender, e);
        }

        private void edytujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            edytujButton_Click(sender, e);
        }

        private void archiwizujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            archiwizujButton_Click(sender, e);
        }

        private void usuńToolStripMenuItem_Click(object sender, EventArgs e)
        {
            usunOsobeButton_Click(sender, e);
        }

        private void nowaLegitymacjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            nowaLegitymacjaButton_Click(sender, e);
        }

        private void drukujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            drukujButton_Click(sender, e);
        }

        private void blankietToolStripMenuItem_Click(object sender, EventArgs e)
        {
            blankietButton_Click(sender, e);
        }

        private void przedłużToolStripMenuItem_Click(object sender, EventArgs e)
        {
            przedluzButton_Click(sender, e);
        }

        private void unieważnijToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uniewaznijButton_Click(sender, e);
        }

        private void MIFAREToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void usuńHologramToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uniewaznijHologramButton_Click(sender, e);
        }

        private void ewidencjaMinisterialnaToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void hologramyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void blankietyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Needs a selected row in the legitymacje grid, because SelectedRows[0] is read
            // without a count check; the report opens on that row with "U1".
            FormRaportTest f = new FormRaportTest(legitymacjeDataGridView.SelectedRows[0], "U1");
            f.ShowDialog();
        }

        private void przedłużeniaWażnościToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void aktywneOsobyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void archiwalneOsobyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void usunięteOsobyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void wydrukLegitymacjiToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void wysyłkiDoDrukuToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The maximized state is saved as a boolean under "fullscreen", and a normal or
            // minimized window saves false.
            if (WindowState == FormWindowState.Maximized)
            {
                Konfiguracja.setval("fullscreen", true);
            }
            else
            {
                Konfiguracja.setval("fullscreen", false);
            }

            // Each width is stored under a prefix plus the column name; for example, a column
            // named PESEL in the osoby grid is saved as "osobyGridPESEL".
            foreach (DataGridViewColumn col in osobyDataGridView.Columns)
                Konfiguracja.setval("osobyGrid" + col.Name, col.Width);

            foreach (DataGridViewColumn col in legitymacjeDataGridView.Columns)
                Konfiguracja.setval("legitGrid" + col.Name, col.Width);
        }

        private void stanBlankietowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each entry returned by DBblankietyStanyPul appears on its own line of the message
            // box.
            MessageBox.Show(String.Join(Environment.NewLine, DBblankietyStanyPul()),"Dostępne blankiety");
        }

        private void nowaPartiaBlankietowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPBlank fpb = new FormPBlank();
            var dialogRes = fpb.ShowDialog();

            if (dialogRes != DialogResult.OK)
                return;

            // The partia is upper-cased before the insert. A null result means the insert failed,
            // an empty collection means every blank was added, and a non-empty one lists partia
            // and numbers that already exist.
            var failiures=DBblankietyInsert(fpb.typBlankietu,fpb.nazwaProd,fpb.partia.ToUpper(), fpb.numerySer);

            if(failiures==null )
            {
                MessageBoxTimeoutError("Dodawanie nowych blankietów do magazynu częściowo lub całkowicie NIEUDANE, zweryfikuj stan bieżący", "Pula blankietów", 15);
            }
            else if(failiures.Count == 0)
            {
                MessageBoxTimeoutInfo("Blankiety dodane do dostępnej puli", "Pula blankietów", 3);
            }
            else
            {
                MessageBoxTimeoutWarning("Blankiety NIE zostały dodane do dostępnej puli ponieważ w bazie istnieją już blankiety o podanej partii i numerach:\n\n" + 
                    String.Join(Environment.NewLine, failiures), "Pula blankietów", 20);
            }
        }

        private void raportBlankietowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The blank report menu item reuses the blankiety report handler.
            blankietyToolStripMenuItem_Click(sender, e);
        }

        private void kontaktToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormKontakt f = new FormKontakt();
            f.ShowDialog();
        }

        private void stanHoloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show(String.Join(Environment.NewLine, DBhologramyStanyPul()), "Dostępne hologramy");
        }

        private void nowaPHoloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPHolo fph = new FormPHolo();
            var dialogRes = fph.ShowDialog();

            // A confirmed dialog with liczba equal to 0 is handled like a cancel, so nothing is
            // inserted.
            if (dialogRes != DialogResult.OK || fph.liczba==0)
                return;

            if (DBhologramyInsert(fph.liczba, fph.waznosc))
            {
                MessageBoxTimeoutInfo("Hologramy dodane do dostępnej puli", "Pula hologramów", 5);
            }
            else
            {
                MessageBoxTimeoutError("Dodawanie hologramów częściowo lub całkowicie NIEUDANE, zweryfikuj stan bieżący", "Pula hologramów",15);
            }
        }

        private void zniszczToolStripMenuItem_Click(object sender, EventArgs e)
        {
            uniewaznijHologramButton_Click(sender, e);
        }

        private void raportHoloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            hologramyToolStripMenuItem_Click(sender, e);
        }

        private void importujDaneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormImportDanych f = new FormImportDanych();
            // Any result other than Abort, Cancel included, reloads the osoby table from the
            // database.
            if (f.ShowDialog() == DialogResult.Abort)
            {
                MessageBoxTimeoutError("Błąd inicjalizacji modułu importu", "Import danych", 20);
            }
            else
            {
                ReloadOsobyFromDB();
            }
        }

        private void rejestrujMIFAREToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void przypiszBlankietyToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void predrukujRewersyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormPredrukRewersow f = new FormPredrukRewersow();
            f.ShowDialog();
        }

        private void drukujZaległeToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void wyślijDoDrukuToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void importujDaneOsoboweToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // This second import menu item opens the same import dialog and reload as
            // importujDane.
            importujDaneToolStripMenuItem_Click(sender, e);
        }

        private void uniewaznijHologramButton_Click(object sender, EventArgs e)
        {
            // Only the top row of the hologramy grid (index 0) can be invalidated, which matches
            // the warning that calls it the newest hologram.
            if (hologramyDataGridView.SelectedRows.Count != 1 || hologramyDataGridView.SelectedRows?[0]?.Index != 0)
                return;

            string warning = "Oznaczasz najnowszy hologram jako unieważniony.\nJest to czynność nieodwracalna. Czy na pewno chcesz UNIEWAŻNIĆ ten hologram?";
            string warning_caption = "Unieważnianie hologramu";

            // Button2 (No) is the default, so pressing Enter does not confirm the invalidation.
            var dialogResult = MessageBox.Show(warning, warning_caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (dialogResult == DialogResult.No)
                return;

            DataRow holoRow = ((DataRowView)hologramyDataGridView.SelectedRows[0].DataBoundItem).Row;
            // The local date is set before the database update and stays set whatever the update
            // returns.
            holoRow["Data unieważnienia"] = DateTime.Now;
            hologramyBinder.EndEdit();

            bool success;
            success = DBhologramyUpdate(holoRow);
            if (!success)
            {
                MessageBoxTimeoutError("Nieudana aktualizacja bazy, unieważenie hologramu się nie powiodło", "Unieważnianie hologramu", 20);
            }
            // The hologram controls are switched on both success and failure.
            SwitchIndywidualHoloControls(0);
        }

        /// <summary>
        /// With the default -1 the grid's current row is used. A non-negative id looks for a row
        /// whose id cell matches, but an id not found also falls back to the current row. Null is
        /// returned only when the grid has no current row. The id cell must hold a long for the
        /// cast.
        /// </summary>
        DataRow GetActiveHoloRow(long holoID = -1)
        {
            DataGridViewRow dataGridViewRow = hologramyDataGridView.CurrentRow;
            if (holoID >= 0)
            {
                foreach (DataGridViewRow dgvr in hologramyDataGridView.Rows)
                {
                    if (holoID == (long)dgvr.Cells["id"].Value)
                    {
                        dataGridViewRow = dgvr;
                        break;
                    }
                }
            }
            if (dataGridViewRow == null)
                return null;
            return ((DataRowView)dataGridViewRow.DataBoundItem).Row;
        }

        /// <summary>
        /// Works like GetActiveHoloRow but matches the legit_id cell of the legitymacje grid, and a
        /// missing id also falls back to the current row.
        /// </summary>
        DataRow GetActiveLegitRow(long legitID = -1)
        {
            DataGridViewRow dataGridViewRow = legitymacjeDataGridView.CurrentRow;
            if (legitID >= 0)
            {
                foreach (DataGridViewRow dgvr in legitymacjeDataGridView.Rows)
                {
                    if (legitID == (long)dgvr.Cells["legit_id"].Value)
                    {
                        dataGridViewRow = dgvr;
                        break;
                    }
                }
            }
            if (dataGridViewRow == null)
                return null;
            return ((DataRowView)dataGridViewRow.DataBoundItem).Row;
        }

        private void dodajButton_Click(object sender, EventArgs e)
        {
            FormDodajOsobe f = new FormDodajOsobe();
            f.ShowDialog();

            if (f.DialogResult != DialogResult.OK) return;
            // The new person is added straight to the bound table so it shows at once. Its
            // osoba_id is filled only after the database insert returns one.
            DataTable source = (DataTable)osobyBinder.DataSource;
            DataRowCollection rows = source.Rows;

		    DataRow row = source.NewRow();
            row["archiwalna"] = false;
            row["Imię"] = f.imie;
            row["Nazwisko"] = f.nazwisko;
            row["PESEL"] = f.pesel;
            // When the dialog leaves blankiet null, the configured default blank type is used.
            row["rodzaj"] = f.blankiet == null ? Konfiguracja.DefBlankiet.ToString() : f.blankiet;
            row["Data urodzenia"] = f.data_urodz;
            row["aktywne_legit"] = 0;
            rows.Add(row);

            osobyBinder.EndEdit();

            string osoba_id_insert;
            osoba_id_insert = DBOsobyInsert(row);
            // A null or empty id means the insert failed.
            if (String.IsNullOrEmpty(osoba_id_insert))
            {
                MessageBoxTimeoutError("Nieudana aktualizacja bazy, dane tej osoby mogą być niepoprawnie zapisane. \nUruchom ponownie program i zweryfikuj dokonane zmiany", "Dodawanie osoby", 20);
                return;
            }
            row["osoba_id"] = osoba_id_insert;
            // AcceptChanges marks the row Unchanged, so the local table keeps no pending insert
            // for a row the database already holds.
            row.AcceptChanges();

            // Mono raises no RowsAdded for a row added to the bound table, so the new row is
            // found by its id and coloured here; -1 only while the search text hides it.
            lastAddedRow = osobyBinder.Find("osoba_id", row["osoba_id"]);
            if (lastAddedRow < 0) { RefreshOsobaRelatedViews(); return; }
            ColorOsoby(osobyDataGridView.Rows[lastAddedRow]);
            osobyDataGridView.CurrentCell = osobyDataGridView[0, lastAddedRow];
            osobyDataGridView.Rows[lastAddedRow].Selected = true;

            RefreshOsobaRelatedViews();
        }

        private void osobyDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // More than one row in a single event is the bulk load when the grid is filled, so all
            // rows are recoloured. A single row is recorded as lastAddedRow and coloured on its
            // own.
            if (e.RowCount > 1) //Przypadek startowy dodawania wielu wierszy w konstruktorze
            {
                ColorOsoby(false);
                return;
            }
            lastAddedRow = e.RowIndex;
            ColorOsoby(osobyDataGridView.Rows[e.RowIndex]);
            return;
        }

        private void legitymacjeDataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // The whole legitymacje grid is recoloured after any addition.
            ColorLegitymacje();
        }

        /// <summary>
        /// Issues a new legitymacja for the single selected person. The steps are: copy the photo,
        /// add the card row locally, insert it into the database together with the previous active
        /// card, then point the person row at the new card and clear the columns that described the
        /// old one.
        /// </summary>
        private void nowaLegitymacjaButton_Click(object sender, EventArgs e)
        {
            if (osobyDataGridView.SelectedRows.Count != 1)
                return;
            string caption = "Nowa legitymacja";
            DataGridViewRow dgvr = osobyDataGridView.SelectedRows[0];//pierwszy z 1-elementowej tablicy
            using FormNowaLegit f = new FormNowaLegit(dgvr, legitymacjeDataGridView.Rows.Count);
            if (f.ShowDialog() != DialogResult.OK)
                return;

            string nr = f.nr;
            DateTime? dataWydania = f.dataWydan;
            if (f.nullDataWydania)
                dataWydania = null;

            DataRow rowOsoba = ((DataRowView)dgvr.DataBoundItem).Row;

            // Each card gets its own copy of the person's photo under a new random name in
            // ImgPath.
            string zdjName = SOC.GetRandomFileName(28, "jpg", Konfiguracja.ImgPath);//jakaś losowa nazwa
            string source = Path.Combine(Konfiguracja.ImgPath, rowOsoba["zdjecie"].ToString());
            string destination = Path.Combine(Konfiguracja.ImgPath, zdjName);

            try
            {
                // File.Copy without overwrite throws if the destination already exists. On any
                // error, whatever was written under the new name is deleted and the operation
                // stops before any row is added.
                File.Copy(source, destination);
            }
            catch
            {
                Konfiguracja.DeleteImg(zdjName);
                MessageBoxTimeoutError("Nieudany zapis pliku ze zdjęciem w trakcie tworzenia nowej legitymacji, operacja zostałą anulowana.", caption, 60);
                return;
            }

            DataTable table = (DataTable)legitymacjeBinder.DataSource;
            DataRow rowLegit = table.NewRow();
            rowLegit["Nr legit."] = nr;
            rowLegit["rodzaj_blankietu"] = rowOsoba["rodzaj"];
            // The card row is added and accepted before the database call, so it is not a pending
            // insert; its legit_id is filled in after the insert.
            table.Rows.Add(rowLegit);            
            legitymacjeBinder.EndEdit();
            rowLegit.AcceptChanges();

            //Pobranie danych aktywnej legitymacji (row nie jest jej całością!!!)
            DataRow prevActiveLegit = null;
            // A DBNull legit_id means the person has no active card, so prevActiveLegit stays
            // null.
            if (dgvr.Cells["legit_id"]?.Value != DBNull.Value)
            {
                prevActiveLegit = GetActiveLegitRow((long)dgvr.Cells["legit_id"].Value);
            }

            long legit_id_insert = DBLegitymacjaInsert(nr, dataWydania, zdjName, rowOsoba, prevActiveLegit);
            // A negative id means the insert failed, and the copied photo is deleted.
            if (legit_id_insert < 0)
            {
                Konfiguracja.DeleteImg(zdjName);

                MessageBoxTimeoutError("Nieudana aktualizacja bazy w trakcie tworzenia nowej legitymacji, podejmuję próbę przywrócenia danych do poprzedniego stanu.\nZalecany restart programu, weryfikacja stanu legitymacji oraz ewentualne ponowienie operacji", caption, 60);
                RefreshOsobaRelatedViews();
                return;
            }

            rowLegit["legit_id"] = legit_id_insert;
            rowLegit.AcceptChanges();

            ColorLegitymacje();
            // The index is saved before the row may be removed, so the selection can move to the
            // row that takes its place.
            int currentRowIndex = dgvr.Index;

            // The person row mirrors the columns of its active card. They now point to the new
            // card, and the columns belonging to the old card are reset to DBNull.
            rowOsoba["legit_id"] = legit_id_insert;
            rowOsoba["Nr legit."] = nr;
            rowOsoba["Data druku"] = DBNull.Value;
            rowOsoba["Data ważności"] = DBNull.Value;
            rowOsoba["nr_blankietu"] = DBNull.Value;
            rowOsoba["mifare"] = DBNull.Value;
            rowOsoba["outsourcing"] = DBNull.Value;
            rowOsoba["Data unieważnienia leg."] = DBNull.Value;
            rowOsoba["nastepna_leg"] = DBNull.Value;
            rowOsoba["holo_id"] = DBNull.Value;

            osobyBinder.EndEdit();
            rowOsoba.AcceptChanges();
            
            var osobaID = rowOsoba["osoba_id"].ToString();
            var sqlMatch = DBOsobaMatchSqlFilter(osobaID);
            if (sqlMatch.HasValue && sqlMatch.Value)
            {
                ColorOsoby(dgvr);
            }
            else
            {
                osobyDataGridView.CurrentCell = null; // as in edytujButton_Click
                rowOsoba.Delete();
                rowOsoba.AcceptChanges();
                osobyDataGridView.ClearSelection();
                ColorOsoby(false);
                // After a removal, the following row moves up to currentRowIndex. For example,
                // with 5 rows and index 4 removed, Count becomes 4, the check fails, and no row is
                // selected.
                if (currentRowIndex >= 0 && currentRowIndex < osobyDataGridView.Rows.Count)
                {
                    osobyDataGridView.CurrentCell = osobyDataGridView[0, currentRowIndex];
                    osobyDataGridView.Rows[currentRowIndex].Selected = true;
                }
            }

            RefreshOsobaRelatedViews();
            MessageBoxTimeoutInfo("Tworzenie legitymacji udane", caption, 3);
        }

        private void uniewaznijButton_Click(object sender, EventArgs e)
        {
            // As with holograms, only the top row of the legitymacje grid (index 0) can be
            // invalidated.
            if (legitymacjeDataGridView.SelectedRows.Count != 1 || legitymacjeDataGridView.SelectedRows?[0]?.Index != 0)
                return;
            string warning = "Oznaczasz najnowszą legitymację jako unieważnioną.\nJest to czynność nieodwracalna. Czy na pewno chcesz UNIEWAŻNIĆ tą legitymację?";
            string warning_caption = "Unieważnianie legitymacji";

            var dialogResult = MessageBox.Show(warning, warning_caption, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);

            if (dialogResult == DialogResult.No)
                return;


            DataRow rowLegit = ((DataRowView)legitymacjeDataGridView.SelectedRows[0].DataBoundItem).Row;
            DateTime now = DateTime.Now;
            // The database gets the timestamp as text to whole seconds, while the grid keeps the
            // full DateTime.
            string nowStr = now.ToString("yyyy-MM-dd HH:mm:ss");
            rowLegit["Data unieważnienia"] = now;
            legitymacjeBinder.EndEdit();

            bool success;
            // Keys here carry the @ prefix, unlike the dictionary passed to DBOsobyUpdate.
            var dbargs = new Dictionary<string, string> { { "@dataDeaktywacji", nowStr }, { "@id", rowLegit["legit_id"].ToString() } };
            success = DBLegitymacjeUpdate("UPDATE legitymacje set deactivated = @dataDeaktywacji where id = @id", dbargs);
            // On a failed update the card row drops the invalidation date and nothing else changes.
            if (!success)
            {
                rowLegit.RejectChanges();
                MessageBoxTimeoutError("Nieudana aktualizacja bazy, unieważenie legitymacji się nie powiodło", warning_caption, 20);
                return;
            }
            ColorLegitymacje();

            // Reads the selected person without a count check, so a person must be selected; the
            // person row's copy of the invalidation date is updated to match.
            DataGridViewRow dgvr = osobyDataGridView.SelectedRows[0];
            int currentRowIndex = dgvr.Index;
            dgvr.Cells["Data unieważnienia leg."].Value = now;
            osobyBinder.EndEdit();

            DataRow rowOsoba = ((DataRowView)dgvr.DataBoundItem).Row;

            // AcceptChanges is called after the database write, so the mirrored date is not left
            // as a pending change.
            rowOsoba.AcceptChanges();
            var osobaID = rowOsoba["osoba_id"].ToString();
            var sqlMatch = DBOsobaMatchSqlFilter(osobaID);
            if (sqlMatch.HasValue && sqlMatch.Value)
            {
                ColorOsoby(dgvr);
            }
            else
            {
                osobyDataGridView.CurrentCell = null; // as in edytujButton_Click
                rowOsoba.Delete();
                rowOsoba.AcceptChanges();
                osobyDataGridView.ClearSelection();
                ColorOsoby(false);
                if (currentRowIndex >= 0 && currentRowIndex < osobyDataGridView.Rows.Count)
                {
                    osobyDataGridView.CurrentCell = osobyDataGridView[0, currentRowIndex];
                    osobyDataGridView.Rows[currentRowIndex].Selected = true;
                }
            }

            RefreshOsobaRelatedViews();
            MessageBoxTimeoutInfo("Unieważnienie legitymacji udane", warning_caption, 3);
        }

        private void przedluzButton_Click(object sender, EventArgs e)
        {
            // Extends validity to the date in f.pula for every selected person who has an active
            // card. Each one gets a new hologram row, and the person's Data ważności and holo_id
            // are updated.
            FormPrzedluz f = new FormPrzedluz();
            if (f.ShowDialog() != DialogResult.OK)
                return;

            DateTime pula = f.pula;

            bool anyOsobyRowRemoved = false; //<-- refreshujemy widok tylko raz na końcu
            var selectedRows = osobyDataGridView.SelectedRows;
            // Nobody selected: nothing to extend.
            if (selectedRows.Count == 0) { return; }
            // For example, with rows 5, 6 and 7 selected, Count is 3 and the result is max(5-3,
            // 7-3) = 4, whichever order SelectedRows lists them in.
            int suggestedRowIndexToStayAfterRefresh = Math.Max(selectedRows[0].Index - selectedRows.Count, selectedRows[selectedRows.Count - 1].Index - selectedRows.Count);

            // Walks the selection from its last entry to its first. People who leave the view are
            // deleted from the table after the loop: a deleted row clears the selection under Mono.
            var removedOsobyRows = new List<DataRow>();
            for (int i = osobyDataGridView.SelectedRows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow dgvOsoba = osobyDataGridView.SelectedRows[i];

                // People without an active card (DBNull legit_id) are skipped without a message.
                if (dgvOsoba.Cells["legit_id"]?.Value != DBNull.Value)
                {
                    long legitID = (long)dgvOsoba.Cells["legit_id"].Value;
                    // A missing holo_id becomes -1, so GetActiveHoloRow returns the hologram
                    // grid's current row.
                    long holoID = dgvOsoba.Cells["holo_id"]?.Value == DBNull.Value ? -1 : (long)dgvOsoba.Cells["holo_id"]?.Value;

                    // The hologram grid shows one card; this person's holograms are loaded so the
                    // previous one is found there and not taken from another card.
                    FillHologramy((int)legitID);
                    DataRow rowHoloOLD = GetActiveHoloRow(holoID);
                    // The new hologram row is added and accepted locally before the database call,
                    // so it is not left as a pending insert. The call receives both the old and
                    // the new row.
                    // The new row's own EndEdit puts it into the table; under Mono the binder's
                    // EndEdit ends the edit of its current row, which AddNew did not move.
                    DataRowView holoNEW = (DataRowView)hologramyBinder.AddNew();
                    holoNEW.EndEdit();
                    DataRow rowHoloNEW = holoNEW.Row;
                    rowHoloNEW.AcceptChanges();

                    // A negative id means failure. The return skips the remaining people, the
                    // deferred removals and the final refresh.
                    long holo_id_insert = DBPrzedluzWaznoscLegitymacji(pula, legitID, rowHoloOLD, rowHoloNEW);
                    if(holo_id_insert<0)
                    {
                        MessageBoxTimeoutError("Nieudana aktualizacja bazy w trakcie przedłużania, daty oraz fakt wydania nowego hologramu mmogły nie zostać zapisane.\nZalecany restart programu, weryfikacja stanu legitymacji oraz liczby hologramów i ewentualne ponowienie operacji", "Przedłużenie ważności", 60*60);
                        return;
                    }

                    // Nie trzeba odwoływac się do rowLegit, po prostu GetActiveLegitRow odnajdzie zmieniony rekord i odczyta legit id

                    if (GetActiveLegitRow(legitID) == null)
                    {
                        //nieszczęśliwy przypadek kolizji Row State (Modified/Unchanged) 
                        MessageBoxTimeoutError("Nieudana aktualizacja widoku legitymacji\nDane są prawidłowo zapisane w bazie, zostaną wczytane po ponownym uruchomieniu programu", "Przedłużenie ważności", 20);
                        return;
                    }

                    // ResetBindings(false) redraws the values without rebuilding the columns. The
                    // hologram grid's current cell is then set to its top row, where the new
                    // hologram appears.
                    legitymacjeBinder.ResetBindings(false);
                    hologramyBinder.ResetBindings(false);
                    hologramyDataGridView.CurrentCell = hologramyDataGridView[0, 0];

                    // The person row takes the new expiry date and the new hologram's id, then
                    // AcceptChanges clears them as pending changes.
                    dgvOsoba.Cells["Data ważności"].Value = pula;
                    dgvOsoba.Cells["holo_id"].Value = holo_id_insert;

                    osobyBinder.EndEdit();
                    DataRow osobaRow = ((DataRowView)dgvOsoba.DataBoundItem).Row;
                    osobaRow.AcceptChanges();
                    var osobaID = osobaRow["osoba_id"].ToString();
                    var sqlMatch = DBOsobaMatchSqlFilter(osobaID);
                    if (sqlMatch.HasValue && sqlMatch.Value)
                    {
                        ColorOsoby(dgvOsoba);
                    }
                    else
                    {
                        anyOsobyRowRemoved = true;
                        removedOsobyRows.Add(osobaRow);
                    }
                }
            }

            // The collected rows are removed in one pass after the loop, with the current cell
            // cleared first, and the selection is then restored once.
            if (anyOsobyRowRemoved)
            {
                osobyDataGridView.CurrentCell = null; // as in edytujButton_Click
                foreach (DataRow osobaRow in removedOsobyRows)
                {
                    osobaRow.Delete();
                    osobaRow.AcceptChanges();
                }
                osobyDataGridView.ClearSelection();
                ColorOsoby(false);
                // The suggested index is used only when it still falls inside the grid after the
                // removals.
                if (suggestedRowIndexToStayAfterRefresh >= 0 && suggestedRowIndexToStayAfterRefresh < osobyDataGridView.Rows.Count)
                {
                    osobyDataGridView.CurrentCell = osobyDataGridView[0, suggestedRowIndexToStayAfterRefresh];
                    osobyDataGridView.Rows[suggestedRowIndexToStayAfterRefresh].Selected = true;
                }
            }
            // Runs once for the whole selection, whether or not any row was removed.
            RefreshOsobaRelatedViews();
            MessageBoxTimeoutInfo("Przedłużenie ważności udane", "Przedłużenie ważności", 3);
        }
    }
}
