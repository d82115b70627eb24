/*
 * Holds the application's global configuration: it derives a machine key, locates and checks the
 * SQLite configuration database, reads the `szkola` key/value table, validates the licence, and
 * keeps user options in memory dictionaries that mirror a registry key. All of this happens once,
 * in the static constructor, whose order matters: the hardware key names the database file, the
 * registry options pick the working base under a multi licence, and the database is verified
 * before its configuration is trusted. Other code then reads the computed properties, builds SQL
 * queries and server URLs through the helper methods, and calls `finalize` to write changed
 * options back to the registry. Image cleanup is also handled here, including a deferred-delete
 * list stored in the database.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Welvevia
{
    // klasa statyczna przechowująca informacje z bazy konfiguracyjnej oraz opcje ustawiane przez użytkownika z ekranu Ustawienia
    internal static class Konfiguracja
    {

        /// <summary>
        /// In-memory copies of the string and DWORD values under the user's registry key, filled by
        /// `ReadDictsFromRegistry` and written back only by `finalize` through
        /// `WriteDicts2Registry`.
        /// </summary>
        private static Dictionary<string, string> registryStrDict = new Dictionary<string, string>();
        private static Dictionary<string, int> registryIntDict = new Dictionary<string, int>();
        /// <summary>
        /// Changes made through the `setval` overloads stay in memory until `finalize` is called;
        /// the `bool` overload is stored as the integer 1 or 0, so `getBool` can read it back.
        /// </summary>
        public static void setval(string key, int val) { registryIntDict[key] = val; }
        public static void setval(string key, bool isChecked) { registryIntDict[key] = (isChecked ? 1 : 0); }
        public static void setval(string key, string val) { registryStrDict[key] = val; }
        /// <summary>
        /// Missing keys give -1 from `getInt`, null from `getString`, and false from `getBool`,
        /// which is true only for a stored value of exactly 1.
        /// </summary>
        public static int getInt(string key) { return (registryIntDict.TryGetValue(key, out int x)) ? x : -1; }
        public static bool getBool(string key) { return (registryIntDict.TryGetValue(key, out int x)) && x == 1; }
        public static string getString(string key) { return (registryStrDict.TryGetValue(key, out string x)) ? x : null; }
        /// <summary>
        /// Set by `VerifyDB` in the static constructor; while false, `getDbKonfig` returns a failed
        /// result unless called with `ignoreDBoK`.
        /// </summary>
        public static bool DbOK { get; }
        //ścieżka połączenia z bazą konfiguracyjną
        public static string DbConnectionString { get; }
        /// <summary>
        /// Under a multi licence this holds the startup database that lists the other bases, while
        /// `DbConnectionString` points to the selected base; otherwise it stays null.
        /// </summary>
        public static string DbMultiBaseConnectionString { get; }
        //ścieżki do plików baz sqlite
        public static string DbSqlitePathfilename => DbConnectionString.Contains("Data Source=") ? DbConnectionString.Replace("Data Source=", "") : null;
        public static string DbSqliteMultiBasePathfilename => (DbMultiBaseConnectionString == null) ? null : (DbMultiBaseConnectionString.Contains("Data Source=") ? DbMultiBaseConnectionString.Replace("Data Source=", "") : null);

        public static int wersjaInt { get; }
        /// <summary>
        /// Joins each digit with dots when the number has at least two digits, e.g. 216 becomes
        /// "2.1.6", while 7 stays "7".
        /// </summary>
        public static string wersja => (wersjaInt >= 10) ? String.Join(".", wersjaInt.ToString().Select(x => x.ToString()).ToArray()) : wersjaInt.ToString();
        //zawiera ścieżkę do folderu na zdjęcia, jeśli się powiodło jego utworzenie (jeśli nie istnieje)
        public static string ImgPath { get; }
        //Pola klasy konfiguracyjnej
        public static string NazwaPelna { get; }                               // pole 'nazwa'    
        public static string NazwaSkrot { get; }                               // pole 'skrot'
        public static string Licencjobiorca { get; }
        public static BlankietType DefBlankiet { get; }                        // pole 'blankiet' (nieużywane)
        public static string Dyrektor { get; }                                 // pole 'dyrektor'

        public static string HardwareKey { get; }                              // klucz sprzętowy
        public static string PrivKey { get; }          // pole 'priv_key' (klucz prywatny) zdekodowany kluczem aktywacyjnym i kluczem sprzętowym
        public static string SendKey { get; }                               // pole 'send_key' (klucz do komunikacji z serwerem) zdekodowany kluczem aktywacyjnym i licencją

        /// <summary>
        /// True for every decoded licence type except `brak`, which the constructor assigns
        /// whenever the stored client key does not match or any step throws.
        /// </summary>
        public static bool licencjaOK => licencjaTyp != LicenceType.brak;                // Zweryfikowana wewnętrzna wewnętrzna spójność licencji

        public static LicenceType licencjaTyp { get; }                        // typ licencji


        /// <summary>
        /// Each of these groups is a fixed set of `LicenceType` members; a type can belong to
        /// several groups, e.g. `api_standalone_adv` is both standalone and advanced.
        /// </summary>
        public static bool licencjaStandalone                                    // licencja standalone
        {
            get
            {
                return licencjaTyp == LicenceType.api_standalone_basic
                        || licencjaTyp == LicenceType.api_standalone_adv
                        || licencjaTyp == LicenceType.api_extra_standalone_basic
                        || licencjaTyp == LicenceType.api_extra_standalone_adv;
            }
        }
        public static bool licencjaOutsourcingApi                                // licencja outsourcingowa (pełna)
        {
            get
            {
                return licencjaTyp == LicenceType.api_outsourcing_basic
                       || licencjaTyp == LicenceType.api_outsourcing_adv
                       || licencjaTyp == LicenceType.api_extra_outsourcing_basic
                       || licencjaTyp == LicenceType.api_extra_outsourcing_adv;
            }
        }
        public static bool licencjaAdvanced                                     // licencja Advanced (zaawansowana)
        {
            get
            {
                return licencjaTyp == LicenceType.api_outsourcing_adv
                       || licencjaTyp == LicenceType.api_standalone_adv
                       || licencjaTyp == LicenceType.api_extra_outsourcing_adv
                       || licencjaTyp == LicenceType.api_extra_standalone_adv;
            }
        }

        public static bool licencjaPrintCentre                                    //  //  czy licencja to print centre
        {
            get
            {
                return licencjaTyp == LicenceType.api_outsourcing_centre || licencjaTyp == LicenceType.api_extra_outsourcing_centre;
            }
        }

        public static bool licencjaMulti                                          //  czy licencja to multi
        {
            get
            {
                return licencjaTyp == LicenceType.api_multi;
            }
        }

        /// <summary>
        /// `ImgPath` is null when the image folder could not be created, so a missing folder also
        /// makes the configuration not OK.
        /// </summary>
        public static bool Ok => DbOK && ImgPath != null && licencjaOK;        // sprawdza czy wykryto poprawną bazę danych konfiguracyjnych, w tym licencję
        public static string licencja { get; }                                 // pole 'licencja'
        public static string licencjaOpis => OpisLicencji(licencjaTyp);        // opis rodzaju licencji (pełny lub outsourcingowy)

        //klucze (hasła) używane w komunikacji z serwerem składnicy
        private static int id_szkoly { get; }
        private static int id_klienta { get; }

        /// <summary>
        /// Taken from the startup base under a multi licence, otherwise from the working base's
        /// `serwer_url`, and otherwise from the built-in default in the constructor.
        /// </summary>
        internal static string ServerUrl { get; }

        // funkcje związane z generowaniem zapytań w wybranym formacie, lub ścieżek url do komunikacji z API
        public static string GetFillQuery(QueryTarget query, bool ignoreFilter = false)
        {
            // `OsobyGrid` is the only query with an optional filter; every other query expects an
            // `@id` parameter, bound by the caller, except `PrzedlozGrid`, which needs none.
            switch (query)
            {
                case QueryTarget.OsobyGrid:
                    // Joins people to their cards, blanks and holograms, plus a subquery counting
                    // blanks per person as `aktywne_legit`. Unless `ignoreFilter` is set, it keeps
                    // only the newest card and hologram rows (`nastepny` is NULL) and appends the
                    // registry string "filtr osoby datagrid" directly, so that text must continue
                    // the WHERE clause (e.g. starting with " and "). A missing entry yields null,
                    // which concatenates as nothing.
                    return
                    @"select l.nr_legit as 'Nr legit.', o.imie as 'Imię', o.nazwisko as 'Nazwisko', o.pesel as 'PESEL', l.data_druku as 'Data druku', h.pula as 'Data ważności', o.data_urodz as 'Data urodzenia', o.rodzaj, o.zdjecie, o.archiwalna, b.nr as nr_blankietu, bc.aktleg as aktywne_legit, b.mifare, l.outsourcing_id as outsourcing, l.deactivated as 'Data unieważnienia leg.', l.nastepny as nastepna_leg , o.id as osoba_id, l.id as legit_id, h.id as holo_id from osoby o left join legitymacje l on o.id=l.osoba_id left join blankiety b on b.legit_id=l.id left join hologramy h on h.legit_id=l.id  join (select o.id as osoba_id, count(b.id) as aktleg from osoby o left join legitymacje l on l.osoba_id=o.id left join blankiety b on b.legit_id=l.id  group by o.id) bc on bc.osoba_id=o.id " + (ignoreFilter ? "" : @"where l.nastepny is NULL and h.nastepny is NULL" + Konfiguracja.getString("filtr osoby datagrid"));

                case QueryTarget.LegitymacjeGrid:
                    return
                    @"select l.nr_legit as 'Nr legit.', ld.blankiet as rodzaj_blankietu, pb.partia as 'Partia blankietu', b.nr as 'Nr blankietu',  l.created as 'Data utworzenia', l.wydana as 'Data wydania', l.data_druku as 'Data druku', o.created as 'Data outsourcingu', h.pula as 'Data ważności' ,  b.mifare, l.deactivated as 'Data unieważnienia', l.nastepny, l.id as legit_id, h.id as holo_id, b.id as blankiet_id  from legitymacje l join legitymacje_details ld on l.id=ld.legit_id left join blankiety b on b.legit_id=l.id left join hologramy h on h.legit_id=l.id left join pule_blankietow pb on b.pula_id=pb.id left join outsourcing o on l.outsourcing_id=o.id where l.osoba_id = @id and h.nastepny is NULL order by l.id desc";
                case QueryTarget.LegitymacjeDetails:
                    // Groups by the card and related columns so that one row is returned per card,
                    // with the latest hologram validity date as `data_waznosci` and the number of
                    // holograms as `ile_hologramow`; dates are formatted as day.month.year.
                    return
                    @"select l.nr_legit, ld.imie, ld.nazwisko, ld.pesel, STRFTIME('%d.%m.%Y', ld.data_urodz) as data_urodz, ld.zdjecie,  ld.nazwa_szkoly, ld.dyrektor, STRFTIME('%d.%m.%Y', max(h.pula)) as data_waznosci, count(h.pula) as ile_hologramow, l.deactivated, l.nastepny, l.created, STRFTIME('%d.%m.%Y', l.wydana) as wydana, STRFTIME('%d.%m.%Y', l.data_druku) as data_druku, o.created as data_wyslania_outsourcing , pb.partia as partia_blankietu, b.nr as nr_blankietu, b.mifare, ld.blankiet from legitymacje l join legitymacje_details ld on l.id=ld.legit_id left join blankiety b on b.legit_id=l.id left join hologramy h on h.legit_id=l.id left join pule_blankietow pb on b.pula_id=pb.id left join outsourcing o on l.outsourcing_id=o.id where l.id = @id group by l.nr_legit, ld.imie, ld.nazwisko, ld.pesel, ld.data_urodz, ld.nazwa_szkoly, ld.dyrektor, l.deactivated, l.created, l.wydana, l.data_druku, o.created, pb.partia, b.nr, b.mifare, ld.blankiet ";
                case QueryTarget.HologramyGrid:
                    return @"select pula as 'Data ważności', wydany as 'Data wydania', deactivated as 'Data unieważnienia', nastepny, komentarz, legit_id,  id from hologramy where legit_id = @id  order by id  desc";
                case QueryTarget.PrzedlozGrid:
                    // Counts holograms not yet assigned to any card (`legit_id` is null), one row
                    // per validity date, newest first.
                    return @"select pula as 'Data ważności', count(id) as 'Dostępnych szt.' from hologramy where legit_id is null group by pula order by pula desc";
                default:
                    return null;
            }
        }
        /// <summary>
        /// Negative ids fall back to the stored `id_szkoly` and `id_klienta`, so callers may pass
        /// explicit ids before activation. Example: `WymianaDanych` with ids 12 and 5 gives
        /// `ServerUrl` + "/12/5". `AktywacjaInit` ignores the ids and always uses "/aktywacja/0/0".
        /// </summary>
        public static string GetServerUrl(UrlType url, int id_szkoly = -1, int id_klienta = -1)
        {
            if (id_szkoly < 0)
                id_szkoly = Konfiguracja.id_szkoly;

            if (id_klienta < 0)
                id_klienta = Konfiguracja.id_klienta;

            switch (url)
            {
                case UrlType.AktywacjaInit:
                    return ServerUrl + "/aktywacja/0/0";
                case UrlType.AktywacjaKlienta:
                    return ServerUrl + "/aktywacja/" + id_szkoly + "/" + id_klienta;
                case UrlType.WymianaDanych:
                    return ServerUrl + "/" + id_szkoly + "/" + id_klienta;
                case UrlType.Aktualizacja:
                    return ServerUrl + "/aktualizacja/" + id_szkoly + "/" + id_klienta;
                default:
                    return null;
            }
        }

        static Konfiguracja() //konstruktor
        {
            try
            {
                // The hardware key comes first because `GetSqliteName` derives the database file
                // name from it.
                HardwareKey = GetMachineID();
                DbConnectionString = "Data Source=" + GetSqliteName(HardwareKey);
                // `ImgPath` must be set before the first `getDbKonfig` call, which may delete
                // leftover image files through `DeleteImg`.
                ImgPath = GetImgPath();
                ReadDictsFromRegistry(@"SOFTWARE\JALTEDEX\Welvevia");

                string s;
                string baza_startowa = getString("multilicencja: baza startowa");
                string plik_bazy;


                //licencja jeszcze nie określona
                s = null;

                DbMultiBaseConnectionString = null;

                // `DbOK` is not known yet, so the startup base is read with `ignoreDBoK`; only its
                // `licencja`, `serwer_url` and `wersja` entries are used here, to detect a multi
                // licence.
                Dictionary<string, string> sp = getDbKonfig(DbConnectionString, ignoreDBoK: true); // w przypadku wielu baz najpierw zerknij w konfigurację bazy startowej

                // Under a multi licence, the startup base is kept as the multi-base connection,
                // and the working base becomes the file that the table `bazy` maps to the name in
                // the registry option "multilicencja: baza startowa". If no file is found, the
                // startup base remains the working base.
                if (sp.TryGetValue("licencja", out s) && DecodeLicenceTXT(s) == LicenceType.api_multi)
                {
                    DbMultiBaseConnectionString = DbConnectionString;

                    plik_bazy = MultiDBPathFileName(baza_startowa, DbConnectionString);
                    if (!string.IsNullOrEmpty(plik_bazy))
                        DbConnectionString = "Data Source=" + plik_bazy;

                    if (sp.TryGetValue("serwer_url", out s))
                        ServerUrl = s;

                    if (sp.TryGetValue("wersja", out s))
                        wersjaInt = Convert.ToInt32(s);
                }
                //baza konfiguracyjna jest OK
                DbOK = VerifyDB(DbConnectionString, allowEmptyDB: true, createIfNotExists: true);
                // With `DbOK` false this returns only the failure marker, so every later `cfg`
                // value depends on `bDBkonOK`; the marker key is always present, so the indexer
                // here cannot throw.
                Dictionary<string, string> cfg = getDbKonfig(DbConnectionString, ignoreDBoK: false);
                bool bDBkonOK = cfg["weryfikacja konfiguracji DB"] == "OK";

                if (string.IsNullOrEmpty(ServerUrl))
                {
                    if (cfg.TryGetValue("serwer_url", out s))
                        ServerUrl = s;
                    else ServerUrl = "https://api.cards-service.example";
                }

                // A version read from the startup base (at least 200) is kept; otherwise the
                // base's `wersja` is used, and if that is absent the value defaults to 216.
                if (wersjaInt < 200)
                {
                    if (cfg.TryGetValue("wersja", out s))
                        wersjaInt = Convert.ToInt32(s);
                    else wersjaInt = 216;
                }

                // These indexers rely on `getDbKonfig` reporting "OK" only when all of these keys
                // exist, except `licencjobiorca`, which it always fills. A non-numeric id throws,
                // and the catch below then sets the licence type to `brak`.
                licencja = bDBkonOK ? cfg["licencja"] : null;
                id_szkoly = bDBkonOK ? Convert.ToInt32(cfg["id_szkoly"]) : -1;
                id_klienta = bDBkonOK ? Convert.ToInt32(cfg["id_klienta"]) : -1;

                // te dane ustawiane są w bazie konfiguracyjnej przez interfejs administracyjny po zarejestrowaniu lub zmianie lokalizacji
                Dyrektor = bDBkonOK ? cfg["dyrektor"] : "";
                NazwaPelna = bDBkonOK ? cfg["nazwa"] : "";
                NazwaSkrot = bDBkonOK ? cfg["skrot"] : "";
                Licencjobiorca = bDBkonOK ? cfg["licencjobiorca"] : "";
                // Configuration versions below 218 store no licensee name, so the short name is
                // used instead.
                if (wersjaInt < 218)
                    Licencjobiorca = NazwaSkrot;


                // sprawdzamy / tworzymy klucze komunikacyjne 
                string activationKey = (bDBkonOK ? CountActivationKey() : null);

                // weryfikujemy poprawność konfiguracji (client_key) dla danej licencji, hardware key, i id szkoły i klienta
                if (bDBkonOK)
                {
                    // `bDBkonOK` now also requires `client_key` to match the value recomputed for
                    // this licence and machine. Both encrypted keys are decrypted in either case,
                    // but only a match leads to a licence type other than `brak`.
                    bDBkonOK = cfg["client_key"] == ClientKey(activationKey, licencja, HardwareKey);
                    SendKey = SOC.Decrypt(cfg["send_key"], activationKey, licencja);
                    PrivKey = SOC.Decrypt(cfg["priv_key"], activationKey, HardwareKey);
                }
                licencjaTyp = (bDBkonOK) ? DecodeLicenceTXT(licencja) : LicenceType.brak;
            }
            catch (Exception)
            {
                // Properties assigned before the exception keep their values; only the licence
                // type is forced to `brak`, which makes `licencjaOK` and `Ok` false.
                licencjaTyp = LicenceType.brak;
            }

        }

        /// <summary>
        /// Persists both option dictionaries to the user's registry key; settings changed with
        /// `setval` are kept only if this is called.
        /// </summary>
        public static void finalize() 
        {
            WriteDicts2Registry(@"SOFTWARE\JALTEDEX\Welvevia");
        }

        /// <summary>
        /// Hashes with SHA-512 the encryption of the activation key under the licence text and
        /// hardware key; the constructor compares this value with `client_key` stored in the base.
        /// </summary>
        public static string ClientKey(string activationKey, string licencjaTXT, string hardwareKey)
        {
            return SOC.GetSHA512Hash(SOC.Encrypt(activationKey, licencjaTXT, hardwareKey));
        }

        /// <summary>
        /// Empty strings and negative ids fall back to the stored licence, hardware key and ids, so
        /// activation code can compute a key for values that are not yet saved. The ids and a
        /// SHA-256 hash of the hardware key are encrypted in several layers, and the result is a
        /// SHA-512 hash.
        /// </summary>
        public static string CountActivationKey(string licencjaStr = null, string hardwareKey = null, int id_szkoly = -1, int id_klienta = -1)
        {

            if (String.IsNullOrEmpty(licencjaStr))
                licencjaStr = licencja;

            if (String.IsNullOrEmpty(hardwareKey))
                hardwareKey = HardwareKey;

            if (id_szkoly < 0)
                id_szkoly = Konfiguracja.id_szkoly;

            if (id_klienta < 0)
                id_klienta = Konfiguracja.id_klienta;

            string tj_id_szkoly = SOC.Encrypt(licencjaStr, hardwareKey, id_szkoly.ToString());
            string tj_id_klienta = SOC.Encrypt(hardwareKey, licencjaStr, id_klienta.ToString()) + SOC.GetSHA256Hash(hardwareKey);

            string etapX = tj_id_szkoly + id_klienta.ToString();
            return SOC.GetSHA512Hash(SOC.Encrypt(SOC.Encrypt(etapX, licencjaStr, id_szkoly.ToString() + id_klienta.ToString()) + SOC.GetSHA256Hash(licencjaStr), etapX, tj_id_klienta));
        }
        
        public static BlankietType BlankietFromString(string blankietName)
        {
            BlankietType decoded;
            // Enum parsing here is case-sensitive; any name that does not parse maps to `Nieznany`
            // rather than throwing.
            if (BlankietType.TryParse(blankietName, out decoded))
                return decoded;
            return BlankietType.Nieznany;
        }
        /// <summary>
        /// `skrocony` selects the short label; blank types other than N and U1 to U4 give null.
        /// </summary>
        public static string GetBlankietOpis(BlankietType blankietType, bool skrocony = false)
        {
            switch (blankietType)
            {
                case BlankietType.N: return skrocony ? "Nauczyciel" : "Legitymacja służbowa nauczyciela";
                case BlankietType.U1: return skrocony ? "Uczeń" : "Legitymacja szkolna dla uczniów szkół dla dzieci i młodzieży oraz uczniów szkół polskich";
                case BlankietType.U2: return skrocony ? "Słuchacz" : "Legitymacja szkolna dla słuchaczy branżowych szkół II stopnia, szkół policealnych i szkół dla dorosłych";
                case BlankietType.U3: return skrocony ? "Uczeń niepełnosprawny" : "Legitymacja szkolna dla niepełnosprawnych uczniów szkół dla dzieci i młodzieży oraz uczniów szkół polskich";
                case BlankietType.U4: return skrocony ? "Słuchacz niepełnosprawny" : "Legitymacja  szkolna  dla  niepełnosprawnych  słuchaczy  branżowych  szkół  II  stopnia,  szkół policealnych i szkół dla dorosłych";
                default: return null;
            }
        }
        /// <summary>
        /// Several states share a colour (e.g. `Legitymacja` and `Niewydrukowane`, `Mifare` and
        /// `OK`), and unlisted values fall back to white.
        /// </summary>
        public static Color GetColor(Kolor input)
        {
            switch (input)
            {
                case Kolor.Archiwalne: return Color.FromArgb(0xe3, 0xe3, 0xe3);              // szary              		E3E3E3        #e3e3e3
                case Kolor.Zdjecia:    return Color.FromArgb(0xf4, 0xff, 0xd9);              // pastelowy zielony  		F4FFD9        #f4ffd9
                case Kolor.Legitymacja:return Color.FromArgb(0x93, 0xe8, 0xff);              // pastelowy niebieski 	93E8FF        #93e8ff
                case Kolor.Serwer:     return Color.FromArgb(0xf2, 0xe6, 0xff);              // pastelowy fioletowy      F2E6FF        #f2e6ff
                case Kolor.Niewydrukowane: return Color.FromArgb(0x93, 0xe8, 0xff);         // pastelowy niebieski  	   93E8FF        #93e8ff
                case Kolor.Blankiet:   return Color.FromArgb(0xd4, 0xfa, 0xf4);              // pastelowy żółto-zielony 	D4FAF4        #d4faf4
                case Kolor.Niewazne:     return Color.FromArgb(0xfc, 0xd2, 0xcc);            // wyblakły czerwony      		FCD2CC        #fcd2cc
                case Kolor.Koniec:      return Color.FromArgb(0xfc, 0xd2, 0xcc);              // wyblakły pomarańcz      		FCD2CC        #fcd2cc
                case Kolor.Mifare:     return Color.FromArgb(0xff, 0xff, 0xff);              // biały           		FFFFFF        #ffffff
                case Kolor.OK:     return Color.FromArgb(0xff, 0xff, 0xff);              // biały           		FFFFFF        #ffffff
                case Kolor.ButtonEnabled: return Color.FromArgb(0x38, 0x34, 0x34);       // ciemny szarobrunatny           		383434     #383434
                case Kolor.ButtonDisabled: return Color.LightGray;                       // jasnoszary
                case Kolor.selectedRow: return Color.FromArgb(0x38, 0x34, 0x34);          // top menu black ciepły           		
                case Kolor.MenuBlack: return Color.FromArgb(0x38, 0x34, 0x34);            // top menu black ciepły           		
                default: return Color.FromArgb(0xff, 0xff, 0xff);                              // biały           		FFFFFF        #ffffff
            }
        }
        private static LicenceType DecodeLicenceTXT(string licencja)
        {
            // inny sposób pozyskiwania typu licencji ze stringa                        
            LicenceType r = LicenceType.brak;
            // Strings of 28 characters or fewer, or with a non-digit at index 28, give `brak`
            // without an exception.
            if (!String.IsNullOrEmpty(licencja) && licencja.Length > 28 && Char.IsDigit(licencja[28]))
            {
                int a = licencja[7];
                // Adds the digit at index 28 to ten times the parity of the character code at
                // index 7. Example: digit 3 with an odd code gives 13, which becomes the type only
                // if `LicenceType` defines that value.
                int tp = (int)Char.GetNumericValue(licencja[28]) + 10 * (a % 2);

                if (Enum.IsDefined(typeof(LicenceType), tp))
                    r = (LicenceType)tp;
            }
            return r;
        }
        private static string OpisLicencji(LicenceType typ)
        {
            string prefix;

            // The prefix depends on whether a multi-base file is configured, so the same licence
            // type reads differently in a multi setup. Example: `api_outsourcing_adv` without a
            // multi base gives "Licencja jednostanowiskowa premium (outsourcing)".
            if (String.IsNullOrEmpty(DbSqliteMultiBasePathfilename))
                prefix = "Licencja jednostanowiskowa";
            else
                prefix = "Licencja multi";

            switch (typ)
            {
                case LicenceType.brak:                      return "Brak licencji";
                //single db
                case LicenceType.api_standalone_basic:
                case LicenceType.api_extra_standalone_basic: return prefix;
                case LicenceType.api_standalone_adv:
                case LicenceType.api_extra_standalone_adv:   return prefix + " premium";
                case LicenceType.api_outsourcing_basic:
                case LicenceType.api_extra_outsourcing_basic:return prefix + " (outsourcing)";
                case LicenceType.api_outsourcing_adv:
                case LicenceType.api_extra_outsourcing_adv:  return prefix + " premium (outsourcing)";
                case LicenceType.api_outsourcing_centre:
                case LicenceType.api_extra_outsourcing_centre:return prefix + " centrum wydruku outsourcingu" ;
                //multi
                case LicenceType.api_multi:                 return "Licencja multi do obsługi wielu szkół";
                default: return null;
            }
        }
        // funkcja szuka i ewentualnie tworzy katalog dla zdjęć, zwraca tę ścieżkę lub null, jeśli nie utworzyła
        private static string GetImgPath()
        {
            // The folder sits under the application base directory, not the working directory; any
            // exception when creating it yields null, which makes `Ok` false.
            string tmpImgPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "img");
            try
            {
                if (!Directory.Exists(tmpImgPath)) Directory.CreateDirectory(tmpImgPath);
                return tmpImgPath;
            }
            catch
            {
                return null;
            }
        }

        public static void DeleteImg(string ImgFile)
        {
            // Names containing characters invalid in file names (path separators among them) are
            // ignored, and only the file name part is joined with `ImgPath`, so deletion stays
            // inside the image folder. Empty names return at once, which lets empty entries from a
            // '*'-split list pass harmlessly.
            if (string.IsNullOrEmpty(ImgFile) || ImgFile.IndexOfAny(Path.GetInvalidFileNameChars()) != -1) 
                return;

            string filename = Path.GetFileName(ImgFile);
            string pathfilename = Path.Combine(ImgPath, filename);

            if (!File.Exists(pathfilename))
                return;

            try
            {
                File.Delete(pathfilename);
            }
            catch
            {
                // A file that still exists after a failed delete, e.g. one locked by a viewer, is
                // queued in the database and retried the next time `getDbKonfig` runs.
                if (File.Exists(pathfilename))
                    RememberFile2Delete(filename);

            }
        }
        /// <summary>
        /// Failed deletions are collected into one '*'-separated string and saved with a single
        /// `RememberFile2Delete` call, which runs even when nothing failed.
        /// </summary>
        public static void DeleteImg(List<string> ImgFiles)
        {
            string zalegle = "";

            foreach (var file in ImgFiles)
            {
                if (string.IsNullOrEmpty(file) || file.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                    continue;
                string filename = Path.GetFileName(file);
                string pathfilename = Path.Combine(ImgPath, filename);

                if (!File.Exists(pathfilename))
                    continue;

                try
                {
                    File.Delete(pathfilename);
                }
                catch
                {
                    if (File.Exists(pathfilename))
                        zalegle += filename + '*'; // '*' w roli delimitera

                }

            }
            RememberFile2Delete(zalegle);
        }
        private static void RememberFile2Delete(string filename)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(DbConnectionString))
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    conn.Open();

                    cmd.CommandText = "SELECT value FROM szkola where name='zalegle_pliki'";
                    // Appends to the existing list; when the row is absent, `ExecuteScalar` gives
                    // null, and the list starts from the new name alone.
                    string zalegle = cmd.ExecuteScalar()?.ToString() + filename + '*'; // '*' w roli delimitera

                    // The upsert needs a uniqueness constraint on `szkola.name`; any database
                    // error is swallowed, and the file is then simply not queued.
                    cmd.CommandText = "INSERT INTO szkola(name,value) VALUES('zalegle_pliki', @zalegle) ON CONFLICT(name) DO UPDATE SET value = @zalegle";
                    cmd.Parameters.AddWithValue("@zalegle", zalegle);
                    cmd.ExecuteNonQuery();
                }
            }
            catch { }
            return;
        }

        /// <summary>
        /// Uses the Windows cryptography `MachineGuid` first and the product id second, so the key
        /// stays stable on one machine; if both are missing, a fixed string is returned, so every
        /// such machine gets the same key and database name.
        /// </summary>
        private static string GetMachineID()
        {
            string HKLM = @"SOFTWARE\Microsoft\Cryptography";
            string HKLMvalue = "MachineGuid";
            string tmpHKLM = get_HKLM_key(HKLM, HKLMvalue);
            if (!string.IsNullOrEmpty(tmpHKLM))
                return tmpHKLM;

            HKLM = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
            HKLMvalue = "ProductId";
            tmpHKLM = get_HKLM_key(HKLM, HKLMvalue);
            if (!string.IsNullOrEmpty(tmpHKLM))
                return tmpHKLM;

            //weź coś co się raczej nie zdarzy, co samo w sobie będzie informacją, że skądś sprzętowego wzięto klucz (w przypadku braków w rejestrze) 
            return "free to use :)";
        }
        private static string get_HKLM_key(string key, string val)
        {
            string HardwareKey;

            try
            {
                // Both registry views are read because a 32-bit process would otherwise see only
                // the redirected view; the 64-bit value wins when both exist.
                RegistryKey regKey64b = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                RegistryKey regKey32b = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);

                RegistryKey software64 = regKey64b.OpenSubKey(key, RegistryKeyPermissionCheck.ReadSubTree);
                RegistryKey software32 = regKey32b.OpenSubKey(key, RegistryKeyPermissionCheck.ReadSubTree);

                // "default" is passed as the fallback so that a missing value can be told apart
                // from a found one. If a subkey does not exist, `OpenSubKey` returns null, the
                // next call throws, and the method returns null.
                object software64obj = software64.GetValue(val, "default");
                object software32obj = software32.GetValue(val, "default");

                software64.Close(); software32.Close();

                regKey64b.Close(); regKey32b.Close();
                if (software64obj != null && software64obj.ToString() != "default")
                {
                    HardwareKey = software64obj.ToString();
                    return HardwareKey;
                }
                else if (software32obj != null && software32obj.ToString() != "default")
                {
                    HardwareKey = software32obj.ToString();
                    return HardwareKey;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return null;
        }
        private static bool WriteDicts2Registry(string keyPath)
        {
            // The key is opened for writing in the current user hive; if it does not exist,
            // nothing is written and false is returned. Null strings are stored as empty strings
            // and integers as DWORD values.
            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(keyPath, true))
            {
                if(rkey == null)
                    return false;
                foreach (KeyValuePair<string, string> p in registryStrDict)                                                             
                    rkey.SetValue(p.Key, (p.Value != null)? p.Value : "", RegistryValueKind.String);  
                foreach (KeyValuePair<string, int> p in registryIntDict)                                                                   
                    rkey.SetValue(p.Key, p.Value, RegistryValueKind.DWord);  
                return true;
             }
        }
        private static bool ReadDictsFromRegistry(string keyPath)
        {
            using (RegistryKey rkey = Registry.CurrentUser.OpenSubKey(keyPath))
            {
                // A missing key is created empty and the dictionaries stay empty; the result
                // reports only whether the creation succeeded.
                if (rkey == null)
                    using (RegistryKey nowy = Registry.CurrentUser.CreateSubKey(keyPath))
                        return nowy == null ? false : true;
                foreach (string key in rkey.GetValueNames())
                {
                    object val = rkey.GetValue(key);
                    // Only string and DWORD values are loaded; other registry value kinds are
                    // skipped.
                    switch (rkey.GetValueKind(key))
                    {
                        case RegistryValueKind.String:
                            registryStrDict.Add(key, val as string);
                            break;
                        case RegistryValueKind.DWord:
                            registryIntDict.Add(key, (int)val);
                            break;
                    }
                }
                return true;
            }
        }
        private static string GetSqliteName(string hardwareKey)
        {
            // The file name is the first 25 characters of a SHA-256 hash taken over a fixed prefix
            // plus the SHA-256 of the hardware key, with ".db" appended, placed in the application
            // base directory. The name therefore differs per machine.
            string p1 = SOC.GetSHA256Hash(hardwareKey);
            string p2 = SOC.GetSHA256Hash("Welvevia:)" + p1);
            string p3 = p2?.Length >= 25 ? p2.Substring(0, 25) : p2;
            p3 += ".db";
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p3);
        }
        /// <summary>
        /// Looks up the file registered under the given name in the table `bazy` and returns it
        /// joined with the base directory; a missing row, an empty value or any database error
        /// gives null.
        /// </summary>
        private static string MultiDBPathFileName(string wybrana_baza, string ConnectionString)
        {
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    conn.Open();

                    cmd.CommandText = "select plik from bazy where nazwa =  @nazwa ";

                    cmd.Parameters.AddWithValue("@nazwa", wybrana_baza);

                    string plik_bazy = cmd.ExecuteScalar()?.ToString();

                    if (string.IsNullOrEmpty(plik_bazy))
                        return null;

                    return  Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plik_bazy);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>
        /// Tries up to 20 random GUID file names and returns the bare file name, not the full path,
        /// of the first one the template could be unpacked to; null if all attempts fail.
        /// </summary>
        public static string NewDBfile()
        {
            string filename = null;

            for (int i = 0; i < 20; i++)
            {
                filename = Guid.NewGuid().ToString("N") + ".db";
                if (UnpackExemplaryDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, filename)))
                    return filename;
            }

            return null;
        }
        /// <summary>
        /// An existing zero-length file is removed first, so an empty file left by an earlier
        /// failure can be replaced; a non-empty existing file is never overwritten and gives false.
        /// </summary>
        private static bool UnpackExemplaryDB(string pathfilename)
        {
            //przypadkiem pusty plik?
            if (File.Exists(pathfilename) && new FileInfo(pathfilename).Length == 0)
            {
                try
                {
                    File.Delete(pathfilename);
                }
                catch { }
            }

            //czy jest co unpakować?
            if (!File.Exists(zipfile.ExemplaryDB))
                return false;

            //baza istnieje?
            if (File.Exists(pathfilename))
                return false;

            //teraz unpakujemy
            string currDir = AppDomain.CurrentDomain.BaseDirectory;
            // Extraction goes to a fixed name in the base directory and is then moved to the
            // target, so the target name only appears once the file is complete.
            string extrPath = Path.Combine(currDir, "wzorcowa.db");

            // A return value of 1 from `ExtractZipContent` is treated as success; otherwise the
            // partial files are removed.
            if (zipfile.ExtractZipContent(Path.Combine(currDir, zipfile.ExemplaryDB), "Welvevia - baza wzorcowa sqlite", currDir, "wzorcowa.db") != 1)
            {
                try
                {
                    File.Delete(extrPath); // coś poszło nie tak już na etapie wypakowania
                    File.Delete(pathfilename);
                }
                catch { return false; }
            }

            try
            {
                // `File.Move` throws if the target already exists or the extracted file is
                // missing, and the method then returns false.
                File.Move(extrPath, pathfilename);
            }
            catch
            {
                return false;
            }
            return true;
        }
        public static bool VerifyDB(string ConnectionString, bool allowEmptyDB = false, bool createIfNotExists = false)
        {
            // w poniższej koncepcji baza uznana jest jako nieprawidłowa gdy 
            // 0. baza nie istnieje lub pusta i nie udało się jej utworzyć
            // 1. nie udaje się otworzyć lub zalogować
            // 2. brak tabel połączeń spożródz  osoby, legitymacje, blankiety, hologramy, legitymacje_details

            string pathfilename = DbSqlitePathfilename;

            // Existence and size are checked on `DbSqlitePathfilename`, the file behind the
            // current `DbConnectionString`; a missing or empty file is accepted only if the
            // template can be unpacked to it.
            if (!File.Exists(pathfilename) || new FileInfo(pathfilename).Length == 0)
            {
                if (!createIfNotExists || !UnpackExemplaryDB(pathfilename)) // baza nie istnieje lub pusta i nie udało się jej utworzyć
                    return false;
            }

            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    int tmpId_Osoba, tmpId_Legit;

                    conn.Open();

                    // The unfiltered people query gets its own WHERE clause to find a person with
                    // a hologram-linked card; its `osoba_id` and `legit_id` then feed the next
                    // three queries.
                    cmd.CommandText = GetFillQuery(QueryTarget.OsobyGrid, true) + " where h.legit_id is not NULL LIMIT 1";

                    using (var rd = cmd.ExecuteReader(System.Data.CommandBehavior.SingleRow))
                    {
                        if (rd.Read())
                        {
                            tmpId_Osoba = Convert.ToInt32(rd["osoba_id"]);
                            tmpId_Legit = Convert.ToInt32(rd["legit_id"]);
                        }
                        else
                        {
                            // With `allowEmptyDB`, id 0 is used, which matches no row, so the
                            // remaining queries still run and check that their tables and columns
                            // exist; any SQL error reaches the catch and gives false.
                            if (!allowEmptyDB)
                                return false;
                            tmpId_Osoba = 0;
                            tmpId_Legit = 0;
                        }
                    }

                    cmd.CommandText = GetFillQuery(QueryTarget.LegitymacjeGrid);
                    cmd.Parameters.AddWithValue("@id", tmpId_Osoba);

                    using (var rd = cmd.ExecuteReader(System.Data.CommandBehavior.SingleRow))
                    {
                        if (!rd.Read() && !allowEmptyDB)
                            return false;
                    }
                    cmd.CommandText = GetFillQuery(QueryTarget.LegitymacjeDetails);
                    cmd.Parameters.AddWithValue("@id", tmpId_Legit);

                    using (var rd = cmd.ExecuteReader(System.Data.CommandBehavior.SingleRow))
                    {
                        if (!rd.Read() && !allowEmptyDB)
                            return false;
                    }

                    cmd.CommandText = GetFillQuery(QueryTarget.HologramyGrid);
                    cmd.Parameters.AddWithValue("@id", tmpId_Legit);

                    using (var rd = cmd.ExecuteReader(System.Data.CommandBehavior.SingleRow))
                    {
                        if (!rd.Read() && !allowEmptyDB)
                            return false;
                    }
                }
                // skoro nie wywaliło wyjątku, to znaczy, że tabele są i znalazło co najmniej jedną osobę w tabeli osoby
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        // funkcja odczytuje z bazy danych konfigurację (tabela 'szkola') i usuwa zaległe pliki zdjęć.
        // funkcja zwraca słownik o kluczach (m.in.):
        // "weryfikacja konfiguracji DB"
        // "licencja" - wartość pola LICENCJA w tabeli 'szkola' 
        // "nazwa"    - wartość pola NAZWA w tabeli 'szkola'
        // "skrot"    - wartość pola SKROT w tabeli 'szkola'
        // "dyrektor" - wartość pola DYREKTOR w tabeli 'szkola' 
        // "id_szkoly" - wartość pola id_szkoly w tabeli 'szkola'
        // "id_klienta" - wartość pola id_klienta w tabeli 'szkola'
        // "blankiet" - wartość pola BLANKIET (domyślny typ) w tabeli 'szkola'
        // login - wartość pola LOGIN w tabeli 'szkola' 
        // "send_key" -wartość pola send_key w tabeli 'szkola'
        // "client_key" - wartość pola client_key w tabeli 'szkola'
        // "priv_key" - wartość pola priv_key w tabeli 'szkola'

        private static Dictionary<string, string> getDbKonfig(string ConnectionString, bool ignoreDBoK = false)
        {
            Dictionary<string, string> res = new Dictionary<string, string>();
            res["weryfikacja konfiguracji DB"] = "fail";

            // Returns only the failure marker when the database was not verified, unless the
            // caller asks to skip that check, as the constructor does for the startup base.
            if (!DbOK && !ignoreDBoK)
                return res;

            try
            {
                // a. pobierz wszystko to co jest w tabeli szkola
                using (SQLiteConnection conn = new SQLiteConnection(ConnectionString))
                using (SQLiteCommand cmd = conn.CreateCommand())
                {
                    conn.Open();

                    cmd.CommandText = "SELECT name, value FROM szkola";
                    using (SQLiteDataReader rd = cmd.ExecuteReader())
                    {
                        // Every row of `szkola` is copied as a string, so later duplicate names
                        // overwrite earlier ones.
                        while (rd.Read())
                            res[rd[0].ToString()] = rd[1].ToString();
                    }


                    // sprawdź czy są jakieś pliki do usunięcia
                    cmd.CommandText = "SELECT value FROM szkola where name='zalegle_pliki'";
                    // Splitting a non-null string always yields at least one element, so an
                    // existing `zalegle_pliki` row is always removed before its files are retried.
                    // Example: "a.jpg*b.jpg*" gives "a.jpg", "b.jpg" and an empty entry, which
                    // `DeleteImg` skips. Files that fail again are queued anew.
                    var strFiles = cmd.ExecuteScalar()?.ToString()?.Split('*');
                    if (strFiles != null && strFiles.Length > 0)
                    {
                        cmd.CommandText = "DELETE FROM szkola where name='zalegle_pliki'";
                        cmd.ExecuteNonQuery();
                        foreach (var ss in strFiles)
                            DeleteImg(ss);
                    }

                }
                // These four keys are filled with empty strings so that a base without them can
                // still pass the completeness check below and be indexed safely.
                if (!res.ContainsKey("priv_key")) res["priv_key"] = "";
                if (!res.ContainsKey("send_key")) res["send_key"] = "";
                if (!res.ContainsKey("client_key")) res["client_key"] = "";
                if (!res.ContainsKey("licencjobiorca")) res["licencjobiorca"] = "";

            }
            catch
            {
                // An error reading the table marks failure here, but the completeness check below
                // still decides the final marker from the keys already collected.
                res["weryfikacja konfiguracji DB"] = "fail";
            }

            // upewnij się że wszystkie zmienne mają wartość
            if (
                res.ContainsKey("licencja") &&
                res.ContainsKey("nazwa") &&
                res.ContainsKey("skrot") &&
                res.ContainsKey("dyrektor") &&
                res.ContainsKey("client_key") &&
                res.ContainsKey("id_szkoly") &&
                res.ContainsKey("id_klienta") &&
                res.ContainsKey("blankiet") &&
                res.ContainsKey("login") &&
                res.ContainsKey("priv_key") &&
                res.ContainsKey("send_key")
                )
                res["weryfikacja konfiguracji DB"] = "OK";
            else
                res["weryfikacja konfiguracji DB"] = "fail";

            // The result always contains "weryfikacja konfiguracji DB", set to "OK" only when
            // every key required by the constructor is present.
            return res;
        }

        //test szyfrowania i licencji
        static private bool temp_test()
        {
            string testowy = "Testowy tekst dorozkodowania żółćęŚĆÓ12345X";

            string aktKey = CountActivationKey(licencja, HardwareKey, id_szkoly, id_klienta);
            string a1 = SOC.Encrypt(testowy, aktKey, HardwareKey);
            string a2 = SOC.Decrypt(a1, aktKey, HardwareKey);
            return true;
        }
    }
}
