/*
 * Result codes for operators: 0 to 4 are fixed, and the rest count on from OperadorInvalido's 4,
 * so ViaRecepcaoErroIndefinido is 5 and InformacoesIncorretas is 15.
 */
namespace Alnolor.MGV7.Comuns.Enums
{
    public enum RetornosOperadores : int
    { 
        SucessoAuditoria = 0,
        OperadorOutraBalanca = 1,
        ErroTransacaoBalancaNaoCadastrada = 2,
        SenhaInvalida = 3,
        OperadorInvalido = 4,
        ViaRecepcaoErroIndefinido,
        ViaRecepcaoSucesso,
        ViaRecepcaoFalhaTransacaoCancelada,
        ViaRecepcaoFalhaTransacaoInvalida,
        Sucesso,
        Success,
        Falha,
        Error,
        NaoTrataTransacao,
        NaoTrouxeDados,
        InformacoesIncorretas,
    }
}
