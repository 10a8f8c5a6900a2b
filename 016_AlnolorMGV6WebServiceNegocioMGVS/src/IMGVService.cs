namespace Alnolor.MGV6.WebService.Negocio.MGVService {
    using System.Data;
    using Alnolor.MGV6.Comuns.TOs;
    using Alnolor.MGV6.Comuns.EntidadesImportacao;
    using System;

    // Interfaces

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName = "MGVService.IMGVService")]
    public interface IMGVService {
        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IMGVService/ObtemVersao", ReplyAction = "http://tempuri.org/IMGVService/ObtemVersaoResponse")]
        string ObtemVersao();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IMGVService/ObtemVersao", ReplyAction = "http://tempuri.org/IMGVService/ObtemVersaoResponse")]
        System.IAsyncResult BeginObtemVersao(System.AsyncCallback callback, object asyncState);
        
        string EndObtemVersao(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/IniciaImportacao", ReplyAction="http://tempuri.org/IMGVService/IniciaImportacaoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp IniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/IniciaImportacao", ReplyAction="http://tempuri.org/IMGVService/IniciaImportacaoResponse")]
        System.IAsyncResult BeginIniciaImportacao(int loja, string palavraChave, int quantidadeDeArquivos, int tipoDeImportacao, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp EndIniciaImportacao(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/FinalizaImportacao", ReplyAction="http://tempuri.org/IMGVService/FinalizaImportacaoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp FinalizaImportacao(int numeroDaImportacao);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/FinalizaImportacao", ReplyAction="http://tempuri.org/IMGVService/FinalizaImportacaoResponse")]
        System.IAsyncResult BeginFinalizaImportacao(int numeroDaImportacao, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp EndFinalizaImportacao(System.IAsyncResult result);



        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/CancelaImportacao", ReplyAction="http://tempuri.org/IMGVService/CancelaImportacaoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp CancelaImportacao(int numeroDaImportacao);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/CancelaImportacao", ReplyAction="http://tempuri.org/IMGVService/CancelaImportacaoResponse")]
        System.IAsyncResult BeginCancelaImportacao(int numeroDaImportacao, System.AsyncCallback callback, object asyncState);

        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp EndCancelaImportacao(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaCampoExtra1", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra1Response")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaCampoExtra1(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtra1);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaCampoExtra1", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra1Response")]
        System.IAsyncResult BeginImportaCampoExtra1(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtra1, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaCampoExtra1(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaCampoExtra2", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra2Response")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaCampoExtra2(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtra2);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaCampoExtra2", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra2Response")]
        System.IAsyncResult BeginImportaCampoExtra2(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtra2, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaCampoExtra2(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaCampoExtra3", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra3Response")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaCampoExtra3(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtra3);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaCampoExtra3", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra3Response")]
        System.IAsyncResult BeginImportaCampoExtra3(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtra3, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaCampoExtra3(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaCampoExtra4", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra4Response")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaCampoExtra4(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtra4);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaCampoExtra4", ReplyAction="http://tempuri.org/IMGVService/ImportaCampoExtra4Response")]
        System.IAsyncResult BeginImportaCampoExtra4(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtra4, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaCampoExtra4(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaInformacaoExtra", ReplyAction="http://tempuri.org/IMGVService/ImportaInformacaoExtraResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaInformacaoExtra(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacaoExtra);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaInformacaoExtra", ReplyAction="http://tempuri.org/IMGVService/ImportaInformacaoExtraResponse")]
        System.IAsyncResult BeginImportaInformacaoExtra(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacaoExtra, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaInformacaoExtra(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaConservacao", ReplyAction="http://tempuri.org/IMGVService/ImportaConservacaoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaConservacao(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacao);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaConservacao", ReplyAction="http://tempuri.org/IMGVService/ImportaConservacaoResponse")]
        System.IAsyncResult BeginImportaConservacao(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacao, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaConservacao(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaFornecedor", ReplyAction="http://tempuri.org/IMGVService/ImportaFornecedorResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaFornecedor(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaFornecedor", ReplyAction="http://tempuri.org/IMGVService/ImportaFornecedorResponse")]
        System.IAsyncResult BeginImportaFornecedor(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaFornecedor(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaFracionador", ReplyAction="http://tempuri.org/IMGVService/ImportaFracionadorResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaFracionador(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaFracionador", ReplyAction="http://tempuri.org/IMGVService/ImportaFracionadorResponse")]
        System.IAsyncResult BeginImportaFracionador(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaFracionador(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaTaraPre", ReplyAction="http://tempuri.org/IMGVService/ImportaTaraPreResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaTaraPre(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TaraTO[] taras);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaTaraPre", ReplyAction="http://tempuri.org/IMGVService/ImportaTaraPreResponse")]
        System.IAsyncResult BeginImportaTaraPre(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TaraTO[] taras, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaTaraPre(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaInformacaoNutricional", ReplyAction="http://tempuri.org/IMGVService/ImportaInformacaoNutricionalResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaInformacaoNutricional(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaInformacaoNutricional", ReplyAction="http://tempuri.org/IMGVService/ImportaInformacaoNutricionalResponse")]
        System.IAsyncResult BeginImportaInformacaoNutricional(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaInformacaoNutricional(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaItem", ReplyAction="http://tempuri.org/IMGVService/ImportaItemResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaItem(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ItemTO[] itens);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaItem", ReplyAction="http://tempuri.org/IMGVService/ImportaItemResponse")]
        System.IAsyncResult BeginImportaItem(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ItemTO[] itens, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaItem(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaDepartamento", ReplyAction="http://tempuri.org/IMGVService/ImportaDepartamentoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaDepartamento(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaDepartamento", ReplyAction="http://tempuri.org/IMGVService/ImportaDepartamentoResponse")]
        System.IAsyncResult BeginImportaDepartamento(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaDepartamento(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaTransacoesLoja", ReplyAction="http://tempuri.org/IMGVService/ImportaTransacoesLojaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaTransacoesLoja(int numeroDaImportacao, byte[][] transacoes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaTransacoesLoja", ReplyAction="http://tempuri.org/IMGVService/ImportaTransacoesLojaResponse")]
        System.IAsyncResult BeginImportaTransacoesLoja(int numeroDaImportacao, byte[][] transacoes, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaTransacoesLoja(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/IMGVService/Help", ReplyAction = "http://tempuri.org/IMGVService/HelpResponse")]
        string Help();

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "http://tempuri.org/IMGVService/Help", ReplyAction = "http://tempuri.org/IMGVService/HelpResponse")]
        System.IAsyncResult BeginHelp(System.AsyncCallback callback, object asyncState);

        string EndHelp(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaBalanca", ReplyAction="http://tempuri.org/IMGVService/ImportaBalancaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaBalanca(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaBalanca", ReplyAction="http://tempuri.org/IMGVService/ImportaBalancaResponse")]
        System.IAsyncResult BeginImportaBalanca(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaBalanca(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaParametrosBalanca", ReplyAction="http://tempuri.org/IMGVService/ImportaParametrosBalancaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaParametrosBalanca(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] paramentrosDaBalanca);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaParametrosBalanca", ReplyAction="http://tempuri.org/IMGVService/ImportaParametrosBalancaResponse")]
        System.IAsyncResult BeginImportaParametrosBalanca(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] paramentrosDaBalanca, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaParametrosBalanca(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaOperador", ReplyAction="http://tempuri.org/IMGVService/ImportaOperadorResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaOperador(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.OperadorTO[] operadores);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaOperador", ReplyAction="http://tempuri.org/IMGVService/ImportaOperadorResponse")]
        System.IAsyncResult BeginImportaOperador(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.OperadorTO[] operadores, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaOperador(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaConfiguracaoMGV", ReplyAction="http://tempuri.org/IMGVService/ImportaConfiguracaoMGVResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaConfiguracaoMGV(int numeroDaImportacao, System.Data.DataSet ds);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaConfiguracaoMGV", ReplyAction="http://tempuri.org/IMGVService/ImportaConfiguracaoMGVResponse")]
        System.IAsyncResult BeginImportaConfiguracaoMGV(int numeroDaImportacao, System.Data.DataSet ds, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaConfiguracaoMGV(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaPercentualGlaciamento", ReplyAction="http://tempuri.org/IMGVService/ImportaPercentualGlaciamentoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaPercentualGlaciamento(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaPercentualGlaciamento", ReplyAction="http://tempuri.org/IMGVService/ImportaPercentualGlaciamentoResponse")]
        System.IAsyncResult BeginImportaPercentualGlaciamento(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaPercentualGlaciamento(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaExclusaoMidias", ReplyAction="http://tempuri.org/IMGVService/ImportaExclusaoMidiasResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaExclusaoMidias(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EOpcoesMidia[] opcoesExclusaoMidia);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaExclusaoMidias", ReplyAction="http://tempuri.org/IMGVService/ImportaExclusaoMidiasResponse")]
        System.IAsyncResult BeginImportaExclusaoMidias(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EOpcoesMidia[] opcoesExclusaoMidia, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaExclusaoMidias(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaPreco", ReplyAction="http://tempuri.org/IMGVService/ImportaPrecoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaPreco(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PrecoItemTO[] lista);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaPreco", ReplyAction="http://tempuri.org/IMGVService/ImportaPrecoResponse")]
        System.IAsyncResult BeginImportaPreco(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.PrecoItemTO[] lista, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaPreco(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaPrecoPromocional", ReplyAction="http://tempuri.org/IMGVService/ImportaPrecoPromocionalResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaPrecoPromocional(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] dadosPromocionais);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaPrecoPromocional", ReplyAction="http://tempuri.org/IMGVService/ImportaPrecoPromocionalResponse")]
        System.IAsyncResult BeginImportaPrecoPromocional(int numeroDaImportacao, Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] dadosPromocionais, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaPrecoPromocional(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaMensagensPromocionais", ReplyAction="http://tempuri.org/IMGVService/ImportaMensagensPromocionaisResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaMensagensPromocionais(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPublicitaria);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaMensagensPromocionais", ReplyAction="http://tempuri.org/IMGVService/ImportaMensagensPromocionaisResponse")]
        System.IAsyncResult BeginImportaMensagensPromocionais(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPublicitaria, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaMensagensPromocionais(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaTransacoesComercializadas", ReplyAction="http://tempuri.org/IMGVService/ImportaTransacoesComercializadasResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaTransacoesComercializadas(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaTransacoesComercializadas", ReplyAction="http://tempuri.org/IMGVService/ImportaTransacoesComercializadasResponse")]
        System.IAsyncResult BeginImportaTransacoesComercializadas(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaTransacoesComercializadas(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaTextoGenerico", ReplyAction="http://tempuri.org/IMGVService/ImportaTextoGenericoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaTextoGenerico(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaTextoGenerico", ReplyAction="http://tempuri.org/IMGVService/ImportaTextoGenericoResponse")]
        System.IAsyncResult BeginImportaTextoGenerico(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos, System.AsyncCallback callback, object asyncState);

        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaTextoGenerico(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaTeclado", ReplyAction="http://tempuri.org/IMGVService/ImportaTecladoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaTeclado(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaTeclado", ReplyAction="http://tempuri.org/IMGVService/ImportaTecladoResponse")]
        System.IAsyncResult BeginImportaTeclado(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaTeclado(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaImagem", ReplyAction="http://tempuri.org/IMGVService/ImportaImagemResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaImagem(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaImagem", ReplyAction="http://tempuri.org/IMGVService/ImportaImagemResponse")]
        System.IAsyncResult BeginImportaImagem(int numeroDaImportacao, Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaImagem(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaMidia", ReplyAction="http://tempuri.org/IMGVService/ImportaMidiaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaMidia(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MidiaTO midia);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaMidia", ReplyAction="http://tempuri.org/IMGVService/ImportaMidiaResponse")]
        System.IAsyncResult BeginImportaMidia(int numeroDaImportacao, Alnolor.MGV6.Comuns.TOs.MidiaTO midia, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaMidia(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaWizardGlobal", ReplyAction="http://tempuri.org/IMGVService/ImportaWizardGlobalResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaWizardGlobal(int numeroDaImportacao, string base64String);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaWizardGlobal", ReplyAction="http://tempuri.org/IMGVService/ImportaWizardGlobalResponse")]
        System.IAsyncResult BeginImportaWizardGlobal(int numeroDaImportacao, string base64String, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaWizardGlobal(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ImportaConfiguracaoServico", ReplyAction="http://tempuri.org/IMGVService/ImportaConfiguracaoServicoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] ImportaConfiguracaoServico(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ImportaConfiguracaoServico", ReplyAction="http://tempuri.org/IMGVService/ImportaConfiguracaoServicoResponse")]
        System.IAsyncResult BeginImportaConfiguracaoServico(int codigoDaLoja, string palavraChave, int porta, int protocolo, string host, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndImportaConfiguracaoServico(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ConsultaLojas", ReplyAction="http://tempuri.org/IMGVService/ConsultaLojasResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ConsultaLojas(out int[] retorno, string palavraChave);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ConsultaLojas", ReplyAction="http://tempuri.org/IMGVService/ConsultaLojasResponse")]
        System.IAsyncResult BeginConsultaLojas(string palavraChave, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndConsultaLojas(out int[] retorno, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ConsultaItem", ReplyAction="http://tempuri.org/IMGVService/ConsultaItemResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ConsultaItem(out Alnolor.MGV6.Comuns.TOs.ItemTO item, string palavraChave, int loja, int codItem);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ConsultaItem", ReplyAction="http://tempuri.org/IMGVService/ConsultaItemResponse")]
        System.IAsyncResult BeginConsultaItem(string palavraChave, int loja, int codItem, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndConsultaItem(out Alnolor.MGV6.Comuns.TOs.ItemTO item, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaLogsAlerta", ReplyAction="http://tempuri.org/IMGVService/ExportaLogsAlertaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaLogsAlerta(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoLog[] log, string palavraChave, System.DateTime intervaloInicial, System.DateTime intervaloFinal, int tipoLogExportacao);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaLogsAlerta", ReplyAction="http://tempuri.org/IMGVService/ExportaLogsAlertaResponse")]
        System.IAsyncResult BeginExportaLogsAlerta(string palavraChave, System.DateTime intervaloInicial, System.DateTime intervaloFinal, int tipoLogExportacao, System.AsyncCallback callback, object asyncState);

        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaLogsAlerta(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoLog[] log, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaComunicacoesPendentes", ReplyAction="http://tempuri.org/IMGVService/ExportaComunicacoesPendentesResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaComunicacoesPendentes(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaComunicacoesPendentes", ReplyAction="http://tempuri.org/IMGVService/ExportaComunicacoesPendentesResponse")]
        System.IAsyncResult BeginExportaComunicacoesPendentes(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaComunicacoesPendentes(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaComunicacoesEmExecucao", ReplyAction="http://tempuri.org/IMGVService/ExportaComunicacoesEmExecucaoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaComunicacoesEmExecucao(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaComunicacoesEmExecucao", ReplyAction="http://tempuri.org/IMGVService/ExportaComunicacoesEmExecucaoResponse")]
        System.IAsyncResult BeginExportaComunicacoesEmExecucao(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaComunicacoesEmExecucao(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoComunicacao[] comunicacoes, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaStatusServicos", ReplyAction="http://tempuri.org/IMGVService/ExportaStatusServicosResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaStatusServicos(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoServico[] servicos, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaStatusServicos", ReplyAction="http://tempuri.org/IMGVService/ExportaStatusServicosResponse")]
        System.IAsyncResult BeginExportaStatusServicos(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaStatusServicos(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoServico[] servicos, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaDetalhesBalancas", ReplyAction="http://tempuri.org/IMGVService/ExportaDetalhesBalancasResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaDetalhesBalancas(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoDadosBalanca[] detalhesDaBalanca, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaDetalhesBalancas", ReplyAction="http://tempuri.org/IMGVService/ExportaDetalhesBalancasResponse")]
        System.IAsyncResult BeginExportaDetalhesBalancas(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaDetalhesBalancas(out Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoDadosBalanca[] detalhesDaBalanca, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaConfiguracaoMGV", ReplyAction="http://tempuri.org/IMGVService/ExportaConfiguracaoMGVResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaConfiguracaoMGV(out System.Data.DataSet ds, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaConfiguracaoMGV", ReplyAction="http://tempuri.org/IMGVService/ExportaConfiguracaoMGVResponse")]
        System.IAsyncResult BeginExportaConfiguracaoMGV(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaConfiguracaoMGV(out System.Data.DataSet ds, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaOperadores", ReplyAction="http://tempuri.org/IMGVService/ExportaOperadoresResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaOperadores(out Alnolor.MGV6.Comuns.TOs.OperadorTO[] Operadores, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaOperadores", ReplyAction="http://tempuri.org/IMGVService/ExportaOperadoresResponse")]
        System.IAsyncResult BeginExportaOperadores(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaOperadores(out Alnolor.MGV6.Comuns.TOs.OperadorTO[] Operadores, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaGestaoValidade", ReplyAction="http://tempuri.org/IMGVService/ExportaGestaoValidadeResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaGestaoValidade(out Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaGestaoValidade", ReplyAction="http://tempuri.org/IMGVService/ExportaGestaoValidadeResponse")]
        System.IAsyncResult BeginExportaGestaoValidade(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaGestaoValidade(out Alnolor.MGV6.Comuns.TOs.ExportaTransacoesPendentesTO[] transacoesPendentes, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTransacoesOperador", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesOperadorResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTransacoesOperador(out Alnolor.MGV6.Comuns.TOs.TransacaoBalancaTO[] transacoesOperador, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaTransacoesOperador", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesOperadorResponse")]
        System.IAsyncResult BeginExportaTransacoesOperador(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTransacoesOperador(out Alnolor.MGV6.Comuns.TOs.TransacaoBalancaTO[] transacoesOperador, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTransacoesTotalizadas", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesTotalizadasResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTransacoesTotalizadas(out Alnolor.MGV6.Comuns.TOs.ExportaTransacoesTotaisTO[] transacoesTotalizadas, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaTransacoesTotalizadas", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesTotalizadasResponse")]
        System.IAsyncResult BeginExportaTransacoesTotalizadas(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTransacoesTotalizadas(out Alnolor.MGV6.Comuns.TOs.ExportaTransacoesTotaisTO[] transacoesTotalizadas, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTransacoesAcumuladas", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesAcumuladasResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTransacoesAcumuladas(out Alnolor.MGV6.Comuns.TOs.AcumuladoTO[] transacoesAcumuladas, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaTransacoesAcumuladas", ReplyAction="http://tempuri.org/IMGVService/ExportaTransacoesAcumuladasResponse")]
        System.IAsyncResult BeginExportaTransacoesAcumuladas(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTransacoesAcumuladas(out Alnolor.MGV6.Comuns.TOs.AcumuladoTO[] transacoesAcumuladas, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaCampoExtra1", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra1Response")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaCampoExtra1(out Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtras1, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaCampoExtra1", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra1Response")]
        System.IAsyncResult BeginExportaCampoExtra1(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaCampoExtra1(out Alnolor.MGV7.Comuns.TOs.CampoExtra1TO[] campoExtras1, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaCampoExtra2", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra2Response")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaCampoExtra2(out Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtras2, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaCampoExtra2", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra2Response")]
        System.IAsyncResult BeginExportaCampoExtra2(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaCampoExtra2(out Alnolor.MGV7.Comuns.TOs.CampoExtra2TO[] campoExtras2, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaCampoExtra3", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra3Response")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaCampoExtra3(out Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtras3, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaCampoExtra3", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra3Response")]
        System.IAsyncResult BeginExportaCampoExtra3(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);

        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaCampoExtra3(out Alnolor.MGV7.Comuns.TOs.CampoExtra3TO[] campoExtras3, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaCampoExtra4", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra4Response")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaCampoExtra4(out Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtras4, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaCampoExtra4", ReplyAction="http://tempuri.org/IMGVService/ExportaCampoExtra4Response")]
        System.IAsyncResult BeginExportaCampoExtra4(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaCampoExtra4(out Alnolor.MGV6.Comuns.TOs.CampoExtra4TO[] campoExtras4, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaInformacaoExtra", ReplyAction="http://tempuri.org/IMGVService/ExportaInformacaoExtraResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaInformacaoExtra(out Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacoesExtras, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaInformacaoExtra", ReplyAction="http://tempuri.org/IMGVService/ExportaInformacaoExtraResponse")]
        System.IAsyncResult BeginExportaInformacaoExtra(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaInformacaoExtra(out Alnolor.MGV6.Comuns.TOs.InformacaoExtraTO[] informacoesExtras, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaInformacaoNutricional", ReplyAction="http://tempuri.org/IMGVService/ExportaInformacaoNutricionalResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaInformacaoNutricional(out Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaInformacaoNutricional", ReplyAction="http://tempuri.org/IMGVService/ExportaInformacaoNutricionalResponse")]
        System.IAsyncResult BeginExportaInformacaoNutricional(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaInformacaoNutricional(out Alnolor.MGV6.Comuns.TOs.InformacaoNutricionalTO[] informacoesNutricionais, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaDepartamento", ReplyAction="http://tempuri.org/IMGVService/ExportaDepartamentoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaDepartamento(out Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaDepartamento", ReplyAction="http://tempuri.org/IMGVService/ExportaDepartamentoResponse")]
        System.IAsyncResult BeginExportaDepartamento(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaDepartamento(out Alnolor.MGV7.Comuns.TOs.DepartamentoTO[] departamentos, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaMensagensPromocionais", ReplyAction="http://tempuri.org/IMGVService/ExportaMensagensPromocionaisResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaMensagensPromocionais(out Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPromocionais, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaMensagensPromocionais", ReplyAction="http://tempuri.org/IMGVService/ExportaMensagensPromocionaisResponse")]
        System.IAsyncResult BeginExportaMensagensPromocionais(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaMensagensPromocionais(out Alnolor.MGV6.Comuns.TOs.MensagemPublicitariaTO[] mensagensPromocionais, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaFornecedor", ReplyAction="http://tempuri.org/IMGVService/ExportaFornecedorResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaFornecedor(out Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaFornecedor", ReplyAction="http://tempuri.org/IMGVService/ExportaFornecedorResponse")]
        System.IAsyncResult BeginExportaFornecedor(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaFornecedor(out Alnolor.MGV7.Comuns.TOs.FornecedorTO[] fornecedores, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaItem", ReplyAction="http://tempuri.org/IMGVService/ExportaItemResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaItem(out Alnolor.MGV6.Comuns.TOs.ItemTO[] itens, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaItem", ReplyAction="http://tempuri.org/IMGVService/ExportaItemResponse")]
        System.IAsyncResult BeginExportaItem(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaItem(out Alnolor.MGV6.Comuns.TOs.ItemTO[] itens, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaConservacao", ReplyAction="http://tempuri.org/IMGVService/ExportaConservacaoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaConservacao(out Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacoes, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaConservacao", ReplyAction="http://tempuri.org/IMGVService/ExportaConservacaoResponse")]
        System.IAsyncResult BeginExportaConservacao(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaConservacao(out Alnolor.MGV7.Comuns.TOs.ConservacaoTO[] conservacoes, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaFracionador", ReplyAction="http://tempuri.org/IMGVService/ExportaFracionadorResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaFracionador(out Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaFracionador", ReplyAction="http://tempuri.org/IMGVService/ExportaFracionadorResponse")]
        System.IAsyncResult BeginExportaFracionador(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaFracionador(out Alnolor.MGV7.Comuns.TOs.FracionadorTO[] fracionadores, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTaraPre", ReplyAction="http://tempuri.org/IMGVService/ExportaTaraPreResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTaraPre(out Alnolor.MGV6.Comuns.TOs.TaraTO[] tarasPre, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaTaraPre", ReplyAction="http://tempuri.org/IMGVService/ExportaTaraPreResponse")]
        System.IAsyncResult BeginExportaTaraPre(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTaraPre(out Alnolor.MGV6.Comuns.TOs.TaraTO[] tarasPre, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaPercentualGlaciamento", ReplyAction="http://tempuri.org/IMGVService/ExportaPercentualGlaciamentoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaPercentualGlaciamento(out Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaPercentualGlaciamento", ReplyAction="http://tempuri.org/IMGVService/ExportaPercentualGlaciamentoResponse")]
        System.IAsyncResult BeginExportaPercentualGlaciamento(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);

        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaPercentualGlaciamento(out Alnolor.MGV6.Comuns.TOs.PercentualGlaciamentoTO[] percentuaisDeGlaciamento, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaPrecoPromocional", ReplyAction="http://tempuri.org/IMGVService/ExportaPrecoPromocionalResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaPrecoPromocional(out Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] precosPromocionais, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaPrecoPromocional", ReplyAction="http://tempuri.org/IMGVService/ExportaPrecoPromocionalResponse")]
        System.IAsyncResult BeginExportaPrecoPromocional(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaPrecoPromocional(out Alnolor.MGV6.Comuns.EntidadesImportacao.EDadosPrecoPromocional[] precosPromocionais, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaParametrosBalanca", ReplyAction="http://tempuri.org/IMGVService/ExportaParametrosBalancaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaParametrosBalanca(out Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] parametrosBalanca, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaParametrosBalanca", ReplyAction="http://tempuri.org/IMGVService/ExportaParametrosBalancaResponse")]
        System.IAsyncResult BeginExportaParametrosBalanca(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaParametrosBalanca(out Alnolor.MGV6.Comuns.TOs.ParametroBalancaTO[] parametrosBalanca, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaBalanca", ReplyAction="http://tempuri.org/IMGVService/ExportaBalancaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaBalanca(out Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaBalanca", ReplyAction="http://tempuri.org/IMGVService/ExportaBalancaResponse")]
        System.IAsyncResult BeginExportaBalanca(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaBalanca(out Alnolor.MGV6.Comuns.TOs.BalancaTO[] balancas, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaMidias", ReplyAction="http://tempuri.org/IMGVService/ExportaMidiasResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaMidias(out int[] codigosDasMidias, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaMidias", ReplyAction="http://tempuri.org/IMGVService/ExportaMidiasResponse")]
        System.IAsyncResult BeginExportaMidias(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaMidias(out int[] codigosDasMidias, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaMidia", ReplyAction="http://tempuri.org/IMGVService/ExportaMidiaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaMidia(out Alnolor.MGV6.Comuns.TOs.MidiaTO midia, string palavraChave, int loja, int codigo);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaMidia", ReplyAction="http://tempuri.org/IMGVService/ExportaMidiaResponse")]
        System.IAsyncResult BeginExportaMidia(string palavraChave, int loja, int codigo, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaMidia(out Alnolor.MGV6.Comuns.TOs.MidiaTO midia, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTeclado", ReplyAction="http://tempuri.org/IMGVService/ExportaTecladoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTeclado(out Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaTeclado", ReplyAction="http://tempuri.org/IMGVService/ExportaTecladoResponse")]
        System.IAsyncResult BeginExportaTeclado(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTeclado(out Alnolor.MGV7.Comuns.TOs.TecladoTO[] teclados, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaConfiguracoesWizard", ReplyAction="http://tempuri.org/IMGVService/ExportaConfiguracoesWizardResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaConfiguracoesWizard(out string stringBase64, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaConfiguracoesWizard", ReplyAction="http://tempuri.org/IMGVService/ExportaConfiguracoesWizardResponse")]
        System.IAsyncResult BeginExportaConfiguracoesWizard(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaConfiguracoesWizard(out string stringBase64, System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaTextoGenerico", ReplyAction="http://tempuri.org/IMGVService/ExportaTextoGenericoResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaTextoGenerico(out Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaTextoGenerico", ReplyAction="http://tempuri.org/IMGVService/ExportaTextoGenericoResponse")]
        System.IAsyncResult BeginExportaTextoGenerico(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);

        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaTextoGenerico(out Alnolor.MGV6.Comuns.TOs.TextoGenericoTO[] textos, System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/ExportaImagem", ReplyAction="http://tempuri.org/IMGVService/ExportaImagemResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp ExportaImagem(out Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens, string palavraChave, int loja);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/ExportaImagem", ReplyAction="http://tempuri.org/IMGVService/ExportaImagemResponse")]
        System.IAsyncResult BeginExportaImagem(string palavraChave, int loja, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndExportaImagem(out Alnolor.MGV7.Comuns.TOs.ImagemTO[] imagens, System.IAsyncResult result);
                
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/VerificaCargaAutomatica", ReplyAction="http://tempuri.org/IMGVService/VerificaCargaAutomaticaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp VerificaCargaAutomatica(out int numeroDeCargaMGV6, int loja, string palavraChave, string balaca, int numeroDeCarga);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/VerificaCargaAutomatica", ReplyAction="http://tempuri.org/IMGVService/VerificaCargaAutomaticaResponse")]
        System.IAsyncResult BeginVerificaCargaAutomatica(int loja, string palavraChave, string balaca, int numeroDeCarga, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoExp EndVerificaCargaAutomatica(out int numeroDeCargaMGV6, System.IAsyncResult result);
       
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/SolicitaCargaNaBalanca", ReplyAction="http://tempuri.org/IMGVService/SolicitaCargaNaBalancaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] SolicitaCargaNaBalanca(int numeroDaImportacao, Alnolor.MGV7.Comuns.SolicitaCargaTO solicitacaoCarga);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/SolicitaCargaNaBalanca", ReplyAction="http://tempuri.org/IMGVService/SolicitaCargaNaBalancaResponse")]
        System.IAsyncResult BeginSolicitaCargaNaBalanca(int numeroDaImportacao, Alnolor.MGV7.Comuns.SolicitaCargaTO solicitacaoCarga, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndSolicitaCargaNaBalanca(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/SolicitaCargaNaBalancaII", ReplyAction="http://tempuri.org/IMGVService/SolicitaCargaNaBalancaIIResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] SolicitaCargaNaBalancaII(string palavraChave, int loja, string balancas, string opcoes);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/SolicitaCargaNaBalancaII", ReplyAction="http://tempuri.org/IMGVService/SolicitaCargaNaBalancaIIResponse")]
        System.IAsyncResult BeginSolicitaCargaNaBalancaII(string palavraChave, int loja, string balancas, string opcoes, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndSolicitaCargaNaBalancaII(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IMGVService/AssociaItemBalanca", ReplyAction="http://tempuri.org/IMGVService/AssociaItemBalancaResponse")]
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] AssociaItemBalanca(int numeroDaImportacao, int balanca, int[] codItens);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IMGVService/AssociaItemBalanca", ReplyAction="http://tempuri.org/IMGVService/AssociaItemBalancaResponse")]
        System.IAsyncResult BeginAssociaItemBalanca(int numeroDaImportacao, int balanca, int[] codItens, System.AsyncCallback callback, object asyncState);
        
        Alnolor.MGV6.Comuns.EntidadesImportacao.ERetornoImp[] EndAssociaItemBalanca(System.IAsyncResult result);
    }

}
