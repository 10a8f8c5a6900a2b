/*
 * Holds one field of the advanced search as read from XML: label, translation tags, column names,
 * validation settings, comparator, length limit and field type. Strings start empty, while
 * TipoCampo and ProvedorValidacao stay null unless the XML sets them.
 */
using Alnolor.MGV7.Formularios.Controles.Enums;
using Alnolor.MGV7.Formularios.Controles.ProvedoresValidacao;

namespace Alnolor.MGV7.Formularios.Controles.VOs
{
	/// <summary>
	/// Value Object da propriedade do controle Pesquisa Avançada.
	/// </summary>
	public class CampoVO
	{
		private string FDescricao = string.Empty;
		private int FTag;
		private int FTagErro;
		private string FNomeCampo = string.Empty;
		private string FNomeCampoValor = string.Empty;
		/// <summary>
		/// Enum-typed fields keep the enum's zero value when the XML omits their element.
		/// </summary>
		private PresetProvedorValidacaoEnum FPreset;
		private string FExpressaoRegular = string.Empty;
		private AbstractProvedorValidacao FProvedorDeValiacao;
		private ComparadoresEnum FComparador;
		private int FTamanhoMaximo;
		private TipoCampoVO FTipoCampo;
		public PesquisaMostraEnum FPesquisaMostra;

		public string Descricao
		{
			get { return FDescricao; }
			set { FDescricao = value; }
		}

		public int Tag
		{
			get { return FTag; }
			set { FTag = value; }
		}

		public int TagErro
		{
			get { return FTagErro; }
			set { FTagErro = value; }
		}

		public string NomeCampo
		{
			get { return FNomeCampo; }
			set { FNomeCampo = value; }
		}

		/// <summary>
		/// Falls back to NomeCampo when unset, empty or null; e.g. NomeCampo "ID" with no
		/// nomeCampoValor element yields "ID".
		/// </summary>
		public string NomeCampoValor
		{
			get
			{
				if (string.IsNullOrEmpty(FNomeCampoValor))
				{
					return NomeCampo;
				}

				return FNomeCampoValor;
			}
			set { FNomeCampoValor = value; }
		}

		public PresetProvedorValidacaoEnum Preset
		{
			get { return FPreset; }
			set { FPreset = value; }
		}

		public string ExpressaoRegular
		{
			get { return FExpressaoRegular; }
			set { FExpressaoRegular = value; }
		}

		public AbstractProvedorValidacao ProvedorValidacao
		{
			get { return FProvedorDeValiacao; }
			set { FProvedorDeValiacao = value; }
		}


		public ComparadoresEnum Comparador
		{
			get { return FComparador; }
			set { FComparador = value; }
		}

		public int TamanhoMaximo
		{
			get { return FTamanhoMaximo; }
			set { FTamanhoMaximo = value; }
		}

		/// <summary>
		/// Filled by DefineTipoCampo; null when no tipoDeCampo element is present.
		/// </summary>
		public TipoCampoVO TipoCampo
		{
			get { return FTipoCampo; }
			set { FTipoCampo = value; }
		}

		public PesquisaMostraEnum PesquisaMostra
		{
			get { return FPesquisaMostra; }
			set { FPesquisaMostra = value; }
		}

		public PermiteTeclasAtalhoEnum PermiteTeclasAtalho { get; set; }

		public PermiteCampoObrigatorioEnum PermiteCampoObrigatorio { get; set; }

		/// <summary>
		/// Returns the label, so list controls holding CampoVO objects display the description.
		/// </summary>
		public override string ToString()
		{
			return FDescricao;
		}
	}
}
