using System;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
	/// <summary>
	/// Representa as informações do Operador
	/// </summary>
	[Serializable]
	public class OperadorTO : AbstractTO
	{
		public OperadorTO()
		{
		}

		/// <summary>
		/// Nome do Operador
		/// </summary>
		public string Nome { get; set; }

		/// <summary>
		/// Senha is a plain string that travels with this carrier.
		/// </summary>
		public string Operador { get; set; }

		public string Senha { get; set; }

		/// <summary>
		/// Tipo de Usuário
		/// </summary>
		public int TipoUsuario { get; set; }

		/// <summary>
		/// TempoLogoff, Logoff and Bloqueado have no checks in this class; callers apply any rules.
		/// </summary>
		public int TempoLogoff { get; set; }

		/// <summary>
		/// O estado do Operador
		/// </summary>
		public EnumEstadoOperador Estado { get; set; }

		/// <summary>
		///  Id da balança do operador.
		/// </summary>
		public int Balanca { get; set; }

		public bool Logoff { get; set; }

		public bool Bloqueado { get; set; }

		/// <summary>
		/// Defaults to DateTime.MinValue when not set.
		/// </summary>
		public DateTime Data { get; set; }

		public string CodBarras { get; set; }

		/// <summary>
		/// Propriedade que indica a Descrição que será mostrada em uma combobox.
		/// </summary>
		public override string DescricaoTO => this.Nome;
	}
}
