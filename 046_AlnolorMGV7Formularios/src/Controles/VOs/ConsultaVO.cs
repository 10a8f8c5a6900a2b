/*
 * Pairs a query alias with its query text; the reader stores these in
 * PesquisaAvancadaVO.DicionarioConsultas keyed by the alias.
 */
using System;

namespace Alnolor.MGV7.Formularios.Controles.VOs
{
	/// <summary>
	/// VO de Consulta
	/// </summary>
	[Serializable]
	public class ConsultaVO
	{
		private string FApelidoConsulta;
		private string FConsulta;

		public string ApelidoConsulta
		{
			get { return FApelidoConsulta; }
			set { FApelidoConsulta = value; }
		}

		/// <summary>
		/// Consulta.
		/// </summary>
		public string Consulta
		{
			get { return FConsulta; }
			set { FConsulta = value; }
		}
	}
}
