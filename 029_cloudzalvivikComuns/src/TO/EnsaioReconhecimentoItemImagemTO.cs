/*
 * Holds one image's test result in display form: its URL, model version, date, true tag, and up to
 * three predicted tags with their probabilities. Every value, including the date and the
 * probabilities, is a string, so no number or date checks happen here.
 */
namespace cloud.zalvivik.comuns.TO
{
    public class EnsaioReconhecimentoItemImagemTO
    {
        /// <summary>
        /// The backing members are private auto-properties wrapped by the public properties, and
        /// all of them start null.
        /// </summary>
        private string _url { get; set; }
        private string _versaoModelo { get; set; }
        private string _data { get; set; }
        private string _tagVerdadeira { get; set; }
        /// <summary>
        /// Predictions come in three fixed numbered slots, each a tag with its matching probability
        /// string; unused slots stay null, and any ranking among them is set by the caller.
        /// </summary>
        private string _tagPredicaoIA1 { get; set; }
        private string _probabilidadeIA1 { get; set; }
        private string _tagPredicaoIA2 { get; set; }
        private string _probabilidadeIA2 { get; set; }
        private string _tagPredicaoIA3 { get; set; }
        private string _probabilidadeIA3 { get; set; }

        public string Url
        {
            get { return _url; }
            set { _url = value; }
        }
        public string VersaoModelo
        {
            get { return _versaoModelo; }
            set { _versaoModelo = value; }
        }
        public string Data
        {
            get { return _data; }
            set { _data = value; }
        }
        public string TagVerdadeira
        {
            get { return _tagVerdadeira; }
            set { _tagVerdadeira = value; }
        }
        public string TagPredicaoIA1
        {
            get { return _tagPredicaoIA1; }
            set { _tagPredicaoIA1 = value; }
        }
        public string ProbabilidadeIA1
        {
            get { return _probabilidadeIA1; }
            set { _probabilidadeIA1 = value; }
        }
        public string TagPredicaoIA2
        {
            get { return _tagPredicaoIA2; }
            set { _tagPredicaoIA2 = value; }
        }
        public string ProbabilidadeIA2
        {
            get { return _probabilidadeIA2; }
            set { _probabilidadeIA2 = value; }
        }
        public string TagPredicaoIA3
        {
            get { return _tagPredicaoIA3; }
            set { _tagPredicaoIA3 = value; }
        }
        public string ProbabilidadeIA3
        {
            get { return _probabilidadeIA3; }
            set { _probabilidadeIA3 = value; }
        }
    }
}
