/*
 * Queue entry built on EBase for IoT messages, with the same fields and defaults as FilaArquivo:
 * add time, last attempt, attempt count, sent flag, unit and validity in seconds.
 */
using System;
using Alnolor.Componentes;

namespace talnevan.lmp.comuns.TOs
{
    public class FilaMsgIoT:EBase
    {
        /// <summary>
        /// Set to the local time at construction unless a caller overwrites it.
        /// </summary>
        private DateTime dataAdd = DateTime.Now;
        public DateTime DataAdd
        {
            get { return dataAdd; }
            set { dataAdd = value; }
        }

        private DateTime dataUltimaTentativa = DateTime.MinValue;
        public DateTime DataUltimaTentativa
        {
            get { return dataUltimaTentativa; }
            set { dataUltimaTentativa = value; }
        }

        /// <summary>
        /// Starts at 0; nothing in this class increments it.
        /// </summary>
        private int qtdeTentativasEnvio = 0;
        public int QtdeTentativasEnvio
        {
            get { return qtdeTentativasEnvio; }
            set { qtdeTentativasEnvio = value; }
        }

        /// <summary>
        /// Starts each entry with an empty, non-null IoTMsg whose three properties are null.
        /// </summary>
        public FilaMsgIoT()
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
        private int unidade=0;

        public int Unidade
        {
            get { return unidade; }
            set { unidade = value; }
        }

        /// <summary>
        /// Starts at 0; this class neither enforces nor interprets the value.
        /// </summary>
        private int segundosValidade = 0;

        public int SegundosValidade
        {
            get { return segundosValidade; }
            set { segundosValidade = value; }
        }
    }
    
}
