namespace Welvevia { public class FormAktualizuj : Form_Base { public bool GetUpdateInfo() { return false; } } }
