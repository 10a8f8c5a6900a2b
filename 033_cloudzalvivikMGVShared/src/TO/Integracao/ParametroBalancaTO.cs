/*
 * Holds one scale's configuration as a flat transfer object derived from AbstractTO. Almost every
 * member is a property that reads and writes its own private field with no validation, conversion
 * or cross-checking, so any value a caller assigns is kept exactly as given, including
 * out-of-range integers and null strings. Defaults come from the field and property initializers,
 * which run on each new instance before any object-initializer setter. Several settings exist
 * twice, once as an int and once as an enum, and nothing here keeps the two copies in step.
 */
using System;
using System.ComponentModel.DataAnnotations;
using cloud.zalvivik.comuns;
using cloud.zalvivik.comuns.Enums;
using cloud.zalvivik.MGV.Shared.Enum;
using EnumMGVTiposQRCode = cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode;
using Common = cloud.zalvivik.comuns.Common;

namespace cloud.zalvivik.MGV.Shared.TO.Integracao;

/// <summary>
/// Every setting is an instance member, so each ParametroBalancaTO carries its own full set of
/// values; members inherited from AbstractTO are not declared here.
/// </summary>
public class ParametroBalancaTO : AbstractTO
{
	private string descricao;

	private bool adiantaDataEmbalagem;

	private bool ativaImprTextoGenerico;

	private bool ativaImprImagemCabecalho;

	private bool ativaImprImagemRodape;

	private bool ativaImprLote;

	private bool ativaApresentacaoRelogio;

	private bool ativaAcumulados;

	private bool digitacaoLote;

	private bool ativaTaraProgramada;

	private bool ativaModuloSom;

	private bool ativaModoComunicaOpera;

	/// <summary>
	/// Integer counterpart of tipoLote, held separately: it stays 0 until TipoLoteInt is set,
	/// whatever TipoLote holds.
	/// </summary>
	private int tipoLoteInt;

	private int tipoDescritivoInt;

	private int controleSupervisaoInt;

	/// <summary>
	/// With no initializer this is default(DateTime), that is DateTime.MinValue with Kind
	/// Unspecified; nothing in this class stamps the current time.
	/// </summary>
	private DateTime dataHora;

	private bool inverteImprEtiqueta;

	private int modoComandaInt;

	private bool ativaGerenciamentoOperadores;

	private bool solicitaDataValidadeInvesDias;

	private bool preTaraPermanentementeAtiva;

	private string senha;

	private bool ativaModoQuebra;

	private bool imprimeDadosFlexiveis;

	private bool imprimeEmPapelContinuo;

	private bool ativaDataSacrificio;

	private bool consideraImgItemParte2aEtq;

	/// <summary>
	/// Unlike the other plain bool fields, which start false, this one starts true.
	/// </summary>
	private bool permiteImpressaoPrecoUnitarioZerado = true;

	/// <summary>
	/// No initializer, so this starts as the enum's underlying value 0, whether or not EnumTipoLote
	/// names a member with that value.
	/// </summary>
	private EnumTipoLote tipoLote;

	/// <summary>
	/// The named defaults here and on controleSupervisao do not reach tipoDescritivoInt or
	/// controleSupervisaoInt, which start at 0.
	/// </summary>
	private EnumTipoDescritivoItem tipoDescritivo = EnumTipoDescritivoItem.UmaLinha;

	private EnumTipoControleSupervisao controleSupervisao = EnumTipoControleSupervisao.LiberacaoGeral;

	private EnumTipoModoComanda modoComanda;

	private bool modoAutoServico;

	private bool exibePrecoTecladoAcessoRapido;

	private bool exibeCodigoItemTecladoAcessoRapido;

	private int tempoEmSegundosParaRetornarTelaPrincipal;

	private bool bloqueiaTecladoParaLogin;

	private bool bloqueiaImpressaoAtePesoRetornarZero;

	private EnumSolicitacaoFornecedor solicitacaoFornecedor;

