using System.ComponentModel;

namespace Alnolor.MGV6.Comuns.Enums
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
    }
}
