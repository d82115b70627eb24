namespace Welvevia { public class FormKontakt : Form_Base { } }