	private bool desativarImpressao;

	private bool suprimirRDC429PorcaoEmbalagem;

	private bool suprimirRDC429LinhaPorcao;

	private bool suprimirRDC429ColVD;

	private bool suprimirRDC429ColPorcao100g;

	private string parametrosEspeciaisIAData;

	private bool bloqueioImpressaoAbaixoPesoMinimo;

	/// <summary>
	/// Plain int with no range check; 0 by default, and negative values are stored as assigned.
	/// </summary>
	private int pesoMinimoParaImpressao;

	private EnumTipoReconhecimento tipoReconhecimentoItem;

	private EnumMetodoReconhecimento metodoReconhecimentoItem;

	private bool habilitaFalaBalanca;

	private bool habilitaReconhecimentoOperador;

	private bool suprimirRDC429AltoEm;

	private bool habilitaFrisoLED;

	private string corFrisoLED;

	private bool flexibilizacaoGeralDados;

	private bool coletaAutomaticaFotosTreinamento;

	private bool declaracaoSimplificadaQtdsNaoSignificativasRDC429;

	private bool solicitaNumeroEtiquetasAoImprimirItemEan13;

	private int toleranciaMinutosFalhaConexaoMGV;

	/// <summary>
	/// Starts true, unlike most of the plain bool fields here.
	/// </summary>
	private bool habilitaIntegracaoMIT = true;

	private bool imprimeInformacaoNutricionalComoQRCode;

	private int configuracaoFormatoData;

	private int configuracaoFormatoDataValidade;

	private int configuracaoFormatoDataSacrificio;

	private int configuracaoEAN13;

	private int numeroDigitosCodigoEAN13;

	private bool utilizaIndicadorUso;

	private int tipoCODE128;

	private int configuracaoGS1;

	private int digitoDestaque;

	private bool imprimeFundoReverso;

	private int precoPromocional;

	private int apresentacaoEAN13;

	private EnumMGVTiposQRCode tipoQRCode;

	private string camposQRCode;

	private bool imprimeLegendaQRCode;

	private bool montaDigitalLinkQRCode;

	private bool permiteConfiguracaoCodigoBarras;

	private string camposCode128;

	private string camposQRCodeLegenda;

	private bool habilitaPrecoPorFaixa;

	/// <summary>
	/// faixa1 and faixa2 are independent decimals that both start at 0m; nothing requires one to be
	/// below the other.
	/// </summary>
	private decimal faixa1;

	private decimal faixa2;

	private EnumTiposSolicitacoesTara tiposDeSolicitacaoTara;

	public string Descricao
	{
		get
		{
			return descricao;
		}
		set
		{
			descricao = value;
		}
	}

	/// <summary>
	/// Auto-properties with an initializer of true, like this one, read true on a fresh instance.
	/// Auto-properties without an initializer, such as AtivaModoProducao and PrecoSolicitado, read
	/// false.
	/// </summary>
	public bool AtivaImprTara { get; set; } = true;

	public bool AtivaImprDataEmbalagem { get; set; } = true;

	public bool AtivaImprDataValidade { get; set; } = true;

	public bool AdiantaDataEmbalagem
	{
		get
		{
			return false;
		}
		set
		{
			adiantaDataEmbalagem = value;
		}
	}

	public bool AtivaImprInformacaoExtra { get; set; } = true;

	public bool AtivaImprInformacaoNutricional { get; set; } = true;

	public bool AtivaImprTextoGenerico
	{
		get
		{
			return ativaImprTextoGenerico;
		}
		set
		{
			ativaImprTextoGenerico = value;
		}
	}

	public bool AvancaEtiqueta { get; set; } = true;

	public bool AtivaImprImagemCabecalho
	{
		get
		{
			return ativaImprImagemCabecalho;
		}
		set
		{
			ativaImprImagemCabecalho = value;
		}
	}

	public bool AtivaImprImagemRodape
	{
		get
		{
			return ativaImprImagemRodape;
		}
		set
		{
			ativaImprImagemRodape = value;
		}
	}

