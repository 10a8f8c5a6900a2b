/*
 * Result of reading an advanced-search XML: the root alias, the fields in document order and the
 * queries keyed by alias. Both collections start empty rather than null.
 */
using System.Collections.Generic;

namespace Alnolor.MGV7.Formularios.Controles.VOs
{
	public class PesquisaAvancadaVO
	{
		private string FApelidoConsulta;
		private IList<CampoVO> FListaCampos = new List<CampoVO>();
		private IDictionary<string, ConsultaVO> FDicionarioConsultas = new Dictionary<string, ConsultaVO>();

		public string ApelidoConsulta
		{
			get { return FApelidoConsulta; }
			set { FApelidoConsulta = value; }
		}

		public IList<CampoVO> ListaCampos
		{
			get { return FListaCampos; }
			set { FListaCampos = value; }
		}

		public IDictionary<string, ConsultaVO> DicionarioConsultas
		{
			get { return FDicionarioConsultas; }
			set { FDicionarioConsultas = value; }
		}
	}
}
