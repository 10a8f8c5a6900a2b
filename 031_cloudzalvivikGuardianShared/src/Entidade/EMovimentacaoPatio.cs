using System;
using cloud.zalvivik.Guardian.Shared.Enums;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Entidade que representa o tabela MOVIMENTACAO_PATIO no banco de dados
    /// </summary>
    public class EMovimentacaoPatio : EBase
    {
        #region Propriedades

        /// <summary>
        ///     Data da Disponibilizacao do Veiculo no Patio.
        ///     <para>(PRIRALIX_DATA_MOVIMENTO)</para>
        /// </summary>
        /// <value>
        ///     Representa o c&oacute;digo Data da Disponibilizacao do Veiculo no Patio.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public DateTime Data { get; set; }

        /// <summary>
        /// Representa o tipo de VAGA.
        /// </summary>
        /// <value>
        /// Aceita valor referente ao Enum EnumTiposVagaControlePatio.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public EnumTiposVagaControlePatio TipoVaga { get; set; }

        /// <summary>
        /// Representa o tipo da Movimentactao no pátio.
        /// </summary>
        /// <value>
        /// Aceita valor referente ao Enum EnumTiposMovimentacaoPatio.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public EnumTiposMovimentacaoPatio TipoMovimentacao { get; set; }

        /// <summary>
        /// Representa o tipo de ação da Movimentação no Pátio.
        /// </summary>
        /// <value>
        /// Aceita valor referente ao Enum EnumTiposAcaoMovimentacaoPatio.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public EnumTiposAcaoMovimentacaoPatio TipoAcao { get; set; }

        /// <summary>
        ///     Sequencial do Patio.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o código sequencial do Patio.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public int PatioSequencial { get; set; }

        /// <summary>
        ///     Sequencial do Ponto de Controle.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o código sequencial do Ponto de Controle.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public int PontoDeControleSequencial { get; set; }

        /// <summary>
        /// Placa da Carreta.
        /// <para>PRIRALIX_PLACA_CARRETA</para>
        /// </summary>
        /// <value>
        /// Representa a placa da carreta.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public string PlacaCarreta { get; set; }

        /// <summary>
        ///     Sequencial do Ticket.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o código sequencial do Ticket.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public long? TicketSequencial { get; set; }

        /// <summary>
        ///     Sequencial da Operação do Ticket.
        ///     <para>(PRIRALIX_NR_SEQUENCIAL)</para>
        /// </summary>
        /// <value>
        ///     Representa o código sequencial da Operação do Ticket.
        /// </value>
        [System.Runtime.Serialization.DataMember]
        public long? OperacaoTicketSequencial { get; set; }

        #endregion Propriedades
    }
}
