using System.Collections.Generic;

namespace cloud.zalvivik.comuns.TO
{
    /// <summary>
    /// Objeto do tipo ParametrosRetornoSincronizacaoEstilosFenleLorTO
    /// </summary>
    public class ParametrosRetornoSincronizacaoEstilosFenleLorTO
    {
        /// <summary>
        /// Every list and dictionary starts empty, never null, so callers can iterate without
        /// checks.
        /// </summary>
        public List<int> CartazesParaRemover { get; set; } = new List<int>();

        /// <summary>
        /// Keyed by poster code; a code appears once, so one new description per poster.
        /// </summary>
        public Dictionary<int, string> CartazesParaAtualizarDescricao { get; set; } = new Dictionary<int, string>(); //CODIGO, DESCRICAO

        public Dictionary<int, string> CartazesExplicacoes { get; set; } = new Dictionary<int, string>(); //CODIGO, DESCRICAO
        /// <summary>
        /// Only the media must be downloaded again here; the poster itself is kept.
        /// </summary>
        public List<int> CartazesParaAtualizarImagem { get; set; } = new List<int>(); //Contém o código de cada cartaz que tiveram suas mídias atualizadas na nuvem e precisam ser realizados download das mesmas.

        public List<int> CartazesParaRemoverImagem { get; set; } = new List<int>(); //Contém o código dos cartazes onde suas mídias serão excluidas na nuvem, para que a mídia seja realizada a exclusão na app desktop.

        public List<int> CartazesAtivos { get; set; } = new List<int>();

        /// <summary>
        /// The default of -1 means "keep the desktop style"; any value above 0 is the style to
        /// switch to.
        /// </summary>
        public int SequencialDefault { get; set; } = -1;  //Caso o valor seja menor que 1, não é necessario alterar o estilo desktop. Caso seja maior que 0, significa que o estilo desktop precisa ser alterado

        /// <summary>
        /// Posters the desktop does not have yet, sent whole.
        /// </summary>
        public List<EstiloCartazIAFenleLorMIT7> NovosCartazes { get; set; } = new List<EstiloCartazIAFenleLorMIT7>();
    }
}
