using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Leitor Symbol, está classe irá possuir dois eventos. Um será chamado quando chegar
    /// o potocolo em estado de Byte, e outro quando o byte for definido como uma mensagem
    /// a qual será montada nela a avisar que foi detectado um código de Barra.
    /// </summary>
    public class Symbol : Protocolo
    {
        #region Construtores
        /// <summary>
        /// Construtor padrão avisando que os comandos a serem utilizados serão byte a byte,
        /// caso seja necessária outra forma de trabalhar a aplicação que utilizar deverá
        /// setar.
        /// </summary>
        public Symbol()
            : base()
        {
            // Starts idle: bytes are ignored until STX (0x02) arrives.
            maquina = TrataByte;
        }


        #endregion

        #region Delegates
        /// <summary>
        /// Delegate do evento de leitura pronta.
        /// </summary>
        protected LeitorEventHandler OnLeituraProntaHandler;
        #endregion
        #region Eventos Publicos
        /// <summary>
        /// Evento disparado quando um código de barras foi lido.
        /// </summary>
        public event LeitorEventHandler OnLeituraPronta
        {
            add { this.OnLeituraProntaHandler += value; }
            remove { this.OnLeituraProntaHandler -= value; }
        }
        #endregion
        #region Métodos Privados
        /// <summary>
        /// Aguarda o byte STX para iniciar a montagem de uma nova leitura.
        /// </summary>
        private void TrataByte(Byte valByte)
        {
            // STX clears the buffer and switches to collecting bytes. An STX received in the
            // middle of a read is stored as data, because TrataProtocolo does not check for it.
            if (valByte == 2) //SE FOR IGUAL AO BYTE TIVE STX
            {
                //LIMPA OBJETO COM A ÚLTIMA LEITURA DO CODIGO DE BARRAS E DO POSSÍVEL TIPO DO CODIGO DE BARRAS
                for (Int32 i = 0; i < this.msgRec.Length; i++)
                {
                    this.msgRec[i] = 0;
                }

                this.maquina = this.TrataProtocolo;

                bytesMsgRec = 0;
            }
        }

        /// <summary>
        /// Método de avisar que o protocolo foi recebido de forma correta finalizando
        /// a informação colocada no buffer do microcontrolador.
        /// </summary>
        public virtual void FazTratamentoDadoRecebido()
        {
            // Empty reads, where CR arrives right after STX, are not reported. The whole buffer is
            // reported as ASCII with the type Indefinido.
            if ((this.OnLeituraProntaHandler != null) && (bytesMsgRec > 0))
            {
                LeitorEventArgs evtLeitor = new LeitorEventArgs();

                evtLeitor.TipoBarcode = TipoBarcode.Indefinido;
                evtLeitor.DadoLido = System.Text.Encoding.ASCII.GetString(msgRec, 0, bytesMsgRec);

                this.OnLeituraProntaHandler(this, evtLeitor);
            }
        }

        /// <summary>
        /// Faz o tratamento do dado recebido sendo somente montagem do dado byte a byte.
        /// </summary>
        private void TrataProtocolo(Byte valByte)
        {
            // CR (13) ends the read. The state goes back to waiting for STX before the handlers
            // run, so a handler that throws does not leave the parser stuck in the collecting
            // state.
            if (valByte == 13)
            {
                this.maquina = this.TrataByte;
                this.FazTratamentoDadoRecebido();
            }
            else if (bytesMsgRec < this.msgRec.Length)
            {
                this.msgRec[bytesMsgRec] = valByte;
                bytesMsgRec++;
            }
            else
            {
                //LEITURA MAIOR QUE O BUFFER: DESCARTA E AGUARDA NOVO STX
                this.maquina = this.TrataByte;
                // The overflowing byte and everything up to the next STX are dropped without
                // raising any event.
                bytesMsgRec = 0;
            }
        }

        #endregion
    }
}
