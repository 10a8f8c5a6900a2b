/*
 * Dosing states numbered 0 to 8 in declaration order, plus Nenhum at 1000. Nenhum and
 * AguardandoFormula carry the same attribute string, so that string alone does not identify a
 * state.
 */
namespace Alnolor.Componentes.Enum;

public enum EstadoDosador
{
    [TraducaoEstadoDosador("304342")] AguardandoFormula,
    [TraducaoEstadoDosador("304345")] ProntoParaIniciarDosagem,
    [TraducaoEstadoDosador("304350")] EmAndamento,
    [TraducaoEstadoDosador("304351")] Estabilizando,
    [TraducaoEstadoDosador("304352")] Estabilizada,
    [TraducaoEstadoDosador("304354")] Concluida,
    [TraducaoEstadoDosador("304353")] Encerrada,
    [TraducaoEstadoDosador("304347")] Parada,
    [TraducaoEstadoDosador("304355")] Erro,
    [TraducaoEstadoDosador("304342")] Nenhum = 1000
}
