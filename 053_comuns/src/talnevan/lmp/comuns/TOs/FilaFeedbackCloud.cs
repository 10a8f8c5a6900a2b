/*
 * Queue entry built on EBase for feedback coming from the cloud: it wraps an IoT message and
 * records when it was added, when it arrived, how many handling attempts were made, whether it was
 * received, and a unit value.
 */
using System;
using Alnolor.Componentes;

namespace talnevan.lmp.comuns.TOs
{
    public class FilaFeedbackCloud : EBase
    {
        private DateTime dataAdd = DateTime.Now;
        public DateTime DataAdd
        {
            get { return dataAdd; }
            set { dataAdd = value; }
        }

        /// <summary>
        /// Remains DateTime.MinValue until a caller records the arrival.
        /// </summary>
        private DateTime dataChegada = DateTime.MinValue;
        public DateTime DataChegada
        {
            get { return dataChegada; }
            set { dataChegada = value; }
        }

        private int qtdeTentativasTratamento = 0;
        public int QtdeTentativasTratamento
        {
            get { return qtdeTentativasTratamento; }
            set { qtdeTentativasTratamento = value; }
        }

        /// <summary>
        /// Gives every new entry an empty, non-null Msg.
        /// </summary>
        public FilaFeedbackCloud()
        {
            this.Msg = new IoTMsg();
        }

        

        private IoTMsg msg;
        public IoTMsg Msg
        {
            get { return msg; }
            set { msg = value; }
        }


        private bool recebido = false;
        public bool Recebido
        {
            get { return recebido; }
            set { recebido = value; }
        }

        private int unidade = 0;

        public int Unidade
        {
            get { return unidade; }
            set { unidade = value; }
        }
    }
    
}
