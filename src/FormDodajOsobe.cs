using System;
namespace Welvevia { public class FormDodajOsobe : Form_Base {
 public string imie, nazwisko, pesel, blankiet, data_urodz_Str; public DateTime data_urodz;
 public FormDodajOsobe() {}
 public FormDodajOsobe(bool archiwalna, string imie, string nazwisko, string pesel, string rodzaj, DateTime data_urodz) {}
} }
