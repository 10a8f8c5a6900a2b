/*
 * Queue entry built on EBase that wraps an IoT message with send bookkeeping: when it was added,
 * when sending was last tried, how many tries were made, whether it was sent, a direction value
 * and a validity in seconds.
 */
using System;

namespace talnevan.lmp.comuns.TOs
{
    public class FilaArquivo : Alnolor.Componentes.EBase
    {
        private System.DateTime dataAdd = DateTime.Now;
        public System.DateTime DataAdd
        {
            get { return dataAdd; }
            set { dataAdd = value; }
        }

        /// <summary>
        /// Stays DateTime.MinValue until a caller records a send attempt.
        /// </summary>
        private System.DateTime dataUltimaTentativa = DateTime.MinValue;
        public System.DateTime DataUltimaTentativa
        {
            get { return dataUltimaTentativa; }
            set { dataUltimaTentativa = value; }
        }

        private int qtdeTentativasEnvio = 0;
        public int QtdeTentativasEnvio
        {
            get { return qtdeTentativasEnvio; }
            set { qtdeTentativasEnvio = value; }
        }

        /// <summary>
        /// Field initializers have already set the dates and counters; this gives every new entry
        /// an empty, non-null Msg.
        /// </summary>
        public FilaArquivo()
        {
            this.Msg = new IoTMsg();
        }

        private IoTMsg msg;
        public IoTMsg Msg
        {
            get { return msg; }
            set { msg = value; }
        }

        private bool enviada = false;
        public bool Enviada
        {
            get { return enviada; }
            set { enviada = value; }
        }


        private int unidade = 0;//CLOUD2LMP ou LMP2CLOUD

        public int Unidade
        {
            get { return unidade; }
            set { unidade = value; }
        }

        private int segundosValidade = 0;

        public int SegundosValidade
        {
            get { return segundosValidade; }
            set { segundosValidade = value; }
        }

    }
    
}