	public bool AtivaImprLote
	{
		get
		{
			return ativaImprLote;
		}
		set
		{
			ativaImprLote = value;
		}
	}

	public bool AtivaImprHora { get; set; } = true;

	public bool AtivaComandoImpr { get; set; } = true;

	public bool AtivaApresentacaoRelogio
	{
		get
		{
			return ativaApresentacaoRelogio;
		}
		set
		{
			ativaApresentacaoRelogio = value;
		}
	}

	public bool AtivaBeeper { get; set; } = true;

	public bool AtivaAcumulados
	{
		get
		{
			return ativaAcumulados;
		}
		set
		{
			ativaAcumulados = value;
		}
	}

	public bool DigitacaoLote
	{
		get
		{
			return digitacaoLote;
		}
		set
		{
			digitacaoLote = value;
		}
	}

	public bool AtivaModoCodigo { get; set; } = true;

	public bool AtivaImprPLU { get; set; } = true;

	public bool AtivaTaraProgramada
	{
		get
		{
			return ativaTaraProgramada;
		}
		set
		{
			ativaTaraProgramada = value;
		}
	}

	public bool AtivaDataRetroativa { get; set; } = true;

	public bool AtivaModuloSom
	{
		get
		{
			return ativaModuloSom;
		}
		set
		{
			ativaModuloSom = value;
		}
	}

	public bool AtivaModoComunicaOpera
	{
		get
		{
			return ativaModoComunicaOpera;
		}
		set
		{
			ativaModoComunicaOpera = value;
		}
	}

	public bool AtivaReimpressao { get; set; } = true;

	/// <summary>
	/// Reads and writes only tipoLoteInt. Assigning 3 here leaves TipoLote unchanged, and the same
	/// independence holds for TipoDescritivoInt, ControleSupervisaoInt and ModoComandaInt against
	/// their enum properties.
	/// </summary>
	public int TipoLoteInt
	{
		get
		{
			return tipoLoteInt;
		}
		set
		{
			tipoLoteInt = value;
		}
	}

	public int TipoDescritivoInt
	{
		get
		{
			return tipoDescritivoInt;
		}
		set
		{
			tipoDescritivoInt = value;
		}
	}

	public int ControleSupervisaoInt
	{
		get
		{
			return controleSupervisaoInt;
		}
		set
		{
			controleSupervisaoInt = value;
		}
	}

	public bool ContarDia { get; set; } = true;

	/// <summary>
	/// DateTime is a value type, so the getter hands out a copy and changing that copy does not
	/// change this setting.
	/// </summary>
	public DateTime DataHora
	{
		get
		{
			return dataHora;
		}
		set
		{
			dataHora = value;
		}
	}

	public bool InverteImprEtiqueta
	{
		get
		{
			return inverteImprEtiqueta;
		}
		set
		{
			inverteImprEtiqueta = value;
		}
	}

	/// <summary>
	/// Independent of ModoComanda. A caller that sets only one of the two sees the other keep its
	/// old value.
	/// </summary>
	public int ModoComandaInt
	{
		get
		{
			return modoComandaInt;
		}
		set
		{
			modoComandaInt = value;
		}
	}

	public bool AtivaGerenciamentoOperadores
	{
		get
		{
			return ativaGerenciamentoOperadores;
		}
		set
		{
			ativaGerenciamentoOperadores = value;
		}
	}

	public bool SolicitaDataValidadeInvesDias
	{
		get
		{
			return solicitaDataValidadeInvesDias;
		}
		set
		{
			solicitaDataValidadeInvesDias = value;
		}
	}

	public bool PreTaraPermanentementeAtiva
	{
		get
		{
			return preTaraPermanentementeAtiva;
		}
		set
		{
			preTaraPermanentementeAtiva = value;
		}
	}

	/// <summary>
	/// Returns the string exactly as stored; null on a fresh instance.
	/// </summary>
	public string Senha
	{
		get
		{
			return senha;
		}
		set
		{
			senha = value;
		}
	}

