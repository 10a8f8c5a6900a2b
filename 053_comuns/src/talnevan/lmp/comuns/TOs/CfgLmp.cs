/*
 * Configuration record built on EBase, with a feedback-queue switch that starts enabled and a
 * timestamp.
 */
using Alnolor.Componentes;

namespace talnevan.lmp.comuns.TOs
{
    public class CfgLmp : EBase
    {

        private bool filaFeedBackAtiva = true;

        /// <summary>
        /// Initialized to the local time at construction, before the constructor body runs.
        /// </summary>
        private System.DateTime data = System.DateTime.Now;
        public CfgLmp()
        {
        }
        
        public bool FilaFeedBackAtiva { get => filaFeedBackAtiva; set => filaFeedBackAtiva = value; }

        public System.DateTime Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }
    }

}
