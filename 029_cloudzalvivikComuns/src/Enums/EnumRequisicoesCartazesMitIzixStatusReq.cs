namespace cloud.zalvivik.comuns.Enums
{
    /// <summary>
    /// Situação de uma requisição de cartaz ao Izix (ParametrosRetornoGeracaoCartazIzixTO).
    /// </summary>
    public enum EnumRequisicoesCartazesMitIzixStatusReq
    {

    }
}
