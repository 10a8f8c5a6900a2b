/*
 * Dosing alert codes. Each member carries a TraducaoAlertaDosador attribute whose string argument
 * travels with the value, so anything added here needs such an attribute as well. Values are
 * implicit from 0 up to 19 after the explicit -1, then explicit from 50.
 */
namespace Alnolor.Componentes.Enum;

public enum AlertasDosador
{
    /// <summary>
    /// SemAlerta is the only negative value and is not the zero default; ErroNaoEspecificado takes
    /// 0, so an unset field reads as an unspecified error, not as no alert.
    /// </summary>
    [TraducaoAlertaDosador("304349")] SemAlerta = -1,
    [TraducaoAlertaDosador("304489")] ErroNaoEspecificado,
    [TraducaoAlertaDosador("304466")] ErroProtocolo,
    [TraducaoAlertaDosador("304467")] ErroFormulaJaEnviada,
    [TraducaoAlertaDosador("304470")] ErroAoEnviarFormulaDosagemJaEmExecucao,
    [TraducaoAlertaDosador("304471")] ErroAoEnviarFormulaDosagemNaoConcluida,
    [TraducaoAlertaDosador("304472")] ErroBotaoEmergenciaAcionado,
    [TraducaoAlertaDosador("304473")] ErroAoIniciarOuReiniciarDosagemFormulaNaoEnviada,
    [TraducaoAlertaDosador("304475")] ErroAoIniciarOuReiniciarDosagemJaEmExecucao,
    [TraducaoAlertaDosador("304476")] ErroAoIniciarOuReiniciarDosagemPesoMenorMinimoEspecificado,
    [TraducaoAlertaDosador("304477")] ErroAoIniciarOuReiniciarDosagemVeiculoNaoPosicionadoCorretamente,
    [TraducaoAlertaDosador("304478")] ErroAoPararDosagemNaoEstaEmExecucao,
    [TraducaoAlertaDosador("304479")] ErroAoTerminarDosagemNaoPodeSerTerminada,
    [TraducaoAlertaDosador("304480")] ErroAoCancelarDosagemNaoIniciada,
    [TraducaoAlertaDosador("304481")] ErroAoEnviarPesoDosagemNaoConcluida,
    [TraducaoAlertaDosador("304482")] ErroAoEnviarPesoBotaoEnviarPesoDesabilitado,
    [TraducaoAlertaDosador("304483")] ErroAoReiniciarDosagemDosagemNaoConcluida,
    [TraducaoAlertaDosador("304484")] ErroBalancaoComErroOuDesconectada,
    [TraducaoAlertaDosador("304485")] ErroVeiculoNaoPosicionadoCorretamente,
    [TraducaoAlertaDosador("304486")] ErroAoHabilitarDesabilitarOsSensoresTamahoMensagemDiferente,
    [TraducaoAlertaDosador("304487")] ErroAoHabilitarDesabilitarOsSensoresMansagemIncorreta,
    /// <summary>
    /// The numbering jumps from 19 to 50 here. Inserting a member above this line shifts only the
    /// implicit values 0 to 19, never 50 to 52.
    /// </summary>
    [TraducaoAlertaDosador("304514")] ErroEnvioMensagem = 50,
    [TraducaoAlertaDosador("304515")] ErroOpcodeInvalido = 51,
    [TraducaoAlertaDosador("304513")] ErroMCDNaoResponde = 52
}
