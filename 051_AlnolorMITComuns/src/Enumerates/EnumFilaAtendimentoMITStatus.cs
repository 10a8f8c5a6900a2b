/*
 * Queue status values numbered 0 to 5; CriacaoSenha is the default.
 */
namespace Alnolor.MIT.Comuns.Enumerates {

    public enum EnumFilaAtendimentoMITStatus {
        CriacaoSenha,
        AtualizacaoPosFila,
        Incerto,
        Desistencia,
        Atraso,
        Adiantado
    }
}
