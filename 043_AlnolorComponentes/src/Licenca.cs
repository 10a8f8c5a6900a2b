/*
 * A plain value type holding one license record: license count, software name, license code, usage
 * count, an expiry kept as text and a byte array. Each is exposed through a read/write property.
 */
namespace Alnolor.Componentes
{
	public struct Licenca
	{
		private int quantidadeLicencas;

		private string nomeSoftware;

		private string codigoLicenca;

		private int quantidadeUtilizacoes;

		private string dataValidade;

		/// <summary>
		/// Because this is a struct, copies share this array reference, so changing its contents
		/// through one copy shows in the others.
		/// </summary>
		private byte[] funcionalidades;

		public int numLicencas
		{
			get
			{
				return quantidadeLicencas;
			}
			set
			{
				quantidadeLicencas = value;
			}
		}

		public string software
		{
			get
			{
				return nomeSoftware;
			}
			set
			{
				nomeSoftware = value;
			}
		}

		public string codigo
		{
			get
			{
				return codigoLicenca;
			}
			set
			{
				codigoLicenca = value;
			}
		}

		public int numUtilizacoes
		{
			get
			{
				return quantidadeUtilizacoes;
			}
			set
			{
				quantidadeUtilizacoes = value;
			}
		}

		public string validade
		{
			get
			{
				return dataValidade;
			}
			set
			{
				dataValidade = value;
			}
		}

		public byte[] Funcionalidades
		{
			get
			{
				return funcionalidades;
			}
			set
			{
				funcionalidades = value;
			}
		}
	}
}
