/*
 * Holds one item's prices, codes, flags and descriptions for transfer, using both the binary
 * serializer ([Serializable] with [NonSerialized] fields) and the data contract serializer
 * ([DataMember] properties). Links to departments, suppliers, tares, scales and disabled scales
 * are kept as typed lists. Those lists are also exposed as comma-joined code strings and as
 * integer code sequences, and the sequence setters rebuild list entries from the inherited Codigo.
 * The sale type is stored both as an enum and as an int, and the two are resynchronized after
 * deserialization. Descriptions are split on the "$#$" token into space-joined or fixed-width
 * text, and copies are shallow.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Utils;

#endregion

namespace Alnolor.MGV7.Comuns.TOs
{
	[Serializable]
	[DataContract]
	public class ItemTO : AbstractTO, ICloneable
	{
		/// <summary>
		/// The binary serializer skips this field, so FTipoVendaInt holds the persisted copy and
		/// AoDesserializar restores the enum from it.
		/// </summary>
		[NonSerialized]
		private TipoVendaEnum FTipoVenda;
		private decimal FPreco = 0.0m;
		[NonSerialized]
		private string FPrecoStr;
		private decimal FPrecoPromocional = 0.0m;
		[NonSerialized]
		private string FPrecoPromocionalStr;
		private decimal FPreco3 = 0.0m;
		[NonSerialized]
		private string FPreco3Str;
		private int FCodDepartamento;
		[NonSerialized]
		private int FCodDepartamentoAntigo;
		/// <summary>
		/// The default "Item" applies only to constructed instances. The field is excluded from
		/// both serializers, and deserialization runs no field initializers, so a deserialized item
		/// starts with a null description.
		/// </summary>
		[NonSerialized]
		private string FDescricao = "Item";
		[NonSerialized]
		private bool FAtivaValidadeBalanca;
		private bool FSolicitaFornecedorNaBalanca;
		private int FDiasValidade;
		private int? FCodInfoExtra;
		private int? FCodImagem;
		private bool FAtivaImprDataEmbalagem;
		private bool FAtivaImprDataValidade;
		private int? FCodTara;
		private decimal FTara;
		private string FLote = string.Empty;
		private int? FCodFornecedor;
		private string FCodEAN = string.Empty;
		private string FIndicadorUso = string.Empty;
		[NonSerialized]
		private int? FCodSom;
		private int? FCodFracionador;
		private int? FCodConservacao;
		private int? FCodGlaciamento;
		private int? FCodCampoExtra1;
		private int? FCodCampoExtra2;
		private int? FCodCampoExtra3;
		private int? FCodCampoExtra4;
		private int? FCodInfoNutricional;
		[NonSerialized]
		private string FCodEspecial = string.Empty;
		private bool FUtilizaInfoExtra;
		private bool FUtilizaImagem;
		private bool FUtilizaTara;
		private bool FUtilizaFornecedor;
		private bool FUtilizaSom;
		private bool FUtilizaFracionador;
		private bool FUtilizaConservacao;
		private bool FUtilizaGlaciamento;
		private bool FUtilizaCampoExtra1;
		private bool FUtilizaCampoExtra2;
		private bool FUtilizaInfoNutricional;
		/// <summary>
		/// Set to the construction time. The data contract ignores it, but binary serialization
		/// still carries this field.
		/// </summary>
		private DateTime FData = DateTime.Now;
		[NonSerialized]
		[IgnoraAtributoExportacao]
		private List<DeptosItemTO> FListaDeptosAssociados;
		[NonSerialized]
		[IgnoraAtributoExportacao]
		private List<FornecedorItemTO> FListaFornecedoressAssociados;
		[NonSerialized]
		[IgnoraAtributoExportacao]
		private List<TaraItemTO> FListaTarassAssociadas;
		[NonSerialized]
		[IgnoraAtributoExportacao]
		private List<BalancaItemDesativadoTO> FListaBalancaItemDesativado;
		[NonSerialized]
		private ImpressaoBalancasEnum FOpcaoImpressaoCabecalho;
		[NonSerialized]
		private ImpressaoBalancasEnum FOpcaoImpressaoRodape;
		[NonSerialized]
		private int FCodImagemCabecalho;
		[NonSerialized]
		private int FCodImagemRodape;
		[NonSerialized]
		private int FCodEtiqueta;
		[NonSerialized]
		private int FValorTara;
		[NonSerialized]
		private string FDescricaoDepartamento;
		[NonSerialized]
		private string FDescricaoExtra = string.Empty;
		[NonSerialized]
		private string FInformacaoExtraDescricao = string.Empty;
		private int? FCodMidia;
		[NonSerialized]
		private bool FUtilizaCampoExtra3;
		private bool FUtilizaCampoExtra4;
		[NonSerialized]
		private bool FUtilizaMidia;
		private int FTipoVendaInt;

		/// <summary>
		/// Starts true only for new instances. It is excluded from binary serialization and the
		/// property is ignored by the data contract, so a deserialized item reads false until
		/// something sets it.
		/// </summary>
		[NonSerialized]
		private bool FAtivo = true;
		/// <summary>
		/// These fields cache the integer code sequences used by the data contract. The getters
		/// refresh them from the typed lists, and the setters store the value they receive before
		/// expanding it into list entries.
		/// </summary>
		[IgnoraAtributoExportacaoAttribute]
		private IEnumerable<int> _listaDeDepartamentosAssociados;
		[IgnoraAtributoExportacaoAttribute]
		private IEnumerable<int> _listaDeFornecedoresAssociados;
		[IgnoraAtributoExportacaoAttribute]
		private IEnumerable<int> _listaDeTarasAssociadas;
		[IgnoraAtributoExportacaoAttribute]
		private List<ItemBalancaTO> FListaBalancasAssociadas;
		[IgnoraAtributoExportacaoAttribute]
		private IEnumerable<int> _listaDeBalancaAssociadas;
		[IgnoraAtributoExportacaoAttribute]
		private IEnumerable<int> _listaDeBalancaItemDesativado;
		private bool _solicitaTaraOpereracao;

		private bool _itemIndustrializado;


		/// <summary>
		/// Mirrors the string Codigo as an int. The getter returns 0 when Codigo isn't numeric,
		/// because TryParse writes 0 on failure.
		/// </summary>
		public int CodigoInt
		{
			get
			{
				int retorno;
				int.TryParse(Codigo, out retorno);
				return retorno;
			}
			set
			{
				// Codigo is cleared first, so any value of 0 or less leaves it empty: 42 gives
				// "42", while 0 or -5 gives "".
				Codigo = String.Empty;
				if (value > 0)
				{
					Codigo = value.ToString();
				}
			}
		}

		[IgnoreDataMember]
		public TipoVendaEnum TipoVenda
		{
			get { return FTipoVenda; }
			// Keeps FTipoVendaInt in step, because only the int form is serialized.
			set
			{
				FTipoVenda = value;
				FTipoVendaInt = (int)value;
			}
		}

		[DataMember]
		public decimal Preco
		{
			get { return FPreco; }
			set { FPreco = value; }
		}

		[IgnoreDataMember]
		public string PrecoStr
		{
			get { return FPrecoStr; }
			set { FPrecoStr = value; }
		}

		[DataMember]
		public decimal PrecoPromocional
		{
			get { return FPrecoPromocional; }
			set { FPrecoPromocional = value; }
		}

		[IgnoreDataMember]
		public string PrecoPromocionalStr
		{
			get { return FPrecoPromocionalStr; }
			set { FPrecoPromocionalStr = value; }
		}

		[DataMember]
		public decimal Preco3
		{
			get { return FPreco3; }
			set { FPreco3 = value; }
		}

		[IgnoreDataMember]
		public string Preco3Str
		{
			get { return FPreco3Str; }
			set { FPreco3Str = value; }
		}

		[DataMember]
		public int CodDepartamento
		{
			get { return FCodDepartamento; }
			set { FCodDepartamento = value; }
		}

		[IgnoreDataMember]
		public int CodDepartamentoAntigo
		{
			get { return FCodDepartamentoAntigo; }
			set { FCodDepartamentoAntigo = value; }
		}

		[IgnoreDataMember]
		public string Descricao
		{
			get { return FDescricao; }
			set { FDescricao = value; }
		}

		[IgnoreDataMember]
		public bool AtivaValidadeBalanca
		{
			get { return FAtivaValidadeBalanca; }
			set { FAtivaValidadeBalanca = value; }
		}

		[DataMember]
		public bool SolicitaFornecedorNaBalanca
		{
			get { return FSolicitaFornecedorNaBalanca; }
			set { FSolicitaFornecedorNaBalanca = value; }
		}

		[DataMember]
		public int DiasValidade
		{
			get { return FDiasValidade; }
			set { FDiasValidade = value; }
		}

		[DataMember]
		public int? CodInfoExtra
		{
			get { return FCodInfoExtra; }
			set { FCodInfoExtra = value; }
		}

		[DataMember]
		public int? CodImagem
		{
			get { return FCodImagem; }
			set { FCodImagem = value; }
		}

		[DataMember]
		public bool AtivaImprDataEmbalagem
		{
			get { return FAtivaImprDataEmbalagem; }
			set { FAtivaImprDataEmbalagem = value; }
		}

		[DataMember]
		public bool AtivaImprDataValidade
		{
			get { return FAtivaImprDataValidade; }
			set { FAtivaImprDataValidade = value; }
		}

		[DataMember]
		public int? CodTara
		{
			get { return FCodTara; }
			set { FCodTara = value; }
		}

		[IgnoreDataMember]
		public decimal Tara
		{
			get { return FTara; }
			set { FTara = value; }
		}

		[DataMember]
		public string Lote
		{
			get { return FLote; }
			set { FLote = value; }
		}

		[DataMember]
		public int? CodFornecedor
		{
			get { return FCodFornecedor; }
			set { FCodFornecedor = value; }
		}

		[DataMember]
		public string CodEAN
		{
			get { return FCodEAN; }
			set { FCodEAN = value; }
		}

		[DataMember]
		public string IndicadorUso
		{
			get { return FIndicadorUso; }
			set { FIndicadorUso = value; }
		}

		[IgnoreDataMember]
		public int? CodSom
		{
			get { return FCodSom; }
			set { FCodSom = value; }
		}

		[DataMember]
		public int? CodFracionador
		{
			get { return FCodFracionador; }
			set { FCodFracionador = value; }
		}

		[DataMember]
		public int? CodConservacao
		{
			get { return FCodConservacao; }
			set { FCodConservacao = value; }
		}

		[DataMember]
		public int? CodGlaciamento
		{
			get { return FCodGlaciamento; }
			set { FCodGlaciamento = value; }
		}

		[DataMember]
		public int? CodCampoExtra1
		{
			get { return FCodCampoExtra1; }
			set { FCodCampoExtra1 = value; }
		}

		[DataMember]
		public int? CodCampoExtra2
		{
			get { return FCodCampoExtra2; }
			set { FCodCampoExtra2 = value; }
		}

		[DataMember]
		public int? CodCampoExtra3
		{
			get { return FCodCampoExtra3; }
			set { FCodCampoExtra3 = value; }
		}

		[DataMember]
		public int? CodCampoExtra4
		{
			get { return FCodCampoExtra4; }
			set { FCodCampoExtra4 = value; }
		}

		[DataMember]
		public int? CodInfoNutricional
		{
			get { return FCodInfoNutricional; }
			set { FCodInfoNutricional = value; }
		}

		[IgnoreDataMember]
		public string CodEspecial
		{
			get { return FCodEspecial; }
			set { FCodEspecial = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaInfoExtra
		{
			get { return FUtilizaInfoExtra; }
			set { FUtilizaInfoExtra = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaImagem
		{
			get { return FUtilizaImagem; }
			set { FUtilizaImagem = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaTara
		{
			get { return FUtilizaTara; }
			set { FUtilizaTara = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaFornecedor
		{
			get { return FUtilizaFornecedor; }
			set { FUtilizaFornecedor = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaSom
		{
			get { return FUtilizaSom; }
			set { FUtilizaSom = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaFracionador
		{
			get { return FUtilizaFracionador; }
			set { FUtilizaFracionador = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaConservacao
		{
			get { return FUtilizaConservacao; }
			set { FUtilizaConservacao = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaGlaciamento
		{
			get { return FUtilizaGlaciamento; }
			set { FUtilizaGlaciamento = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaCampoExtra1
		{
			get { return FUtilizaCampoExtra1; }
			set { FUtilizaCampoExtra1 = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaCampoExtra2
		{
			get { return FUtilizaCampoExtra2; }
			set { FUtilizaCampoExtra2 = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaInfoNutricional
		{
			get { return FUtilizaInfoNutricional; }
			set { FUtilizaInfoNutricional = value; }
		}

		[IgnoreDataMember]
		public DateTime Data
		{
			get { return FData; }
			set { FData = value; }
		}

		/// <summary>
		/// Comma-joined department codes, for example "3,7", or an empty string when the list is
		/// null or empty. It has no DataMember attribute, so the data contract omits it.
		/// </summary>
		public string DeptosAssociados
		{
			get
			{
				if ((FListaDeptosAssociados != null) && (FListaDeptosAssociados.Count > 0))
				{
					return string.Join(",", FListaDeptosAssociados.Select(d => d.CodigoDepto));
				}
				return string.Empty;
			}
		}

		[IgnoreDataMember]
		public List<DeptosItemTO> ListaDeptosAssociados
		{
			// Creates the list on first read, so the property never returns null. The
			// code-sequence getters below rely on this when they call it.
			get
			{
				if (FListaDeptosAssociados == null)
				{
					FListaDeptosAssociados = new List<DeptosItemTO>();
				}
				return FListaDeptosAssociados;
			}
			set { FListaDeptosAssociados = value; }
		}

		public string FornecedoresAssociados
		{
			get
			{
				if ((FListaFornecedoressAssociados != null) && (FListaFornecedoressAssociados.Count > 0))
				{
					return string.Join(",", FListaFornecedoressAssociados.Select(d => d.CodigoDoFornecedor));
				}
				return string.Empty;
			}
		}

		[IgnoreDataMember]
		public List<FornecedorItemTO> ListaFornecedoressAssociados
		{
			get
			{
				if (FListaFornecedoressAssociados == null)
				{
					FListaFornecedoressAssociados = new List<FornecedorItemTO>();
				}
				return FListaFornecedoressAssociados;
			}
			set { FListaFornecedoressAssociados = value; }
		}

		public string ListaTarasAssociadas
		{
			get
			{
				if ((FListaTarassAssociadas != null) && (FListaTarassAssociadas.Count > 0))
				{
					return string.Join(",", FListaTarassAssociadas.Select(d => d.CodigoDaTara));
				}
				return string.Empty;
			}
		}

		[IgnoreDataMember]
		public List<TaraItemTO> ListaTarassAssociadas
		{
			get
			{
				if (FListaTarassAssociadas == null)
				{
					FListaTarassAssociadas = new List<TaraItemTO>();
				}
				return FListaTarassAssociadas;
			}
			set { FListaTarassAssociadas = value; }
		}
		
		/// <summary>
		/// Follows the same join pattern as DeptosAssociados, using the codes of the scales on
		/// which the item is disabled.
		/// </summary>
		public string BalancaItemDesativo
		{
			get
			{
				if ((FListaBalancaItemDesativado != null) && (FListaBalancaItemDesativado.Count > 0))
				{
					return string.Join(",", FListaBalancaItemDesativado.Select(d => d.CodigoDaBalanca));
				}
				return string.Empty;
			}
		}

		[IgnoreDataMember]
		public List<BalancaItemDesativadoTO> ListaBalancaItemDesativado
		{
			get
			{
				// Lazily creates the list, the same as the other list properties.
				FListaBalancaItemDesativado = FListaBalancaItemDesativado ?? new List<BalancaItemDesativadoTO>();
				return FListaBalancaItemDesativado;
			}
			set { FListaBalancaItemDesativado = value; }
		}

		[IgnoreDataMember]
		public string DescricaoExtra
		{
			get { return FDescricaoExtra; }
			set { FDescricaoExtra = value; }
		}

		[IgnoreDataMember]
		public string InformacaoExtraDescricao
		{
			get { return FInformacaoExtraDescricao; }
			set { FInformacaoExtraDescricao = value; }
		}

		[IgnoreDataMember]
		public ImpressaoBalancasEnum OpcaoImpressaoCabecalho
		{
			get { return FOpcaoImpressaoCabecalho; }
			set { FOpcaoImpressaoCabecalho = value; }
		}

		[IgnoreDataMember]
		public ImpressaoBalancasEnum OpcaoImpressaoRodape
		{
			get { return FOpcaoImpressaoRodape; }
			set { FOpcaoImpressaoRodape = value; }
		}

		[IgnoreDataMember]
		public int CodImagemCabecalho
		{
			get { return FCodImagemCabecalho; }
			set { FCodImagemCabecalho = value; }
		}

		[IgnoreDataMember]
		public int CodImagemRodape
		{
			get { return FCodImagemRodape; }
			set { FCodImagemRodape = value; }
		}

		[IgnoreDataMember]
		public int CodEtiqueta
		{
			get { return FCodEtiqueta; }
			set { FCodEtiqueta = value; }
		}

		[IgnoreDataMember]
		public int ValorTara
		{
			get { return FValorTara; }
			set { FValorTara = value; }
		}

		[IgnoreDataMember]
		public string DescricaoDepartamento
		{
			get { return FDescricaoDepartamento; }
			set { FDescricaoDepartamento = value; }
		}

		[DataMember]
		public int? CodMidia
		{
			get { return FCodMidia; }
			set { FCodMidia = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaCampoExtra3
		{
			get { return FUtilizaCampoExtra3; }
			set { FUtilizaCampoExtra3 = value; }
		}

		[IgnoreDataMember] 
		public bool UtilizaCampoExtra4
		{
			get { return FUtilizaCampoExtra4; }
			set { FUtilizaCampoExtra4 = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaMidia
		{
			get { return FUtilizaMidia; }
			set { FUtilizaMidia = value; }
		}

		[IgnoreDataMember]
		public bool Ativo
		{
			get { return FAtivo; }
			set { FAtivo = value; }
		}

		[IgnoreDataMember]
		public override string DescricaoTO
		{
			get { return Descricao; }
		}

		/// <summary>
		/// Splits the description on "$#$" and rejoins the pieces with single spaces, trimming the
		/// ends, so "ABC$#$DEF" becomes "ABC DEF". A null description is returned as null.
		/// </summary>
		[IgnoreDataMember]
		public string DescricaoSemToken
		{
			get
			{
				if (Descricao != null)
				{
					string[] toksep = { "$#$" };
					var descToks = Descricao.Split(toksep, StringSplitOptions.None);

					string strItemList = string.Empty;
					for (int i = 0; i < descToks.Length; i++)
					{
						strItemList = strItemList + descToks[i] + " ";
					}

					return strItemList.Trim();
				}

				return Descricao;
			}
		}

		/// <summary>
		/// Builds one 25-character block per "$#$" piece. PadRight doesn't truncate, so a piece
		/// longer than 25 characters is kept whole and widens the output.
		/// </summary>
		[IgnoreDataMember]
		public string DescricaoParaComunicacao
		{
			get
			{
				string retorno = string.Empty;

				// An empty or null description yields two blank blocks of 50 spaces. A non-empty
				// description without the token yields only one 25-character block.
				if (string.IsNullOrEmpty(Descricao))
				{
					retorno += string.Empty.PadRight(25, ' ');
					retorno += string.Empty.PadRight(25, ' ');
				}
				else
				{
					var descComToken = Descricao;

					string[] toksep = { "$#$" };
					var descToks = descComToken.Split(toksep, StringSplitOptions.None);

					// For example, "ABC$#$DEF" gives "ABC" plus 22 spaces followed by "DEF" plus
					// 22 spaces, 50 characters in all.
					for (var i = 0; i < descToks.Length; i++)
					{
						retorno = retorno + descToks[i].PadRight(25, ' ');
					}
				}

				return retorno;
			}
		}

		/// <summary>
		/// Same scheme applied to DescricaoExtra, with 35-character blocks; an empty value gives 70
		/// spaces.
		/// </summary>
		[IgnoreDataMember]
		public string DescricaoParaComunicacao20000
		{
			get
			{
				string retorno = string.Empty;

				if (string.IsNullOrEmpty(DescricaoExtra))
				{
					retorno += String.Empty.PadRight(35, ' ');
					retorno += String.Empty.PadRight(35, ' ');
				}
				else
				{
					var descricaoExtraComToken = DescricaoExtra;

					string[] toksep = { "$#$" };
					var descToks = descricaoExtraComToken.Split(toksep, StringSplitOptions.None);

					for (var i = 0; i < descToks.Length; i++)
					{
						retorno = retorno + descToks[i].PadRight(35, ' ');
					}
				}

				return retorno;
			}
		}

		/// <summary>
		/// Text form of the flag, produced by TraducaoMensagemCache.TraduzBoolean.
		/// </summary>
		[IgnoreDataMember]
		public string AtivaImprDataEmbalagemStr
		{
			get { return TraducaoMensagemCache.TraduzBoolean(FAtivaImprDataEmbalagem, null); }
		}

		[IgnoreDataMember]
		public string AtivaImprDataValidadeStr
		{
			get { return TraducaoMensagemCache.TraduzBoolean(AtivaImprDataValidade, null); }
		}

		/// <summary>
		/// The serialized form of the sale type. Its setter goes through TipoVenda, so the enum and
		/// the int stay equal.
		/// </summary>
		[DataMember]
		public int TipoVendaInt
		{
			get { return FTipoVendaInt; }
			set
			{
				TipoVenda = (TipoVendaEnum)value;
				FTipoVendaInt = value;
			}
		}

		/// <summary>
		/// Runs after either serializer finishes. It rebuilds the non-serialized enum from the int,
		/// because binary deserialization leaves FTipoVenda at its default value.
		/// </summary>
		[OnDeserialized]
		private void AoDesserializar(StreamingContext context)
		{
			FTipoVenda = (TipoVendaEnum)FTipoVendaInt;
		}

		[DataMember]
		public string Descritivo1aLinha { get; set; }

		[DataMember]
		public string Descritivo2aLinha { get; set; }

		[DataMember]
		public string Descritivo3aLinha { get; set; }

		[DataMember]
		public string Descritivo4aLinha { get; set; }

		/// <summary>
		/// Department codes as plain ints for the data contract. The getter projects the typed
		/// list, and the setter turns each int into a DeptosItemTO.
		/// </summary>
		[DataMember]
		public IEnumerable<int> ListaDeDepartamentosAssociados
		{
			get
			{
				// The null test always passes, because ListaDeptosAssociados creates its list on
				// demand.
				if (ListaDeptosAssociados != null && ListaDeptosAssociados.Any())
				{
					// Select is deferred, so the cached sequence reads the live list each time it
					// is enumerated. Prefixing "0" makes an empty text form parse as 0, while 15
					// becomes "015" and parses as 15.
					_listaDeDepartamentosAssociados = ListaDeptosAssociados.Select(p => Convert.ToInt32("0" + p.CodigoDepto.ToString()));
				}
				// When the list is empty, the getter returns the cached field as is: the last
				// sequence set, an older projection, or null.
				return _listaDeDepartamentosAssociados;
			}
			set
			{
				// Entries are appended to whatever the list already holds rather than replacing
				// it. A null or empty value adds nothing.
				_listaDeDepartamentosAssociados = value;
				if (value != null && value.Any())
				{
					foreach (int depto in value)
					{
						DeptosItemTO item = new DeptosItemTO();
						item.CodigoDepto = depto;
						// Codigo must already hold numeric text when entries are added.
						// Convert.ToInt32 gives 0 for a null string and throws FormatException for
						// empty or non-numeric text.
						item.CodigoItem = Convert.ToInt32(Codigo);
						ListaDeptosAssociados.Add(item);
					}
				}
			}
		}

		/// <summary>
		/// Same get/set pattern as the department codes, applied to supplier codes and
		/// FornecedorItemTO entries.
		/// </summary>
		[DataMember]
		public IEnumerable<int> ListaDeFornecedoresAssociados
		{
			get
			{
				if (ListaFornecedoressAssociados != null && ListaFornecedoressAssociados.Any())
				{
					_listaDeFornecedoresAssociados =  ListaFornecedoressAssociados.Select(p => Convert.ToInt32("0" + p.CodigoDoFornecedor.ToString()));
				}
				return _listaDeFornecedoresAssociados;
			}
			set
			{
				_listaDeFornecedoresAssociados = value;
				if (value != null && value.Any())
				{
					foreach (int fornecedor in value)
					{
						FornecedorItemTO item = new FornecedorItemTO();
						item.CodigoDoFornecedor = fornecedor;
						item.CodigoItem = Convert.ToInt32(Codigo);
						ListaFornecedoressAssociados.Add(item);
					}
				}
			}
		}

		/// <summary>
		/// Same pattern again, applied to tare codes and TaraItemTO entries.
		/// </summary>
		[DataMember]
		public IEnumerable<int> ListaDeTarasAssociadas
		{
			get
			{
				if (ListaTarassAssociadas != null && ListaTarassAssociadas.Any())
				{
					_listaDeTarasAssociadas =  ListaTarassAssociadas.Select(p => Convert.ToInt32("0" + p.CodigoDaTara.ToString()));
				}
				return _listaDeTarasAssociadas;
			}
			set
			{
				_listaDeTarasAssociadas = value;
				if (value != null && value.Any())
				{
					foreach (int fornecedor in value)
					{
						TaraItemTO item = new TaraItemTO();
						item.CodigoDaTara = fornecedor;
						item.CodigoItem = Convert.ToInt32(Codigo);
						ListaTarassAssociadas.Add(item);
					}
				}
			}
		}
				
		/// <summary>
		/// Lazily created list of scale associations, filled by the ListaDeBalancaAssociadas
		/// setter.
		/// </summary>
		[IgnoreDataMember]
		public List<ItemBalancaTO> ListaBalancasAssociadas
		{
			get
			{
				FListaBalancasAssociadas = FListaBalancasAssociadas ?? new List<ItemBalancaTO>();
				return FListaBalancasAssociadas;
			}
			set { FListaBalancasAssociadas = value; }
		}
		

		[DataMember]
		public IEnumerable<int> ListaDeBalancaAssociadas
		{
			get
			{
				// Reads the field directly, not the lazy property, so here the null test matters:
				// an item with no list yet returns the cached sequence.
				if (FListaBalancasAssociadas != null && FListaBalancasAssociadas.Any())
				{
					_listaDeBalancaAssociadas = FListaBalancasAssociadas.Select(p => Convert.ToInt32("0" + p.CodigoBalanca.ToString()));
				}
				return _listaDeBalancaAssociadas;
			}
			set
			{
				_listaDeBalancaAssociadas = value;
				if (value != null && value.Any())
				{
					foreach (int balanca in value)
					{
						ItemBalancaTO item = new ItemBalancaTO();
						item.CodigoItem = Convert.ToInt32(Codigo);
						item.CodigoBalanca = balanca;
						ListaBalancasAssociadas.Add(item);
					}

				}
			}
		}

		/// <summary>
		/// The getter projects each entry's CodigoDaBalanca, which the setter fills.
		/// </summary>
		[DataMember]
		public IEnumerable<int> ListaDeBalancaItemDesativado
		{
			// Same deferred projection and empty-list fallback as the other code sequences. The
			// "0" prefix turns an empty text form into 0.
			get
			{
				if (ListaBalancaItemDesativado != null && ListaBalancaItemDesativado.Any())
				{
					_listaDeBalancaItemDesativado = ListaBalancaItemDesativado.Select(p => Convert.ToInt32("0" + p.CodigoDaBalanca.ToString()));
				}
				return _listaDeBalancaItemDesativado;
			}
			set
			{
				// Stores the sequence, then appends one entry per scale code. Each entry is tied
				// to Convert.ToInt32(Codigo), which throws FormatException for empty or
				// non-numeric text.
				_listaDeBalancaItemDesativado = value;
				if(value != null && value.Any())
				{
					foreach(int balanca in value)
					{
						BalancaItemDesativadoTO item = new BalancaItemDesativadoTO();
						item.CodigoDaBalanca = balanca;
						item.CodigoItem = Convert.ToInt32(Codigo);
						ListaBalancaItemDesativado.Add(item);
					}
				}
			}
		}
		[DataMember]
		public bool SolicitaTaraOpereracao
		{
			get { return _solicitaTaraOpereracao; }
			set { _solicitaTaraOpereracao = value; }
		}
		
		/// <summary>
		/// Ignored by the data contract. The compiler-generated backing field is still included in
		/// binary serialization.
		/// </summary>
		[IgnoreDataMember]
		public decimal? PercentualGlaciamento { get; set; }

		[IgnoreDataMember]
		public string InfoPlu1 { get; set; }

		[IgnoreDataMember]
		public string InfoPlu2 { get; set; }
		
		[DataMember]
		public bool ItemIndustrializado
		{
			get { return _itemIndustrializado; }
			set { _itemIndustrializado = value; }
		}
		
		
		/// <summary>
		/// MemberwiseClone makes a shallow copy, so the copy shares every association list and
		/// cached sequence with the original; adding to one affects both.
		/// </summary>
		public ItemTO CopiaTO()
		{
			return (ItemTO)MemberwiseClone();
		}

		/// <summary>
		/// Trims the lot, then left-pads it with zeros to 12 characters, so " 123 " becomes
		/// "000000000123". Longer values are kept whole, and a null argument throws on Trim.
		/// </summary>
		public static string FormataLote(string lote)
		{
			return lote.Trim().PadLeft(12, '0');
		}

    /// <summary>
    /// Implements ICloneable through CopiaTO, so the result is the same shallow copy.
    /// </summary>
    public object Clone()
    {
        return CopiaTO();
    }
}
}
