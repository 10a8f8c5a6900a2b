/*
 * Parses reader frames one byte at a time through two states held in maquina. Maq1 skips bytes
 * until a line feed (10); Maq2 then stores bytes in msgRec until a carriage return (13) ends the
 * frame. The part after the first 8 bytes, if numeric, is padded to 13 digits and raised through
 * OnLeituraPronta, with repeats held back.
 */
using System;
using Helper;


namespace Alnolor.Componentes
{
    public class Tiris : Protocolo
    {
        /// <summary>
        /// Most bytes kept per frame; one more non-end byte drops the frame and waits for the next
        /// line feed.
        /// </summary>
        public const int MAX_DATA_FIELD_TIRIS = 30;

        /// <summary>
        /// Seconds before the same padded value may be raised again.
        /// </summary>
        private int _segundosProximoEnvio = 3;

        private byte[] _bufferRecepcao = new byte[StaticSettings.MAX_BUFFER_COMMUNICATION_SIZE];
        
        /// <summary>
        /// Last raw value that passed the checks; an equal read is dropped until a frame of 8 bytes
        /// or fewer clears it.
        /// </summary>
        private string _dadoAnterior;
        private string _dadoEviado;
        
        /// <summary>
        /// Time of the last raised read, compared with SegundosProximoEnvio.
        /// </summary>
        private DateTime _data;
        
        private int _ponteiro;

        public Tiris()
        {
            this._segundosProximoEnvio = 3;
            this.maquina = new FuncaoMaquinaEstado(this.Maq1);
        }

        public int SegundosProximoEnvio
        {
            get { return this._segundosProximoEnvio; }
            set { this._segundosProximoEnvio = value; }
        }

        public event LeitorEventHandler OnLeituraPronta;

        private void Maq1(byte c)
        {

            if (c.Equals(10))
            {
                // The pointer restarts at 0 so msgRec holds only the new frame.
                this._ponteiro = 0;
                this.maquina = new FuncaoMaquinaEstado(this.Maq2);
            }

        }

        private void Maq2(byte c)
        {


            if ( c.Equals(13))
            {
                if (this.OnLeituraPronta != null)
                {
                    LeitorEventArgs e = new LeitorEventArgs();
                    
                    e.Status = 1;
                    e.DadoLido = string.Empty;

                    // Only bytes past index 8 form the value; e.g. _ponteiro 13 decodes 5 bytes
                    // from offset 8.
                    if (this._ponteiro > 8)
                    {

                        e.DadoLido = System.Text.Encoding.UTF7.GetString(msgRec, 8, (this._ponteiro - 8));

                        long valor;
                        if (this._dadoAnterior != e.DadoLido && Int64.TryParse(e.DadoLido, out valor))
                        {

                            this._dadoAnterior = e.DadoLido;

                            // Pads to 13 digits. Example: "12345" gives "0000000012345".
                            // Non-numeric data is not converted and is not sent.
                            e.DadoLido = String.Format("{0:0000000000000}", valor);

                            Boolean enviaLeitura = false;

                            // Evita que o mesmo TAG_ID seja trasnmitido novamente antes do tempo de espera definido.
                            if (e.DadoLido != this._dadoEviado)
                            {
                                enviaLeitura = true;
                            }
                            else if (DateTime.Now >= this._data.AddSeconds(this.SegundosProximoEnvio))
                            {
                                enviaLeitura = true;
                            }
                            
                            if (enviaLeitura)
                            {
                                this._dadoEviado = e.DadoLido;
                                this.OnLeituraPronta(this, e);
                                this._data = DateTime.Now;
                            }
                        }

                    }
                    else
                    {
                        this._dadoAnterior = string.Empty;
                    }


                    // Back to waiting for a line feed after each handled frame end, whether or not
                    // a read was raised.
                    this.maquina = new FuncaoMaquinaEstado(this.Maq1);

                }



            }
            else
            {
                if (this._ponteiro < MAX_DATA_FIELD_TIRIS)
                {


                    msgRec[this._ponteiro] = c;
                    this._ponteiro++;
                }
                else
                {
                    this.maquina = new FuncaoMaquinaEstado(this.Maq1);
                }
            }

        }

    }
}
