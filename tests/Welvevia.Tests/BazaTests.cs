/*
 * Checks the database's life cycle: creating it from the packed template when the file is missing,
 * that the template's schema equals the one wzorcowa.sql builds, saving and restoring a backup
 * through the main window's menu handlers, and deleting photos queued for removal. All tests work
 * on the one database file Konfiguracja names, so most begin with TestApp.ResetDb. The backup
 * tests queue the file dialog's answer before the click that opens it, then check that every
 * queued answer was used.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Xunit;

namespace Welvevia.Tests
{
    public class BazaTests
    {
        [Fact]
        public void FirstStartUnpacksTheTemplateIntoTheDatabaseFile()
        {
            string plik = Konfiguracja.DbSqlitePathfilename;
            // Pooled connections can keep the file open; closing them first lets the delete remove
            // it, so VerifyDB really has to create it.
            SQLiteConnection.ClearAllPools();
            File.Delete(plik);
            // what Konfiguracja's constructor runs when there is no database yet
            Assert.True(Konfiguracja.VerifyDB(Konfiguracja.DbConnectionString, allowEmptyDB: true, createIfNotExists: true));
            Assert.True(File.Exists(plik));
            // The unpacked template has its tables but no people.
            Assert.Equal(0, TestApp.Count("osoby"));
            // without data VerifyDB refuses unless an empty base is allowed
            Assert.False(Konfiguracja.VerifyDB(Konfiguracja.DbConnectionString));
        }

        [Fact]
        public void TemplateArchiveHoldsTheSchemaOfWzorcowaSql()
        {
            string dir = Path.Combine(Path.GetTempPath(), "wzorcowa-test");
            Directory.CreateDirectory(dir);
            // With the right password one entry is unpacked and written as a.db; the wrong
            // password at the end returns -1 and writes nothing.
            Assert.Equal(1, zipfile.ExtractZipContent(zipfile.ExemplaryDB, "Welvevia - baza wzorcowa sqlite", dir, "a.db"));
            string sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wzorcowa.sql"));
            // Removing b.db makes the script build a fresh database on each run instead of running
            // over one left by an earlier run.
            File.Delete(Path.Combine(dir, "b.db"));
            using (var conn = new SQLiteConnection("Data Source=" + Path.Combine(dir, "b.db")))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
            // Schema sorts the statements by object name, so the two lists match whatever order
            // the objects were created in.
            Assert.Equal(Schema(Path.Combine(dir, "b.db")), Schema(Path.Combine(dir, "a.db")));
            Assert.Equal(-1, zipfile.ExtractZipContent(zipfile.ExemplaryDB, "złe hasło", dir, "c.db"));
            Assert.False(File.Exists(Path.Combine(dir, "c.db")));
        }

        private static List<string> Schema(string file)
        {
            var res = new List<string>();
            using (var conn = new SQLiteConnection("Data Source=" + file))
            using (var cmd = conn.CreateCommand())
            {
                conn.Open();
                // Rows without sql, such as the indexes SQLite makes itself for keys, are left
                // out, so only declared objects are compared.
                cmd.CommandText = "select sql from sqlite_master where sql is not null order by name";
                using (var rd = cmd.ExecuteReader())
                    while (rd.Read()) res.Add(rd.GetString(0));
            }
            return res;
        }

        [Fact]
        public void BackupRestoredOverAChangedBaseBringsBackPeopleAndPhotos()
        {
            TestApp.ResetDb();
            File.WriteAllBytes(Path.Combine(Konfiguracja.ImgPath, "jan.jpg"), new byte[] { 1, 2, 3 });
            TestApp.AddOsoba("Jan", "Kowalski", zdjecie: "jan.jpg");
            string kopia = Path.Combine(Path.GetTempPath(), "kopia-test.kbk");
            File.Delete(kopia);
            using (var form = TestApp.OpenMain())
            {
                TestApp.AnswerFileDialog(kopia);
                TestApp.Click(form, "zapiszToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();
            }
            Assert.True(File.Exists(kopia));
            // Saving leaves no database file behind among the photos.
            Assert.Empty(Directory.GetFiles(Konfiguracja.ImgPath, "*.db"));

            // The base is replaced by one holding only Anna Nowak, so a restore that worked must
            // bring back Kowalski alone.
            TestApp.ResetDb();
            TestApp.AddOsoba("Anna", "Nowak");
            using (var form = TestApp.OpenMain())
            {
                TestApp.AnswerFileDialog(kopia);
                // the program restarts after a restore; the test host has no entry assembly to restart
                Assert.Throws<NotSupportedException>(() => TestApp.Click(form, "przywróćToolStripMenuItem_Click"));
                TestApp.AssertAllAnswered();
            }
            Assert.Equal("Kowalski", TestApp.Sql("select group_concat(nazwisko) from osoby"));
            // The photo comes back with the bytes written before the backup.
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(Konfiguracja.ImgPath, "jan.jpg")));
            Assert.Empty(Directory.GetFiles(Konfiguracja.ImgPath, "*.db"));
        }

        [Fact]
        public void DamagedBackupLeavesTheDataAsItWas()
        {
            TestApp.ResetDb();
            TestApp.AddOsoba("Jan", "Kowalski");
            string kopia = Path.Combine(Path.GetTempPath(), "uszkodzona.kbk");
            File.WriteAllText(kopia, "to nie jest archiwum");
            using (var form = TestApp.OpenMain())
            {
                TestApp.AnswerFileDialog(kopia);
                // The file is not an archive, yet the click still ends in NotSupportedException;
                // the query below shows Kowalski is kept.
                Assert.Throws<NotSupportedException>(() => TestApp.Click(form, "przywróćToolStripMenuItem_Click"));
                TestApp.AssertAllAnswered();
            }
            Assert.Equal("Kowalski", TestApp.Sql("select group_concat(nazwisko) from osoby"));
        }

        [Fact]
        public void QueuedPhotosAreDeletedAtTheNextReadOfTheConfiguration()
        {
            TestApp.ResetDb();
            string a = Path.Combine(Konfiguracja.ImgPath, "a.jpg"), b = Path.Combine(Konfiguracja.ImgPath, "b.jpg");
            File.WriteAllText(a, "a");
            File.WriteAllText(b, "b");
            // a.jpg could not be deleted before and waits in the queue
            TestApp.Sql("insert into szkola (name, value) values ('zalegle_pliki', 'a.jpg*')");
            // b.jpg is deleted, and the path leading out of the folder and the null must not
            // throw; the queue text goes from 'a.jpg*' to 'a.jpg**', with neither b.jpg nor
            // '../b.jpg' in it.
            Konfiguracja.DeleteImg(new List<string> { "b.jpg", "../b.jpg", null });
            Assert.False(File.Exists(b));
            Assert.Equal("a.jpg**", TestApp.Sql("select value from szkola where name='zalegle_pliki'"));

            // Reading the configuration with getDbKonfig deletes the queued a.jpg and removes the
            // zalegle_pliki row.
            TestApp.Call(typeof(Konfiguracja), "getDbKonfig", Konfiguracja.DbConnectionString, true);
            Assert.False(File.Exists(a));
            Assert.Equal(0, TestApp.Count("szkola", "name='zalegle_pliki'"));
        }
    }
}
