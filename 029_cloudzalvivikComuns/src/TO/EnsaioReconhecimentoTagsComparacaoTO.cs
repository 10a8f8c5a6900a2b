/*
 * Compares one class's hit percentage between the previous iteration and the current one, keeping
 * each decimal beside a text version, plus a variation value and its text.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class EnsaioReconhecimentoTagsComparacaoTO
    {
        private string _classe { get; set; }
        private decimal _acertoIteracaoAnteriorPorcentagem { get; set; }
        /// <summary>
        /// The text members are plain fields, while the decimals and the class name are private
        /// auto-properties; all of them are reached only through the public properties and start
        /// null or zero.
        /// </summary>
        private string _textAcertoIteracaoAnteriorPorcentagem;
        private decimal _acertoIteracaoAtualPorcentagem { get; set; }
        private string _textAcertoIteracaoAtualPorcentagem;
        /// <summary>
        /// Varicao is stored, not computed; nothing here subtracts the two percentages, so it
        /// matches them only if the caller sets it that way.
        /// </summary>
        private decimal _varicao { get; set; }
        private string _textVaricao;

        public string Classe
        {
            get { return _classe; }
            set { _classe = value; }
        }
        public decimal AcertoIteracaoAnteriorPorcentagem
        {
            get { return _acertoIteracaoAnteriorPorcentagem; }
            set { _acertoIteracaoAnteriorPorcentagem = value; }
        }
        public string TextAcertoIteracaoAnteriorPorcentagem
        {
            get { return _textAcertoIteracaoAnteriorPorcentagem; }
            set { _textAcertoIteracaoAnteriorPorcentagem = value; }
        }
        public decimal AcertoIteracaoAtualPorcentagem
        {
            get { return _acertoIteracaoAtualPorcentagem; }
            set { _acertoIteracaoAtualPorcentagem = value; }
        }
        public string TextAcertoIteracaoAtualPorcentagem
        {
            get { return _textAcertoIteracaoAtualPorcentagem; }
            set { _textAcertoIteracaoAtualPorcentagem = value; }
        }
        public decimal Varicao
        {
            get { return _varicao; }
            set { _varicao = value; }
        }
        public string TextVaricao
        {
            get { return _textVaricao; }
            set { _textVaricao = value; }
        }
    }
}
