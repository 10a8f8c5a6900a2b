/*
 * Holds one feedback record as a subclass of ConteudoFeedbackMGV: a message, the ContigenciaAtiva
 * and Sucesso flags and an EnumContigenciaModo value, each stored in a private field behind a
 * plain get/set property with no checks.
 */
using cloud.zalvivik.comuns;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackContigenciaMGVCloudTO : ConteudoFeedbackMGV
    {
        private string _mensagem;
        private bool _contigenciaAtiva;
        private EnumContigenciaModo _modoDeContigencia;
        private bool _sucesso;

        /// <summary>
        /// Sets nothing itself, so Mensagem starts null and both flags start false until assigned.
        /// </summary>
        public FeedbackContigenciaMGVCloudTO()
        {

        }

        public string Mensagem { get => _mensagem; set => _mensagem = value; }
        public bool ContigenciaAtiva { get => _contigenciaAtiva; set => _contigenciaAtiva = value; }
        public EnumContigenciaModo ModoDeContigencia { get => _modoDeContigencia; set => _modoDeContigencia = value; }
        public bool Sucesso { get => _sucesso; set => _sucesso = value; }
    }
}
