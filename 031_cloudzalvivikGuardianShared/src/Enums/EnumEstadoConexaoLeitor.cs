namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Define os estados de conexão do leitor
    /// </summary>
    public enum EnumEstadoConexaoLeitor
    {
        /// <summary>
        /// Estado de conexão é aberta
        /// </summary>
        Open = EnumEstadoConexao.OPEN
    }
}
