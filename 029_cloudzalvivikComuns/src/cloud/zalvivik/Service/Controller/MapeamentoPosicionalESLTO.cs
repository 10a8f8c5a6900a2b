using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.Service.Controller
{
    /// <summary>
    /// Representa o mapeamento posicional de um campo
    /// Tem a ver com campos de arquivo de format 'txt'
    /// </summary>
    public class MapeamentoPosicionalESLTO
    {
        public int Id { get; set; }
        public int ConfiguracaoId { get; set; }

        /// <summary>
        /// Posição inicial
        /// </summary>
        public int PosicaoInicio { get; set; }

        /// <summary>
        /// Posição final
        /// </summary>
        public int PosicaoFim { get; set; }

        /// <summary>
        /// Indica o campo de destino
        /// </summary>
        public EnumTipoDadoCampoESL CampoDestino { get; set; }

        /// <summary>
        /// Indica se é um campo obrigatório ou campo incondicional
        /// </summary>
        public bool Obrigatorio { get; set; }

        /// <summary>
        /// Valor padrão se o campo não estiver presente em algum registro
        /// </summary>
        public string ValorPadrao { get; set; } = string.Empty;
    }
}
