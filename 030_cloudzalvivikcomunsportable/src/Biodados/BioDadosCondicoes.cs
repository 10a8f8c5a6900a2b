namespace cloud.zalvivik.comuns.portable.Biodados.Cidadaos
{
    /// <summary>
    /// Condição de saúde de um cidadão.
    /// </summary>
    public class BioDadosCondicoes
    {
    }
}
