using ICSharpCode.SharpZipLib.Core;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;

namespace Welvevia
{
    // archiwa zip z hasłem: baza wzorcowa oraz kopie bezpieczeństwa (SharpZipLib)
    internal static class zipfile
    {
        // archiwum z bazą wzorcową, zawsze w katalogu programu
        public static string ExemplaryDB => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "wzorcowa.zip");

        // rozpakowuje wszystkie pliki archiwum do destDir; zwraca liczbę zapisanych plików lub -1 przy błędzie
        public static int ExtractZipContent(string zipFile, string password, string destDir)
        {
            return Extract(zipFile, password, destDir, null);
        }

        // rozpakowuje bazę (plik *.db) z archiwum do destDir pod nazwą outName; zwraca liczbę zapisanych plików lub -1
        public static int ExtractZipContent(string zipFile, string password, string destDir, string outName)
        {
            return Extract(zipFile, password, destDir, outName);
        }

        private static int Extract(string zipFile, string password, string destDir, string outName)
        {
            try
            {
                using (var zf = new ZipFile(zipFile))
                {
                    zf.Password = password;
                    // złe hasło lub uszkodzone archiwum: nic nie zostaje zapisane
                    if (!zf.TestArchive(true))
                        return -1;
                    int ile = 0;
                    byte[] buffer = new byte[4096];
                    foreach (ZipEntry entry in zf)
                    {
                        if (!entry.IsFile)
                            continue;
                        string name = Path.GetFileName(entry.Name);
                        if (outName != null)
                        {
                            if (!name.EndsWith(".db", StringComparison.OrdinalIgnoreCase))
                                continue;
                            name = outName;
                        }
                        using (Stream input = zf.GetInputStream(entry))
                        using (FileStream output = File.Create(Path.Combine(destDir, name)))
                        {
                            StreamUtils.Copy(input, output, buffer);
                        }
                        ile++;
                        if (outName != null)
                            break;
                    }
                    return ile;
                }
            }
            catch (Exception)
            {
                return -1;
            }
        }

        // pakuje pliki katalogu dir do zipFile z hasłem; poziom kompresji 0-9 (0: bez kompresji)
        // zwraca liczbę spakowanych plików lub -1 przy błędzie
        public static int compressDirectoryWithPassword(string dir, string zipFile, string password, int poziomKompresji)
        {
            try
            {
                int ile = 0;
                byte[] buffer = new byte[4096];
                using (var zos = new ZipOutputStream(File.Create(zipFile)))
                {
                    zos.SetLevel(poziomKompresji);
                    zos.Password = password;
                    foreach (string file in Directory.GetFiles(dir))
                    {
                        var entry = new ZipEntry(Path.GetFileName(file)) { DateTime = File.GetLastWriteTime(file) };
                        zos.PutNextEntry(entry);
                        using (FileStream input = File.OpenRead(file))
                        {
                            StreamUtils.Copy(input, zos, buffer);
                        }
                        zos.CloseEntry();
                        ile++;
                    }
                }
                return ile;
            }
            catch (Exception)
            {
                return -1;
            }
        }
    }
}
