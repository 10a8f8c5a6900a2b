namespace Alnolor.MGV6.Comuns.Enums
{
    /// <summary>
    /// Tipo de atualizacao para o checker
    /// </summary>
    public enum TipoDeAtualizacaoEnum : int
    {
        /// <summary>
        /// Nao atualizar o modulo
        /// </summary>
        naoAtualizar = 0,
        /// <summary>
        /// Atualizar o modulo efetuando copia apenas do banco de dados
        /// </summary>
        atualizarBanco = 1,
        /// <summary>
        /// Atualizar o modulo efetuando copia do aplicativo
        /// </summary>
        atualizarApp = 2
    }
}
