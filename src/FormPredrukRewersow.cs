namespace Welvevia { public class FormPredrukRewersow : Form_Base { public FormPredrukRewersow() {} public FormPredrukRewersow(bool x) {} } }
