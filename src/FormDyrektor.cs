namespace Welvevia { public class FormDyrektor : Form_Base { public FormDyrektor(bool? nowaSzkola) {} } }
