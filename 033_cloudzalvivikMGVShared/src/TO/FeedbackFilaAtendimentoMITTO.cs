/*
 * Feedback payload with two boolean choices, Atrasar and Desistir, and a Hash string. Every
 * property reads and writes its field directly, so unset flags are false and Hash is null.
 */
namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackFilaAtendimentoMITTO : ConteudoFeedbackMGV
    {
        private bool fAtrasar;
        private bool fDesistir;
        private string fHash;

        public bool Atrasar
        {
            get => fAtrasar;
            set => fAtrasar = value;
        }

        public bool Desistir
        {
            get => fDesistir;
            set => fDesistir = value;
        }

        public string Hash
        {
            get => fHash;
            set => fHash = value;
        }
    }
}
