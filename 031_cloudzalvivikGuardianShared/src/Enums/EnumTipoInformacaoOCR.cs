using cloud.zalvivik.comuns.portable.Traducao;

namespace cloud.zalvivik.Guardian.Shared.Enums
{
    /// <summary>
    /// Tipo da informação da OCR.
    /// </summary>
    public enum EnumTipoInformacaoOCR
    {
        /// <summary>
        /// Informação do serviço.
        /// </summary>
        Servico = 0,

        /// <summary>
        /// Informação do ping.
        /// </summary>
        Ping,

        /// <summary>
        /// Informação da assertividade.
        /// </summary>
        Assertividade,

        /// <summary>
        /// Informação da média de tempo das requisições.
        /// </summary>
        Tempos,

        /// <summary>
        /// Informação das câmeras.
        /// </summary>
        Cameras,

        /// <summary>
        /// Informação da lista de pontos
        /// </summary>
        Pontos,

        /// <summary>
        /// Informação da lista de logs 
        /// </summary>
        Logs
    }
}
