namespace Welvevia { internal static class zipfile {
 public static string ExemplaryDB = "x";
 public static int ExtractZipContent(string a, string b, string c) { return -1; }
 public static int ExtractZipContent(string a, string b, string c, string d) { return -1; }
 public static int compressDirectoryWithPassword(string a, string b, string c, int x) { return -1; }
} }
