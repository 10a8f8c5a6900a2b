/*
 * Configures an MGDLC device over a peripheral link. Incoming bytes from the peripheral's
 * OnDadosProntos go to a ProtocoloConfiguracaoMGDLC parser, whose own OnDadosProntos event
 * delivers decoded messages by opcode. A burn-in status reply raises OnMudancaStatusBurnin with
 * true when its text is BURNIN. The request methods build a 5-byte header plus an optional payload
 * and send it without waiting for any reply.
 */
using System;

namespace Alnolor.Componentes.MGDLC
{
    public class ConectorConfiguracaoMGDLC : Periferico
    {
        /// <summary>
        /// Private delegate that backs the public OnMudancaStatusBurnin event through its custom
        /// add and remove accessors.
        /// </summary>
        private event EventHandler<bool> OnMudancaStatusBurnInValue;

        public ConectorConfiguracaoMGDLC()
            : base()
        {
            // The parser is created here, and both handlers below cast back to this type.
            this.ProtocoloComunicacao = new Alnolor.Componentes.MGDLC.Protocolos.ProtocoloConfiguracaoMGDLC();
            ((Alnolor.Componentes.MGDLC.Protocolos.ProtocoloConfiguracaoMGDLC)this.ProtocoloComunicacao).OnDadosProntos -= new DadosProtocoloConfiguracaoMGDLCEventHandler(ConectorConfiguracaoMGDLC_OnDadosProntos);
            ((Alnolor.Componentes.MGDLC.Protocolos.ProtocoloConfiguracaoMGDLC)this.ProtocoloComunicacao).OnDadosProntos += new DadosProtocoloConfiguracaoMGDLCEventHandler(ConectorConfiguracaoMGDLC_OnDadosProntos);
            ((Alnolor.Componentes.MGDLC.Protocolos.ProtocoloConfiguracaoMGDLC)this.ProtocoloComunicacao).OnErroCKS -= new EventHandler(ProtocoloConfiguracaoMGDLC_OnErroCKS);
            ((Alnolor.Componentes.MGDLC.Protocolos.ProtocoloConfiguracaoMGDLC)this.ProtocoloComunicacao).OnErroCKS += new EventHandler(ProtocoloConfiguracaoMGDLC_OnErroCKS);


            //Para monitorar os dados vindos do COM porta
            this.OnDadosProntos -= new DadosProtocoloEventHandler(MonitoraCOMPortaConfiguracaoMGDLC);
            this.OnDadosProntos += new DadosProtocoloEventHandler(MonitoraCOMPortaConfiguracaoMGDLC);


        }




        private void MonitoraCOMPortaConfiguracaoMGDLC(object sender, DadosProtocoloEventArgs e)
        {
            if (this.ProtocoloComunicacao != null)
            {
                ((Alnolor.Componentes.MGDLC.Protocolos.ProtocoloConfiguracaoMGDLC)this.ProtocoloComunicacao).TrataDados(e.Dado);
            }
        }

        private void ConectorConfiguracaoMGDLC_OnDadosProntos(object sender, Alnolor.Componentes.MGDLC.Protocolos.DadosProntosConfiguracaoMGDLCEventArgs e)
        {
            switch (e.Opcode)
            {
                // Replies to the network configuration request are received but ignored here.
                case Classes.MGDLCOpCodes.Opcode:
                    break;
                case Classes.MGDLCOpCodes.MudancaStatusBurnin:
                    TrataMsgMudancaStatusBurnin(e.DadoPronto);
                    break;
                default:
                    break;
            }
        }

        public event EventHandler<bool> OnMudancaStatusBurnin
        {
            add
            {
                OnMudancaStatusBurnInValue += value;
            }
            remove
            {
                OnMudancaStatusBurnInValue -= value;
            }
        }


        private void TrataMsgMudancaStatusBurnin(String mensagem)
        {
            if (string.IsNullOrEmpty(mensagem))
            {
                // Thrown even when no one subscribes; the exception propagates into the parser's
                // event raise.
                throw new Exception("String Vazia recebida");
            }

            if (OnMudancaStatusBurnInValue != null)
            {

                // Case-insensitive after trimming: " burnin " gives true, and any other text gives
                // false.
                bool retorno = mensagem.ToUpper().Trim() == "BURNIN";
                OnMudancaStatusBurnInValue(this, retorno);
            }
        }


        void ProtocoloConfiguracaoMGDLC_OnErroCKS(object sender, EventArgs e)
        {
            //Não implementar
        }

        void EnviaMensagem(String opCode, byte[] dados)
        {
            int tamanhoPacote = 5;
            if (dados != null && dados.Length > 0)
                tamanhoPacote = tamanhoPacote + dados.Length;
            byte[] mensagem = new byte[tamanhoPacote];

            // Frame layout: byte 0 is 2, byte 1 is the first char of opCode, bytes 2-3 hold the
            // payload length, byte 4 is the checksum, and the payload starts at byte 5. An empty
            // opCode throws IndexOutOfRangeException.
            mensagem[0] = 2;
            mensagem[1] = (byte)opCode[0];
            if (dados != null && dados.Length > 0)
            {
                System.Buffer.BlockCopy(dados, 0, mensagem, 5, dados.Length);
                // The length uses the machine's byte order, so on little-endian hardware a 6-byte
                // payload gives 6, 0. Without a payload both bytes stay 0.
                byte[] tamanhoMsg = BitConverter.GetBytes((UInt16)dados.Length);
                mensagem[2] = tamanhoMsg[0];
                mensagem[3] = tamanhoMsg[1];
            }
            // Computed after all other bytes are in place, while byte 4 still holds 0.
            mensagem[4] = Alnolor.Componentes.FuncoesCalculo.CalculaCheckSumMGDLC(mensagem, mensagem.Length);

            this.EnviaMensagemPeriferico(mensagem, false, 1024);


        }
        public void InicializaBurnIn(String tempoOn, String tempoOff)
        {

            byte[] dados = new byte[6];
            byte[] dadosParcial = Metodos.ConvertStringToByteList(tempoOn);
            byte[] dadosParcial2 = Metodos.ConvertStringToByteList(tempoOff);
            // Only the first 3 bytes of each converted time are sent. If a conversion yields fewer
            // than 3 bytes, BlockCopy throws ArgumentException.
            Buffer.BlockCopy(dadosParcial, 0, dados, 0, 3);
            Buffer.BlockCopy(dadosParcial2, 0, dados, 3, 3);
            EnviaMensagem(Classes.MGDLCOpCodes.InicializaBurnin, dados);

        }
        public void ParaBurnIn()
        {
            EnviaMensagem(Classes.MGDLCOpCodes.TerminaBurnin, null);
        }
        public void SolicitaConfiguracaoRede()
        {
            EnviaMensagem(Classes.MGDLCOpCodes.Opcode, null);

        }
        public void SolicitaStatusBurnIn()
        {
            // Uses the same opcode as the status reply, which the dispatcher above routes to
            // TrataMsgMudancaStatusBurnin.
            EnviaMensagem(Classes.MGDLCOpCodes.MudancaStatusBurnin, null);
        }
    }
}
