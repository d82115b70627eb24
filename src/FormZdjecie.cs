namespace Welvevia { public class FormZdjecie : Form_Base { public string info; public FormZdjecie(string currFilename, string key) {} } }
