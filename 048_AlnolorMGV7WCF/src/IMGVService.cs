using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;
using System.ServiceModel.Web;
using Alnolor.MGV7.Comuns;
using Alnolor.MGV7.Comuns.EntidadesImportacao;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Negocio.Importacao.JwtToken;

namespace Alnolor.MGV7.WCF
{
	/// <summary>
	/// Contrato do servico MGV7 (MGVService). O host da CargaRemota o publica em net.tcp (SOAP) e em
	/// http/https (REST: POST na rota com o nome da operacao, corpo envolvido com os parametros).
	/// </summary>
	[ServiceContract]
	public interface IMGVService
	{
		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		string ObtemVersao();

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoToken GetToken(string usuario, string senha);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		string Help();

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoImp IniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao = 1);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoImp FinalizaImportacao(int numeroDaImportacao);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoImp CancelaImportacao(int numeroDaImportacao);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaCampoExtra1(int numeroDaImportacao, IEnumerable<CampoExtra1TO> campoExtra1);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaCampoExtra2(int numeroDaImportacao, IEnumerable<CampoExtra2TO> campoExtra2);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaCampoExtra3(int numeroDaImportacao, IEnumerable<CampoExtra3TO> campoExtra3);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaCampoExtra4(int numeroDaImportacao, IEnumerable<CampoExtra4TO> campoExtra4);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaInformacaoExtra(int numeroDaImportacao, IEnumerable<InformacaoExtraTO> informacaoExtra);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaConservacao(int numeroDaImportacao, IEnumerable<ConservacaoTO> conservacao);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaFornecedor(int numeroDaImportacao, IEnumerable<FornecedorTO> fornecedores);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaFracionador(int numeroDaImportacao, IEnumerable<FracionadorTO> fracionadores);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaTaraPre(int numeroDaImportacao, IEnumerable<TaraTO> taras);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaInformacaoNutricional(int numeroDaImportacao, IEnumerable<InformacaoNutricionalTO> informacoesNutricionais);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaItem(int numeroDaImportacao, IEnumerable<ItemTO> itens);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> AssociaItemBalanca(int numeroDaImportacao, int balanca, IEnumerable<int> codItens);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaDepartamento(int numeroDaImportacao, IEnumerable<DepartamentoTO> departamentos);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaBalanca(int numeroDaImportacao, IEnumerable<BalancaTO> balancas);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaTextoGenerico(int numeroDaImportacao, IEnumerable<TextoGenericoTO> textos);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaParametrosBalanca(int numeroDaImportacao, IEnumerable<ParametroBalancaTO> parametrosDaBalanca);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaImagem(int numeroDaImportacao, IEnumerable<ImagemTO> imagens);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaOperador(int numeroDaImportacao, IEnumerable<OperadorTO> operadores);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaConfiguracaoMGV(int numeroDaImportacao, DataSet ds);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaConfiguracaoMGVJSON(int numeroDaImportacao, ConfiguracaoAplicacaoIntegracaoTO configuracao);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaWizardGlobal(int numeroDaImportacao, string base64String);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaPercentualGlaciamento(int numeroDaImportacao, IEnumerable<PercentualGlaciamentoTO> percentuaisDeGlaciamento);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaExclusaoMidias(int numeroDaImportacao, IEnumerable<EOpcoesMidia> opcoesExclusaoMidia);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaPreco(int numeroDaImportacao, IEnumerable<PrecoItemTO> lista);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaPrecoPromocional(int numeroDaImportacao, IEnumerable<EDadosPrecoPromocional> dadosPromocionais);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaMensagensPromocionais(int numeroDaImportacao, IEnumerable<MensagemPublicitariaTO> mensagensPublicitaria);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaTransacoesComercializadas(int numeroDaImportacao, IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaTeclado(int numeroDaImportacao, IEnumerable<TecladoTO> teclados);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaMidia(int numeroDaImportacao, MidiaTO midia);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> SolicitaCargaNaBalancaEx(string palavraChave, int loja, string balancas, string opcoes);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> SolicitaCargaNaBalanca(int numeroDaImportacao, SolicitaCargaTO solicitacaoCarga);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaConfiguracaoServico(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ImportaTransacoesLoja(int numeroDaImportacao, IEnumerable<byte[]> transacoes);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ConfirmaUsoTransacao(int numeroDaImportacao, IEnumerable<int> transacoes);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ConfirmaUsoTransacaoPorLoja(string palavraChave, int loja, IEnumerable<int> transacoes);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ConfirmaUsoTransacaoTodasLojas(string palavraChave, List<LojaTransacaoTO> transacoeslojas);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ConsultaLojas(string palavraChave, out IEnumerable<int> retorno);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaLogsAlerta(string palavraChave, DateTime intervaloInicial, DateTime intervaloFinal, int tipoLogExportacao, out IEnumerable<ERetornoLog> log);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaComunicacoesPendentes(string palavraChave, int loja, out IEnumerable<ERetornoComunicacao> comunicacoes);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaComunicacoesEmExecucao(string palavraChave, int loja, out IEnumerable<ERetornoComunicacao> comunicacoes);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaStatusServicos(string palavraChave, int loja, out IEnumerable<ERetornoServico> servicos);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaDetalhesBalancas(string palavraChave, int loja, out IEnumerable<ERetornoDadosBalanca> detalhesDaBalanca);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaConfiguracaoMGV(string palavraChave, int loja, out DataSet ds);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaConfiguracaoMGVJson(string palavraChave, int loja, out ConfiguracaoAplicacaoIntegracaoTO configuracao);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaOperadores(string palavraChave, int loja, out IEnumerable<OperadorTO> Operadores);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaGestaoValidade(string palavraChave, int loja, out IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaTransacoesOperador(string palavraChave, int loja, out IEnumerable<TransacaoBalancaTO> transacoesOperador);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaTransacoesTotalizadas(string palavraChave, int loja, out IEnumerable<ExportaTransacoesTotaisTO> transacoesTotalizadas);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaTransacoes(string palavraChave, int loja, int tipo, out IEnumerable<TransacaoBalancaTO> transacoes, string lote);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaTransacoesTodasAsLojas(string palavraChave, int tipo, out IEnumerable<TransacaoBalancaTO> transacoes, string lote, int limiteRegistrosPorLoja);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaTransacoesTodasAsLojasEx(string palavraChave, int tipo, string lote, int limiteRegistrosPorLoja, int loja, DateTime dataInicial, DateTime dataFinal, out IEnumerable<TransacaoBalancaTO> transacoes);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaComandasPorLoja(string palavraChave, int loja, int comanda, out IEnumerable<ComandaTO> listaComandas);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		IEnumerable<ERetornoImp> ConfirmaExportacaoComandas(string palavraChave, int loja, IEnumerable<int> comandas);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaTransacoesAcumuladas(string palavraChave, int loja, out IEnumerable<AcumuladoTO> transacoesAcumuladas);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaCampoExtra1(string palavraChave, int loja, out IEnumerable<CampoExtra1TO> campoExtras1);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaCampoExtra2(string palavraChave, int loja, out IEnumerable<CampoExtra2TO> campoExtras2);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaCampoExtra3(string palavraChave, int loja, out IEnumerable<CampoExtra3TO> campoExtras3);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaCampoExtra4(string palavraChave, int loja, out IEnumerable<CampoExtra4TO> campoExtras4);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaInformacaoExtra(string palavraChave, int loja, out IEnumerable<InformacaoExtraTO> informacoesExtras);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaImagem(string palavraChave, int loja, out IEnumerable<ImagemTO> imagens);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaInformacaoNutricional(string palavraChave, int loja, out IEnumerable<InformacaoNutricionalTO> informacoesNutricionais);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaDepartamento(string palavraChave, int loja, out IEnumerable<DepartamentoTO> departamentos);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaMensagensPromocionais(string palavraChave, int loja, out IEnumerable<MensagemPublicitariaTO> mensagensPromocionais);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaFornecedor(string palavraChave, int loja, out IEnumerable<FornecedorTO> fornecedores);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaItem(string palavraChave, int loja, out IEnumerable<ItemTO> itens);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaConservacao(string palavraChave, int loja, out IEnumerable<ConservacaoTO> conservacoes);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaFracionador(string palavraChave, int loja, out IEnumerable<FracionadorTO> fracionadores);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaTaraPre(string palavraChave, int loja, out IEnumerable<TaraTO> tarasPre);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaTextoGenerico(string palavraChave, int loja, out IEnumerable<TextoGenericoTO> textos);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaPercentualGlaciamento(string palavraChave, int loja, out IEnumerable<PercentualGlaciamentoTO> percentuaisDeGlaciamento);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaPrecoPromocional(string palavraChave, int loja, out IEnumerable<EDadosPrecoPromocional> precosPromocionais);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaParametrosBalanca(string palavraChave, int loja, out IEnumerable<ParametroBalancaTO> parametrosBalanca);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaBalanca(string palavraChave, int loja, out IEnumerable<BalancaTO> balancas);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaMidias(string palavraChave, int loja, out IEnumerable<int> codigosDasMidias);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaMidia(string palavraChave, int loja, int codigo, out MidiaTO midia);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaTeclado(string palavraChave, int loja, out IEnumerable<TecladoTO> teclados);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ExportaConfiguracoesWizard(string palavraChave, int loja, out string stringBase64);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp ConsultaItem(string palavraChave, int loja, int codItem, out ItemTO item);

		[OperationContract]
		[WebInvoke(Method = CONSTANTES_WCF.Verbs.POST, BodyStyle = WebMessageBodyStyle.Wrapped)]
		ERetornoExp VerificaCargaAutomatica(int loja, string palavraChave, string balanca, int numeroDeCarga, out int numeroCargaMGV7);
	}
}
