using Alnolor.MGV7.Comuns.Enums;
using priralix.iot.cloud.prix.core.Enums;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// One update job for a scale.
    /// </summary>
    public class BalancaUpdateTO
    {
        /// <summary>
        /// Endereco da balança
        /// </summary>
        public int EnderecoBalanca { get; set; }

        /// <summary>
        /// Identifica a versão do software onde está na Tabela 'Versão'
        /// </summary>
        public int VersaoSoftware { get; set; }

        /// <summary>
        /// CRC dos arquivos
        /// </summary>
        public string CRC { get; set; }

        /// <summary>
        /// Identifica o tipo de envio <see cref="TipoEnvioEnum"/>
        /// </summary>
        public TipoEnvioEnum TipoEnvio { get; set; }

        /// <summary>
        /// <see cref="TipoConfiguracaoComunicacaoEnum"/>
        /// </summary>
        public TipoConfiguracaoComunicacaoEnum TipoComunicacao { get; set; }

        /// <summary>
        /// Simultaneidades
        /// </summary>
        public bool Simultaneidade { get; set; }

        /// <summary>
        /// Número de tentativas de atualização
        /// </summary>
        public int NumeroTentativas { get; set; }

        /// <summary>
        /// Identifica o instalador que irá atualizar
        /// Tabela Assinatura
        /// </summary>
        public int Assinatura { get; set; }

        /// <summary>
        /// Número da loja
        /// </summary>
        public int NumeroLoja { get; set; }

        /// <summary>
        /// ID da loja
        /// </summary>
        public int LojaId { get; set; }

        /// <summary>
        /// Produto para filtrar a atualização
        /// </summary>
        public EnumProdutoTALNEVAN Produto { get; set; }

        /// <summary>
        /// <see cref="EnumProcessoAtualizacaoFirmware"/>
        /// </summary>
        public EnumProcessoAtualizacaoFirmware Status { get; set; }

        /// <summary>
        /// Indica a operação do envio <see cref="TipoDadoEnum"/>
        /// </summary>
        public TipoDadoEnum Opcao_Comunicacao { get; set; }
    }
}
