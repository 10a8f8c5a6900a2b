using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.Service.Controller
{
    /// <summary>
    /// Representa o mapeamento de um campo de banco de dados de origem 
    /// para um campo de destino no MGV.
    /// Equivale a uma linha da tabela CFG_MAPEAMENTO_CAMPOS_ESL.
    /// </summary>
    public class MapeamentoCampoESLTO
    {
        public int Id { get; set; }
        public int ConfiguracaoId { get; set; }
        /// <summary>
        /// Indice is stored per row; the mapping loops follow list order, not this value.
        /// </summary>
        public int Indice { get; set; }
        public string CampoOrigem { get; set; } = string.Empty;
        public EnumTipoDadoCampoESL CampoDestino { get; set; }
        /// <summary>
        /// Zero-based column index into a delimited record; negative values make the mapping skip.
        /// </summary>
        public int OrdemColuna { get; set; }
        public bool Obrigatorio { get; set; }
        public string ValorPadrao { get; set; } = string.Empty;
    }
}