	public bool AtivaModoQuebra
	{
		get
		{
			return ativaModoQuebra;
		}
		set
		{
			ativaModoQuebra = value;
		}
	}

	public bool ImprimeDadosFlexiveis
	{
		get
		{
			return imprimeDadosFlexiveis;
		}
		set
		{
			imprimeDadosFlexiveis = value;
		}
	}

	public bool ImprimeEmPapelContinuo
	{
		get
		{
			return imprimeEmPapelContinuo;
		}
		set
		{
			imprimeEmPapelContinuo = value;
		}
	}

	public bool AtivaDataSacrificio
	{
		get
		{
			return ativaDataSacrificio;
		}
		set
		{
			ativaDataSacrificio = value;
		}
	}

	public bool ConsideraImgItemParte2aEtq
	{
		get
		{
			return consideraImgItemParte2aEtq;
		}
		set
		{
			consideraImgItemParte2aEtq = value;
		}
	}

	/// <summary>
	/// An auto-property with its own hidden backing field and no initializer, so it starts false.
	/// </summary>
	public bool AtivaModoProducao { get; set; }

	public bool PermiteImpressaoPrecoUnitarioZerado
	{
		get
		{
			return permiteImpressaoPrecoUnitarioZerado;
		}
		set
		{
			permiteImpressaoPrecoUnitarioZerado = value;
		}
	}

	/// <summary>
	/// Returns the same field the 0-based default left in place until a caller assigns a value.
	/// </summary>
	public EnumTipoLote TipoLote
	{
		get
		{
			return tipoLote;
		}
		set
		{
			tipoLote = value;
		}
	}

	public EnumTipoDescritivoItem TipoDescritivo
	{
		get
		{
			return tipoDescritivo;
		}
		set
		{
			tipoDescritivo = value;
		}
	}

	public EnumTipoControleSupervisao ControleSupervisao
	{
		get
		{
			return controleSupervisao;
		}
		set
		{
			controleSupervisao = value;
		}
	}

	public EnumTipoModoComanda ModoComanda
	{
		get
		{
			return modoComanda;
		}
		set
		{
			modoComanda = value;
		}
	}

	public bool ModoAutoServico
	{
		get
		{
			return modoAutoServico;
		}
		set
		{
			modoAutoServico = value;
		}
	}

	public bool ExibePrecoTecladoAcessoRapido
	{
		get
		{
			return exibePrecoTecladoAcessoRapido;
		}
		set
		{
			exibePrecoTecladoAcessoRapido = value;
		}
	}

	public bool ExibeCodigoItemTecladoAcessoRapido
	{
		get
		{
			return exibeCodigoItemTecladoAcessoRapido;
		}
		set
		{
			exibeCodigoItemTecladoAcessoRapido = value;
		}
	}

	/// <summary>
	/// Plain int seconds value with no lower bound; 0 and negative numbers pass through unchanged.
	/// </summary>
	public int TempoEmSegundosParaRetornarTelaPrincipal
	{
		get
		{
			return tempoEmSegundosParaRetornarTelaPrincipal;
		}
		set
		{
			tempoEmSegundosParaRetornarTelaPrincipal = value;
		}
	}

	public bool BloqueiaTecladoParaLogin
	{
		get
		{
			return bloqueiaTecladoParaLogin;
		}
		set
		{
			bloqueiaTecladoParaLogin = value;
		}
	}

	public bool BloqueiaImpressaoAtePesoRetornarZero
	{
		get
		{
			return bloqueiaImpressaoAtePesoRetornarZero;
		}
		set
		{
			bloqueiaImpressaoAtePesoRetornarZero = value;
		}
	}

	public EnumSolicitacaoFornecedor SolicitacaoFornecedor
	{
		get
		{
			return solicitacaoFornecedor;
		}
		set
		{
			solicitacaoFornecedor = value;
		}
	}

