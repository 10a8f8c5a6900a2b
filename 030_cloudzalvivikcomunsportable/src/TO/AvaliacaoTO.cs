/*
 * Pairs a string MessageId with a bool Avaliacao; a new instance has a null id and false, so unset
 * and explicit false look alike.
 */
namespace cloud.zalvivik.comuns.portable.TO
{
    public class AvaliacaoTO
    {
        private string _MessageId;
        public string MessageId
        {
            get { return _MessageId; }
            set { _MessageId = value; }
        }

        private bool _Avaliacao;
        public bool Avaliacao
        {
            get { return _Avaliacao; }
            set { _Avaliacao = value; }
        }
    }
}
