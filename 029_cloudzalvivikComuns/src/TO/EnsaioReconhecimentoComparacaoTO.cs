/*
 * Summarizes a comparison between an earlier and a current recognition test run, pairing each
 * older figure with its current counterpart and keeping per-class comparisons in a dictionary. The
 * count, sum and mean of correct results above zero are held in numeric and text forms. Nothing
 * here derives one form from the other, or the mean from the sum and count, so callers must set
 * them together to keep them consistent.
 */
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.TO
{
    public class EnsaioReconhecimentoComparacaoTO
    {
        /// <summary>
        /// These backing members are private auto-properties rather than fields; each public
        /// property below simply wraps one, so they behave like plain fields.
        /// </summary>
        private int _quantidadeTagsAcertosMaiorQueZeroAntigo { get; set; }
        private int _quantidadeTagsAcertosMaiorQueZeroAtual { get; set; }
        private decimal _somatoriaAcertosMaiorQueZeroAntigo { get; set; }
        private decimal _somatoriaAcertosMaiorQueZeroAtual { get; set; }
        private decimal _mediaAcertosMaiorQueZeroAntigo { get; set; }
        /// <summary>
        /// The text forms of the means are independent strings, and changing the decimal does not
        /// update them.
        /// </summary>
        private string _textMediaAcertosMaiorQueZeroAntigo { get; set; }
        private decimal _mediaAcertosMaiorQueZeroAtual { get; set; }
        private string _textMediaAcertosMaiorQueZeroAtual { get; set; }
        /// <summary>
        /// Test dates and model versions are stored as strings, so no date parsing or ordering is
        /// done here.
        /// </summary>
        private string _dataTesteAntigo { get; set; }
        private string _dataTesteAtual { get; set; }
        private string _versaoModeloAntigo { get; set; }
        private string _versaoModeloAtual { get; set; }
        private string _evolucaoAcertosMaiorQueZero;
        /// <summary>
        /// Starts as an empty dictionary keyed by int, so reading Comparacaoes on a new instance
        /// never gives null. The setter can still replace it with null or another map, and the
        /// meaning of the key is left to the caller.
        /// </summary>
        private Dictionary<int, EnsaioReconhecimentoTagsComparacaoTO> _comparacaoes = new Dictionary<int, EnsaioReconhecimentoTagsComparacaoTO>();

        public int QuantidadeTagsAcertosMaiorQueZeroAntigo
        {
            get { return _quantidadeTagsAcertosMaiorQueZeroAntigo; }
            set { _quantidadeTagsAcertosMaiorQueZeroAntigo = value; }
        }
        public int QuantidadeTagsAcertosMaiorQueZeroAtual
        {
            get { return _quantidadeTagsAcertosMaiorQueZeroAtual; }
            set { _quantidadeTagsAcertosMaiorQueZeroAtual = value; }
        }
        public decimal SomatoriaAcertosMaiorQueZeroAntigo
        {
            get { return _somatoriaAcertosMaiorQueZeroAntigo; }
            set { _somatoriaAcertosMaiorQueZeroAntigo = value; }
        }
        public decimal SomatoriaAcertosMaiorQueZeroAtual
        {
            get { return _somatoriaAcertosMaiorQueZeroAtual; }
            set { _somatoriaAcertosMaiorQueZeroAtual = value; }
        }
        public decimal MediaAcertosMaiorQueZeroAntigo
        {
            get { return _mediaAcertosMaiorQueZeroAntigo; }
            set { _mediaAcertosMaiorQueZeroAntigo = value; }
        }
        public string TextMediaAcertosMaiorQueZeroAntigo
        {
            get { return _textMediaAcertosMaiorQueZeroAntigo; }
            set { _textMediaAcertosMaiorQueZeroAntigo = value; }
        }
        public decimal MediaAcertosMaiorQueZeroAtual
        {
            get { return _mediaAcertosMaiorQueZeroAtual; }
            set { _mediaAcertosMaiorQueZeroAtual = value; }
        }
        public string TextMediaAcertosMaiorQueZeroAtual
        {
            get { return _textMediaAcertosMaiorQueZeroAtual; }
            set { _textMediaAcertosMaiorQueZeroAtual = value; }
        }
        public string DataTesteAntigo
        {
            get { return _dataTesteAntigo; }
            set { _dataTesteAntigo = value; }
        }
        public string DataTesteAtual
        {
            get { return _dataTesteAtual; }
            set { _dataTesteAtual = value; }
        }
        public string VersaoModeloAntigo
        {
            get { return _versaoModeloAntigo; }
            set { _versaoModeloAntigo = value; }
        }
        public string VersaoModeloAtual
        {
            get { return _versaoModeloAtual; }
            set { _versaoModeloAtual = value; }
        }
        public string EvolucaoAcertosMaiorQueZero
        {
            get { return _evolucaoAcertosMaiorQueZero; }
            set { _evolucaoAcertosMaiorQueZero = value; }
        }
        public Dictionary<int, EnsaioReconhecimentoTagsComparacaoTO> Comparacaoes
        {
            get { return _comparacaoes; }
            set { _comparacaoes = value; }
        }
    }
}
