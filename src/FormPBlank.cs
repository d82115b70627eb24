using System.Collections.Generic;
namespace Welvevia { public class FormPBlank : Form_Base { public string typBlankietu, nazwaProd, partia; public List<string> numerySer; } }
