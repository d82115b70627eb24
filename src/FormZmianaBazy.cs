namespace Welvevia { public class FormZmianaBazy : Form_Base { } }
