/*
 * Event handlers for the main form. They show timed message boxes, run the licence activation and
 * director-name dialogs (both end in a restart), and print cards for the selected persons. They
 * also edit a person's photo, preview a card, change the person filter, archive or delete selected
 * persons, move focus between grids with the arrow keys, start a type-to-filter search and re-lay
 * the columns on resize. The print, photo and archive handlers follow one pattern: update the
 * bound DataRow, commit it through osobyBinder and write to the database. Each affected person is
 * then checked with DBOsobaMatchSqlFilter. Rows still matching are recoloured and the others are
 * removed from the bound table. A row near the old position is reselected and
 * RefreshOsobaRelatedViews redraws the dependent views.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Welvevia
{

    public partial class Form_Main : Form_Base
    {
       // metoda wystawiona publicznie dla wrappera
        public void MessageBoxTimeoutWarning(string txt, string tytul, int delay)
        {
            // The flags are three constants OR'd together, and the Warning, Info and Error
            // variants differ only in the first one. delay is in seconds and is multiplied by
            // 1000, so a delay of 6 passes 6000 as the timeout.
            uint mbik = 0x00000030 | 0x00001000 | 0x00010000;
            MessageBoxTimeout(GetForegroundWindow(), txt, tytul, mbik, 0, delay * 1000);
        }
        public void MessageBoxTimeoutInfo(string txt, string tytul, int delay)
        {
            uint mbik = 0x00000040 | 0x00001000 | 0x00010000;
            MessageBoxTimeout(GetForegroundWindow(), txt, tytul, mbik, 0, delay * 1000);
        }

        public void MessageBoxTimeoutError(string txt, string tytul, int delay)
        {
            uint mbik = 0x00000010 | 0x00001000 | 0x00010000;
            MessageBoxTimeout(GetForegroundWindow(), txt, tytul, mbik, 0, delay * 1000);
        }

        private void zakończToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void aktywnaLicencjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // dr starts as None so the director loop below runs at least once.
            DialogResult dr = DialogResult.None;
            DialogResult drActivation = DialogResult.None;
            using (FormActivation fa = new FormActivation())
            {
                drActivation = fa.ShowDialog();
                // Abort shows a warning and stops. Any result other than Abort or OK, such as
                // Cancel, leaves the handler without a message.
                if (drActivation == DialogResult.Abort)
                {
                    MessageBoxTimeoutWarning("Aktywacja NIEUDANA", "Aktywacja", 6);
                    return;
                }
                if (drActivation == DialogResult.OK)
                {
                    // The director dialog gets the school data produced by the activation dialog,
                    // unlike the menu path below, which passes null.
                    using (FormDyrektor fd = new FormDyrektor(fa.nowaSzkola))
                    {
                        // The director dialog is reopened until it returns OK or Ignore. Abort and
                        // Cancel also show a 15-second warning before it reopens, so the user
                        // cannot leave the activation without setting a director.
                        while (dr != DialogResult.OK && dr != DialogResult.Ignore)
                        {
                            dr = fd.ShowDialog();
                            if (dr == DialogResult.Abort || dr == DialogResult.Cancel)
                            {
                                MessageBoxTimeoutWarning("Nieudana lub anulowana zmiana nazwiska, przed rozpoczęciem pracy konieczne jest ustawienie prawidłowego nazwiska Dyrektora", "Zmiana Dyrektora", 15);
                            }
                        }
                    }
                    // After the loop dr is always OK or Ignore, so a successful activation ends
                    // with the 5-second info box and then Application.Restart.
                    if (dr == DialogResult.OK || dr == DialogResult.Ignore)
                    {
                        MessageBoxTimeoutInfo("Aktywacja udana, program uruchomi się ponownie za 5 sekund", "Aktywacja", 5);
                        Application.Restart();
                    }
                }
            }
        }

        private void nazwiskoDyrektoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FormDyrektor fd = new FormDyrektor(null))
            {
                DialogResult dr = fd.ShowDialog();
                // OK shows the info box and restarts the application. Abort shows a warning.
                // Cancel and other results close without a message.
                if (dr == DialogResult.OK)
                {
                    MessageBoxTimeoutInfo("Zmiana udana, program uruchomi się ponownie za 5 sekund", "Zmiana Dyrektora", 5);
                    Application.Restart();
                    return;
                }
                if(dr == DialogResult.Abort)
                {
                    MessageBoxTimeoutWarning("Zmiana NIEUDANA, spróbuj ponownie", "Zmiana Dyrektora", 15);
                }
            }
        }

        private void drukujButton_Click(object sender, EventArgs e)
        {
            // Maps the grid row index to legit_id for the selected rows that have a card. Rows
            // whose legit_id cell holds DBNull are not sent to the print dialog.
            Dictionary<long, string> info = new Dictionary<long, string>();
            foreach (DataGridViewRow r in osobyDataGridView.SelectedRows)
            {
                var cell = r.Cells["legit_id"];
                if (cell?.Value != DBNull.Value)
                {
                    info[r.Index] = r.Cells["legit_id"].Value.ToString();
                }
            }

            // The print dialog reports back through fw.info (message text), fw.datyWydrukow (print
            // dates keyed by the same row index) and fw.CMD_parameters4rows (database commands).
            using (FormDrukuj fw = new FormDrukuj(info))
            {

                DialogResult dr = fw.ShowDialog();
                // Abort and No show fw.info in an error or a warning. Only OK goes on to store
                // dates and update the database.
                if (dr == DialogResult.Abort)
                {
                    MessageBoxTimeoutError("Błąd wydruku: " + fw.info, "Wydruk", 5);
                }
                if (dr == DialogResult.No)
                {
                    MessageBoxTimeoutWarning("Wydruk anulowany: " + fw.info, "Wydruk", 3);
                }
                if (dr == DialogResult.OK)
                {
                    DateTime dtDataWydruku;
                    bool wszystkieDatyIstnieja = true;
                    // Second pass over the same selection. Each row with a card gets its print
                    // date written into the bound "Data druku" column, looked up by row index. A
                    // missing date clears the flag and skips that row, but the other rows are
                    // still updated.
                    foreach (DataGridViewRow r in osobyDataGridView.SelectedRows)
                    {
                        var cell = r.Cells["legit_id"];
                        if (cell?.Value != DBNull.Value)
                        {
                            if (!fw.datyWydrukow.TryGetValue(r.Index, out dtDataWydruku))
                            {
                                wszystkieDatyIstnieja = false;
                                continue;
                            }
                            else
                            {
                                ((DataRowView)r.DataBoundItem).Row["Data druku"] = dtDataWydruku;
                                // EndEdit commits the bound row edit after each date is written.
                                osobyBinder.EndEdit();
                            }
                        }
                    }

                    // This error does not stop the flow: the database update below still runs.
                    if (!wszystkieDatyIstnieja)
                    {
                        MessageBoxTimeoutError("Nieudana aktualizacja dat wydruków w widoku osób.\nZalecana weryfikacja poprawności danych dla drukowanych legitymacji", "Wydruk legitymacji", 30);
                    }

                    // On failure the error box stays for 3600 seconds and the handler returns
                    // before any row is re-filtered, so the grid keeps the new dates.
                    if(!DBOsobyUpdate(fw.CMD_parameters4rows))
                    {
                        MessageBoxTimeoutError("Nieudana aktualizacja bazy, daty oraz fakt wydruku legitymacji mogą być niepoprawnie zapisane.\nZalecany restart programu i ponowienie druku każdej legitymacji oddzielnie", "Wydruk legitymacji", 3600);
                        return;
                    }
                    else
                    {
                        bool toSort = false;
                        var s = osobyDataGridView.SelectedRows;
                        // Target row to reselect once removed rows close the gap: the larger of
                        // the first and last selected index minus the selection size. For selected
                        // rows 10, 11 and 12, that is max(10-3, 12-3) = 9 in either order. The
                        // value is bounds-checked before use.
                        int selected = Math.Max(s[0].Index - s.Count, s[s.Count-1].Index - s.Count);
                        // Walks the snapshot s backwards: under Mono a deleted row also clears
                        // the grid's selection. Counting down keeps the indices not yet visited valid.
                        for (int i = s.Count - 1; i >= 0; i--)
                        {
                            DataGridViewRow r = s[i];
                            if (r.Cells["legit_id"]?.Value != DBNull.Value)
                            {
                                var rw = ((DataRowView)r.DataBoundItem).Row;
                                string osobaID = rw["osoba_id"].ToString();
                                // DBOsobaMatchSqlFilter returns a nullable bool. Only true keeps
                                // the row in view, recoloured. false or null removes it from the
                                // table behind the grid.
                                bool? matched = DBOsobaMatchSqlFilter (osobaID);
                                if (matched != null && (bool)matched == true)
                                {
                                    ColorOsoby(r);
                                    continue;
                                }
                                else
                                {
                                    toSort = true;
                                    // Rows.Remove leaves a bound row in its table under Mono, so the
                                    // DataRow is deleted, the current cell cleared first as in
                                    // edytujButton_Click.
                                    osobyDataGridView.CurrentCell = null;
                                    // AcceptChanges straight after Delete removes the DataRow from
                                    // its table, so the table no longer holds it as a pending
                                    // deletion.
                                    rw.Delete();
                                    rw.AcceptChanges();
                                }
                            }
                        }
                        // Selection is only moved when a row was removed. If every row still
                        // matches the filter, the user's selection is left as it was.
                        if (toSort)
                        {
                            osobyDataGridView.ClearSelection();
                            if (selected >= 0 && selected < osobyDataGridView.Rows.Count)
                            {
                                osobyDataGridView.CurrentCell = osobyDataGridView[0, selected];
                                osobyDataGridView.Rows[selected].Selected = true;
                            }
                        }
                        // Runs whether or not rows were removed, so the dependent views reflect
                        // the new print state.
                        RefreshOsobaRelatedViews();
                    }
                } 
            }
        }

        private void zdjecieButton_Click(object sender, EventArgs e)
        {
            // Photo editing needs exactly one selected person, otherwise nothing happens.
            if (osobyDataGridView.SelectedRows.Count != 1) return;
            DataGridViewRow row = osobyDataGridView.SelectedRows[0];
            string osoba_id=row.Cells["osoba_id"].Value.ToString();
            // For a DBNull photo cell ToString yields an empty string, so currFilename is "" when
            // the person has no photo.
            string currFilename = row.Cells["zdjecie"].Value.ToString();
            // "Imię Nazwisko" is passed to the photo dialog as its key.
            string key = row.Cells["Imię"].Value.ToString() + " " + row.Cells["Nazwisko"].Value.ToString();

            using FormZdjecie fz = new FormZdjecie(currFilename, key);
            DialogResult dr = fz.ShowDialog();
            if (dr == DialogResult.Abort)
            {
                MessageBoxTimeoutError("Błąd edycji zdjęcia: " + fz.info, "Wydruk",15);
            }
            if (dr == DialogResult.OK)
            {
                // The DataRow is taken before any edit so it can be removed from the table at the
                // end if the person no longer matches the filter.
                DataRow rowData = ((DataRowView)row.DataBoundItem).Row;
                // On OK the dialog's info field carries the new photo file name.
                string filename = fz.info;
                ((DataRowView)row.DataBoundItem).Row["zdjecie"] = filename;
                osobyBinder.EndEdit();
                bool success;
                try
                {
                    // A one-entry command map keyed by the selected row index, with a
                    // parameterised UPDATE of osoby.zdjecie. An exception from the update counts
                    // the same as a false result.
                    success = DBOsobyUpdate(new Dictionary<long, (string, Dictionary<string,string>)> { { osobyDataGridView.SelectedRows[0].Index, ("UPDATE osoby set zdjecie = @filename where id = @id_osoby", new Dictionary<string, string> { { "@filename", filename }, { "@id_osoby", osoba_id } }) } });
                }
                catch { success = false; }
                // Rollback: the old file name goes back into the grid row and is written to the
                // database again. Whether that second update succeeds decides between a warning
                // and an error. The old image file is kept in both cases.
                if (!success)
                {
                    ((DataRowView)row.DataBoundItem).Row["zdjecie"] = currFilename;
                    osobyBinder.EndEdit();
                    if (DBOsobyUpdate(new Dictionary<long, (string, Dictionary<string,string>)> { { osobyDataGridView.SelectedRows[0].Index, ("UPDATE osoby set zdjecie = @filename where id = @id_osoby", new Dictionary<string, string> { { "@filename", currFilename }, { "@id_osoby", osoba_id } }) } })) 
                        {
                        MessageBoxTimeoutWarning("Nieudana aktualizacja bazy, przywrócono oryginalne zdjęcie", "Edycja zdjęcia", 15);
                        }
                    else
                    {
                        MessageBoxTimeoutError("Nieudana aktualizacja bazy, zdjęcie tej osoby może być niepoprawnie zapisane", "Edycja zdjęcia", 30);
                    }
                    return;
                }

                // The old image file is deleted only after the database holds the new name, so a
                // failed update never leaves the person pointing at a removed file.
                Konfiguracja.DeleteImg(currFilename);

                // Same re-filter step as after printing: a match recolours the row, and anything
                // else removes the DataRow from the table.
                bool? match = DBOsobaMatchSqlFilter(osoba_id);
                if(match!=null && (bool)match==true) {
                    ColorOsoby(row);
                } else {
                    osobyDataGridView.CurrentCell = null; // as in edytujButton_Click
                    rowData.Delete();
                    rowData.AcceptChanges();
                }
                RefreshOsobaRelatedViews();
            }
        }

        private void podgladButton_Click(object sender, EventArgs e)
        {
            // null when the selection is not exactly one row, or when the legit_id cell or its
            // value is null.
            string? legit_id = legitymacjeDataGridView.SelectedRows.Count !=1 ? null : legitymacjeDataGridView.SelectedRows[0].Cells["legit_id"]?.Value?.ToString();
            if(legit_id is not null)
            {
                // Cards with rodzaj_blankietu "N" open FormPodgladNA. Every other value opens
                // FormPodglad.
                if (legitymacjeDataGridView.SelectedRows[0].Cells["rodzaj_blankietu"].Value.ToString() == "N") {
                    using FormPodgladNA f = new FormPodgladNA(legit_id);
                    f.ShowDialog();
                    return;
                }
                using FormPodglad fpd = new FormPodglad(legit_id);
                fpd.ShowDialog();
            }
        }

        private void zdjęcieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item reuses the button handler, so both paths share the single-selection
            // check.
            zdjecieButton_Click(sender, e);
        }

        private void podglądLegitymacjiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the photo menu item: the preview logic lives in the button handler.
            podgladButton_Click(sender, e);
        }

        #region zdarzenia osoby datagrid
        private void filterButton_Click(object sender, EventArgs e)
        {
            using FormFiltry ff = new FormFiltry(Konfiguracja.getString("filtr osoby datagrid"));
            ff.ShowDialog();
            if (ff.DialogResult != DialogResult.OK)
            {
                return;
            }
            // An unchanged filter string skips the reload from the database. A new one is stored,
            // then the person grid is reloaded.
            if (Konfiguracja.getString("filtr osoby datagrid") == ff.outFilters) { return; }
            Konfiguracja.setval("filtr osoby datagrid", ff.outFilters);
            ReloadOsobyFromDB();
        }

        private void archiwizujButton_Click(object sender, EventArgs e)
        {
            if (osobyDataGridView.SelectedRows.Count < 1) { return; }

            string selkey;
            bool? canExecute =true;
            bool? multi2Print = true;
            bool? multiBlankiety = true;
            string caption = "Przenoszenie do archiwum";
            // Only canExecute is used here. null or false means the selection contains an archived
            // person, and the whole operation is refused.
            CheckMultiSelectOsobaState(out canExecute, out multi2Print, out multiBlankiety);
            if (canExecute == null || !(bool)canExecute)
            {
                MessageBoxTimeoutWarning("W grupie zaznaczonych osób są osoby ze statusem ARCHIWALNY; przerywam działanie", caption, 10);
                return;
            }

            // selkey is the person's name for one row, "N zaznaczone osoby" for 2 to 4 rows and "N
            // zaznaczonych osób" for 5 or more. The last form also decides whether a completion
            // message is shown at the end.
            if (osobyDataGridView.SelectedRows.Count == 1)
            {
                selkey = "p. " + osobyDataGridView.SelectedRows[0].Cells["Imię"].Value.ToString()
                    + " " + osobyDataGridView.SelectedRows[0].Cells["Nazwisko"].Value.ToString();

            }
            else if (osobyDataGridView.SelectedRows.Count < 5)
            {
                selkey = $" {osobyDataGridView.SelectedRows.Count} zaznaczone osoby";
            }

            else
            {
                selkey = $" {osobyDataGridView.SelectedRows.Count} zaznaczonych osób";
            }
            string msg = "Czy na pewno chcesz przenieść " + selkey + " do Archiwum? \n" +
                        "Jest to czynność nieodwracalna.\n" +
                        " Wiekszość operacji jest niedostępna dla osób o statusie archiwalnym.";

            // The No button is the default, so pressing Enter cancels.
            if (DialogResult.No == MessageBox.Show(msg, caption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2)) { return; }
            msg = "Przenoszenie " + selkey + " do Archiwum wraz z wyszukiwaniem i usuwaniem zbędnych zależności może zająć sporo czasu, program będzie w tym czasie niedostępny\n" +
                "Czy na pewno kontynuować w tym momencie?";
            // The second confirmation about long run time is only asked for more than 30 selected
            // persons.
            if (osobyDataGridView.SelectedRows.Count > 30 && DialogResult.No == MessageBox.Show(msg, caption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2))
            {
                return;
            }
            // The wait cursor is reset on each return path below.
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            // Keyed by grid row index. The loop below reads the @os parameter back by the same
            // index, so no grid row may be added or removed between the two loops.
            Dictionary<long, (string, Dictionary<string, string>)> rowsAndCmds = new Dictionary<long, (string, Dictionary<string, string>)>();

            List<string>  zdjeciaOsob = new List<string>(), osobyIds = new List<string>();
            string cmdSetArch = "UPDATE osoby set archiwalna = TRUE, zdjecie = NULL where id = @os";
            string cmdClearLegitImage = "UPDATE legitymacje_details set zdjecie = NULL where legit_id in ( select l. id from legitymacje l join osoby o on l.osoba_id=o.id where o.id = @os)";

            // Per selected row: the bound row is flagged archived, its photo name is queued for
            // file deletion and cleared, the id is collected and an UPDATE keyed by row index is
            // added.
            foreach (DataGridViewRow r in osobyDataGridView.SelectedRows)
            {
                DataRow rw = ((DataRowView)r.DataBoundItem).Row;
                rw["archiwalna"] = true;
                if (rw["zdjecie"] != null)
                {
                    zdjeciaOsob.Add(rw["zdjecie"].ToString());
                    rw["zdjecie"] = null;
                }
                string osid= rw["osoba_id"].ToString();
                osobyIds.Add (osid);
                rowsAndCmds.Add(r.Index, (cmdSetArch, new Dictionary<string, string> { 
                            { "@os", osid } }));            
            }
            // Card image file names must be read before the loop below sets
            // legitymacje_details.zdjecie to NULL, or they could no longer be found.
            zdjeciaOsob.AddRange(DBgetLegitImgFilenames(osobyIds));
            osobyBinder.EndEdit();
            // Archives all persons in one DBOsobyUpdate call. On failure the wait cursor is reset
            // and no files are deleted.
            bool success = DBOsobyUpdate(rowsAndCmds);
            if (!success) 
            {
                MessageBoxTimeoutError("Nieudana aktualizacja bazy osób, wykonano przywrócenie poprzedniego stanu ale zalecane jest ponowne uruchomienie programu i weryfikacja.", caption,30);
                Application.UseWaitCursor = false;
                Cursor.Current = Cursors.Default;
                return;
            }
            // Clears card images person by person, reusing each row's @os parameters. A failure or
            // exception clears success but the loop carries on with the remaining persons.
            foreach (DataGridViewRow r in osobyDataGridView.SelectedRows)
            {
                try
                {
                    if (!DBLegitymacjeUpdate(cmdClearLegitImage, rowsAndCmds[r.Index].Item2)) { success = false; }
                }
                catch
                { success = false; }

            }
            if(!success)
            {
                MessageBoxTimeoutError("Nieudana aktualizacja bazy legitymacji, niektóre zarchiwizowane legitymacje mogą niepoprawnie sygnalizować posiadanie zdjęć osoby.", caption, 30);
            }
            // Image files are deleted even when the card update partly failed, after the error
            // above has been shown.
            Konfiguracja.DeleteImg(zdjeciaOsob);

            bool toSort = false;
            var s = osobyDataGridView.SelectedRows;
            // Same reselect target as in drukujButton_Click, computed before any row leaves the
            // table.
            int selected = Math.Max(s[0].Index - s.Count, s[s.Count - 1].Index - s.Count);

            // Walks the snapshot s: under Mono a deleted row also clears the grid's selection. The
            // current cell is cleared before a delete, as in edytujButton_Click.
            for (int i = osobyDataGridView.SelectedRows.Count - 1; i >= 0; i--)
            {
                DataGridViewRow r = s[i];
                DataRow rw = ((DataRowView)r.DataBoundItem).Row;
                string osobaID = rw["osoba_id"].ToString();
                // Archived persons stay in view only if the current SQL filter still matches them.
                bool? matched = DBOsobaMatchSqlFilter(osobaID);

                if (matched != null && (bool)matched == true)
                {
                    ColorOsoby(r);
                    continue;
                }
                else
                {
                    toSort = true;
                    osobyDataGridView.CurrentCell = null;
                    rw.Delete();
                    rw.AcceptChanges();
                }
            }
            if (toSort)
            {
                osobyDataGridView.ClearSelection();
                ColorOsoby(false);
                if (selected >= 0 && selected < osobyDataGridView.Rows.Count)
                {
                    osobyDataGridView.CurrentCell = osobyDataGridView[0, selected];
                    osobyDataGridView.Rows[selected].Selected = true;
                }
            }
            RefreshOsobaRelatedViews();
            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
            // The completion message appears only for selections of five or more, the ones
            // labelled "zaznaczonych osób".
            if (selkey.Contains("zaznaczonych osób"))
            {
                MessageBoxTimeoutInfo("Przenoszenie do archiwum zakończone.", caption,3);
            }
        }

        private void usunOsobeButton_Click(object sender, EventArgs e)
        {
            if (osobyDataGridView.SelectedRows.Count < 1) { return; }

            string selkey;
            if (osobyDataGridView.SelectedRows.Count == 1)
            {
                selkey = "p. " + osobyDataGridView.SelectedRows[0].Cells["Imię"].Value.ToString()
                    + " " + osobyDataGridView.SelectedRows[0].Cells["Nazwisko"].Value.ToString();

            }
            else if (osobyDataGridView.SelectedRows.Count < 5)
            {
                selkey = $" {osobyDataGridView.SelectedRows.Count} zaznaczone osoby";
            }

            else
            {
                selkey = $" {osobyDataGridView.SelectedRows.Count} zaznaczonych osób";
            }
            string msg = "Próbujesz usunąć " + selkey + ".\nJest to czynność nieodwracalna. Czy na pewno chcesz USUNĄĆ?";
            string caption = "Usuwanie osób";
            if (DialogResult.No == MessageBox.Show(msg, caption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2))
            {
                return;
            }
            msg = "Usuwanie " + selkey + " z wszystkimi zależnościami może zająć sporo czasu, program będzie w tym czasie niedostępny\n" +
                "Czy na pewno kontynuować w tym momencie?";
            if (osobyDataGridView.SelectedRows.Count > 30 && DialogResult.No == MessageBox.Show(msg, caption,
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button2))
            {
                return;
            }
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            Dictionary<string, string> par = new Dictionary<string, string>();

            // Builds one DELETE with a parameter per person. For three rows it becomes "DELETE
            // from osoby where id in (@os0,@os1,@os2)" once the trailing comma is cut.
            string cmd = "DELETE from osoby where id in (";
            int i = 0;
            foreach (DataGridViewRow r in osobyDataGridView.SelectedRows)
            {
                DataRow rw = ((DataRowView)r.DataBoundItem).Row;
                cmd += $"@os{i},";
                par.Add($"@os{i}", rw["osoba_id"].ToString());
                i++;
            }

            cmd = cmd.Substring(0, cmd.Length - 1);
            cmd += ")";

            if (par.Count == 0) { return; }

            var s = osobyDataGridView.SelectedRows;
            // Reselect target computed before the rows are deleted, as in the other handlers.
            int selected = Math.Max(s[0].Index - s.Count, s[s.Count - 1].Index - s.Count);

            // The person rows are deleted before the database delete, through the snapshot s:
            // under Mono Rows.Remove leaves a bound row in its table and a delete clears the selection.
            // The current cell is cleared first, as in edytujButton_Click.
            osobyDataGridView.CurrentCell = null;
            // Unlike the other handlers, no AcceptChanges follows the Delete, so the rows stay in
            // the table in Deleted state while the database delete runs.
            for (i = s.Count - 1; i >= 0; i--)
            {
                ((DataRowView)s[i].DataBoundItem).Row.Delete();
            }
                osobyBinder.EndEdit();

            // On failure the grid rows are already deleted. The message asks for a restart and
            // checking of the data.
            if (!DBOsobyDelete(cmd, par))
            {
                MessageBoxTimeoutError("Nieudane usuwanie osób, wykonano przywrócenie poprzedniego stanu ale zalecane jest ponowne uruchomienie programu i weryfikacja.", caption, 30);
                Application.UseWaitCursor = false;
                Cursor.Current = Cursors.Default;
                return;
            }

            // Here the selection is always reset after a successful delete, because every selected
            // row has left the view.
            osobyDataGridView.ClearSelection();
            ColorOsoby(false);
            if (selected >= 0 && selected < osobyDataGridView.Rows.Count)
            {
                osobyDataGridView.CurrentCell = osobyDataGridView[0, selected];
                osobyDataGridView.Rows[selected].Selected = true;
            }
            RefreshOsobaRelatedViews();
            Application.UseWaitCursor = false;
            Cursor.Current = Cursors.Default;
            if (selkey.Contains("zaznaczonych osób"))
            {
                MessageBoxTimeoutInfo("Usuwanie zakończone.", caption, 3);
            }
        }
        #endregion



        #region eventy z DataGridOsoby

        private void FormMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Any Shift, Alt or Control press is left to default handling, so only unmodified keys
            // move focus or start a filter.
            if (e.Shift || e.Alt || e.Control)
            {
                return;
            }
            if ((e.KeyCode == Keys.Right || e.KeyCode == Keys.Left))
            {
                // Left and Right cycle focus through mainGridViews when one of them is active,
                // wrapping at both ends. With three grids, Right from index 2 goes to 0 and Left
                // from index 0 goes to 2. gridIndex is a field, so the last position is kept.
                gridIndex = mainGridViews == null ? -1 : Array.IndexOf(mainGridViews, this.ActiveControl);
                if (gridIndex >= 0)
                {
                    gridIndex += e.KeyCode == Keys.Right ? 1 : -1;
                    if (gridIndex < 0) { gridIndex = mainGridViews.Length - 1; }
                    if (gridIndex == mainGridViews.Length) { gridIndex = 0; }
             
                    var v = mainGridViews[gridIndex];
                    this.ActiveControl = v;
                    // The key is marked handled and suppressed so the grid does not also move its
                    // current cell sideways.
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    this.ActiveControl = v;
                    return;
                }
            }
            // c is "" for keys with no text, "edit function" for editing keys, and otherwise the
            // character to type.
            string c = CustomKeyCodeConverter(e);
            // Inside the filter box, Escape empties the text, which re-filters through
            // TextChanged. Any key that converts to "" returns focus to the person grid. Left and
            // Right convert to "edit function" here, so they stay in the box.
            if (this.ActiveControl == filterTextBox)
            {
                if (e.KeyCode == Keys.Escape) { filterTextBox.Text = ""; }
                if (c == "") { this.ActiveControl = osobyDataGridView; }
                return;
            }
            
            // A printable key pressed elsewhere starts a filter. Focus moves to the box and the
            // text is replaced by that character. SuppressKeyPress stops it being typed twice, and
            // the caret is put after it.
            if (c == "" || c == "edit function") { return; }
                this.ActiveControl = filterTextBox;
                e.Handled = true;
                e.SuppressKeyPress = true;
                filterTextBox.Text = c;
                filterTextBox.SelectionStart = c.Length;
        }

        private string CustomKeyCodeConverter(KeyEventArgs e)
        {
            Keys key = e.KeyCode;
            // Converts letter and numpad key codes to their names, which are then trimmed or
            // re-cased below.
            KeysConverter kc = new KeysConverter();

            // Editing keys get a marker distinct from "" so the caller can leave focus where it is
            // instead of treating them as non-text keys.
            if (key == Keys.Right || key == Keys.Left || key == Keys.Home || key == Keys.End || key == Keys.Delete || key == Keys.Back)
            {
                return "edit function";
            }

            // Letters come back lower case unless Shift is held: Keys.A gives "a", Shift+A gives
            // "A".
            if (key >= Keys.A && key <= Keys.Z) // A-Z
            {
                if (e.Shift)
                    return kc.ConvertToString(key).ToUpper();
                return kc.ConvertToString(key).ToLower();
            }
            if (key >= Keys.D0 && key <= Keys.D9) // 0-9
            {
                // The key code is the digit's character; Mono's converter names the key "D0".
                return ((char)key).ToString();
            }
            // Numpad digits count only with NumLock on. The key name with "NumPad" stripped leaves
            // the digit, so NumPad5 gives "5".
            if (key >= Keys.NumPad0 && key <= Keys.NumPad9 && Control.IsKeyLocked(Keys.NumLock)) // 0-9 numpad:
            {
                return kc.ConvertToString(key).Replace("NumPad", "");
            }
            // Both the main-keyboard slash key and the numpad divide key produce "/".
            if (key == Keys.OemQuestion || key == Keys.Divide)
            {
                return "/";
            }
            return "";
        }

        private void filterTextBox_TextChanged(object sender, EventArgs e)
        {
            // Every text change re-filters the person view, including the first character typed
            // from the grid.
            filterOsobyView();
        }

        /// <summary>
        /// osoby zdarzenia KeyDown, KeyUp
        /// </summary>
        private void osobyDataGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs osobaSmartAction, and the key press is suppressed so the grid does not
            // also move to the next row.
            if (e.KeyData == Keys.Return)
            {
                osobaSmartAction();
                e.SuppressKeyPress = true;
                return;
            }
            // Any other key sets scrollingMode until KeyUp clears it.
            scrollingMode = true;
        }

        private void osobyDataGridView_KeyUp(object sender, KeyEventArgs e)
        {
            scrollingMode = false;
            legFromGrid = osobyDataGridView.CurrentRow?.Cells["legit_id"]?.Value?.ToString();
            // A person without a card gets "-1" so Convert.ToInt32 below has a number to parse.
            if (String.IsNullOrEmpty(legFromGrid)) { legFromGrid = "-1"; }
            // Convert.ToInt32 turns a null cell value into 0, so with no current row the id
            // becomes 0.
            int currosoba_id = Convert.ToInt32 (osobyDataGridView.CurrentRow?.Cells["osoba_id"]?.Value);
            // The stored ids and the dependent views change only when the current person changed,
            // once per key release.
            if (osoba_id != currosoba_id)
            {
                osoba_id = currosoba_id;
                legit_id = Convert.ToInt32(legFromGrid);
                RefreshOsobaRelatedViews();
            }
        }


        #endregion


        /*
            Zdarzenia głównego formularza
        */

        private void FormMain_ClientSizeChanged(object sender, EventArgs e)
        {
            // Maximizing, and the first size change after leaving the maximized state, are both
            // passed to FormMain_ResizeEnd. formWasMaximized makes the restore case fire only
            // once.
            if (this.WindowState == FormWindowState.Maximized)
            {
                formWasMaximized = true;
                FormMain_ResizeEnd(sender, e);
                return;
            }
            if (formWasMaximized == true)
            {
                formWasMaximized = false;
                FormMain_ResizeEnd(sender, e);
            }
        }

        private void FormMain_ResizeEnd(object sender, EventArgs e)
        {
            // Column layout is skipped while the grid has fewer than 10 columns or when
            // recznaSzerokoscKolumn is set.
            if (osobyDataGridView.Columns.Count < 10) { return; }
            if (recznaSzerokoscKolumn) { return; }
            UstawKolumnyOsob(false);
        }
       
        private void MifareButton_Click(object sender, EventArgs e)
        {

        }
    }
}
