using System;
using System.Collections.Generic;
using Alnolor.MGV6.Comuns;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.EntidadesImportacao;
using Alnolor.MGV6.Comuns.TOs;
using System.Data;
using System.ServiceModel;

namespace Alnolor.MGV6.WCF
{
    /// <summary>
    /// Contract of the MGV6 web service (MGVService), the operations its generated client (016) calls.
    /// </summary>
    [ServiceContract]
    public interface IMGVService
    {
        [OperationContract]
        string ObtemVersao();

        [OperationContract]
        String Help();

        [OperationContract]
        ERetornoImp IniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao = (int)TipoDeImportacaoEnum.DadosGerenciadorWeb);

        [OperationContract]
        ERetornoImp FinalizaImportacao(int numeroDaImportacao);

        [OperationContract]
        ERetornoImp CancelaImportacao(int numeroDaImportacao);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaCampoExtra1(int numeroDaImportacao, IEnumerable<CampoExtra1TO> campoExtra1);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaCampoExtra2(int numeroDaImportacao, IEnumerable<CampoExtra2TO> campoExtra2);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaCampoExtra3(int numeroDaImportacao, IEnumerable<CampoExtra3TO> campoExtra3);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaCampoExtra4(int numeroDaImportacao, IEnumerable<CampoExtra4TO> campoExtra4);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaInformacaoExtra(int numeroDaImportacao, IEnumerable<InformacaoExtraTO> iformacaoExtra);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaConservacao(int numeroDaImportacao, IEnumerable<ConservacaoTO> conservacao);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaFornecedor(int numeroDaImportacao, IEnumerable<FornecedorTO> forecedores);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaFracionador(int numeroDaImportacao, IEnumerable<FracionadorTO> fracionadores);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaTaraPre(int numeroDaImportacao, IEnumerable<TaraTO> taras);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaInformacaoNutricional(int numeroDaImportacao, IEnumerable<InformacaoNutricionalTO> informacoesNutricionais);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaItem(int numeroDaImportacao, IEnumerable<ItemTO> itens);

