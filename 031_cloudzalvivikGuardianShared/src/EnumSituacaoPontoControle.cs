namespace cloud.zalvivik.Guardian.Shared
{
    /// <summary>
    /// Classe que enumera o estado da situação do ponto de controle
    /// </summary>
    public enum EnumSituacaoPontoControle
    {
        /// <summary>
        /// Implicit values 0 to 2; the order matters wherever the number is stored or compared.
        /// </summary>
        Normal,
        Alerta,
        Erro
    }
}
