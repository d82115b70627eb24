namespace Welvevia { public class FormSerwer : Form_Base { } }
