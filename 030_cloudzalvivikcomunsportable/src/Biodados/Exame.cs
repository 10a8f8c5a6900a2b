namespace cloud.zalvivik.comuns.portable.Biodados.Exame
{
    /// <summary>
    /// Relatório de exame do prontuário de um atendimento.
    /// </summary>
    public class RelatorioExame
    {
    }

    /// <summary>
    /// Exame físico de um atendimento.
    /// </summary>
    public class ExameFisico
    {
    }
}
