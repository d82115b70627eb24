namespace Welvevia { public class FormSetupDrukarki : Form_Base { } }
