/*
 * Enumerates return codes; the first six take character values, for example Sucesso = 'S' = 83.
 */
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.Enums
{
    public enum EnumRetornoComanda
    {
        Sucesso ='S',
        Indisponivel ='I',
        Falha ='F',
        ComandaNaoExiste='C',
        BalancaNaoExiste='B',
        ComandaVazia='V',
        /// <summary>
        /// Implicit numbering resumes after ComandaVazia ('V', 86), so sucesso is 87 and
        /// CancelamentoOk is 98.
        /// </summary>
        sucesso,
        erroSalvarComanda,
        comandaNaoEncontrada,
        erroPegarNumeroDaComanda,
        comandaFechadaSemTransacoes,
        ErroInternoDoSistema,
        AberturaOK,
        ErroComandaNaoConsta,
        ErroNenhumaComandaDisponivel,
        FechamentoOK,
        FechamentoOk_SemTransacoo,
        CancelamentoOk,
    }
}