        [OperationContract]
        IEnumerable<ERetornoImp> AssociaItemBalanca(int numeroDaImportacao, int balanca, IEnumerable<int> codItens);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaDepartamento(int numeroDaImportacao, IEnumerable<DepartamentoTO> departamentos);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaBalanca(int numeroDaImportacao, IEnumerable<BalancaTO> balancas);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaTextoGenerico(int numeroDaImportacao, IEnumerable<TextoGenericoTO> textos);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaParametrosBalanca(int numeroDaImportacao, IEnumerable<ParametroBalancaTO> paramentrosDaBalanca);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaImagem(int numeroDaImportacao, IEnumerable<ImagemTO> imagens);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaOperador(int numeroDaImportacao, IEnumerable<OperadorTO> operadores);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaConfiguracaoMGV(int numeroDaImportacao, DataSet ds);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaWizardGlobal(int numeroDaImportacao, String base64String);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaPercentualGlaciamento(int numeroDaImportacao, IEnumerable<PercentualGlaciamentoTO> percentuaisDeGlaciamento);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaExclusaoMidias(int numeroDaImportacao, IEnumerable<EOpcoesMidia> opcoesExclusaoMidia);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaPreco(int numeroDaImportacao, IEnumerable<PrecoItemTO> lista);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaPrecoPromocional(int numeroDaImportacao, IEnumerable<EDadosPrecoPromocional> dadosPromocionais);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaMensagensPromocionais(int numeroDaImportacao, IEnumerable<MensagemPublicitariaTO> mensagensPublicitaria);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaTransacoesComercializadas(int numeroDaImportacao, IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaTeclado(int numeroDaImportacao, IEnumerable<TecladoTO> teclados);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaMidia(int numeroDaImportacao, MidiaTO midia);

        [OperationContract]
        IEnumerable<ERetornoImp> SolicitaCargaNaBalancaEx(string palavraChave, int loja, string balancas, string opcoes);

        [OperationContract]
        IEnumerable<ERetornoImp> SolicitaCargaNaBalanca(int numeroDaImportacao, SolicitaCargaTO solicitacaoCarga);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaConfiguracaoServico(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host);

        [OperationContract]
        IEnumerable<ERetornoImp> ImportaTransacoesLoja(int numeroDaImportacao, IEnumerable<byte[]> transacoes);

        [OperationContract]
        IEnumerable<ERetornoImp> ConfirmaUsoTransacao(int numeroDaImportacao, IEnumerable<int> transacoes);

        [OperationContract]
        IEnumerable<ERetornoImp> ConfirmaUsoTransacaoPorLoja(string palavraChave, int loja, IEnumerable<int> transacoes);

        [OperationContract]
        IEnumerable<ERetornoImp> ConfirmaUsoTransacaoTodasLojas(string palavraChave, List<LojaTransacaoTO> transacoeslojas);

        [OperationContract]
        ERetornoExp ConsultaLojas(string palavraChave, out IEnumerable<int> retorno);

        [OperationContract]
        ERetornoExp ExportaLogsAlerta(string palavraChave, DateTime intervaloInicial, DateTime intervaloFinal, Int32 tipoLogExportacao, out IEnumerable<ERetornoLog> log);

        [OperationContract]
        ERetornoExp ExportaComunicacoesPendentes(string palavraChave, int loja, out IEnumerable<ERetornoComunicacao> comunicacoes);

        [OperationContract]
        ERetornoExp ExportaComunicacoesEmExecucao(string palavraChave, int loja, out IEnumerable<ERetornoComunicacao> comunicacoes);

        [OperationContract]
        ERetornoExp ExportaStatusServicos(string palavraChave, int loja, out IEnumerable<ERetornoServico> servicos);

        [OperationContract]
        ERetornoExp ExportaDetalhesBalancas(string palavraChave, int loja, out IEnumerable<ERetornoDadosBalanca> detalhesDaBalanca);

        [OperationContract]
        ERetornoExp ExportaConfiguracaoMGV(string palavraChave, int loja, out DataSet ds);

        [OperationContract]
        ERetornoExp ExportaOperadores(string palavraChave, int loja, out IEnumerable<OperadorTO> Operadores);

        [OperationContract]
        ERetornoExp ExportaGestaoValidade(string palavraChave, int loja, out IEnumerable<ExportaTransacoesPendentesTO> transacoesPendentes);

        [OperationContract]
        ERetornoExp ExportaTransacoesOperador(string palavraChave, int loja, out IEnumerable<TransacaoBalancaTO> transacoesOperador);

        [OperationContract]
        ERetornoExp ExportaTransacoesTotalizadas(string palavraChave, int loja, out IEnumerable<ExportaTransacoesTotaisTO> transacoesTotalizadas);

        [OperationContract]
        ERetornoExp ExportaTransacoes(string palavraChave, int loja, int tipo, out IEnumerable<TransacaoBalancaTO> transacoes, String lote);

        [OperationContract]
        ERetornoExp ExportaTransacoesTodasAsLojas(string palavraChave, int tipo, out IEnumerable<TransacaoBalancaTO> transacoes, string lote, int limiteRegistrosPorLoja);

        [OperationContract]
        ERetornoExp ExportaTransacoesTodasAsLojasEx(string palavraChave, int tipo, string lote, int limiteRegistrosPorLoja, int loja, DateTime dataInicial, DateTime dataFinal, out IEnumerable<TransacaoBalancaTO> transacoes);

        [OperationContract]
        ERetornoExp ExportaComandasPorLoja(string palavraChave, int loja, int comanda, out IEnumerable<ComandaTO> listaComandas);

        [OperationContract]
        IEnumerable<ERetornoImp> ConfirmaExportacaoComandas(string palavraChave, int loja, IEnumerable<int> comandas);

        [OperationContract]
        ERetornoExp ExportaTransacoesAcumuladas(string palavraChave, int loja, out IEnumerable<AcumuladoTO> transacoesAcumuladas);

        [OperationContract]
        ERetornoExp ExportaCampoExtra1(string palavraChave, int loja, out IEnumerable<CampoExtra1TO> campoExtras1);

        [OperationContract]
        ERetornoExp ExportaCampoExtra2(string palavraChave, int loja, out IEnumerable<CampoExtra2TO> campoExtras2);

        [OperationContract]
        ERetornoExp ExportaCampoExtra3(string palavraChave, int loja, out IEnumerable<CampoExtra3TO> campoExtras3);

        [OperationContract]
        ERetornoExp ExportaCampoExtra4(string palavraChave, int loja, out IEnumerable<CampoExtra4TO> campoExtras4);

        [OperationContract]
        ERetornoExp ExportaInformacaoExtra(string palavraChave, int loja, out IEnumerable<InformacaoExtraTO> informacoesExtras);

        [OperationContract]
        ERetornoExp ExportaImagem(string palavraChave, int loja, out IEnumerable<ImagemTO> imagens);

        [OperationContract]
        ERetornoExp ExportaInformacaoNutricional(string palavraChave, int loja, out IEnumerable<InformacaoNutricionalTO> informacoesNutricionais);

        [OperationContract]
        ERetornoExp ExportaDepartamento(string palavraChave, int loja, out IEnumerable<DepartamentoTO> departamentos);

        [OperationContract]
        ERetornoExp ExportaMensagensPromocionais(string palavraChave, int loja, out IEnumerable<MensagemPublicitariaTO> mensagensPromocionais);

        [OperationContract]
        ERetornoExp ExportaFornecedor(string palavraChave, int loja, out IEnumerable<FornecedorTO> fornecedores);

        [OperationContract]
        ERetornoExp ExportaItem(string palavraChave, int loja, out IEnumerable<ItemTO> itens);

        [OperationContract]
        ERetornoExp ExportaConservacao(string palavraChave, int loja, out IEnumerable<ConservacaoTO> conservacoes);

        [OperationContract]
        ERetornoExp ExportaFracionador(string palavraChave, int loja, out IEnumerable<FracionadorTO> fracionadores);

        [OperationContract]
        ERetornoExp ExportaTaraPre(string palavraChave, int loja, out IEnumerable<TaraTO> tarasPre);

        [OperationContract]
        ERetornoExp ExportaTextoGenerico(string palavraChave, int loja, out IEnumerable<TextoGenericoTO> textos);

        [OperationContract]
        ERetornoExp ExportaPercentualGlaciamento(string palavraChave, int loja, out IEnumerable<PercentualGlaciamentoTO> percentuaisDeGlaciamento);

        [OperationContract]
        ERetornoExp ExportaPrecoPromocional(string palavraChave, int loja, out IEnumerable<EDadosPrecoPromocional> precosPromocionais);

        [OperationContract]
        ERetornoExp ExportaParametrosBalanca(string palavraChave, int loja, out IEnumerable<ParametroBalancaTO> parametrosBalanca);

        [OperationContract]
        ERetornoExp ExportaBalanca(string palavraChave, int loja, out IEnumerable<BalancaTO> balancas);

        [OperationContract]
        ERetornoExp ExportaMidias(string palavraChave, int loja, out IEnumerable<int> codigosDasMidias);

        [OperationContract]
        ERetornoExp ExportaMidia(string palavraChave, int loja, int codigo, out MidiaTO midia);

        [OperationContract]
        ERetornoExp ExportaTeclado(string palavraChave, int loja, out IEnumerable<TecladoTO> teclados);

        [OperationContract]
        ERetornoExp ExportaConfiguracoesWizard(string palavraChave, int loja, out String stringBase64);

        [OperationContract]
        ERetornoExp ConsultaItem(string palavraChave, int loja, int codItem, out ItemTO item);

        [OperationContract]
        ERetornoExp VerificaCargaAutomatica(int loja, string palavraChave, string balanca, int numeroDeCarga, out int numeroCargaMGV6);
    }
}
