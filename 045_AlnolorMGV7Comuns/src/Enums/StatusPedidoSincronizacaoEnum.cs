/*
 * Synchronization request states 0 to 4 carry TraducaoTag numbers, and Pendente and Aguardando
 * share tag 120070.
 */
using Alnolor.Componentes.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum StatusPedidoSincronizacaoEnum
    {
        [TraducaoTag(120070)]
        Pendente = 0,

        [TraducaoTag(120070)]
        Aguardando = 1,

        [TraducaoTag(120071)]
        Processando = 2,

        [TraducaoTag(120072)]
        FinalizadoSucesso = 3,

        [TraducaoTag(120073)]
        FinalizadoFalha = 4,
        /// <summary>
        /// Unattributed members count on from 4, so Finalizado is 5 and PENDENTE is 12, a separate
        /// value from Pendente's 0.
        /// </summary>
        Finalizado,
        PARAINICIARAPERSISTIR,
        EmProcessamento,
        Erro,
        Importado,
        Cancelado,
        Falha,
        PENDENTE,
    }
}
