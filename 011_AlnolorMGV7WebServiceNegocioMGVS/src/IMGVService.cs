namespace Alnolor.MGV7.WebService.Negocio.MGVService {
    using Alnolor.MGV7.Comuns;
    using Alnolor.MGV7.Comuns.EntidadesImportacao;
    using Alnolor.MGV7.Comuns.TOs;
    using System.ServiceModel.Web;
    
    
    /// <summary>
    /// Contrato do MGVService (048) do lado do cliente: as colecoes viajam como vetores e os
    /// parametros out vem primeiro; o par Begin/End fica nas operacoes que o cliente chama de forma
    /// assincrona. O WebInvoke igual ao do servico deixa o mesmo contrato chamar o endpoint REST.
    /// </summary>
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MGVService.IMGVService")]
    public interface IMGVService {
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ObtemVersao", ReplyAction="http://tempuri.org/IMGVService/ObtemVersaoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        string ObtemVersao();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/GetToken", ReplyAction="http://tempuri.org/IMGVService/GetTokenResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoToken GetToken(string usuario, string senha);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/Help", ReplyAction="http://tempuri.org/IMGVService/HelpResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        string Help();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/Help", ReplyAction="http://tempuri.org/IMGVService/HelpResponse")]
        System.IAsyncResult BeginHelp(System.AsyncCallback callback, object asyncState);
        
        string EndHelp(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/IniciaImportacao", ReplyAction="http://tempuri.org/IMGVService/IniciaImportacaoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp IniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/FinalizaImportacao", ReplyAction="http://tempuri.org/IMGVService/FinalizaImportacaoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp FinalizaImportacao(int numeroDaImportacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/CancelaImportacao", ReplyAction="http://tempuri.org/IMGVService/CancelaImportacaoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp CancelaImportacao(int numeroDaImportacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaCampoExtra1", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra1Response")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaCampoExtra1(int numeroDaImportacao, CampoExtra1TO[] campoExtra1);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaCampoExtra2", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra2Response")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaCampoExtra2(int numeroDaImportacao, CampoExtra2TO[] campoExtra2);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaCampoExtra3", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra3Response")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaCampoExtra3(int numeroDaImportacao, CampoExtra3TO[] campoExtra3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaCampoExtra4", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra4Response")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaCampoExtra4(int numeroDaImportacao, CampoExtra4TO[] campoExtra4);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaInformacaoExtra", ReplyAction="http://tempuri.org/IMGVService/ImportaInformacaoExtraResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaInformacaoExtra(int numeroDaImportacao, InformacaoExtraTO[] informacaoExtra);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaInformacaoExtra", ReplyAction="http://tempuri.org/IMGVService/ImportaInformacaoExtraResponse")]
        System.IAsyncResult BeginImportaInformacaoExtra(int numeroDaImportacao, InformacaoExtraTO[] informacaoExtra, System.AsyncCallback callback, object asyncState);
        
        ERetornoImp[] EndImportaInformacaoExtra(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaConservacao", ReplyAction="http://tempuri.org/IMGVService/ImportaConservacaoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaConservacao(int numeroDaImportacao, ConservacaoTO[] conservacao);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaConservacao", ReplyAction="http://tempuri.org/IMGVService/ImportaConservacaoResponse")]
        System.IAsyncResult BeginImportaConservacao(int numeroDaImportacao, ConservacaoTO[] conservacao, System.AsyncCallback callback, object asyncState);
        
        ERetornoImp[] EndImportaConservacao(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaFornecedor", ReplyAction="http://tempuri.org/IMGVService/ImportaFornecedorResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaFornecedor(int numeroDaImportacao, FornecedorTO[] fornecedores);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaFornecedor", ReplyAction="http://tempuri.org/IMGVService/ImportaFornecedorResponse")]
        System.IAsyncResult BeginImportaFornecedor(int numeroDaImportacao, FornecedorTO[] fornecedores, System.AsyncCallback callback, object asyncState);
        
        ERetornoImp[] EndImportaFornecedor(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaFracionador", ReplyAction="http://tempuri.org/IMGVService/ImportaFracionadorResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaFracionador(int numeroDaImportacao, FracionadorTO[] fracionadores);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaFracionador", ReplyAction="http://tempuri.org/IMGVService/ImportaFracionadorResponse")]
        System.IAsyncResult BeginImportaFracionador(int numeroDaImportacao, FracionadorTO[] fracionadores, System.AsyncCallback callback, object asyncState);
        
        ERetornoImp[] EndImportaFracionador(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaTaraPre", ReplyAction="http://tempuri.org/IMGVService/ImportaTaraPreResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaTaraPre(int numeroDaImportacao, TaraTO[] taras);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaTaraPre", ReplyAction="http://tempuri.org/IMGVService/ImportaTaraPreResponse")]
        System.IAsyncResult BeginImportaTaraPre(int numeroDaImportacao, TaraTO[] taras, System.AsyncCallback callback, object asyncState);
        
        ERetornoImp[] EndImportaTaraPre(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaInformacaoNutricional", ReplyAction="http://tempuri.org/IMGVService/ImportaInformacaoNutricionalResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaInformacaoNutricional(int numeroDaImportacao, InformacaoNutricionalTO[] informacoesNutricionais);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaInformacaoNutricional", ReplyAction="http://tempuri.org/IMGVService/ImportaInformacaoNutricionalResponse")]
        System.IAsyncResult BeginImportaInformacaoNutricional(int numeroDaImportacao, InformacaoNutricionalTO[] informacoesNutricionais, System.AsyncCallback callback, object asyncState);
        
        ERetornoImp[] EndImportaInformacaoNutricional(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaItem", ReplyAction="http://tempuri.org/IMGVService/ImportaItemResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaItem(int numeroDaImportacao, ItemTO[] itens);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaItem", ReplyAction="http://tempuri.org/IMGVService/ImportaItemResponse")]
        System.IAsyncResult BeginImportaItem(int numeroDaImportacao, ItemTO[] itens, System.AsyncCallback callback, object asyncState);
        
        ERetornoImp[] EndImportaItem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/AssociaItemBalanca", ReplyAction="http://tempuri.org/IMGVService/AssociaItemBalancaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] AssociaItemBalanca(int numeroDaImportacao, int balanca, int[] codItens);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaDepartamento", ReplyAction="http://tempuri.org/IMGVService/ImportaDepartamentoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaDepartamento(int numeroDaImportacao, DepartamentoTO[] departamentos);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaDepartamento", ReplyAction="http://tempuri.org/IMGVService/ImportaDepartamentoResponse")]
        System.IAsyncResult BeginImportaDepartamento(int numeroDaImportacao, DepartamentoTO[] departamentos, System.AsyncCallback callback, object asyncState);
        
        ERetornoImp[] EndImportaDepartamento(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaBalanca", ReplyAction="http://tempuri.org/IMGVService/ImportaBalancaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaBalanca(int numeroDaImportacao, BalancaTO[] balancas);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaBalanca", ReplyAction="http://tempuri.org/IMGVService/ImportaBalancaResponse")]
        System.IAsyncResult BeginImportaBalanca(int numeroDaImportacao, BalancaTO[] balancas, System.AsyncCallback callback, object asyncState);
        
        ERetornoImp[] EndImportaBalanca(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaTextoGenerico", ReplyAction="http://tempuri.org/IMGVService/ImportaTextoGenericoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaTextoGenerico(int numeroDaImportacao, TextoGenericoTO[] textos);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaParametrosBalanca", ReplyAction="http://tempuri.org/IMGVService/ImportaParametrosBalancaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaParametrosBalanca(int numeroDaImportacao, ParametroBalancaTO[] parametrosDaBalanca);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaImagem", ReplyAction="http://tempuri.org/IMGVService/ImportaImagemResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaImagem(int numeroDaImportacao, ImagemTO[] imagens);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaOperador", ReplyAction="http://tempuri.org/IMGVService/ImportaOperadorResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaOperador(int numeroDaImportacao, OperadorTO[] operadores);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaConfiguracaoMGV", ReplyAction="http://tempuri.org/IMGVService/ImportaConfiguracaoMGVResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaConfiguracaoMGV(int numeroDaImportacao, System.Data.DataSet ds);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaConfiguracaoMGVJSON", ReplyAction="http://tempuri.org/IMGVService/ImportaConfiguracaoMGVJSONResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaConfiguracaoMGVJSON(int numeroDaImportacao, ConfiguracaoAplicacaoIntegracaoTO configuracao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaWizardGlobal", ReplyAction="http://tempuri.org/IMGVService/ImportaWizardGlobalResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaWizardGlobal(int numeroDaImportacao, string base64String);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaPercentualGlaciamento", ReplyAction="http://tempuri.org/IMGVService/ImportaPercentualGlaciamentoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaPercentualGlaciamento(int numeroDaImportacao, PercentualGlaciamentoTO[] percentuaisDeGlaciamento);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaExclusaoMidias", ReplyAction="http://tempuri.org/IMGVService/ImportaExclusaoMidiasResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaExclusaoMidias(int numeroDaImportacao, EOpcoesMidia[] opcoesExclusaoMidia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaPreco", ReplyAction="http://tempuri.org/IMGVService/ImportaPrecoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaPreco(int numeroDaImportacao, PrecoItemTO[] lista);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaPrecoPromocional", ReplyAction="http://tempuri.org/IMGVService/ImportaPrecoPromocionalResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaPrecoPromocional(int numeroDaImportacao, EDadosPrecoPromocional[] dadosPromocionais);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaMensagensPromocionais", ReplyAction="http://tempuri.org/IMGVService/ImportaMensagensPromocionaisResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaMensagensPromocionais(int numeroDaImportacao, MensagemPublicitariaTO[] mensagensPublicitaria);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaTransacoesComercializadas", ReplyAction="http://tempuri.org/IMGVService/ImportaTransacoesComercializadasResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaTransacoesComercializadas(int numeroDaImportacao, ExportaTransacoesPendentesTO[] transacoesPendentes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaTeclado", ReplyAction="http://tempuri.org/IMGVService/ImportaTecladoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaTeclado(int numeroDaImportacao, TecladoTO[] teclados);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaMidia", ReplyAction="http://tempuri.org/IMGVService/ImportaMidiaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaMidia(int numeroDaImportacao, MidiaTO midia);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/SolicitaCargaNaBalancaEx", ReplyAction="http://tempuri.org/IMGVService/SolicitaCargaNaBalancaExResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] SolicitaCargaNaBalancaEx(string palavraChave, int loja, string balancas, string opcoes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/SolicitaCargaNaBalanca", ReplyAction="http://tempuri.org/IMGVService/SolicitaCargaNaBalancaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] SolicitaCargaNaBalanca(int numeroDaImportacao, SolicitaCargaTO solicitacaoCarga);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaConfiguracaoServico", ReplyAction="http://tempuri.org/IMGVService/ImportaConfiguracaoServicoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaConfiguracaoServico(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaTransacoesLoja", ReplyAction="http://tempuri.org/IMGVService/ImportaTransacoesLojaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ImportaTransacoesLoja(int numeroDaImportacao, byte[][] transacoes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaTransacoesLoja", ReplyAction="http://tempuri.org/IMGVService/ImportaTransacoesLojaResponse")]
        System.IAsyncResult BeginImportaTransacoesLoja(int numeroDaImportacao, byte[][] transacoes, System.AsyncCallback callback, object asyncState);
        
        ERetornoImp[] EndImportaTransacoesLoja(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ConfirmaUsoTransacao", ReplyAction="http://tempuri.org/IMGVService/ConfirmaUsoTransacaoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ConfirmaUsoTransacao(int numeroDaImportacao, int[] transacoes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ConfirmaUsoTransacaoPorLoja", ReplyAction="http://tempuri.org/IMGVService/ConfirmaUsoTransacaoPorLojaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ConfirmaUsoTransacaoPorLoja(string palavraChave, int loja, int[] transacoes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ConfirmaUsoTransacaoTodasLojas", ReplyAction="http://tempuri.org/IMGVService/ConfirmaUsoTransacaoTodasLojasResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ConfirmaUsoTransacaoTodasLojas(string palavraChave, LojaTransacaoTO[] transacoeslojas);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ConsultaLojas", ReplyAction="http://tempuri.org/IMGVService/ConsultaLojasResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ConsultaLojas(out int[] retorno, string palavraChave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaLogsAlerta", ReplyAction="http://tempuri.org/IMGVService/ExportaLogsAlertaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaLogsAlerta(out ERetornoLog[] log, string palavraChave, System.DateTime intervaloInicial, System.DateTime intervaloFinal, int tipoLogExportacao);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaComunicacoesPendentes", ReplyAction="http://tempuri.org/IMGVService/ExportaComunicacoesPendentesResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaComunicacoesPendentes(out ERetornoComunicacao[] comunicacoes, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaComunicacoesEmExecucao", ReplyAction="http://tempuri.org/IMGVService/ExportaComunicacoesEmExecucaoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaComunicacoesEmExecucao(out ERetornoComunicacao[] comunicacoes, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaStatusServicos", ReplyAction="http://tempuri.org/IMGVService/ExportaStatusServicosResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaStatusServicos(out ERetornoServico[] servicos, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaDetalhesBalancas", ReplyAction="http://tempuri.org/IMGVService/ExportaDetalhesBalancasResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaDetalhesBalancas(out ERetornoDadosBalanca[] detalhesDaBalanca, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaConfiguracaoMGV", ReplyAction="http://tempuri.org/IMGVService/ExportaConfiguracaoMGVResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaConfiguracaoMGV(out System.Data.DataSet ds, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaConfiguracaoMGVJson", ReplyAction="http://tempuri.org/IMGVService/ExportaConfiguracaoMGVJsonResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaConfiguracaoMGVJson(out ConfiguracaoAplicacaoIntegracaoTO configuracao, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaOperadores", ReplyAction="http://tempuri.org/IMGVService/ExportaOperadoresResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaOperadores(out OperadorTO[] Operadores, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaGestaoValidade", ReplyAction="http://tempuri.org/IMGVService/ExportaGestaoValidadeResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaGestaoValidade(out ExportaTransacoesPendentesTO[] transacoesPendentes, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTransacoesOperador", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesOperadorResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaTransacoesOperador(out TransacaoBalancaTO[] transacoesOperador, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTransacoesTotalizadas", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesTotalizadasResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaTransacoesTotalizadas(out ExportaTransacoesTotaisTO[] transacoesTotalizadas, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTransacoes", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaTransacoes(out TransacaoBalancaTO[] transacoes, string palavraChave, int loja, int tipo, string lote);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTransacoesTodasAsLojas", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesTodasAsLojasResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaTransacoesTodasAsLojas(out TransacaoBalancaTO[] transacoes, string palavraChave, int tipo, string lote, int limiteRegistrosPorLoja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTransacoesTodasAsLojasEx", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesTodasAsLojasExResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaTransacoesTodasAsLojasEx(out TransacaoBalancaTO[] transacoes, string palavraChave, int tipo, string lote, int limiteRegistrosPorLoja, int loja, System.DateTime dataInicial, System.DateTime dataFinal);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaComandasPorLoja", ReplyAction="http://tempuri.org/IMGVService/ExportaComandasPorLojaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaComandasPorLoja(out ComandaTO[] listaComandas, string palavraChave, int loja, int comanda);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ConfirmaExportacaoComandas", ReplyAction="http://tempuri.org/IMGVService/ConfirmaExportacaoComandasResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoImp[] ConfirmaExportacaoComandas(string palavraChave, int loja, int[] comandas);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTransacoesAcumuladas", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesAcumuladasResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaTransacoesAcumuladas(out AcumuladoTO[] transacoesAcumuladas, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaCampoExtra1", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra1Response")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaCampoExtra1(out CampoExtra1TO[] campoExtras1, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaCampoExtra2", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra2Response")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaCampoExtra2(out CampoExtra2TO[] campoExtras2, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaCampoExtra3", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra3Response")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaCampoExtra3(out CampoExtra3TO[] campoExtras3, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaCampoExtra4", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra4Response")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaCampoExtra4(out CampoExtra4TO[] campoExtras4, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaInformacaoExtra", ReplyAction="http://tempuri.org/IMGVService/ExportaInformacaoExtraResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaInformacaoExtra(out InformacaoExtraTO[] informacoesExtras, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaImagem", ReplyAction="http://tempuri.org/IMGVService/ExportaImagemResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaImagem(out ImagemTO[] imagens, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaInformacaoNutricional", ReplyAction="http://tempuri.org/IMGVService/ExportaInformacaoNutricionalResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaInformacaoNutricional(out InformacaoNutricionalTO[] informacoesNutricionais, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaDepartamento", ReplyAction="http://tempuri.org/IMGVService/ExportaDepartamentoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaDepartamento(out DepartamentoTO[] departamentos, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaMensagensPromocionais", ReplyAction="http://tempuri.org/IMGVService/ExportaMensagensPromocionaisResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaMensagensPromocionais(out MensagemPublicitariaTO[] mensagensPromocionais, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaFornecedor", ReplyAction="http://tempuri.org/IMGVService/ExportaFornecedorResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaFornecedor(out FornecedorTO[] fornecedores, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaItem", ReplyAction="http://tempuri.org/IMGVService/ExportaItemResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaItem(out ItemTO[] itens, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaConservacao", ReplyAction="http://tempuri.org/IMGVService/ExportaConservacaoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaConservacao(out ConservacaoTO[] conservacoes, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaFracionador", ReplyAction="http://tempuri.org/IMGVService/ExportaFracionadorResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaFracionador(out FracionadorTO[] fracionadores, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTaraPre", ReplyAction="http://tempuri.org/IMGVService/ExportaTaraPreResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaTaraPre(out TaraTO[] tarasPre, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTextoGenerico", ReplyAction="http://tempuri.org/IMGVService/ExportaTextoGenericoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaTextoGenerico(out TextoGenericoTO[] textos, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaPercentualGlaciamento", ReplyAction="http://tempuri.org/IMGVService/ExportaPercentualGlaciamentoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaPercentualGlaciamento(out PercentualGlaciamentoTO[] percentuaisDeGlaciamento, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaPrecoPromocional", ReplyAction="http://tempuri.org/IMGVService/ExportaPrecoPromocionalResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaPrecoPromocional(out EDadosPrecoPromocional[] precosPromocionais, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaParametrosBalanca", ReplyAction="http://tempuri.org/IMGVService/ExportaParametrosBalancaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaParametrosBalanca(out ParametroBalancaTO[] parametrosBalanca, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaBalanca", ReplyAction="http://tempuri.org/IMGVService/ExportaBalancaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaBalanca(out BalancaTO[] balancas, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaMidias", ReplyAction="http://tempuri.org/IMGVService/ExportaMidiasResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaMidias(out int[] codigosDasMidias, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaMidia", ReplyAction="http://tempuri.org/IMGVService/ExportaMidiaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaMidia(out MidiaTO midia, string palavraChave, int loja, int codigo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTeclado", ReplyAction="http://tempuri.org/IMGVService/ExportaTecladoResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaTeclado(out TecladoTO[] teclados, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaConfiguracoesWizard", ReplyAction="http://tempuri.org/IMGVService/ExportaConfiguracoesWizardResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ExportaConfiguracoesWizard(out string stringBase64, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ConsultaItem", ReplyAction="http://tempuri.org/IMGVService/ConsultaItemResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp ConsultaItem(out ItemTO item, string palavraChave, int loja, int codItem);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/VerificaCargaAutomatica", ReplyAction="http://tempuri.org/IMGVService/VerificaCargaAutomaticaResponse")]
        [WebInvoke(BodyStyle = WebMessageBodyStyle.Wrapped)]
        ERetornoExp VerificaCargaAutomatica(out int numeroCargaMGV7, int loja, string palavraChave, string balanca, int numeroDeCarga);
    }
}
