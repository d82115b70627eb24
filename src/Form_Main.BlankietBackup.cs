/*
 * Handles several actions on the main form. It assigns a card blank to the selected person's card
 * and updates the grid rows in place. It stores the column-width preference, clamps scrolling in
 * the cards grid, and runs a double-click action. It also backs up and restores the SQLite
 * database files through an archive staged in Konfiguracja.ImgPath, using backuped_db_name as the
 * archive's name for the main database. Backup and restore both close the shared connection first,
 * and restore ends by restarting the application.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;

namespace Welvevia {
	public partial class Form_Main : Form_Base {

		/// <summary>
		/// Saves the blank chosen in FormBlankiet through DBPrzypiszBlankiet, passing both the old
		/// and new blank ids. On success it copies the values into the card DataRow and the person
		/// grid row, and accepts both rows. The person then stays in the grid, recoloured, only if
		/// they still match the SQL filter; otherwise the row is removed.
		/// </summary>
		private void blankietButton_Click(object sender, EventArgs e) {
			using var dialog = new FormBlankiet(legitymacjeDataGridView.SelectedRows[0], osobyDataGridView.SelectedRows[0].Cells["rodzaj"].Value.ToString());
			if(dialog.ShowDialog() != DialogResult.OK) { return; }          // na ewentualnych wyróżnikach wciąż pozostaw brak możliwości wydruku z uwagi na brak blankietu
			if(osobyDataGridView.SelectedRows.Count != 1) { return; }       // zabezpieczenie przed wielokrotnym zaznaczeniem (tylko ostatni zaznaczony zostanie przetworzony)
			var selrow = osobyDataGridView.SelectedRows[0];                 // aktualna zaznaczona osoba
			int idx = selrow.Index;
			var rowOsoba = ((DataRowView)selrow.DataBoundItem).Row;         // powiąż DataRow z osobą (aby potem można go było zaakceptować)
			string oid = selrow.Cells["osoba_id"].Value.ToString();         // id osoby
			if(selrow.Cells["legit_id"]?.Value == DBNull.Value) { return; } // osoba nie ma żadnej legitymacji (tego wiersza to nie powinno nigdy warunkować, jeśli metoda jest dobrze stworzona i blankiet wyzwalany metodami UI)
			// The cast expects the cell to hold a boxed long; any other numeric type throws
			// InvalidCastException.
			var legit_id = (long)selrow.Cells["legit_id"].Value;
			var rowLegit = GetActiveLegitRow(legit_id);                 // powiąż DataRow z legitymacją osoby (aby potem można go było zaakceptować)
			if(rowLegit == null) { return; }                                // legitymacja spoza aktywnego widoku
			// Null means the card had no blank. It is passed to the database call and later
			// decides whether the active card count is raised.
			long? stary_blan = null;
			if(rowLegit["blankiet_id"] != DBNull.Value) {
				stary_blan = (long)rowLegit["blankiet_id"];
			}
			var new_blan = dialog.blankietID;
			if(!DBPrzypiszBlankiet(legit_id, stary_blan, new_blan)) {
				MessageBoxTimeoutError("Nieudana aktualizacja bazy w trakcie przypisywania blankietu legitymacji, numery oraz fakt przypisania mmogły nie zostać zapisane.\nZalecany restart programu, weryfikacja stanu legitymacji oraz liczby blankietów i ewentualne ponowienie operacji",
					"Przypisanie blankietu legitymacji", 3600);
				return;
			}
			rowLegit["blankiet_id"] = new_blan;
			rowLegit["Nr blankietu"] = dialog.NrBlankietu;
			// A new blank clears the mifare value on both the card row and the person row.
			rowLegit["mifare"] = DBNull.Value;
			rowLegit["Partia blankietu"] = dialog.partia;
			rowLegit["rodzaj_blankietu"] = dialog.rodzaj;
			legitymacjeBinder.EndEdit();
			// EndEdit commits the binder's pending edit first. AcceptChanges then marks the row
			// unchanged, since DBPrzypiszBlankiet has already stored these values.
			rowLegit.AcceptChanges();
			selrow.Cells["nr_blankietu"].Value = dialog.NrBlankietu;
			selrow.Cells["mifare"].Value = null;
			// The person's active card count goes up by one when the card had no blank before.
			if(stary_blan == null) { selrow.Cells["aktywne_legit"].Value = Convert.ToInt32(selrow.Cells["aktywne_legit"].Value) + 1; }
			osobyBinder.EndEdit();
			rowOsoba.AcceptChanges();
			// A null result is handled like false, so the person is removed from the grid.
			var vis = DBOsobaMatchSqlFilter(oid);
			if(vis != null && (bool)vis) {
				ColorOsoby(selrow);
			} else {
				// The current cell is cleared before its bound row is deleted, so the grid holds
				// no position in the removed row.
				osobyDataGridView.CurrentCell = null; // as in edytujButton_Click
				// Delete followed by AcceptChanges drops the row from the DataTable with no
				// pending deletion, so only the view loses it.
				rowOsoba.Delete();
				rowOsoba.AcceptChanges();
				osobyDataGridView.ClearSelection();
				ColorOsoby(false);
				// idx comes from before the removal, so the next person moves into it. With 10
				// rows and row 3 removed, the new row 3 is selected. If the last row was removed,
				// idx equals Rows.Count and nothing is selected.
				if(idx >= 0 && idx < osobyDataGridView.Rows.Count) {
					osobyDataGridView.CurrentCell = osobyDataGridView[0, idx];
					osobyDataGridView.Rows[idx].Selected = true;
				}
			}
			RefreshOsobaRelatedViews();
			MessageBoxTimeoutInfo("Przypisanie blankietu legitymacji udane", "Przypisanie blankietu legitymacji", 3);
		}
		private void autoSzerokośćKolumnToolStripMenuItem_Click(object sender, EventArgs e) {
			string txt = "Program może automatycznie dopasowywać szerokości kolumn w tabeli osób przy zmianie rozmiaru okna.\n" +
					"Opcjonalnie, użytkownik może samodzielnie ustawić własne szerokości, które zostaną zapamiętane i użyte przy kolejnych uruchomieniach programu." +
					"\n\nCzy chcesz samodzielnie ustawiać szerokości kolumn?";
			// Yes selects manual widths; the default button is No.
			bool isRecznaSzerokosc = (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(txt, "Konfiguracja", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2));
			recznaSzerokoscKolumn = isRecznaSzerokosc;
			Konfiguracja.setval("Ręczna szerokość kolumn", isRecznaSzerokosc);
			// Columns are laid out again only while a connection object exists; the setting is
			// stored either way.
			if(connection != null) { UstawKolumnyOsob(true); }
		}
		private void legitymacjeDataGridView_Scroll(object sender, ScrollEventArgs e) {
			// zablokuj przewijanie ponad wiersz tytułowy (ponad wiersz 0)
			if(e.NewValue >= legitymacjeDataGridView.RowCount - 1) {
				e.NewValue = e.OldValue;
			}
			if(e.NewValue <= 0) {
				e.NewValue = 0;
			}
		}
		private void osobyDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
			osobaSmartAction();
		}
		/// <summary>
		/// Acts only when exactly one row is selected and it is also the current row. Of the
		/// checked filters, only the first in this order whose button is enabled runs its handler,
		/// called with null EventArgs.
		/// </summary>
		private void osobaSmartAction() {
			if(osobyDataGridView.SelectedRows.Count != 1) { return; }
			if(osobyDataGridView.SelectedRows[0].Index != osobyDataGridView.CurrentRow.Index) { return; }
			if(brakZdjeciaCheckBox.Checked && zdjecieButton.Enabled) {
				zdjecieButton_Click(this, null);
			} else if(brakLegitymacjiCheckBox.Checked && nowaLegitymacjaButton.Enabled) {
				nowaLegitymacjaButton_Click(this, null);
			} else if(niewydrukowanaCheckBox.Checked && drukujButton.Enabled) {
				drukujButton_Click(this, null);
			} else if(brakBlankietuCheckBox.Checked && blankietButton.Enabled) {
				blankietButton_Click(this, null);
			} else if(fixWymagaPrzedluzeniaCheckBox.Checked && przedluzButton.Enabled) {
				przedluzButton_Click(this, null);
			}
		}
		private void zapiszToolStripMenuItem_Click(object sender, EventArgs e) {
			// The multi-base path is used when it is set; the folder and the file name both come
			// from the same chosen path.
			string data_base_dir = Path.GetDirectoryName(Konfiguracja.DbSqliteMultiBasePathfilename ?? Konfiguracja.DbSqlitePathfilename);
			string data_base_name = Path.GetFileName(Konfiguracja.DbSqliteMultiBasePathfilename ?? Konfiguracja.DbSqlitePathfilename);
			var saveTitle = "Tworzenie kopii bazy danych";
			var DialogSave = new SaveFileDialog();
			DialogSave.Filter = @"Pliki kopii zapasowej Welvevia (*.kbk)|*.kbk"; DialogSave.Title = saveTitle; DialogSave.RestoreDirectory = true;
			if(DialogSave.ShowDialog() != DialogResult.OK) { return; }
			var filename = DialogSave.FileName;
			Cursor.Current = Cursors.WaitCursor;
			Application.UseWaitCursor = true;
			bool ok;
			try {
				// The connection is closed before the files are copied and is not reopened here.
				if(connection?.State == ConnectionState.Open) { connection.Close(); }
				// Every *.db file in the database folder is copied to ImgPath, overwriting files
				// of the same name.
				foreach(string f in Directory.GetFiles(data_base_dir, "*.db")) {
					File.Copy(f, Path.Combine(Konfiguracja.ImgPath, Path.GetFileName(f)), true);
				}
				// The copy of the main database is renamed to backuped_db_name, replacing any
				// earlier file of that name. Restore later renames it back.
				var dest = Path.Combine(Konfiguracja.ImgPath, backuped_db_name);
				if(File.Exists(dest)) { File.Delete(dest); }
				File.Move(Path.Combine(Konfiguracja.ImgPath, data_base_name), dest);
				var ret = zipfile.compressDirectoryWithPassword(Konfiguracja.ImgPath, filename, backuped_db_name, 0);
				// A negative result counts as failure and reaches the catch below.
				if(ret < 0) { throw new Exception("Błąd ZIP"); }
				ok = true;
			} catch(Exception) {
				ok = false;
			} finally {
				// Temporary copies are removed from ImgPath, also after a failure; restore moves every
				// *.db found there into the database folder, so leftovers would be carried along.
				try {
					foreach(string f in Directory.GetFiles(Konfiguracja.ImgPath, "*.db")) {
						File.Delete(f);
					}
				} catch(Exception) {
					// A failed cleanup also reports the backup as failed, even if the archive was
					// written.
					ok = false;
				}
				Application.UseWaitCursor = false;
				Cursor.Current = Cursors.Default;
			}
			if(ok) {
				MessageBoxTimeoutInfo("Kopia zapasowa zapisana", saveTitle, 30);
			} else {
				MessageBoxTimeoutError("Błąd tworzenia kopii zapasowej!", saveTitle, 90);
			}
		}
		private void przywróćToolStripMenuItem_Click(object sender, EventArgs e) {
			string data_base_dir = Path.GetDirectoryName(Konfiguracja.DbSqliteMultiBasePathfilename ?? Konfiguracja.DbSqlitePathfilename);
			string data_base_name = Path.GetFileName(Konfiguracja.DbSqliteMultiBasePathfilename ?? Konfiguracja.DbSqlitePathfilename);
			var restoreTitle = "Przywracanie kopii bazy danych";
			var DialogOpen = new OpenFileDialog();
			DialogOpen.Filter = @"Pliki kopii zapasowej Welvevia (*.kbk)|*.kbk"; DialogOpen.Title = restoreTitle; DialogOpen.RestoreDirectory = true;
			if(DialogOpen.ShowDialog() != DialogResult.OK) { return; }
			var filename = DialogOpen.FileName;
			if(connection?.State == ConnectionState.Open) { connection.Close(); }
			// Adapters and the connection are disposed without being recreated, because the
			// finally block restarts the application.
			osobyAdapter?.Dispose();
			legitymacjeAdapter?.Dispose();
			hologramyAdapter?.Dispose();
			connection?.Dispose();
			Cursor.Current = Cursors.WaitCursor;
			Application.UseWaitCursor = true;
			try {
				var ret = zipfile.ExtractZipContent(filename, backuped_db_name, Konfiguracja.ImgPath);
				// Any result below 1 counts as failure.
				if(ret < 1) { throw new Exception("Błąd ZIP"); }
				// Every *.db file in ImgPath, including backuped_db_name, is moved into the
				// database folder, replacing existing files of the same name.
				foreach(string f in Directory.GetFiles(Konfiguracja.ImgPath, "*.db")) {
					var dest = Path.Combine(data_base_dir, Path.GetFileName(f));
					if(File.Exists(dest)) { File.Delete(dest); }
					File.Move(f, dest);
				}
				var data_base_path = Path.Combine(data_base_dir, data_base_name);
				if(File.Exists(data_base_path)) { File.Delete(data_base_path); }
				// The restored backuped_db_name file then replaces the main database file under
				// its configured name.
				File.Move(Path.Combine(data_base_dir, backuped_db_name), data_base_path);
				MessageBoxTimeoutInfo("Baza danych odtworzona, nastąpi restart programu", restoreTitle, 10);
			} catch(Exception) {
				MessageBoxTimeoutError("Błąd przywracania kopii zapasowej!", restoreTitle, 90);
			} finally {
				Application.UseWaitCursor = false;
				Cursor.Current = Cursors.Default;
				// Restart sits in finally, so it runs after the success or error message box
				// alike.
				Application.Restart();
			}
		}

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			// Components are released only when called with disposing true, not from a finalizer.
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
