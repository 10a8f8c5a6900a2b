namespace cloud.zalvivik.comuns.portable.Biodados.Prontuario
{
    /// <summary>
    /// Estabelecimento de saúde de um atendimento.
    /// </summary>
    public class Estabelecimento
    {
    }

    /// <summary>
    /// Profissional de saúde de um atendimento.
    /// </summary>
    public class Profissionais
    {
    }
}
