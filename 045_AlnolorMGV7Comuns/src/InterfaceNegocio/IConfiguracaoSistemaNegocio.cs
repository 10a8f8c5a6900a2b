using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// System-wide settings: label sync, web service, cloud, contingency and communication
    /// defaults.
    /// </summary>
    public interface IConfiguracaoSistemaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        EnumPedidoAtualizarBcoEtq EstadoSincronizacaoBancoEtiqueta { get; set; }
        /// <summary>
        /// The nullable dates and store stay null until a matching request or check has taken
        /// place.
        /// </summary>
        System.DateTime? DataHoraPedidoSincronizacaoEtiqueta { get; set; }
        int? LojaSolicitanteSincroniaEtiquetas { get; set; }
        System.DateTime? DataUltimoPedidoVerificacaoEtiquetasCloud { get; set; }
        System.DateTime? DataUltimoPedidoFeedbackUpdateFirmwareCloud { get; set; }
        System.DateTime? DataUltimaModificacaoEtiquetasCloud { get; set; }
        /// <summary>
        /// Together with the updated count, this tracks label sync progress.
        /// </summary>
        int QntdeEtiquetasParaAtualizar { get; set; }
        int QntdeEtiquetasAtualizadas { get; set; }
        string HistoricoSincroniaEtiquetas { get; set; }
        TipoAutenticacaoEnum TipoAutenticacaoWS { get; set; }
        /// <summary>
        /// Web service certificate stored as a string.
        /// </summary>
        string CertificadoDigitalWS { get; set; }
        ModoAtualizacaoPrecoEnum ModoAtualizacaoPreco { get; set; }
        SimNaoEnum ModoAtualizacaoEstadoOperacaoConstante { get; set; }
        /// <summary>
        /// Constant update interval; the unit is not given here.
        /// </summary>
        double TempoAtualizacaoConstante { get; set; }

        /// <summary>
        /// Tempo que aguarda para tentar reconectar através do cliente externo (Ipc)
        /// </summary>
        double TempoTentarReconectar { get; set; }

        /// <summary>
        /// Data e hora do último acesso/modificação do arquivo contento a relação de lojas relacionadas ao servidor
        /// </summary>
        System.DateTime DataAquivoLojas { get; set; }

        string UnidadeMassa { get; set; }

        string UnidadeMonetaria { get; set; }

        bool UtilizaCfgServidoresCentralizada { get; set; }

        string IPCargaRemota { get; set; }
        string IPControle { get; set; }
        string IPGerenciadorWeb { get; set; }
        int PortaGerenciadorWeb { get; set; }
        /// <summary>
        /// Encryption key kept as a plain string property.
        /// </summary>
        string ChaveCriptoControle { get; set; }
        /// <summary>
        /// Default communication options used for all data types.
        /// </summary>
        List<OpcoesComunicacaoTO> OpcoesDeComunicacaoDefault { get; set; }
        string IdiomaWindows { get; set; }
        string PalavraChaveWS { get; set; }
        int PortaWS { get; set; }
        string EnderecoWS { get; set; }
        EnumProtocolo TipoProtocoloWS { get; set; }
        int TimeOutWS { get; set; }
        string PalavraChaveContingencia { get; set; }
        int PortaContingencia { get; set; }
        EnumProtocolo TipoProtocoloContingencia { get; set; }
        string EnderecoWSGlobal { get; set; }
        bool SincronizacaoGlobalHabilitada { get; set; }
        /// <summary>
        /// Last check of the global web service; null until one has happened.
        /// </summary>
        System.DateTime? DataUltimaVerificaoWSGlobal { get; set; }
        EnumPadraoInfoNutricional PadraoDeInformacaoNutricional { get; set; }

        /// <summary>
        /// Habilita a opção de mudança da legenda do peso líquido
        /// </summary>
        bool UtilizaLegendaPersonalisadaPesoLiquido { get; set; }

        /// <summary>
        /// Texto que será utilizado caso a flag acima esteja habilitada
        /// </summary>
        string TextoLegendaPersonalizadaPesoLiquido { get; set; }
        bool ContigenciaAtivada { get; set; }
        /// <summary>
        /// The mode is an int, while the related flag is a bool.
        /// </summary>
        int ContigenciaModo { get; set; }
        int ContingenciaAssinaturaMGVCloud { get; set; }

        /// <summary>
        /// Habilita atualização dos retentores, desabilitando o uso da Tela de config do MGV AutoManager
        /// </summary>
        bool AtualizaIgPorta { get; set; }

        string EnderecoIpGw_Balancas { get; set; }

        /// <summary>
        /// Habilita atualização dos retentores, desabilitando o uso da Tela de config do MGV AutoManager
        /// </summary>
        bool AtualizaCfgMitManager { get; set; }
        string EnderecoIpMitManager { get; set; }
        /// <summary>
        /// The ports here are strings, while the web ports are ints.
        /// </summary>
        string PortaMitManager { get; set; }

        bool AtualizaPortaTCPServer { get; set; }
        string PortaTCPServerBalanca { get; set; }

        /// <summary>
        /// Utiliza a funcionalidade de Perfil de Controle de Acesso
        /// </summary>
        bool UtilizaPerfilControleAcesso { get; set; }

        /// <summary>
        /// Loads the stored values into these properties.
        /// </summary>
        void CarregaConfiguracaoAtual();

        /// <summary>
        /// Turns off network contingency.
        /// </summary>
        void DesabilitaContingenciaDeRede();

        void SalvaOpcoesComunicacao(Dictionary<TipoDadoEnum, OpcoesComunicacaoEnum> listaDeOpcoes);

        /// <summary>
        /// Advances the count of labels updated during sync.
        /// </summary>
        void AlteraQuantidadeEtiquetasAtualizadasSincronia();

        void AtualizaDataArquivoLojas(System.DateTime data); 

        System.DateTime ConsultaDataArquivoLojas();

        /// <summary>
        /// Returns whether the label database sync request was recorded.
        /// </summary>
        bool RealizaSolicitacaoSincronizacaoBancoEtiquetas();
    }
}
