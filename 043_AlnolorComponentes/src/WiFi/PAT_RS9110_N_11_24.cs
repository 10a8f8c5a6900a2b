/*
 * Splits a byte stream into CR LF terminated frames. The delegate in maquina switches between a
 * reading state, which stores bytes into msgRec, and a final state entered after a CR. When an LF
 * completes a frame, a copy of the stored bytes is raised through OnResultadoProtocolo and the
 * state resets. Frames starting with "+IPD," carry a length-prefixed payload that may contain CR
 * LF, so they are raised only once complete. GeraMensagem appends CR LF to outgoing messages.
 */
using System;

namespace Alnolor.Componentes.WiFi
{
    public class PAT_RS9110_N_11_24 : Alnolor.Componentes.WiFi.Protocolo
    {
        public PAT_RS9110_N_11_24() : base()
        {
            this.maquina = MaquinaEstadosLeitura;
            this.bytesMsgRec = 0;
        }

        public event DadosProtocoloEventHandler OnResultadoProtocolo;

        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {
            // Two extra bytes hold the CR LF terminator; for example, a 5-byte message returns 7.
            Retorno = new byte[Mensagem.Length + 2];
            Buffer.BlockCopy(Mensagem, 0, Retorno, 0, Mensagem.Length);
            Retorno[Retorno.Length - 2] = 0x0D;
            Retorno[Retorno.Length - 1] = 0x0A;
            return Retorno.Length;
        }

        private void MaquinaEstadosLeitura(Byte dado)
        {
            // The CR is not stored yet; the final state decides whether it ends the frame.
            if (dado == 0x0D)
            {
                this.maquina = (FuncaoMaquinaEstado)MaquinaEstadosFinal;
            }
            else if (this.bytesMsgRec < this.msgRec.Length)
            {
                this.msgRec[this.bytesMsgRec] = dado;
                bytesMsgRec++;
            }
            else
            {
                //quadro maior que o buffer: descarta
                this.ResetaMaquinaEstado();
            }
        }

        #region "FuncaoTratamentoMensagems"

        public virtual void FazTratamentoDadoRecebido()
        {
            if (this.bytesMsgRec > 0)
            {
                DadosProtocoloEventArgs eventArgs = new DadosProtocoloEventArgs();
                eventArgs.Dado = new byte[this.bytesMsgRec];
                // The event receives a copy, so resetting and reusing msgRec afterwards does not
                // change it.
                Buffer.BlockCopy(this.msgRec, 0, eventArgs.Dado, 0, this.bytesMsgRec);
                eventArgs.QtdBytes = this.bytesMsgRec;

                if (Metodos.ConvertByteListToString(eventArgs.Dado).Trim().Replace("\0", String.Empty).ToUpper().StartsWith("+IPD,"))
                {
                    // The length is a 16-bit value at offset 12, in the platform byte order, and
                    // the payload follows the 14-byte header. For example, 20 stored bytes with
                    // length 6 give 20 - 14 = 6, so the frame is complete; with length 10 it is
                    // not.
                    bool cabecalhoCompleto = this.bytesMsgRec >= 14;
                    int tamanho = cabecalhoCompleto ? BitConverter.ToInt16(eventArgs.Dado, 12) : 0;
                    if (cabecalhoCompleto && bytesMsgRec - 14 >= tamanho)
                    {
                        //processa a mensagem
                        this.FazTratamentoDadoRecebido(eventArgs);
                    }
                    else if (this.bytesMsgRec + 2 > this.msgRec.Length)
                    {
                        //quadro maior que o buffer: descarta
                        this.ResetaMaquinaEstado();
                    }
                    else
                    {
                        //mensagem incompleta: recoloca o terminador e continua a leitura
                        this.msgRec[this.bytesMsgRec] = 0x0D;
                        bytesMsgRec++;
                        // The check above guarantees room for both bytes; for example, with a
                        // 100-byte buffer and 98 stored bytes, CR and LF land at indexes 98 and
                        // 99.
                        this.msgRec[bytesMsgRec] = 0x0A;
                        bytesMsgRec++;
                        this.maquina = MaquinaEstadosLeitura;
                    }
                }
                else
                {
                    //processa a mensagem
                    this.FazTratamentoDadoRecebido(eventArgs);
                }
            }
            else
            {
                //sai 
                this.ResetaMaquinaEstado();
            }
        }

        private void FazTratamentoDadoRecebido(DadosProtocoloEventArgs eventArgs)
        {
            //chama o evento com a mensagem recebida
            if (OnResultadoProtocolo != null)
            {
                OnResultadoProtocolo(this, eventArgs);
            }
            //Reseta maquina de estados
            ResetaMaquinaEstado();
        }

        private void ResetaMaquinaEstado()
        {
            this.maquina = MaquinaEstadosLeitura;
            bytesMsgRec = 0;
        }


        private void MaquinaEstadosFinal(Byte dado)
        {
            // After CR, any byte other than LF is kept as data together with the CR.
            if (dado == 0x0A)
            {
                //executa o processamento do quadro recebido
                this.FazTratamentoDadoRecebido();
            }
            else if (this.bytesMsgRec < this.msgRec.Length)
            {
                //CR isolado faz parte do dado: recoloca e continua a leitura
                this.msgRec[this.bytesMsgRec] = 0x0D;
                bytesMsgRec++;
                this.maquina = MaquinaEstadosLeitura;
                // The current byte is fed to the reading state so it is stored; if it is another
                // CR, that one again waits for a possible LF.
                this.MaquinaEstadosLeitura(dado);
            }
            else
            {
                //quadro maior que o buffer: descarta
                this.ResetaMaquinaEstado();
            }
        }
        #endregion
    }
}
