/*
 * A ConteudoFeedbackMGV reply about contingency mode: a message, whether contingency is active,
 * which EnumContigenciaModo applies, the cloud subscription id and a success flag.
 */
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class FeedbackContigenciaMGV7TO : ConteudoFeedbackMGV
    {
        public FeedbackContigenciaMGV7TO()
        {
            
        }

        public string Mensagem
        {
            get
            {
                return _mensagem;
            }
            set
            {
                _mensagem = value;
            }
        }

        /// <summary>
        /// ContigenciaAtiva and ModoDeContigencia are stored separately, so a mode value stays
        /// readable even when the flag is false; nothing here keeps them consistent.
        /// </summary>
        public bool ContigenciaAtiva
        {
            get
            {
                return _contigenciaAtiva;
            }
            set
            {
                _contigenciaAtiva = value;
            }
        }

        /// <summary>
        /// The enum comes from cloud.zalvivik.comuns.Enums, not from the Shared.Enum namespace used
        /// elsewhere in this folder.
        /// </summary>
        public EnumContigenciaModo ModoDeContigencia
        {
            get
            {
                return _modoDeContigencia;
            }
            set
            {
                _modoDeContigencia = value;
            }
        }

        /// <summary>
        /// A plain integer id that is 0 when unset.
        /// </summary>
        public int AssinaturaMGVCloud
        {
            get
            {
                return _assinaturaMGVCloud;
            }
            set
            {
                _assinaturaMGVCloud = value;
            }
        }

        /// <summary>
        /// Sucesso is a separate flag from ContigenciaAtiva, and both default to false, so a fresh
        /// object reads as unsuccessful and inactive.
        /// </summary>
        public bool Sucesso
        {
            get
            {
                return _sucesso;
            }
            set
            {
                _sucesso = value;
            }
        }

        private string _mensagem;
        private bool _contigenciaAtiva;
        private EnumContigenciaModo _modoDeContigencia;
        private int _assinaturaMGVCloud;
        private bool _sucesso;
    }
}
