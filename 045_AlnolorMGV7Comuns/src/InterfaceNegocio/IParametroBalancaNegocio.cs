using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using ParametrosEspeciaisIATO = cloud.zalvivik.MGV.Shared.TO.ParametrosEspeciaisIATO;
using EnumTiposSolicitacoesTara = cloud.zalvivik.MGV.Shared.Enum.EnumTiposSolicitacoesTara;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Contract for scale parameters. It holds one flat property for each setting.
    /// </summary>
    public interface IParametroBalancaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco , IDisposable
    {
        #region Propriedades

        /// <summary>
        /// Turns band pricing on or off. Faixa1 and Faixa2 are the band limits.
        /// </summary>
        bool HabilitaPrecoPorFaixa { get; set; }
        double Faixa1 { get; set; }
        double Faixa2 { get; set; }
        string Descricao { get; set; }
        string Senha { get; set; }
        bool AtivaImprTara { get; set; }
        bool AtivaImprDataEmbalagem { get; set; }
        bool AtivaImprDataValidade { get; set; }
        bool AdiantaDataEmbalagem { get; set; }
        bool AtivaImprInformacaoExtra { get; set; }
        bool AtivaImprInformacaoNutricional { get; set; }
        bool AtivaImprTextoGenerico { get; set; }
        bool AvancaEtiqueta { get; set; }
        bool AtivaImprImagemCabecalho { get; set; }
        bool AtivaImprImagemRodape { get; set; }
        bool AtivaImprLote { get; set; }
        bool AtivaImprHora { get; set; }
        bool AtivaComandoImpr { get; set; }
        bool AtivaApresentacaoRelogio { get; set; }
        bool AtivaBeeper { get; set; }
        bool AtivaAcumulados { get; set; }
        bool AtivaAcumuladosAtual { get; set; }
        bool DigitacaoLote { get; set; }
        bool AtivaModoCodigo { get; set; }
        bool AtivaImprPLU { get; set; }
        bool AtivaTaraProgramada { get; set; }
        bool AtivaDataRetroativa { get; set; }
        bool AtivaModuloSom { get; set; }
        bool AtivaModoComunicaOpera { get; set; }
        bool AtivaReimpressao { get; set; }
        /// <summary>
        /// TipoDescritivo and TipoDescritivoAtual are kept as two separate properties, as are
        /// AtivaAcumulados and AtivaAcumuladosAtual.
        /// </summary>
        TipoLoteEnum TipoLote { get; set; }
        TipoDescritivoItemEnum TipoDescritivo { get; set; }
        TipoDescritivoItemEnum TipoDescritivoAtual { get; set; }
        TipoControleSupervisaoEnum ControleSupervisao { get; set; }
        /// <summary>
        /// Integer tolerance in minutes.
        /// </summary>
        int ToleranciaMinutosFalhaConexaoMGV { get; set; }
        TipoModoComandaEnum ModoComanda { get; set; }
        bool ContarDia { get; set; }
        DateTime DataHora { get; set; }
        bool InverteImprEtiqueta { get; set; }
        SolicitacaoFornecedorEnum SolicitacaoFornecedor { get; set; }
        bool AtivaGerenciamentoOperadores { get; set; }
        bool SolicitaDataValidadeInvesDias { get; set; }
        bool BloqueiaAtivaTaraPredeterminada { get; set; }
        bool AtivaModoQuebra { get; set; }
        bool ImprimeDadosFlexiveis { get; set; }
        bool ImprimeEmPapelContinuo { get; set; }
        bool AtivaDataSacrificio { get; set; }
        bool ConsideraImgItemParte2aEtq { get; set; }
        bool PermiteImpressaoPrecoUnitarioZerado { get; set; }
        bool ModoAutoServico { get; set; }
        bool ExibePrecoTecladoAcessoRapido { get; set; }
        bool ExibeCodigoItemTecladoAcessoRapido { get; set; }
        /// <summary>
        /// Integer delay in seconds.
        /// </summary>
        int TempoEmSegundosParaRetornarTelaPrincipal { get; set; }
        bool BloqueiaTecladoParaLogin { get; set; }
        bool BloqueiaImpressaoAtePesoRetornarZero { get; set; }
        bool DesativarImpressao { get; set; }
        /// <summary>
        /// These format settings are plain integers, not enums.
        /// </summary>
        int ConfiguracaoFormatoData { get; set; }
        int ConfiguracaoFormatoDataValidade { get; set; }
        int ConfiguracaoFormatoDataSacrificio { get; set; }
        EnumTiposSolicitacoesTara TiposDeSolicitacaoTara { get; set; }
        ReconhecimentoItemEnum TipoReconhecimentoItem { get; set; }
        MetodoReconhecimentoItemEnum MetodoReconhecimentoItem { get; set; }

        bool HabilitaFalaBalanca { get; set; }
        bool ColetaAutomaticaFotosTreinamento { get; set; }
        bool HabilitaReconhecimentoOperador { get; set; }

        /// <summary>
        /// Raw text form of the special AI parameters. The typed form is in the property below.
        /// </summary>
        string ParametrosEspeciaisIAData { get; set; }

        /// <summary>
        /// Typed form of the special AI parameters. The raw text form is in the property above.
        /// </summary>
        ParametrosEspeciaisIATO ParametrosEspeciaisIA { get; set; }

        /// <summary>
        /// Obtém ou define se devem ser suprimidos os campos Porção e Media Caseira
        /// do cálculo da Porção por Embalagem com base na RDC nº 429/20 e IN CONJUNTA INMETRO/ANVISA nº 09, de 24/09/2021
        /// </summary>
        bool SuprimirRDC429_PorcaoEmbalagem { get; set; }

        /// <summary>
        /// Obtém ou define se deve suprimir a linha de Porção e Media Caseira igual a 100 g
        /// como não aplicável do cálculo de Porção por Embalagem em acordo com RDC nº 429/20 e 
        /// IN CONJUNTA INMETRO/ANVISA nº 09, de 24/09/2021
        /// </summary>
        bool SuprimirRDC429_LinhaPorcao { get; set; }

        /// <summary>
        /// Obtém ou define se deve suprimir a Col %VD não aplicável do cálculo de Porção por Embalagem com base 
        /// na RDC nº 429/20 e IN CONJUNTA INMETRO/ANVISA nº 09, de 24/09/2021
        /// </summary>
        bool SuprimirRDC429_ColVD { get; set; }

        /// <summary>
        /// Obtém ou define se deve suprimir a Col Porção 100g não aplicável do cálculo de Porção por Embalagem com base 
        /// na RDC nº 429/20 e IN CONJUNTA INMETRO/ANVISA nº 09, de 24/09/2021
        /// </summary>
        bool SuprimirRDC429_ColPorcao100g { get; set; }
        /// <summary>
        /// Works together with PesoMinimoParaImpressao, which holds an integer weight.
        /// </summary>
        bool BloqueioImpressaoAbaixoPesoMinimo { get; set; }
        int PesoMinimoParaImpressao { get; set; }

        /// <summary>
        /// Obtém ou define se deve suprimir a Col Alto em (cm) não aplicável do cálculo de Porção por Embalagem com base 
        /// na RDC nº 429/20 e IN CONJUNTA INMETRO/ANVISA nº 09, de 24/09/2021
        /// </summary>
        bool SuprimirRDC429_AltoEm { get; set; }
        /// <summary>
        /// The LED colour is stored as a string.
        /// </summary>
        bool HabilitaFrisoLED { get; set; }
        string CorFrisoLED { get; set; }

        /// <summary>
        /// Obtém ou define se a edição de dados na tabela descritivo ficará irrestrita.
        /// </summary>
        bool FlexibilizacaoGeralDados { get; set; }

        /// <summary>
        /// Obtém ou define se as quantidades não significativas da RDC nº 429 da 
        /// Anvisa (e IN Inmetro/Anvisa nº 09) serão declaradas como Não Significativas 
        /// se TODOS os valores da coluna "100g" ou "Porção" forem iguais a menor unidade 
        /// da configuração de carboidrato/proteína, gordura total ou sodio.
        /// </summary>
        bool DeclaracaoSimplificadaQtdsNaoSignificativasRDC429 { get; set; }

        bool SolicitaNumeroEtiquetasAoImprimirItemEan13 { get; set; }
        /// <summary>
        /// Raw text form of the LED strip parameters. The typed form is in ParametrosFitaLed.
        /// </summary>
        string ParametrosFitaLedData { get; set; }
        ParametrosFitaLedTO ParametrosFitaLed { get; set; }

        bool ConfiguracaoPermiteAttAutomaticaFirmware { get; set; }

        bool HabilitaIntegracaoMIT { get; set; }

        /// <summary>
        /// Habilita a impressão das informações nutricionais em formato QRCode.
        /// Esta funcionalidade está em conformidade com a IN no 28 de 2018 da ANVISA.
        /// </summary>
        bool ImprimeInformacaoNutricionalComoQRCode { get; set; }

        bool PermiteConfiguracaoCodigoBarras { get; set; }
        /// <summary>
        /// Barcode settings. NumeroDigitosCodigoEAN13 and DigitoDestaque are integers.
        /// </summary>
        TipoCodigoBarrasEnum ConfiguracaoEAN13 { get; set; }
        int NumeroDigitosCodigoEAN13 { get; set; }
        bool ImprimeUltimoDigitoEAN13 { get; set; }
        bool UtilizaIndicadorUso { get; set; }
        TipoCode128Enum TipoCODE128 { get; set; }
        TipoGS1Enum ConfiguracaoGS1 { get; set; }
        int DigitoDestaque { get; set; }
        bool ImprimeFundoReverso { get; set; }
        PrecoPromocionalEnum PrecoPromocional { get; set; }
        int ApresentacaoEAN13 { get; set; }
        string LegendaPreco1 { get; set; }
        string LegendaPreco2 { get; set; }
        string LegendaPreco3 { get; set; }
        bool PrecoSolicitado { get; set; }
        /// <summary>
        /// This enum comes from a namespace other than the rest of this contract.
        /// </summary>
        cloud.zalvivik.comuns.Enums.EnumMGVTiposQRCode TipoQRCode { get; set; }
        string CamposQRCode { get; set; }
        bool ImprimeLegendaQRCode { get; set; }
        bool ImprimeIdentificacaoAIQRCode { get; set; }
        bool MontaDigitalLinkQRCode { get; set; }
        /// <summary>
        /// Used together with MontaDigitalLinkQRCode.
        /// </summary>
        string UrlDigitalLink { get; set; }
        string CamposCode128 { get; set; }
        string CamposQRCodeLegenda { get; set; }
        int ValorDigito128Personalizavel { get; set; }
        bool Imprime13Digitos { get; set; }
        bool AtivaTeclaFixaPreco { get; set; }
        bool AtivaTeclaImprimir { get; set; }
        bool AtivaTeclado { get; set; }
        bool AtivaTecla123 { get; set; }
        bool AtivaTeclaLiga { get; set; }
        bool AtivaTeclaTara { get; set; }
        bool OtimizaImpr { get; set; }
        bool AtivaSupressao { get; set; }
        TempoVisualizacaoDisplayEnum TempoVisualizacaoPreco { get; set; }
        TempoVisualizacaoDisplayEnum TempoVisualizacaoDescritivo { get; set; }
        bool ImprimeApenasPrimeiraParteEtq { get; set; }
        ConfiguracaoLegendaEnum EspacamentoLegenda { get; set; }
        ConfiguracaoLegendaEnum TamanhoLegenda { get; set; }

        /// <summary>
        /// Transfer object that backs the parameter set.
        /// </summary>
        ParametroBalancaTO FParametrosBalancaTO { get; set; }

        /// <summary>
        /// Read-only dependency on the application configuration business object.
        /// </summary>
        IConfiguracaoAplicacaoNegocio ConfiguracaoAplicacaoNegocio { get; }
        #endregion

        #region Metodos

        /// <summary>
        /// Atualiza os dados nas publicações
        /// </summary>
        void AtualizaDados(ParametroBalancaTO parametroBalancaTO);

        /// <summary>
        /// Verifica se há algum fornecedor no lote com cadastro vigente.
        /// </summary>
        bool VerificaCadastroFornecedorLote();

        /// <summary>
        /// Fills the given transfer object from a data row and returns it.
        /// </summary>
        ParametroBalancaTO AtribuiValoresParaTO(ParametroBalancaTO parametroBalanca, DataRow drAtual);

        /// <summary>
        /// Consulta os parâmetros da balança pelo código.
        /// </summary>
        /// <param name="codigo">Código da balança</param>
        ParametroBalancaTO SelecionaPorCodigo(int codigo);

        /// <summary>
        /// Consulta os parâmetros da balança pelo código da balança
        /// </summary>
        /// <param name="codBalanca">Código da balança</param>
        ParametroBalancaTO ConsultaPorCodBalanca(int codBalanca);

        /// <summary>
        /// Retorna a lista que foi armazena na ultima execução do SelecionaDicionarioTOs
        /// </summary>
        /// <returns>IDictionary<string,AbstractTO></returns>

        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();

        /// <summary>
        /// Metodo que importa os parametros da balança
        /// </summary>
        /// <param name="stream">StreamReader do arquivo que será importado os parametros</param>
        /// <param name="qtdeLinhas">Quantidades de linhas do arquivo</param>
        void ImportaParametrosBalanca(StreamReader stream, int qtdeLinhas, IEstadoImportacaoNegocio estadoImportacaoNegocio);

        /// <summary>
        /// Exporta os parametros da balança gravando em arquivo TXT
        /// </summary>
        void ExportaParametroBalanca(ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        /// <summary>
        /// Overload that exports only the given items.
        /// </summary>
        void ExportaParametroBalanca(List<AbstractTO> itensParaExportar, ExportaArquivoTO exportaArquivoTO, EnumTipoExportacao tipoExportacao);
        /// <summary>
        /// Imports one scale-parameter record from a data row.
        /// </summary>
        void ImportaDataRow(DataRow dados);

        /// <summary>
        /// Builds a default LED strip parameter object.
        /// </summary>
        ParametrosFitaLedTO CriaParametrosFitaLedPadrao();
        #endregion
    }

}
