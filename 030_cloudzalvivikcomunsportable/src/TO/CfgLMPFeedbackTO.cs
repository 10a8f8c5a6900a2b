using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Configuration of product feedback queue polling; it only wraps the list of frequencies.
    /// </summary>
    public class CfgLMPFeedbackTO
    {
        /// <summary>
        /// Construtor da classe.
        /// </summary>
        public CfgLMPFeedbackTO(){}

        /// <summary>
        /// The list stays null until set, so a missing configuration is distinct from an empty one.
        /// </summary>
        private List<FreqConsultaFilaFeedbackProdutosTO> _frequencias;

        /// <summary>
        /// Frequências de consulta da fila de fedback de produtos
        /// </summary>
        public List<FreqConsultaFilaFeedbackProdutosTO> Frequencias { get => _frequencias; set => _frequencias = value; }
    }
}