	public bool DesativarImpressao
	{
		get
		{
			return desativarImpressao;
		}
		set
		{
			desativarImpressao = value;
		}
	}

	/// <summary>
	/// These property names carry an underscore that their private fields lack. Code outside the
	/// class sees only the underscore names.
	/// </summary>
	public bool SuprimirRDC429_PorcaoEmbalagem
	{
		get
		{
			return suprimirRDC429PorcaoEmbalagem;
		}
		set
		{
			suprimirRDC429PorcaoEmbalagem = value;
		}
	}

	public bool SuprimirRDC429_LinhaPorcao
	{
		get
		{
			return suprimirRDC429LinhaPorcao;
		}
		set
		{
			suprimirRDC429LinhaPorcao = value;
		}
	}

	public bool SuprimirRDC429_ColVD
	{
		get
		{
			return suprimirRDC429ColVD;
		}
		set
		{
			suprimirRDC429ColVD = value;
		}
	}

	public bool SuprimirRDC429_ColPorcao100g
	{
		get
		{
			return suprimirRDC429ColPorcao100g;
		}
		set
		{
			suprimirRDC429ColPorcao100g = value;
		}
	}

	/// <summary>
	/// Free-form string; nothing here parses or checks its content, and it is null until set.
	/// </summary>
	public string ParametrosEspeciaisIAData
	{
		get
		{
			return parametrosEspeciaisIAData;
		}
		set
		{
			parametrosEspeciaisIAData = value;
		}
	}

	public bool BloqueioImpressaoAbaixoPesoMinimo
	{
		get
		{
			return bloqueioImpressaoAbaixoPesoMinimo;
		}
		set
		{
			bloqueioImpressaoAbaixoPesoMinimo = value;
		}
	}

	/// <summary>
	/// Paired by name with BloqueioImpressaoAbaixoPesoMinimo, but the two are stored and set
	/// independently and no comparison against any weight happens in this class.
	/// </summary>
	public int PesoMinimoParaImpressao
	{
		get
		{
			return pesoMinimoParaImpressao;
		}
		set
		{
			pesoMinimoParaImpressao = value;
		}
	}

	public EnumTipoReconhecimento TipoReconhecimentoItem
	{
		get
		{
			return tipoReconhecimentoItem;
		}
		set
		{
			tipoReconhecimentoItem = value;
		}
	}

	public EnumMetodoReconhecimento MetodoReconhecimentoItem
	{
		get
		{
			return metodoReconhecimentoItem;
		}
		set
		{
			metodoReconhecimentoItem = value;
		}
	}

	public bool HabilitaFalaBalanca
	{
		get
		{
			return habilitaFalaBalanca;
		}
		set
		{
			habilitaFalaBalanca = value;
		}
	}

	public bool HabilitaReconhecimentoOperador
	{
		get
		{
			return habilitaReconhecimentoOperador;
		}
		set
		{
			habilitaReconhecimentoOperador = value;
		}
	}

	public bool SuprimirRDC429_AltoEm
	{
		get
		{
			return suprimirRDC429AltoEm;
		}
		set
		{
			suprimirRDC429AltoEm = value;
		}
	}

	public bool HabilitaFrisoLED
	{
		get
		{
			return habilitaFrisoLED;
		}
		set
		{
			habilitaFrisoLED = value;
		}
	}

	/// <summary>
	/// Stored as an unchecked string, so any text or null is accepted.
	/// </summary>
	public string CorFrisoLED
	{
		get
		{
			return corFrisoLED;
		}
		set
		{
			corFrisoLED = value;
		}
	}

	public bool FlexibilizacaoGeralDados
	{
		get
		{
			return flexibilizacaoGeralDados;
		}
		set
		{
			flexibilizacaoGeralDados = value;
		}
	}

	public bool ColetaAutomaticaFotosTreinamento
	{
		get
		{
			return coletaAutomaticaFotosTreinamento;
		}
		set
		{
			coletaAutomaticaFotosTreinamento = value;
		}
	}

