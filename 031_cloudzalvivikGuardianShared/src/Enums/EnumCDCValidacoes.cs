using System.ComponentModel;
using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// CDC validações 
    /// </summary>
    public enum EnumCDCValidacoes
    {
        /// <summary>
        /// Ação concluída com sucesso
        /// </summary>
        [TraducaoTag(610)]
        [Description("Ação na coleta realizada com sucesso")]
        AcaoRealizadaComSucesso = 313100,

        /// <summary>
        /// Falha de sincronismo, não foi possível localizar o ticket
        /// </summary>
        [TraducaoTag(611)]
        [Description("Falha de sincronismo, verificar o ticket informado")]
        FalhaSincronismoTicketNaoEncontrada = 313101,

        /// <summary>
        /// Falha de sincronismo, não foi possível localizar a coleta
        /// </summary>
        [TraducaoTag(612)]
        [Description("Falha de sincronismo, verificar a coleta informada")]
        FalhaSincronismoColetaNaoEncontrada = 313102,

        /// <summary>
        /// Falha de sincronismo, estado da coleta inválido
        /// </summary>
        [TraducaoTag(624)]
        [Description("Falha de sincronismo, verificar o estado da coleta informada")]
        FalhaSincronismoEstadoColeta = 313129,

        /// <summary>
        /// Falha gerada durante a execução do comando
        /// </summary>
        [TraducaoTag(613)]
        [Description("Falha durante a execução do comando")]
        FalhaNoComando = 313103
    }
}
