/*
 * Describes one business object a plugin asks for: the instance once obtained, its constructor
 * arguments, and the methods and properties it needs.
 */
using System.Collections.Generic;

namespace TelroMex.MEF.PluginTO
{
	public class InstanciasNegocioTO
	{
		public object InstanciaNegocio { get; set; }
		public object[] ParametrosConstrutor { get; set; } = new object[0];
		public List<string> MetodosDesejados { get; set; } = new List<string>();
		public List<string> PropriedadesDesejadas { get; set; } = new List<string>();
	}
}