	public bool DeclaracaoSimplificadaQtdsNaoSignificativasRDC429
	{
		get
		{
			return declaracaoSimplificadaQtdsNaoSignificativasRDC429;
		}
		set
		{
			declaracaoSimplificadaQtdsNaoSignificativasRDC429 = value;
		}
	}

	public bool SolicitaNumeroEtiquetasAoImprimirItemEan13
	{
		get
		{
			return solicitaNumeroEtiquetasAoImprimirItemEan13;
		}
		set
		{
			solicitaNumeroEtiquetasAoImprimirItemEan13 = value;
		}
	}

	/// <summary>
	/// Int with no range check; 0 on a fresh instance.
	/// </summary>
	public int ToleranciaMinutosFalhaConexaoMGV
	{
		get
		{
			return toleranciaMinutosFalhaConexaoMGV;
		}
		set
		{
			toleranciaMinutosFalhaConexaoMGV = value;
		}
	}

	public bool HabilitaIntegracaoMIT
	{
		get
		{
			return habilitaIntegracaoMIT;
		}
		set
		{
			habilitaIntegracaoMIT = value;
		}
	}

	public bool ImprimeInformacaoNutricionalComoQRCode
	{
		get
		{
			return imprimeInformacaoNutricionalComoQRCode;
		}
		set
		{
			imprimeInformacaoNutricionalComoQRCode = value;
		}
	}

	/// <summary>
	/// ConfiguracaoFormatoData and its Validade and Sacrificio siblings each hold their own int
	/// code, and each starts at 0.
	/// </summary>
	public int ConfiguracaoFormatoData
	{
		get
		{
			return configuracaoFormatoData;
		}
		set
		{
			configuracaoFormatoData = value;
		}
	}

	public int ConfiguracaoFormatoDataValidade
	{
		get
		{
			return configuracaoFormatoDataValidade;
		}
		set
		{
			configuracaoFormatoDataValidade = value;
		}
	}

	public int ConfiguracaoFormatoDataSacrificio
	{
		get
		{
			return configuracaoFormatoDataSacrificio;
		}
		set
		{
			configuracaoFormatoDataSacrificio = value;
		}
	}

	public int ConfiguracaoEAN13
	{
		get
		{
			return configuracaoEAN13;
		}
		set
		{
			configuracaoEAN13 = value;
		}
	}

	/// <summary>
	/// No check ties this digit count to ConfiguracaoEAN13 or ApresentacaoEAN13; each of them is
	/// set on its own.
	/// </summary>
	public int NumeroDigitosCodigoEAN13
	{
		get
		{
			return numeroDigitosCodigoEAN13;
		}
		set
		{
			numeroDigitosCodigoEAN13 = value;
		}
	}

	public bool ImprimeUltimoDigitoEAN13 { get; set; } = true;

	public bool UtilizaIndicadorUso
	{
		get
		{
			return utilizaIndicadorUso;
		}
		set
		{
			utilizaIndicadorUso = value;
		}
	}

	public int TipoCODE128
	{
		get
		{
			return tipoCODE128;
		}
		set
		{
			tipoCODE128 = value;
		}
	}

	public int ConfiguracaoGS1
	{
		get
		{
			return configuracaoGS1;
		}
		set
		{
			configuracaoGS1 = value;
		}
	}

	public int DigitoDestaque
	{
		get
		{
			return digitoDestaque;
		}
		set
		{
			digitoDestaque = value;
		}
	}

	public bool ImprimeFundoReverso
	{
		get
		{
			return imprimeFundoReverso;
		}
		set
		{
			imprimeFundoReverso = value;
		}
	}

	public int PrecoPromocional
	{
		get
		{
			return precoPromocional;
		}
		set
		{
			precoPromocional = value;
		}
	}

	public int ApresentacaoEAN13
	{
		get
		{
			return apresentacaoEAN13;
		}
		set
		{
			apresentacaoEAN13 = value;
		}
	}

