namespace talnevan.lmp.comuns.Enums
{
    /// <summary>
    /// Tipos de serviço para a inicialização do LMP fazer
    /// </summary>
    public enum EnumTipoPedido
    {
        /// <summary>
        /// 0 is the default, so a request that never sets its type is read as Descriptografia.
        /// </summary>
        Descriptografia = 0, 
        /// <summary>
        /// Reinicia o programa CP
        /// </summary>
        RestartCPService = 1, 
        /// <summary>
        /// Reiniciar o aplicativo LMP
        /// </summary>
        RestartLMPService = 2
    }

}
