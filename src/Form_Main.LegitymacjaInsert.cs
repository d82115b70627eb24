/*
 * Records a newly issued card in one database transaction. It inserts a row into legitymacje and
 * then a detail row that copies the person's name, PESEL, birth date and blank type along with the
 * configured director and school name. When a previous card row is passed, it also marks that card
 * as deactivated and linked to the new one. The form's shared adapter commands carry every
 * statement, so their text and parameters are reset between steps and again in the finally block.
 * It returns the new card id, or -1 after a rollback when any step fails or throws.
 */
using System;
using System.Data;

namespace Welvevia
{
    public partial class Form_Main : Form_Base
    {
        /// <summary>
        /// previousLegitDTrow may be null for a first card. dtrowOsoba must carry osoba_id and the
        /// person columns read below.
        /// </summary>
        public long DBLegitymacjaInsert(string nr_legit, DateTime? wydana, string imgFilename, DataRow dtrowOsoba, DataRow previousLegitDTrow)
        {
            // The connection is opened only when closed and is left open afterwards for later
            // calls.
            if (connection.State == ConnectionState.Closed)
            {
                connection.Open();
            }
            using (var transaction = connection.BeginTransaction())
            {
                try
                {
                    legitymacjeAdapter.InsertCommand.CommandText = "INSERT INTO legitymacje (nr_legit, wydana, osoba_id) VALUES (@nr_legit, @wydana, @osoba_id)";
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@nr_legit", nr_legit);
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@wydana", wydana);
                    // The unboxing cast needs a long value. Any other type or DBNull throws, and
                    // the catch turns that into a rollback and -1.
                    long osobaId = (long)dtrowOsoba["osoba_id"];
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@osoba_id", osobaId);
                    int result;

                    // The card itself is inserted, whatever edits the bound table still holds. Any
                    // affected-row count other than 1 rolls everything back.
                    result = legitymacjeAdapter.InsertCommand.ExecuteNonQuery();

                    // This id is read straight after the first insert, because a later insert on
                    // the same connection would replace it. It becomes the detail row's key and
                    // the return value.
                    var legitymacjaID = connection.LastInsertRowId;
                    if (result != 1)
                    {
                        transaction.Rollback();
                        return -1;
                    }

                    // AddWithValue appends, so without clearing, the three parameters of the first
                    // insert would still be attached to the second.
                    legitymacjeAdapter.InsertCommand.Parameters.Clear();
                    legitymacjeAdapter.InsertCommand.CommandText = "INSERT INTO legitymacje_details (legit_id,zdjecie, imie,nazwisko,pesel,data_urodz,blankiet,dyrektor,nazwa_szkoly) VALUES (@legit_id,@zdjecie,@imie,@nazwisko,@pesel,@data_urodz,@blankiet,@dyrektor,@nazwa_szkoly) ";
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@legit_id", legitymacjaID);
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@zdjecie", imgFilename);
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@imie", dtrowOsoba["Imię"]);
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@nazwisko", dtrowOsoba["Nazwisko"]);
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@pesel", dtrowOsoba["PESEL"]);
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@data_urodz", dtrowOsoba["Data urodzenia"]);
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@blankiet", dtrowOsoba["rodzaj"]);
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@dyrektor", Konfiguracja.Dyrektor);
                    legitymacjeAdapter.InsertCommand.Parameters.AddWithValue("@nazwa_szkoly", Konfiguracja.NazwaPelna);

                    result = legitymacjeAdapter.InsertCommand.ExecuteNonQuery();
                    if (result != 1)
                    {
                        transaction.Rollback();
                        return -1;
                    }

                    if (previousLegitDTrow != null)
                    {
                        // One timestamp feeds both the database column and the bound row, so the
                        // two match.
                        var dt = DateTime.Now;
                        legitymacjeAdapter.UpdateCommand.CommandText = "UPDATE legitymacje set deactivated = @deactivated, nastepny = @nastepny where id = @id";
                        // With a new id of 42 and a previous legit_id of 17, the update sets
                        // nastepny = 42 on the row whose id is 17.
                        long id = (long)previousLegitDTrow["legit_id"];
                        legitymacjeAdapter.UpdateCommand.Parameters.AddWithValue("@id", id);
                        legitymacjeAdapter.UpdateCommand.Parameters.AddWithValue("@deactivated", dt);
                        legitymacjeAdapter.UpdateCommand.Parameters.AddWithValue("@nastepny", legitymacjaID);
                        previousLegitDTrow["nastepny"]= legitymacjaID;
                        previousLegitDTrow["Data unieważnienia"] = dt;
                        // SetModified makes sure Update treats the row as changed and runs the
                        // prepared UpdateCommand, instead of skipping it and returning 0.
                        legitymacjeBinder.EndEdit();
                        if (previousLegitDTrow.RowState != DataRowState.Modified)
                        {
                            previousLegitDTrow.SetModified();
                        }
                        // Only this single row is sent, so a count of 1 means the previous card
                        // was found and updated.
                        result = legitymacjeAdapter.Update(new DataRow[] { previousLegitDTrow });
                        if (result != 1)
                        {
                            transaction.Rollback();
                            // The in-memory row is reverted, so the grid stops showing an
                            // invalidation that was rolled back.
                            previousLegitDTrow.RejectChanges();
                            return -1;
                        }

                        // This leaves the row Unchanged, so a later save through the adapter does
                        // not send the update again.
                        if (previousLegitDTrow.RowState != DataRowState.Unchanged)
                        {
                            previousLegitDTrow.AcceptChanges();
                        }
                    }
                    transaction.Commit();
                    return legitymacjaID;
                }
                catch (Exception)
                {
                    transaction.Rollback();
                    // The previous card's row drops the invalidation the database did not keep.
                    previousLegitDTrow?.RejectChanges();
                    return -1;
                }
                finally
                {
                    // These resets run on every exit, including the -1 returns, so later uses of
                    // the shared commands start with no text and no leftover parameters.
                    legitymacjeAdapter.UpdateCommand.Parameters.Clear();
                    legitymacjeAdapter.UpdateCommand.CommandText = null;
                    legitymacjeAdapter.InsertCommand.Parameters.Clear();
                    legitymacjeAdapter.InsertCommand.CommandText = null;
                }
            }
        }
    }
}
