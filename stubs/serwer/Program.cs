/*
 * Stand-in for the maker's licence and update server, which can't be had. It serves on 127.0.0.1 the
 * routes Konfiguracja.GetServerUrl builds, with JSON (Newtonsoft.Json) as the protocol:
 *   POST /aktywacja/{id_szkoly}/{id_klienta}   {licencja, klucz_sprzetowy} -> {ok:false, powod}
 *        a licence server: it grants nothing and refuses every activation with its reason
 *   GET  /aktualizacja/{id_szkoly}/{id_klienta}         -> {wersja, plik}: the newest package of the
 *        folder given at start, whose files are named by version (e.g. 217.exe); {wersja:0} if none
 *   GET  /aktualizacja/{id_szkoly}/{id_klienta}/{plik}  -> that package's bytes
 *   POST /{id_szkoly}/{id_klienta}   {legitymacje:[{nr_legit, data_druku}]} -> the same cards with
 *        the print dates the server holds for the school (a date once sent by any client is kept)
 * Start: mono serwer.exe <port> <folder of update packages>
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Serwer
{
    internal static class Program
    {
        // print dates per school: id_szkoly -> nr_legit -> data_druku (null while not printed)
        private static readonly Dictionary<string, Dictionary<string, string>> druki = new Dictionary<string, Dictionary<string, string>>();

        private static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port) || !Directory.Exists(args[1]))
            {
                Console.Error.WriteLine("użycie: mono serwer.exe <port> <folder z pakietami aktualizacji>");
                return 1;
            }
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("serwer zastępczy: http://127.0.0.1:" + port);
            while (true)
            {
                HttpListenerContext ctx = listener.GetContext();
                try { Obsluz(ctx, args[1]); }
                catch (Exception ex) { Odpowiedz(ctx, 400, new { blad = ex.Message }); }
            }
        }

        private static void Obsluz(HttpListenerContext ctx, string folder)
        {
            string[] p = ctx.Request.Url.AbsolutePath.Trim('/').Split('/').Select(Uri.UnescapeDataString).ToArray();
            string metoda = ctx.Request.HttpMethod;
            Console.WriteLine(metoda + " " + ctx.Request.Url.AbsolutePath);

            if (metoda == "POST" && p.Length == 3 && p[0] == "aktywacja")
            {
                string licencja = (string)Wczytaj(ctx)["licencja"];
                Odpowiedz(ctx, 200, new { ok = false, powod = "Klucz licencyjny '" + licencja + "' nie został przyznany: ten serwer zastępczy nie udziela licencji." });
            }
            else if (metoda == "GET" && p.Length == 3 && p[0] == "aktualizacja")
            {
                var najnowszy = Directory.GetFiles(folder)
                    .Select(f => (plik: Path.GetFileName(f), wersja: int.TryParse(Path.GetFileNameWithoutExtension(f), out int w) ? w : 0))
                    .OrderByDescending(x => x.wersja).FirstOrDefault(x => x.wersja > 0);
                Odpowiedz(ctx, 200, new { najnowszy.wersja, najnowszy.plik });
            }
            else if (metoda == "GET" && p.Length == 4 && p[0] == "aktualizacja" && File.Exists(Path.Combine(folder, Path.GetFileName(p[3]))))
            {
                byte[] pakiet = File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(p[3])));
                ctx.Response.ContentType = "application/octet-stream";
                ctx.Response.OutputStream.Write(pakiet, 0, pakiet.Length);
                ctx.Response.Close();
            }
            else if (metoda == "POST" && p.Length == 2)
            {
                if (!druki.TryGetValue(p[0], out var szkola))
                    druki[p[0]] = szkola = new Dictionary<string, string>();
                var odeslane = new List<object>();
                foreach (JObject l in Wczytaj(ctx)["legitymacje"])
                {
                    string nr = (string)l["nr_legit"], data = (string)l["data_druku"];
                    if (data != null || !szkola.ContainsKey(nr))
                        szkola[nr] = data;
                    odeslane.Add(new { nr_legit = nr, data_druku = szkola[nr] });
                }
                Odpowiedz(ctx, 200, new { legitymacje = odeslane });
            }
            else
                Odpowiedz(ctx, 404, new { blad = "nieznana ścieżka " + ctx.Request.Url.AbsolutePath });
        }

        private static JObject Wczytaj(HttpListenerContext ctx)
        {
            using (var r = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                return JsonConvert.DeserializeObject<JObject>(r.ReadToEnd(), new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
        }

        private static void Odpowiedz(HttpListenerContext ctx, int status, object dane)
        {
            byte[] b = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(dane));
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = "application/json; charset=utf-8";
            ctx.Response.OutputStream.Write(b, 0, b.Length);
            ctx.Response.Close();
        }
    }
}
