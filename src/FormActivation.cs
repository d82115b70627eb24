namespace Welvevia { public class FormActivation : Form_Base { public bool? nowaSzkola; } }