	/// <summary>
	/// The initializer calls Common.tc once for every new instance, and any later assignment
	/// replaces that result. LegendaPreco2 and LegendaPreco3 work the same way with their own
	/// arguments.
	/// </summary>
	public string LegendaPreco1 { get; set; } = Common.tc(1556824389);

	public string LegendaPreco2 { get; set; } = Common.tc(1556824408);

	public string LegendaPreco3 { get; set; } = Common.tc(1556824431);

	public bool PrecoSolicitado { get; set; }

	public EnumMGVTiposQRCode TipoQRCode
	{
		get
		{
			return tipoQRCode;
		}
		set
		{
			tipoQRCode = value;
		}
	}

	/// <summary>
	/// Null until assigned; the text is not split or checked here. The same holds for CamposCode128
	/// and CamposQRCodeLegenda.
	/// </summary>
	public string CamposQRCode
	{
		get
		{
			return camposQRCode;
		}
		set
		{
			camposQRCode = value;
		}
	}

	public bool ImprimeLegendaQRCode
	{
		get
		{
			return imprimeLegendaQRCode;
		}
		set
		{
			imprimeLegendaQRCode = value;
		}
	}

	/// <summary>
	/// Starts true, while the other QR code flags around it start false.
	/// </summary>
	public bool ImprimeIdentificacaoAIQRCode { get; set; } = true;

	public bool MontaDigitalLinkQRCode
	{
		get
		{
			return montaDigitalLinkQRCode;
		}
		set
		{
			montaDigitalLinkQRCode = value;
		}
	}

	/// <summary>
	/// A cast from the integer 1 rather than a named member. C# enum casts never validate, so the
	/// property holds 1 even if no member has that value.
	/// </summary>
	public EnumMGVConfiguracaoLegenda EspacamentoLegenda { get; set; } = (EnumMGVConfiguracaoLegenda)1;

	public EnumMGVConfiguracaoLegenda TamanhoLegenda { get; set; } = (EnumMGVConfiguracaoLegenda)1;

	public bool PermiteConfiguracaoCodigoBarras
	{
		get
		{
			return permiteConfiguracaoCodigoBarras;
		}
		set
		{
			permiteConfiguracaoCodigoBarras = value;
		}
	}

	/// <summary>
	/// MaxLength is metadata only, and the setter does not enforce it. An 80-character value is
	/// stored as given and is reported only by validation that reads DataAnnotations, such as
	/// Validator.TryValidateObject. The default computed by Common.tc is not checked at
	/// construction either.
	/// </summary>
	[MaxLength(70)]
	public string UrlDigitalLink { get; set; } = Common.tc(1556825058);

	public string CamposCode128
	{
		get
		{
			return camposCode128;
		}
		set
		{
			camposCode128 = value;
		}
	}

	public string CamposQRCodeLegenda
	{
		get
		{
			return camposQRCodeLegenda;
		}
		set
		{
			camposQRCodeLegenda = value;
		}
	}

	public bool HabilitaPrecoPorFaixa
	{
		get
		{
			return habilitaPrecoPorFaixa;
		}
		set
		{
			habilitaPrecoPorFaixa = value;
		}
	}

	/// <summary>
	/// Decimal with no bounds; a fresh instance has both bands at 0m.
	/// </summary>
	public decimal Faixa1
	{
		get
		{
			return faixa1;
		}
		set
		{
			faixa1 = value;
		}
	}

	public decimal Faixa2
	{
		get
		{
			return faixa2;
		}
		set
		{
			faixa2 = value;
		}
	}

	/// <summary>
	/// No initializer, so this starts at the underlying value 0 of EnumTiposSolicitacoesTara.
	/// </summary>
	public EnumTiposSolicitacoesTara TiposDeSolicitacaoTara
	{
		get
		{
			return tiposDeSolicitacaoTara;
		}
		set
		{
			tiposDeSolicitacaoTara = value;
		}
	}
}
