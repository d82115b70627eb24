namespace Welvevia { public class FormSynchronizuj : Form_Base { } }
