// Stand-in for import_osob.exe, the maker's import tool that FormImportDanych (Plik > Importuj dane
// osobowe) starts from the working directory; the original can't be had. It does what its caller asks:
//   import_osob.exe -db <baza> -img <folder zdjęć programu> -f <plik> -src <folder zdjęć> -c <rodzaj blankietu>
//                   [--ignore_missing_photos] [--create_id_cards -date dataPliku|dataDruku|yyyy-MM-dd]
// The file is a CSV (';' or ',', UTF-8) whose header row names its columns: imie, nazwisko, pesel,
// data_urodz, zdjecie and, for cards, nr_legit and wydana (dates yyyy-MM-dd or dd.MM.yyyy). Each row
// becomes a person with the card type -c and a copy of its photo under a new random name in -img; with
// --create_id_cards also a card stored as Form_Main.DBLegitymacjaInsert stores one, issued on the date
// -date says ("dataDruku": none, the print sets it). Imported people go to standard output, rejected rows
// with their reason to standard error; exit 0 only when every row was imported (1: some rejected,
// 2: nothing could be read).
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Welvevia
{
    internal static class ImportOsob
    {
        private static readonly string[] formatyDat = { "yyyy-MM-dd", "dd.MM.yyyy" };

        private static int Main(string[] args)
        {
            var opt = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
                opt[args[i]] = args[i].StartsWith("--") || i + 1 == args.Length ? "" : args[++i];
            string Opt(string name) => opt.TryGetValue(name, out string v) ? v : null;

            bool legitymacje = opt.ContainsKey("--create_id_cards");
            bool ignorujBrakZdjec = opt.ContainsKey("--ignore_missing_photos");
            string db = Opt("-db"), img = Opt("-img"), plik = Opt("-f"), src = Opt("-src"), rodzaj = Opt("-c"), data = Opt("-date");
            DateTime dataWydania = default;
            if (new[] { db, img, plik, src, rodzaj }.Any(string.IsNullOrEmpty) || legitymacje && data != "dataPliku" && data != "dataDruku"
                && !DateTime.TryParseExact(data, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out dataWydania))
                return Blad("Użycie: import_osob.exe -db <baza> -img <folder> -f <plik.csv> -src <folder zdjęć> -c <rodzaj blankietu> [--ignore_missing_photos] [--create_id_cards -date dataPliku|dataDruku|yyyy-MM-dd]");
            if (!string.Equals(Path.GetExtension(plik), ".csv", StringComparison.OrdinalIgnoreCase))
                return Blad("Nieobsługiwany format pliku: " + Path.GetFileName(plik) + " (obsługiwany jest tylko plik CSV z wierszem nagłówka)");
            if (!File.Exists(plik) || !File.Exists(db))
                return Blad("Nie znaleziono pliku: " + (File.Exists(plik) ? db : plik));

            var wiersze = File.ReadAllLines(plik, Encoding.UTF8);
            char sep = wiersze.Length > 0 && wiersze[0].Contains(';') ? ';' : ',';
            var naglowek = wiersze.Length > 0 ? Komorki(wiersze[0], sep).Select(k => k.ToLowerInvariant()).ToList() : new List<string>();
            var kolumny = new List<string> { "imie", "nazwisko", "pesel", "data_urodz", "zdjecie" };
            if (legitymacje) kolumny.Add("nr_legit");
            if (legitymacje && data == "dataPliku") kolumny.Add("wydana");
            var brak = kolumny.Where(k => !naglowek.Contains(k)).ToList();
            if (brak.Count > 0)
                return Blad("Brak kolumn w wierszu nagłówka pliku " + Path.GetFileName(plik) + ": " + string.Join(", ", brak));

            int odrzucone = 0;
            using (var cn = new SQLiteConnection("Data Source=" + db))
            {
                cn.Open();
                string Szkola(string name)
                {
                    using (var cmd = new SQLiteCommand("select value from szkola where name = @name", cn))
                    {
                        cmd.Parameters.AddWithValue("@name", name);
                        return cmd.ExecuteScalar() as string ?? "";
                    }
                }
                string nazwaSzkoly = Szkola("nazwa"), dyrektor = Szkola("dyrektor");

                for (int nr = 2; nr <= wiersze.Length; nr++)
                {
                    if (wiersze[nr - 1].Trim() == "") continue;
                    var komorki = Komorki(wiersze[nr - 1], sep);
                    string Pole(string kolumna) { int i = naglowek.IndexOf(kolumna); return i >= 0 && i < komorki.Count ? komorki[i] : ""; }
                    string imie = Pole("imie"), nazwisko = Pole("nazwisko"), pesel = Pole("pesel"), zdjecie = Pole("zdjecie"), nrLegit = Pole("nr_legit");
                    var kopie = new List<string>();
                    string powod = null;
                    object wydana = data == "dataPliku" ? Data(Pole("wydana")) : data == "dataDruku" ? null : (object)dataWydania;
                    SQLiteTransaction tr = null;
                    try
                    {
                        if (imie == "" || nazwisko == "")
                            powod = "brak imienia lub nazwiska";
                        else if (!DateTime.TryParseExact(Pole("data_urodz"), formatyDat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dataUrodz))
                            powod = "niepoprawna data urodzenia '" + Pole("data_urodz") + "'";
                        else if (legitymacje && nrLegit == "")
                            powod = "brak numeru legitymacji";
                        else if (legitymacje && data == "dataPliku" && Pole("wydana") != "" && wydana == null)
                            powod = "niepoprawna data wydania '" + Pole("wydana") + "'";
                        else if (!File.Exists(Path.Combine(src, zdjecie)) && !ignorujBrakZdjec)
                            powod = "brak zdjęcia '" + zdjecie + "' w folderze " + src;
                        else
                        {
                            // The person and the card each get their own copy of the photo, as a new card
                            // does in the program (nowaLegitymacjaButton_Click).
                            bool jestZdjecie = zdjecie != "" && File.Exists(Path.Combine(src, zdjecie));
                            for (int k = 0; jestZdjecie && k < (legitymacje ? 2 : 1); k++)
                            {
                                string nazwa = SOC.GetRandomFileName(28, "jpg", img);
                                File.Copy(Path.Combine(src, zdjecie), Path.Combine(img, nazwa));
                                kopie.Add(nazwa);
                            }
                            tr = cn.BeginTransaction();
                            long osobaId = Wstaw(cn, "INSERT INTO osoby (imie, nazwisko, pesel, rodzaj, data_urodz, zdjecie, archiwalna) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6)",
                                imie, nazwisko, pesel, rodzaj, dataUrodz, kopie.FirstOrDefault(), false);
                            if (legitymacje)
                            {
                                long legitId = Wstaw(cn, "INSERT INTO legitymacje (nr_legit, wydana, osoba_id) VALUES (@p0, @p1, @p2)", nrLegit, wydana, osobaId);
                                Wstaw(cn, "INSERT INTO legitymacje_details (legit_id, zdjecie, imie, nazwisko, pesel, data_urodz, blankiet, dyrektor, nazwa_szkoly) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8)",
                                    legitId, kopie.LastOrDefault(), imie, nazwisko, pesel, dataUrodz, rodzaj, dyrektor, nazwaSzkoly);
                            }
                            tr.Commit();
                            Console.WriteLine("Zaimportowano: " + imie + " " + nazwisko + ", PESEL " + pesel + (jestZdjecie ? "" : ", bez zdjęcia")
                                + (legitymacje ? ", legitymacja nr " + nrLegit : ""));
                        }
                    }
                    catch (Exception ex)
                    {
                        tr?.Rollback();
                        powod = ex.Message;
                    }
                    if (powod != null)
                    {
                        foreach (string k in kopie)
                            File.Delete(Path.Combine(img, k));
                        odrzucone++;
                        Console.Error.WriteLine("Wiersz " + nr + " (" + imie + " " + nazwisko + "): " + powod);
                    }
                }
            }
            return odrzucone == 0 ? 0 : 1;
        }

        private static int Blad(string tekst)
        {
            Console.Error.WriteLine(tekst);
            return 2;
        }

        private static object Data(string tekst) =>
            DateTime.TryParseExact(tekst, formatyDat, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d : (object)null;

        private static long Wstaw(SQLiteConnection cn, string sql, params object[] wartosci)
        {
            using (var cmd = new SQLiteCommand(sql, cn))
            {
                for (int i = 0; i < wartosci.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, wartosci[i]);
                cmd.ExecuteNonQuery();
                return cn.LastInsertRowId;
            }
        }

        /// <summary>One CSV line split at the separator; a field in quotes may hold it, "" is a quote.</summary>
        private static List<string> Komorki(string wiersz, char sep)
        {
            var komorki = new List<string>();
            var sb = new StringBuilder();
            bool cudzyslow = false;
            for (int i = 0; i < wiersz.Length; i++)
            {
                char ch = wiersz[i];
                if (ch == '"' && cudzyslow && i + 1 < wiersz.Length && wiersz[i + 1] == '"') { sb.Append('"'); i++; }
                else if (ch == '"') cudzyslow = !cudzyslow;
                else if (ch == sep && !cudzyslow) { komorki.Add(sb.ToString().Trim()); sb.Clear(); }
                else sb.Append(ch);
            }
            komorki.Add(sb.ToString().Trim());
            return komorki;
        }
    }
}
