namespace Alnolor.MGV7.Comuns.Enums
{
    /// <summary>
    /// Members are those its callers use.
    /// </summary>
    public enum EstadoOperador
    {
        SemBalanca,
        AtivoInativado,
        Deslogado,
        Logado,
        Excluido,
        Ativo1,
        Desativado,
        HABILITADO
    }
}
