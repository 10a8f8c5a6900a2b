using System.ComponentModel;

namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Tipos de configuração para balanças MGVII
    /// </summary>
    [DefaultValue(Transmissao)]
    public enum TipoConfiguracaoComunicacaoEnum
    {
        /// <summary>
        /// Transmissão para a balança
        /// </summary>
        Transmissao = 1,

        /// <summary>
        /// Recepção da balança
        /// </summary>
        Recepcao = 2,

        /// <summary>
        /// Modo de verificação da balança
        /// </summary>
        Verificacao = 3,

        /// <summary>
        /// Detalhes da verificação da balança
        /// </summary>
        DetalheVerificacao = 4,

        /// <summary>
        /// Recepção e Transmissão da balança
        /// </summary>
        RecepcaoTransmissao = 5,

        /// <summary>
        /// Transmissão via carga automática
        /// </summary>
        TransmissaoViaCargaAutomatica = 6,

        /// <summary>
        /// Atualização do firmware
        /// </summary>
        AtualizacaoFirmware = 7,

        /// <summary>
        /// Solicita ao PCOL um teste do gerenciador de Rede para conexão da balança
        /// </summary>
        TesteGerenciadorRede = 8,

        /// <summary>
        /// Solicita ao PCOL um backup da balança
        /// </summary>
        RecebeBackupBalanca = 9,
        ComandoGeral,
        ENVIA_CARGA_PARCIAL_AUTO,
        ENVIA_CARGA_PARCIAL,
        RECUPERA_DETALHES_BALANCA,
        BalancaEWE,
        CargaBalanca,
        SOLICITA_INFORMACAO,
        EFETIVA_CARGA,
        DESBLOQUEIA_MAIOR_VALOR,
        DESBLOQUEIA_SENHA_COMERCIAL,
        RecorrenteEwe,
        AtualizarFirmwareBalancas,
        RECUPERA_ESTADO_BALANCA,
        CargaBalancas,
        Carga,
        AtualizacaoOTAAutomatica,
        ConexaoAutomaticaEthernet,
        FENLELOR,
        ConsultaAlteradosPreco,
        PreEnvioDados,
        AssistenteAjustesBalanca,
        EnviaTabelasPendentes,
        IniciaBalanca,
        EnviaTabelasPendentesPorDependencia,
        EnviaPromocao,
        EnviarBackup,
        CargaAutomaticaPorNumeroBalanca,
        ServidorToAll,
        RECUPERA_DETALHES_GERENCIADOR_REDE,
        SOLICITA_RECEPCAO_BACKUP_BALANCA,
        ComunicaTodosProdutos,
        ComunicaTodosPLU,
        ComunicaTodosPLUTipoPrecoEAgenda,
        ComunicaPLUAgendadoETipoPreco,
        ComunicaTodosPrecosDoPLU,
        ComunicaTodosPrecos,
        ComunicaTodosTexto,
        ComunicaPrecosUnidadeMedida,
        RecepcaoBalanca,
        CCDireta,
        CargaStatusImpressoes,
        Envio,
        Modo1,
        NaoImpactaDados,
        BackupArquivo,
        AlteradosArquivo,
        AlteradosViaGRBalanca,
        CompletoViaGRBalanca,
        Completo,
        Alterados,
        RecebeBackup,
        ApagarComunicacaoBalanca,
        EmissaoEtiqueta,
        EmissaoReceita,
        EnvioCodigosPlu,
        Apagar,
        GetSet,
        CodigoBarras,
        EnvioFoto,
        Modo2,
        Servico,
        Continuo,
        SolicitacaoManual,
        DownloadTill,
        BALANCA_LOJA,
        SolicitarAtualizacao,
        RecepcaoDados,
        // The full load under the names of the store's controller (035), of the scale driver (038)
        // and of the main window's load request (046): the job the request writes.
        ENVIA_CARGA_TODA = CargaBalanca,
        EnviaTodosDados = CargaBalanca,
        Balanca = CargaBalanca,
        // The automatic load under the names of the request (047), the store's controller (035)
        // and the grouping query (045): one job, the transmission via automatic load.
        CargaAutomaticaBalanca = TransmissaoViaCargaAutomatica,
        ENVIA_CARGA_TODA_AUTO = TransmissaoViaCargaAutomatica,
        CargaAutomatica = TransmissaoViaCargaAutomatica,
    }
}
