/*
 * Reads and writes a SQLite database for the form's osoby, legitymacje, blankiety and hologramy
 * data. The three Set…Adapter methods build adapters that share the form's `connection` and are
 * stored in fields. Each DB method on those adapters sets a command's text and parameters, runs
 * it, then clears them in `finally`, so the command objects are reused and one call must finish
 * before the next starts. Grid rows are forced to `Modified` so the adapter writes them, then
 * accepted so the grid shows them as saved. Blank and hologram stock methods open their own
 * connection per call and group their writes in one transaction.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;

namespace Welvevia
{
    public partial class Form_Main : Form_Base
    {
        /// <summary>
        /// Builds the hologramy adapter from the grid's fill query and stores it in
        /// `hologramyAdapter`. The update and insert commands start empty; the update methods below
        /// fill in the text and parameters on each call and clear them afterwards.
        /// </summary>
        private SQLiteDataAdapter SetHologramyAdapter(SQLiteConnection connection)
        {
            hologramyAdapter = new SQLiteDataAdapter(Konfiguracja.GetFillQuery(QueryTarget.HologramyGrid, false),
                connection);
            hologramyAdapter.UpdateCommand = connection.CreateCommand();
            hologramyAdapter.InsertCommand = connection.CreateCommand();
            return hologramyAdapter;
        }

        /// <summary>
        /// Same pattern for legitymacje: the select comes from the grid's fill query, and the
        /// update and insert commands are empty until a method fills them in.
        /// </summary>
        private SQLiteDataAdapter SetLegitymacjeAdapter(SQLiteConnection connection)
        {
            legitymacjeAdapter = new SQLiteDataAdapter(Konfiguracja.GetFillQuery(QueryTarget.LegitymacjeGrid, false),
                connection);
            legitymacjeAdapter.UpdateCommand = connection.CreateCommand();
            legitymacjeAdapter.InsertCommand = connection.CreateCommand();
            return legitymacjeAdapter;
        }

        /// <summary>
        /// Builds the osoby adapter. Unlike the other two, it also gets a delete command, which
        /// `DBOsobyDelete` uses.
        /// </summary>
        private SQLiteDataAdapter SetOsobyAdapter(SQLiteConnection connection)
        {
            osobyAdapter = new SQLiteDataAdapter(Konfiguracja.GetFillQuery(QueryTarget.OsobyGrid, false),
                connection);
            osobyAdapter.UpdateCommand = connection.CreateCommand();
            osobyAdapter.DeleteCommand = connection.CreateCommand();
            osobyAdapter.InsertCommand = connection.CreateCommand();
            return osobyAdapter;
        }

        /// <summary>
        /// Inserts one osoby row through the adapter and returns the new row id as a string, or
        /// null when nothing was inserted or an error occurred.
        /// </summary>
        public string? DBOsobyInsert(DataRow row)
        {
            try
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }

                // `LastInsertRowId` is recorded before the insert. If the value has not changed
                // afterwards, the adapter inserted nothing. This happens, for example, when `row`
                // is not in the `Added` state, because the adapter only runs `InsertCommand` for
                // added rows.
                long lastID = connection.LastInsertRowId;

                // The values are copied from the row's display columns (such as "Imię" and "Data
                // urodzenia") into the parameters once. They are not mapped by source column, so
                // they describe only this one row.
                osobyAdapter.InsertCommand.CommandText = "INSERT INTO osoby (imie, nazwisko, pesel, rodzaj, data_urodz, archiwalna) VALUES (@imie, @nazwisko, @pesel, @rodzaj, @data_urodz, @archiwalna)";
                osobyAdapter.InsertCommand.Parameters.AddWithValue("@imie", row["Imię"]);
                osobyAdapter.InsertCommand.Parameters.AddWithValue("@nazwisko", row["Nazwisko"]);
                osobyAdapter.InsertCommand.Parameters.AddWithValue("@pesel", row["pesel"]);
                osobyAdapter.InsertCommand.Parameters.AddWithValue("@rodzaj", row["rodzaj"]);
                osobyAdapter.InsertCommand.Parameters.AddWithValue("@data_urodz", row["Data urodzenia"]);
                osobyAdapter.InsertCommand.Parameters.AddWithValue("@archiwalna", row["archiwalna"]);

                osobyAdapter.Update(new DataRow[]{ row });

                if (lastID == connection.LastInsertRowId)
                {
                    return null;
                }
                return connection.LastInsertRowId.ToString();
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                // The insert command is shared, so its text and parameters are cleared on every
                // path. Otherwise the next call would add a second set of same-named parameters.
                osobyAdapter.InsertCommand.CommandText = null;
                osobyAdapter.InsertCommand.Parameters.Clear();
            }
        }

        /// <summary>
        /// Runs a caller-supplied delete statement with string parameters inside a transaction on
        /// the shared connection. Returns true only when at least one database row was removed. The
        /// form's osoby table is then accepted on success or rejected on failure.
        /// </summary>
        public bool DBOsobyDelete(string cmd, Dictionary<string,string>? parameters)
        {
            try
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // The transaction is attached to `DeleteCommand` itself, so the commit, the
                // rollback and the `finally` cleanup all reach it through that property.
                osobyAdapter.DeleteCommand.Transaction = connection.BeginTransaction();
                osobyAdapter.DeleteCommand.CommandText = cmd;
                if (parameters != null)
                {
                    foreach (var p in parameters)
                    {
                        osobyAdapter.DeleteCommand.Parameters.AddWithValue(p.Key, p.Value);
                    }
                }

                // The statement runs directly rather than through `Update`, so `cmd` decides which
                // rows go. The `DataTable` is only brought in line afterwards.
                int r = osobyAdapter.DeleteCommand.ExecuteNonQuery();

                osobyAdapter.DeleteCommand.CommandText = null;
                osobyAdapter.DeleteCommand.Transaction.Commit();
                // The rows the caller deleted leave the table once the database has removed them.
                ((DataTable)osobyBinder.DataSource).AcceptChanges();
                return r > 0;
            }
            catch (Exception ex)
            {
                osobyAdapter.DeleteCommand.Transaction.Rollback();
                // The deleted rows come back: the database still holds them.
                ((DataTable)osobyBinder.DataSource).RejectChanges();
                return false;
            }
            finally
            {
                // Detaching the transaction stops a later call from running against a transaction
                // that is already finished.
                osobyAdapter.DeleteCommand.Transaction = null;
                osobyAdapter.DeleteCommand.Parameters.Clear();
                osobyAdapter.DeleteCommand.CommandText = null;
            }
        }

        /// <summary>
        /// Writes one row using a caller-supplied update statement and parameters in a transaction.
        /// Returns true when the adapter reports at least one updated row, and false on any
        /// exception, after rolling back.
        /// </summary>
        public bool DBOsobyUpdate(DataRow dtr, string? cmd, Dictionary<string, string>? parameters)
        {

            try
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                osobyAdapter.UpdateCommand.Transaction = connection.BeginTransaction();
                osobyAdapter.UpdateCommand.CommandText = cmd;
                if (parameters != null)
                {
                    foreach (var p in parameters)
                    {
                        osobyAdapter.UpdateCommand.Parameters.AddWithValue(p.Key, p.Value);
                    }
                }
                // The adapter only runs `UpdateCommand` for modified rows, so an unchanged row is
                // marked modified to force the write. `SetModified` throws for rows that are not
                // `Unchanged`, such as added or deleted ones; that exception sends the call to the
                // rollback path and returns false.
                if(dtr.RowState != DataRowState.Modified)
                {
                    dtr.SetModified();
                }
                
                // The parameters carry fixed values, not source-column mappings, so the statement
                // writes what the caller put in `parameters`, whatever the row's current values
                // are.
                int r = osobyAdapter.Update(new DataRow[] { dtr });
                        
                // The row is accepted if the adapter left it changed, so the grid treats it as
                // saved and a later update does not send it again.
                if (dtr.RowState != DataRowState.Unchanged)
                {
                    dtr.AcceptChanges();
                }
                osobyAdapter.UpdateCommand.CommandText = null;

                osobyAdapter.UpdateCommand.Transaction.Commit();
                return r > 0;
            }
            catch (Exception ex)
            {
                osobyAdapter.UpdateCommand.Transaction.Rollback();
                return false;
            }
            finally
            {
                osobyAdapter.UpdateCommand.Transaction = null;
                osobyAdapter.UpdateCommand.Parameters.Clear();
                osobyAdapter.UpdateCommand.CommandText = null;
            }
        }

        /// <summary>
        /// Updates each selected osoby grid row with its own statement and parameters. The
        /// dictionary is keyed by the grid row index: for a selected row at index 3, the entry
        /// `parameters4rows[3]` supplies the statement and its values.
        /// </summary>
        public bool DBOsobyUpdate(Dictionary<long,(string, Dictionary<string, string>?)> parameters4rows)
        {
            try
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                // A transaction is opened only when more than one row is selected, so a batch
                // either commits as a whole or rolls back as a whole. A single row runs without an
                // explicit transaction.
                if(osobyDataGridView.SelectedRows.Count > 1)
                    osobyAdapter.UpdateCommand.Transaction = connection.BeginTransaction();

                foreach (DataGridViewRow dtgr in osobyDataGridView.SelectedRows)
                {
                    // If a selected row's index has no key, or its parameter dictionary is null,
                    // an exception is thrown. The batch then rolls back and the method returns
                    // false.
                    var (cmd, parameters) = parameters4rows[dtgr.Index];

                    osobyAdapter.UpdateCommand.CommandText = cmd;
                    foreach (var p in parameters)
                    {
                        osobyAdapter.UpdateCommand.Parameters.AddWithValue(p.Key, p.Value);
                    }
                    // The grid row's bound item gives the underlying `DataRow`, which is passed to
                    // the adapter in the same way as in the single-row overload.
                    DataRow row = ((DataRowView)dtgr.DataBoundItem).Row;
                    if(row.RowState != DataRowState.Modified)
                    {
                        row.SetModified();
                    }
                    
                    osobyAdapter.Update(new DataRow[] {row});
                    if (row.RowState != DataRowState.Unchanged)
                    {
                        row.AcceptChanges();
                    }
                }

                // The count is checked again here and in the catch block, so commit and rollback
                // happen only when the transaction was actually opened above.
                if (osobyDataGridView.SelectedRows.Count > 1)
                    osobyAdapter.UpdateCommand.Transaction.Commit();
                
                // Returns true without checking how many rows each statement changed; with no rows
                // selected, nothing runs and true is still returned.
                return true;
            }
            catch (Exception ex)
            {
                if (osobyDataGridView.SelectedRows.Count > 1)
                    osobyAdapter.UpdateCommand.Transaction.Rollback();
                return false;
            }
            finally
            {
                osobyAdapter.UpdateCommand.Transaction = null;
                osobyAdapter.UpdateCommand.Parameters.Clear();
                osobyAdapter.UpdateCommand.CommandText = null;
            }
        }

         /// <summary>
         /// Checks whether one osoby id is still returned by the grid's current fill query. Returns
         /// true when a row comes back, false when none does, and null when the query fails. An
         /// error while opening the connection is outside the `try` and reaches the caller.
         /// </summary>
         public bool? DBOsobaMatchSqlFilter(string osobaID)
        {
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            try
            {
                using (SQLiteCommand cmd = connection.CreateCommand())
                {
                    // The id condition is appended with " and o.id = @osoba". This assumes the
                    // fill query already has a WHERE clause and uses the alias `o` for the table
                    // that holds the id.
                    cmd.CommandText = Konfiguracja.GetFillQuery(QueryTarget.OsobyGrid, false) + " and o.id = @osoba";
                    cmd.Parameters.AddWithValue("@osoba", osobaID);
                    using (SQLiteDataReader dtr = cmd.ExecuteReader(CommandBehavior.SingleRow))
                    {
                        if (!dtr.Read())
                        {
                            return false;
                        }
                        return true;
                    }
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the `zdjecie` value for every legitymacje of the given osoby ids, skipping rows
        /// where it is NULL. It uses its own short-lived connection rather than the form's shared
        /// one.
        /// </summary>
        public List<string?> DBgetLegitImgFilenames(List<string> OsobyIDs)
        {
            List<string?> filenames = new List<string?>();
            if (OsobyIDs.Count == 0)
            {
                // With no ids the method returns at once. This also matters below: an empty
                // placeholder string would make the comma-trimming `Substring` call fail.
                return filenames;
            }
            using (SQLiteConnection connection = new SQLiteConnection(Konfiguracja.DbConnectionString))
            {
                using (SQLiteCommand cmd = connection.CreateCommand())
                {
                    connection.Open();
                    cmd.CommandText = $"select ld.zdjecie from legitymacje_details ld join legitymacje l on l.id=ld.legit_id " +
                        $"where ld.zdjecie is not NULL and l.osoba_id in (";
                    int c = 0;
                    string insert = "";
                    // One named parameter is built for each id. For three ids this gives
                    // "@os0,@os1,@os2," and binds the values in the same order. The trailing comma
                    // is trimmed next, and the list is closed with ")".
                    foreach (var os in OsobyIDs)
                    {
                        insert += $"@os{c}"+",";
                        cmd.Parameters.AddWithValue("@os"+(c++), os);
                    }

                    insert = insert.Substring(0, insert.Length - 1);
                    cmd.CommandText += insert + ")";
                    
                    using (var dtr = cmd.ExecuteReader())
                    {
                        while (dtr.Read())
                        {
                            filenames.Add(dtr[0].ToString());
                        }
                    }
                }
            }

            return filenames;
        }

        /// <summary>
        /// Runs a caller-supplied legitymacje update statement and parameters. Returns true unless
        /// an exception occurs; the number of affected rows is not checked.
        /// </summary>
        public bool DBLegitymacjeUpdate(string cmd, Dictionary<string, string> parameters)
        {

            try
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                legitymacjeAdapter.UpdateCommand.CommandText = cmd;
                // The parameters are plain values, not column mappings, so every changed row sent
                // through the adapter below gets the same values.
                foreach (var p in parameters)
                {
                    legitymacjeAdapter.UpdateCommand.Parameters.AddWithValue(p.Key, p.Value);
                }

                // The grid's bound table is cast here; the `?.` calls below handle the case where
                // it is null.
                DataTable finalDT = (DataTable)legitymacjeBinder.DataSource;
                // Pending grid edits are pushed through the adapter, which runs cmd once per
                // changed row. With no pending edits, cmd is run once directly. Both paths then
                // accept all changes in the table.
                // The card table is null until one person has been shown; cmd then runs directly.
                if(finalDT?.GetChanges() != null)
                {
                    legitymacjeAdapter.Update(finalDT);
                }
                else
                {
                    legitymacjeAdapter.UpdateCommand.ExecuteNonQuery();
                }
                legitymacjeAdapter.UpdateCommand.CommandText = null;
                // Accepting the whole table clears every pending edit. Rows that `cmd` did not
                // match are marked as saved as well.
                finalDT?.AcceptChanges();
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                // The parameters and text are cleared on every path, because `UpdateCommand` is
                // shared with later calls.
                legitymacjeAdapter.UpdateCommand.Parameters.Clear();
                legitymacjeAdapter.UpdateCommand.CommandText = null;
            }
        }

        /// <summary>
        /// Assigns the blankiet `newBlankietID` to legitymacja `legit_id` and stamps `wydany` with
        /// SQLite's current time. If `oldBlankietID` is given, that blankiet's assignment and
        /// status fields are reset to NULL. Both steps run in one transaction on a separate
        /// connection.
        /// </summary>
        private bool DBPrzypiszBlankiet(long legit_id, long? oldBlankietID, long newBlankietID)
        {
            using (SQLiteConnection connection = new SQLiteConnection(Konfiguracja.DbConnectionString))
            {
                using (SQLiteCommand cmd = connection.CreateCommand())
                {
                    connection.Open();

                    using (SQLiteTransaction transaction = connection.BeginTransaction())
                    {
                        try
                        {
                            cmd.CommandText = "UPDATE blankiety set legit_id = @legit_id, wydany = datetime('now') where id = @id ";
                            cmd.Parameters.AddWithValue("@legit_id", legit_id);
                            cmd.Parameters.AddWithValue("@id", newBlankietID);
                            // Exactly one row must change. Zero rows, for a missing id, returns
                            // false after rolling back, so the old blankiet is never released
                            // unless the new one was assigned.
                            if (cmd.ExecuteNonQuery() != 1)
                            {
                                transaction.Rollback();
                                return false;
                            }

                            if(oldBlankietID != null)
                            {
                                // The parameters are cleared before the second statement so the
                                // `@id` value from the first statement is not bound again.
                                cmd.Parameters.Clear();
                                cmd.CommandText = @"UPDATE blankiety set legit_id=NULL, wydany=NULL, deactivated=NULL, mifare=NULL " +
                                    " where id = @id ";
                                cmd.Parameters.AddWithValue("@id", oldBlankietID.Value);
                                if(cmd.ExecuteNonQuery () != 1) {
                                    transaction.Rollback();
                                    return false;
                                }
                            }

                            transaction.Commit();
                            return true;
                        }
                        catch (Exception ex)
                        {
                            transaction.Rollback();
                            return false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// return lista blędnych
        /// null - wystąpił błąd, transakcja rollback
        /// 0 rozmiar - transakcja commit
        /// </summary>
        public List<string>? DBblankietyInsert(string typBlankietu, string nazwaProd, string partia, List<string> numerySer)
        {
            // Collects text descriptions of duplicate (partia, nr) pairs. Per the summary, an
            // empty list means the changes were committed, a non-empty list means they were rolled
            // back, and null means an error.
            var duplikaty = new List<string>();
            using (SQLiteConnection connection = new SQLiteConnection(Konfiguracja.DbConnectionString))
            {
                using (SQLiteCommand cmd = connection.CreateCommand())
                {
                    try
                    {
                        connection.Open();

                        using (SQLiteTransaction transaction = connection.BeginTransaction())
                        {
                            // A new pule_blankietow row is inserted first, because its generated
                            // id becomes the `pula_id` of every blankiet inserted after it.
                            cmd.CommandText = "INSERT into pule_blankietow (producent, partia, rodzaj) VALUES (@producent, @partia, @rodzaj)";
                            cmd.Parameters.AddWithValue("@producent", nazwaProd);
                            cmd.Parameters.AddWithValue("@partia", partia);
                            cmd.Parameters.AddWithValue("@rodzaj", typBlankietu);
                            int liczba = cmd.ExecuteNonQuery();

                            if (liczba != 1)
                            {
                                transaction.Rollback();
                                return null;
                            }

                            else
                            {
                                // `LastInsertRowId` is read on this call's own connection, so it
                                // refers to the pool row inserted just above.
                                long pulaID = connection.LastInsertRowId;
                                cmd.Parameters.Clear();
                                cmd.CommandText = "INSERT into blankiety (pula_id, nr) VALUES (@pula_id, @nr)";
                                liczba = 0;
                                try
                                {
                                    // Each number should insert one row. The check below requires
                                    // the total to equal `numerySer.Count`; for five numbers, five
                                    // inserted rows are expected, and anything else rolls back.
                                    foreach (var nr in numerySer)
                                    {
                                        cmd.Parameters.AddWithValue("@pula_id", pulaID);
                                        cmd.Parameters.AddWithValue("@nr", nr);
                                        liczba += cmd.ExecuteNonQuery();
                                    }

                                    if (liczba != numerySer.Count)
                                    {
                                        transaction.Rollback();
                                        return null;
                                    }
                                    cmd.Parameters.Clear();
                                    // The duplicate check runs inside the uncommitted transaction,
                                    // so it sees the new rows too. It covers all unissued
                                    // blankiety in every pool. For example, if an unissued
                                    // blankiet with the same partia and nr already exists, that
                                    // pair has a count of 2 and the whole insert is undone.
                                    cmd.CommandText = "select partia, nr from blankiety b join pule_blankietow pb on b.pula_id = pb.id " +
                                        " where b.wydany is null group by pb.partia, b.nr having count(1)>1";
                                    using (var dtr = cmd.ExecuteReader())
                                    {
                                        while (dtr.Read())
                                        {
                                            duplikaty.Add(String.Format("partia: {0}, nr: {1}", dtr["partia"], dtr["nr"]));
                                        }
                                    }
                                    if (duplikaty.Count > 0)
                                    {
                                        transaction.Rollback();
                                        return duplikaty;
                                    }
                                    transaction.Commit();
                                    return duplikaty;
                                }
                                catch (Exception ex)
                                {
                                    transaction.Rollback();
                                    return null;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Summarises stock of unissued blankiety, counted per rodzaj, partia and the first two
        /// characters of nr. For example, numbers "AB001" and "AB002" in one partia form one line
        /// with a count of 2. Lines are ordered by partia, highest first.
        /// </summary>
        public List<string> DBblankietyStanyPul()
        {
            var opisy = new List<string>();
            using (SQLiteConnection connection = new SQLiteConnection(Konfiguracja.DbConnectionString))
            {
                using (SQLiteCommand cmd = connection.CreateCommand())
                {
                    connection.Open();
                    cmd.CommandText = "select rodzaj, partia, substr(nr,1,2) as nr, count(1) as liczn from blankiety b join pule_blankietow pb on b.pula_id = pb.id  " +
                        " where b.wydany is null group by rodzaj, partia, substr(nr,1,2) order by partia desc";
                    using (var dtr = cmd.ExecuteReader())
                    {
                        while (dtr.Read())
                        {
                            opisy.Add(string.Format(
                                "Partia: {0} ({1}) , nr: {2}.......\tdostępnych sztuk: {3}", 
                                dtr["partia"], dtr["rodzaj"], dtr["nr"], dtr["liczn"]));
                        }
                    }
                }
            }
            return opisy;
        }

        /// <summary>
        /// Lists every unissued blankiet as a "Partia: …, nr: …" line, in ascending id order, which
        /// is the order the rows were inserted.
        /// </summary>
        public List<string> DBblankietyDostepne()
        {
            var opisy = new List<string>();
            using (SQLiteConnection connection = new SQLiteConnection(Konfiguracja.DbConnectionString))
            {
                using (SQLiteCommand cmd = connection.CreateCommand())
                {
                    connection.Open();
                    cmd.CommandText = "select partia, nr from blankiety b join pule_blankietow pb on b.pula_id = pb.id" +
                        " where b.wydany is null order by b.id asc";
                    using (var dtr = cmd.ExecuteReader())
                    {
                        while (dtr.Read())
                        {
                            opisy.Add(string.Format(
                                "Partia: {0}, nr: {1}",
                                dtr["partia"], dtr["nr"]));
                        }
                    }
                }
            }
            return opisy;
        }

        /// <summary>
        /// Counts hologramy not yet tied to a legitymacja, per `pula` value, newest first. Each
        /// line shows the year, then the day, month and year of that `pula`.
        /// </summary>
        public List<string> DBhologramyStanyPul()
        {
            var opisy = new List<string>();
            using (SQLiteConnection connection = new SQLiteConnection(Konfiguracja.DbConnectionString))
            {
                using (SQLiteCommand cmd = connection.CreateCommand())
                {
                    connection.Open();
                    cmd.CommandText = "select pula, count(id) as liczn from hologramy" +
                        " where legit_id is null group by pula order by pula desc";
                    using (var dtr = cmd.ExecuteReader())
                    {
                        while (dtr.Read())
                        {
                            // The cast requires the reader to return `pula` as a `DateTime`; any
                            // other type throws and reaches the caller, since there is no catch
                            // here.
                            DateTime p = (DateTime)dtr["pula"];
                            opisy.Add(string.Format(
                                "Data ważności: {0}r. ({1}.{2}.{3}) \t dostępnych sztuk: {4} ", p.Year, p.Day,p.Month, p.Year, dtr ["liczn"]));
                        }
                    }
                }
            }
            return opisy;
        }

        /// <summary>
        /// Inserts `liczba` hologramy rows with the same `pula` in one transaction. Returns false
        /// for a count below 1, for a short insert count, or for any exception.
        /// </summary>
        public bool DBhologramyInsert(int liczba, DateTime pula)
        {
            if (liczba < 1)
            {
                return false;
            }

            using (SQLiteConnection connection = new SQLiteConnection(Konfiguracja.DbConnectionString))
            {
                using (SQLiteCommand cmd = connection.CreateCommand())
                {
                    try
                    {
                        connection.Open();
                        cmd.CommandText = "INSERT into hologramy (pula) VALUES (@pula)";
                        // Only the date part of `pula` is stored, so every row of one call falls
                        // into the same group in `DBhologramyStanyPul`.
                        cmd.Parameters.AddWithValue("@pula", pula.Date);
                        using (SQLiteTransaction transaction = connection.BeginTransaction())
                        {
                            // The same command and parameter run `liczba` times. Each run should
                            // add one row, so for `liczba` 10 the total must reach 10 before the
                            // commit.
                            int rowsCreated = 0;
                            try
                            {
                                for (int k = 0; k < liczba; k++)
                                {
                                    rowsCreated += cmd.ExecuteNonQuery();
                                }

                                if (rowsCreated != liczba)
                                {
                                    transaction.Rollback();
                                    return false;
                                }
                                transaction.Commit();
                                return true;
                            }
                            catch (Exception ex)
                            {
                                return false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        return false;
                    }
                }
            }
        }

        /// <summary>
        /// Writes one hologramy row's grid values back by id, with no transaction. Returns true
        /// when the adapter reports an updated row, false on any exception.
        /// </summary>
        public bool DBhologramyUpdate(DataRow dtrow)
        {

            try
            {
                if (connection.State == ConnectionState.Closed)
                {
                    connection.Open();
                }
                hologramyAdapter.UpdateCommand.CommandText = "UPDATE hologramy set pula = @pula, wydany = @wydany, deactivated = @deactivated, komentarz = @komentarz," +
                    " nastepny = @nastepny where id = @id";
                // The values are taken from the row's display columns once when the call runs, so
                // the statement writes these values rather than a per-row mapping.
                hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@id", dtrow ["id"]);
                hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@pula", dtrow ["Data ważności"]);
                hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@wydany", dtrow ["Data wydania"]);
				hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@deactivated", dtrow ["Data unieważnienia"]);
				hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@komentarz", dtrow ["komentarz"]);
				hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@nastepny", dtrow ["nastepny"]);

				// Forces the adapter to send the row even if the grid did not mark it changed, in
				// the same way as `DBOsobyUpdate`.
				if (dtrow.RowState != DataRowState.Modified)
                {
                    dtrow.SetModified();
                }

                int r = hologramyAdapter.Update(new DataRow[] { dtrow });

                if (dtrow.RowState != DataRowState.Unchanged)
                {
                    dtrow.AcceptChanges();
                }
                hologramyAdapter.UpdateCommand.CommandText = null;
                return r > 0;
            }
            catch (Exception ex)
            {
                return false;
            }
            finally
            {
                hologramyAdapter.UpdateCommand.Parameters.Clear();
                hologramyAdapter.UpdateCommand.CommandText = null;
            }
        }

        /// <summary>
        /// Gives a legitymacja the free hologram with the lowest id for the given `pula`. If
        /// `previousHoloDTrow` is given, that hologram is then deactivated and linked to the new
        /// one through `nastepny`. Returns the new hologram id, or -1 on any failure or when no
        /// free hologram matches, after rolling back.
        /// </summary>
        public long DBPrzedluzWaznoscLegitymacji(DateTime pula, long legit_id, DataRow? previousHoloDTrow, DataRow newHoloDTrow) 
        {
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            using (var transaction = connection.BeginTransaction())
            {
                try
                {

                    // `UpdateCommand` is briefly used to run this select. Only rows with no
                    // `legit_id` and the exact `pula` are considered, and `min(id)` picks the
                    // oldest free one.
                    hologramyAdapter.UpdateCommand.CommandText = "select min(id) from hologramy where legit_id is null and pula = @pula ";
                    hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@legit_id", legit_id);
                    hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@pula", pula);
                    long? newHoloID = (long?)hologramyAdapter.UpdateCommand.ExecuteScalar();
                    if (!newHoloID.HasValue)
                    {
                        transaction.Rollback();
                        return -1;
                    }
                    DateTime now = DateTime.Now;
                    // The new hologram's grid row is filled in first. `EndEdit` then commits any
                    // pending binder edit into the row before the adapter reads its state.
                    newHoloDTrow["legit_id"] = legit_id;
                    newHoloDTrow["Data wydania"] = now;
                    hologramyBinder.EndEdit();
                    // The statement is keyed by the id selected above, not by the id stored in
                    // `newHoloDTrow`. The same `now` value is written to the grid and to the
                    // database.
                    hologramyAdapter.UpdateCommand.CommandText = "UPDATE hologramy set legit_id = @legit_id, wydany = @wydany" +
                        " where id = @id ";
                    hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@id", newHoloID.Value);
                    hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@legit_id", legit_id);
                    hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@wydany", now);
                    if (newHoloDTrow.RowState != DataRowState.Modified)
                    {
                        newHoloDTrow.SetModified();
                    }
                    
                    // Anything other than one updated row rolls back and returns -1.
                    if(hologramyAdapter.Update(new DataRow[] { newHoloDTrow }) != 1)
                    {
                        transaction.Rollback();
                        return -1;
                    }
					if (newHoloDTrow.RowState != DataRowState.Unchanged)
					{
						newHoloDTrow.AcceptChanges();
					}

					// The earlier hologram gets the same `now` as its deactivation time and stores
					// the new hologram's id in `nastepny`, which links the two. These writes share
					// the transaction, so the whole change commits or none of it does.
					if (previousHoloDTrow != null)
                    {
						hologramyAdapter.UpdateCommand.CommandText = "UPDATE hologramy set deactivated = @deactivated, komentarz = @komentarz," +
                            " nastepny = @nastepny where id = @id";
						// This adds a second set of parameters alongside the ones from the first
						// update; the statement uses only the names it refers to.
						hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@id", previousHoloDTrow["id"]);
						hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@deactivated", now);
						hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@komentarz", "auto: wydano nowszy hologram");
						hologramyAdapter.UpdateCommand.Parameters.AddWithValue("@nastepny", newHoloID.Value);
                        previousHoloDTrow["nastepny"] = newHoloID.Value;
                        previousHoloDTrow["Data unieważnienia"] = now;
                        hologramyBinder.EndEdit();

                        if (previousHoloDTrow.RowState != DataRowState.Modified)
                        {
                            previousHoloDTrow.SetModified();
                        }

                        if (hologramyAdapter.Update(new DataRow[] { previousHoloDTrow }) != 1)
                        {
                            transaction.Rollback();
                            return -1;
                        }

                        if (previousHoloDTrow.RowState != DataRowState.Unchanged)
                        {
                            previousHoloDTrow.AcceptChanges();
                        }

                    }
					transaction.Commit();
					return newHoloID.Value;
				}
                catch (Exception ex)
                {
                    transaction.Rollback();
                    return -1;
                }
                finally
                {
                    // The shared update command is cleared whether the call commits or rolls back,
                    // so the next call starts with no text and no parameters.
                    hologramyAdapter.UpdateCommand.Parameters.Clear();
                    hologramyAdapter.UpdateCommand.CommandText = null;
                }
            }
        }

    }
}
