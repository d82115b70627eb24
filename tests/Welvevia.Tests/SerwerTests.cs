/*
 * Tests the dialogs that talk to a server by launching serwer.exe under mono on a free loopback
 * port with its own temporary package folder. The constructor picks the port, starts the process,
 * waits for its first output line and empties the database; Dispose kills the process and deletes
 * the folder. Code that must read the server address as at program start runs in a fresh
 * application domain through NastepnyStart, which gets the address, folder and exe path via
 * SetData and Dane. Each test queues answers for modal windows before the handler that opens them,
 * then checks with AssertAllAnswered that all were used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace Welvevia.Tests
{
    /// <summary>
    /// The dialogs that talk to the server, against the stand-in (stubs/serwer) started on a free
    /// loopback port. Konfiguracja reads the server address once, at start, from szkola's serwer_url:
    /// so the address is stored there and the part that talks to the server runs in a new
    /// application domain of the test folder, where Konfiguracja is read afresh as at the next start.
    /// </summary>
    public class SerwerTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, passed to serwer.exe as its second argument; tests
        /// put files named after a version number into it, and Dispose deletes it with everything
        /// inside.
        /// </summary>
        private readonly string pakiety = Path.Combine(Path.GetTempPath(), "serwer-pakiety-" + Guid.NewGuid().ToString("N"));
        private readonly Process serwer;
        private readonly string url;
        private readonly string exe;

        public SerwerTests()
        {
            Directory.CreateDirectory(pakiety);
            // Port 0 lets the system choose a free port; the listener is stopped at once so
            // serwer.exe can bind that port itself.
            var wolny = new TcpListener(IPAddress.Loopback, 0);
            wolny.Start();
            int port = ((IPEndPoint)wolny.LocalEndpoint).Port;
            wolny.Stop();
            url = "http://127.0.0.1:" + port;
            // stubs/serwer/bin/<configuration>/serwer.exe, beside tests/Welvevia.Tests/bin/<configuration>/net48
            string bin = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
            // With bin as .../tests/Welvevia.Tests/bin/Debug/net48, TrimEnd makes GetDirectoryName
            // give .../bin/Debug rather than the folder itself, so GetFileName yields Debug. Five
            // levels up is the repository root, and the result is
            // stubs/serwer/bin/Debug/serwer.exe.
            exe = Path.GetFullPath(Path.Combine(bin, "../../../../../stubs/serwer/bin", Path.GetFileName(Path.GetDirectoryName(bin)), "serwer.exe"));
            // The port and the package folder go in as arguments; output is redirected so the
            // constructor can wait for the first line.
            serwer = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port + " \"" + pakiety + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // ReadLine blocks until the process writes its first line, so no test runs before that
            // message appears.
            Assert.StartsWith("serwer zastępczy", serwer.StandardOutput.ReadLine());
            // Every test starts from empty tables, so szkola rows such as serwer_url don't carry
            // over from another test.
            TestApp.ResetDb();
        }

        public void Dispose()
        {
            // The update test kills the process itself, so Kill is only called while it is still
            // running.
            if (!serwer.HasExited)
                serwer.Kill();
            Directory.Delete(pakiety, true);
        }

        // ---- the next start

        public class Start : MarshalByRefObject
        {
            /// <summary>
            /// Runs inside the new domain, because the caller holds a proxy to this
            /// MarshalByRefObject. An exception comes back as its text instead of being thrown, so
            /// the failure crosses the domain boundary as a plain string.
            /// </summary>
            public string Run(CrossAppDomainDelegate body)
            {
                try { body(); return null; }
                catch (Exception e) { return e.ToString(); }
            }
        }

        /// <summary>
        /// Runs <paramref name="body"/> as the program after a restart: in a new application domain,
        /// with the stand-in's address stored in szkola first (unless the test stored it). The address,
        /// the package folder and the stand-in's path are there as Dane("url"), Dane("pakiety") and Dane("serwer.exe").
        /// </summary>
        private void NastepnyStart(CrossAppDomainDelegate body, bool zapiszAdres = true)
        {
            // The row goes in before the domain exists, so Konfiguracja in that domain finds it
            // when it reads szkola. Tests pass false when the address is already stored, either by
            // the dialog or by an earlier NastepnyStart in the same test.
            if (zapiszAdres)
                TestApp.Sql("insert into szkola (name, value) values ('serwer_url', @p0)", url);
            // Same setup information, so the new domain resolves the same assemblies and base
            // directory, while its static state, Konfiguracja's included, starts fresh.
            var domena = AppDomain.CreateDomain("następny start", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domena.SetData("url", url);
                domena.SetData("pakiety", pakiety);
                domena.SetData("serwer.exe", exe);
                // The body lambdas capture no locals of the test; they read url, package folder
                // and exe path through Dane instead.
                var start = (Start)domena.CreateInstanceAndUnwrap(typeof(Start).Assembly.FullName, typeof(Start).FullName);
                string blad = start.Run(body);
                // Null means the body finished; otherwise the exception text becomes the assertion
                // message.
                Assert.True(blad == null, blad);
            }
            finally
            {
                // Unloading in finally drops the domain's static state even after a failure, so
                // the next NastepnyStart reads its configuration again.
                AppDomain.Unload(domena);
            }
        }

        /// <summary>
        /// Gives null outside a domain made by NastepnyStart, where these names were never set.
        /// </summary>
        private static string Dane(string nazwa) => (string)AppDomain.CurrentDomain.GetData(nazwa);

        // ---- the jobs

        [Fact]
        public void FirstStartOpensActivationWhichTheServerRefusesLeavingSzkolaUnchanged()
        {
            // With only serwer_url in szkola, loading the form opens activation. The answers are
            // used in order: OK with no key brings the first message, then a typed key brings the
            // server's refusal.
            NastepnyStart(() =>
            {
                var seen = new List<string>();
                TestApp.Answer<FormActivation>(f => TestApp.Click(TestApp.Get<Control>(f, "okButton")));                  // no key yet
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                TestApp.Answer<FormActivation>(f =>
                {
                    TestApp.Get<TextBox>(f, "kluczTextBox").Text = "ABCD-1234";
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                using (var form = new Form_Main())
                {
                    form.Show();                                                                // FormMain_Load
                    Application.DoEvents();
                }
                TestApp.AssertAllAnswered();
                Assert.Equal(new[] { "Wpisz klucz licencyjny.", "Serwer odmówił aktywacji: Klucz licencyjny 'ABCD-1234' nie został przyznany: ten serwer zastępczy nie udziela licencji." }, seen);
                // group_concat over all names gives only serwer_url, so the refused activation
                // wrote nothing to szkola.
                Assert.Equal(new[] { "serwer_url" }, new[] { (string)TestApp.Sql("select group_concat(name) from szkola") });
            });
        }

        [Fact]
        public void ServerAddressIsStoredAndUsedAtNextStart()
        {
            // The form is only constructed, never loaded, so the menu handler is called directly
            // by reflection without going through the licence gate.
            using (var form = new Form_Main())
            {
                TestApp.Answer<FormSerwer>(f =>
                {
                    TestApp.Get<TextBox>(f, "adresTextBox").Text = url;
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.Click(form, "adresSerweraToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();
            }
            Assert.Equal(url, TestApp.Sql("select value from szkola where name = 'serwer_url'"));
            // With no numbers given, the route ends in /-1/-1. The address here comes only from
            // what the dialog stored.
            NastepnyStart(() => Assert.Equal(Dane("url") + "/aktualizacja/-1/-1", Konfiguracja.GetServerUrl(UrlType.Aktualizacja)), zapiszAdres: false);
        }

        [Fact]
        public void UpdateIsShownDownloadedAndStartedAndAnErrorWithTheServerDown()
        {
            NastepnyStart(() =>
            {
                // the package: a program that starts and ends (the stand-in, which without arguments only tells its use)
                string plik = (Konfiguracja.wersjaInt + 1) + ".exe";
                // A file one version above the program's makes the server offer an update. It is a
                // copy of serwer.exe so the downloaded bytes can be compared with it.
                File.Copy(Dane("serwer.exe"), Path.Combine(Dane("pakiety"), plik));
                string wersje = null;
                TestApp.Answer<FormAktualizuj>(f =>
                {
                    wersje = TestApp.Get<Label>(f, "wersjeLabel").Text;
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                using (var f = new FormAktualizuj())
                    Assert.Equal(DialogResult.OK, f.ShowDialog());
                TestApp.AssertAllAnswered();
                Assert.Contains("Wersja na serwerze: " + (Konfiguracja.wersjaInt + 1), wersje);
                // The download lands in the base directory under the package's name and is deleted
                // after the comparison.
                string pobrany = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plik);
                Assert.Equal(File.ReadAllBytes(Dane("serwer.exe")), File.ReadAllBytes(pobrany));
                File.Delete(pobrany);
            });

            // After Kill and WaitForExit nothing listens on the port. In the second domain
            // GetUpdateInfo returns false, and closing with cancel gives Abort.
            serwer.Kill();
            serwer.WaitForExit();
            NastepnyStart(() =>
            {
                Assert.False(new FormAktualizuj().GetUpdateInfo());
                TestApp.Answer<FormAktualizuj>(f => TestApp.Click(TestApp.Get<Control>(f, "anulujButton")));
                using (var f = new FormAktualizuj())
                    Assert.Equal(DialogResult.Abort, f.ShowDialog());
                TestApp.AssertAllAnswered();
            }, zapiszAdres: false);
        }

        [Fact]
        public void DirectorNameIsStoredAndTheProgramRestarts()
        {
            var seen = new List<string>();
            // OpenMain prepares the form as after the licence gate, so the menu handler can run
            // directly.
            using (var form = TestApp.OpenMain())
            {
                // a blank name is refused and the dialog stays open
                TestApp.Answer<FormDyrektor>(f =>
                {
                    TestApp.Get<TextBox>(f, "dyrektorTextBox").Text = "  ";
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.AnswerMessageBox(DialogResult.OK, seen);
                TestApp.Answer<FormDyrektor>(f =>
                {
                    // Runs when the dialog reopens after the message box, and checks that no empty
                    // value was written for dyrektor.
                    Assert.NotEqual("", TestApp.Sql("select value from szkola where name = 'dyrektor'"));
                    TestApp.Get<TextBox>(f, "dyrektorTextBox").Text = "Anna Nowak";
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                // the program restarts after the change; under the test host that is refused
                Assert.Throws<NotSupportedException>(() => TestApp.Click(form, "nazwiskoDyrektoraToolStripMenuItem_Click"));
                TestApp.AssertAllAnswered();
            }
            Assert.Equal("Anna Nowak", TestApp.Sql("select value from szkola where name = 'dyrektor'"));
            // The only message seen is the refusal of the blank name.
            Assert.Contains("Dyrektora", Assert.Single(seen));
        }

        [Fact]
        public void NewBaseIsAddedAndChosenForTheNextStart()
        {
            // in a new domain, so that only the registry's own settings and this one are written back
            NastepnyStart(() =>
            {
                // The current registry value is kept so that the end of the test can restore it,
                // or delete it if it was null.
                string dotad = Konfiguracja.getString("multilicencja: baza startowa");
                using (var form = TestApp.OpenMain())
                {
                    TestApp.Answer<FormZmianaBazy>(f =>
                    {
                        TestApp.Get<TextBox>(f, "nazwaTextBox").Text = "Druga szkoła";
                        TestApp.Click(TestApp.Get<Control>(f, "dodajButton"));
                        TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                    });
                    Assert.Throws<NotSupportedException>(() => TestApp.Click(form, "zmieńBazęDanychToolStripMenuItem_Click"));
                    TestApp.AssertAllAnswered();
                }
                // The new base's file name is read from bazy. The file must pass VerifyDB even
                // though empty, and is then deleted.
                string plik = (string)TestApp.Sql("select plik from bazy where nazwa = 'Druga szkoła'");
                Assert.True(Konfiguracja.VerifyDB("Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plik), allowEmptyDB: true));
                File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, plik));
                using (var klucz = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\JALTEDEX\Welvevia", true))
                {
                    Assert.Equal("Druga szkoła", klucz.GetValue("multilicencja: baza startowa"));
                    if (dotad == null) klucz.DeleteValue("multilicencja: baza startowa");
                    else klucz.SetValue("multilicencja: baza startowa", dotad);
                }
            }, zapiszAdres: false);
        }

        [Fact]
        public void SynchronisationSendsCardsOutForPrintingAndStoresTheirPrintDates()
        {
            NastepnyStart(() =>
            {
                // Two cards for one person, both linked to outsourcing id 1, with no print dates
                // yet.
                long osoba = TestApp.AddOsoba("Jan", "Kowalski");
                TestApp.Sql("insert into outsourcing default values");
                TestApp.Sql("insert into legitymacje (nr_legit, osoba_id, outsourcing_id) values ('1/2025', @p0, 1), ('2/2025', @p0, 1)", osoba);
                // the print centre, another client of the school, has printed one of them
                FormSerwer.Zapytaj(Konfiguracja.GetServerUrl(UrlType.WymianaDanych, -1, 9), new { legitymacje = new[] { new { nr_legit = "1/2025", data_druku = "2025-09-01T10:00:00" } } });
                string raport = null;
                TestApp.Answer<FormSynchronizuj>(f =>
                {
                    // OK runs the synchronisation, the report is read while the dialog is open,
                    // and cancel closes it.
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                    raport = TestApp.Get<TextBox>(f, "raportTextBox").Text;
                    TestApp.Click(TestApp.Get<Control>(f, "anulujButton"));
                });
                using (var form = TestApp.OpenMain())
                    TestApp.Click(form, "synchronizujZSerweremToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();
                // Both cards go out and both come back, but only one carries a print date, giving
                // 2, 2 and 1.
                Assert.Equal(string.Join(Environment.NewLine, "Wysłano legitymacji: 2", "Odebrano z serwera: 2", "Zapisano nowych dat druku: 1"), raport);
                Assert.Equal(1, TestApp.Count("legitymacje", "nr_legit = '1/2025' and date(data_druku) = '2025-09-01'"));
                Assert.Equal(1, TestApp.Count("legitymacje", "data_druku is null"));
            });
        }

        [Fact]
        public void ContactShowsLicenseeVersionAndServerAddress()
        {
            string kontakt = null;
            using (var form = new Form_Main())
            {
                TestApp.Answer<FormKontakt>(f =>
                {
                    kontakt = TestApp.Get<Label>(f, "kontaktLabel").Text;
                    TestApp.Click(TestApp.Get<Control>(f, "okButton"));
                });
                TestApp.Click(form, "kontaktToolStripMenuItem_Click");
                TestApp.AssertAllAnswered();
            }
            // Version and address must appear as one run of text joined by a bare \n.
            Assert.Contains("Wersja programu: " + Konfiguracja.wersja + "\nAdres serwera: " + Konfiguracja.ServerUrl, kontakt);
        }

        // ---- what the jobs rest on

        [Fact]
        public void ServerUrlsFollowTheRoutes()
        {
            string s = Konfiguracja.ServerUrl;
            // AktywacjaInit ignores the given 5, 7 and uses 0/0. The exchange route has no prefix,
            // and the other two routes put the numbers after their prefix.
            Assert.Equal(s + "/aktywacja/0/0", Konfiguracja.GetServerUrl(UrlType.AktywacjaInit, 5, 7));
            Assert.Equal(s + "/aktywacja/5/7", Konfiguracja.GetServerUrl(UrlType.AktywacjaKlienta, 5, 7));
            Assert.Equal(s + "/5/7", Konfiguracja.GetServerUrl(UrlType.WymianaDanych, 5, 7));
            Assert.Equal(s + "/aktualizacja/5/7", Konfiguracja.GetServerUrl(UrlType.Aktualizacja, 5, 7));
        }

        [Fact]
        public void UpdateIsOfferedOnlyForANewerVersion()
        {
            NastepnyStart(() =>
            {
                // Empty files are enough here: a package named after the current version is not
                // offered, while one named a version higher is.
                File.WriteAllText(Path.Combine(Dane("pakiety"), Konfiguracja.wersjaInt + ".exe"), "");
                Assert.False(new FormAktualizuj().GetUpdateInfo());
                File.WriteAllText(Path.Combine(Dane("pakiety"), (Konfiguracja.wersjaInt + 1) + ".exe"), "");
                Assert.True(new FormAktualizuj().GetUpdateInfo());
            });
        }
    }
}
