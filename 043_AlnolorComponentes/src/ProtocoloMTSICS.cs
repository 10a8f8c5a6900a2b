/*
 * Decodes scale replies into a DadosDePesagemGenerico raised by OnDadosProntos, consuming them one
 * byte at a time through the base state machine. Bytes after an 'S' go to PesoS and bytes after a
 * 'T' go to PesoC. A line feed ending the S line raises OnLerMTSICSTara, while one ending the T
 * line parses both buffers, publishes the reading and clears all state. Any exception raised while
 * handling a byte or a packet raises OnErroProtocolo and clears state. GeraMensagem frames
 * outgoing commands such as ComandoLerPeso and ComandoTara with CR LF.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.Componentes
{
    public class ProtocoloMTSICS : Protocolo
    {
        #region variáveis de trabalho

        String PesoS = string.Empty;                 // Primeira parte do pacote 
        String PesoC = string.Empty;                 // Segunda parte do pacote
        /// <summary>
        /// ProcessaByteRecebido sets this to Strings.Sim when a 'D' appears after index 0 of PesoS,
        /// and to Strings.Nao otherwise.
        /// </summary>
        String Status2 = Strings.Nao;              // Movimento da balança 
        String Status5 = Strings.Nao;              // Sinal: + = 0, - = 1 
        String PesoL = Strings.Nao;                // Leitura: Peso / Tara 
        String sPeso = Strings.Nao;                // auxiliar no processamento do pesp
        String sTara = Strings.Nao;                // auxiliar no processamento da tara

        /// <summary>
        /// Set after each parsed packet when TipoDeLeitura is false, or when it is true and the
        /// reading is not in motion; FuncaoLimpeza clears it again right after publishing.
        /// </summary>
        bool escolheuProtocolo = false;
        /// <summary>
        /// These two flags choose the buffer for non-LF bytes: 'T' selects PesoC and 'S' selects
        /// PesoS. With both false, as after a clear, bytes go to PesoS.
        /// </summary>
        bool flag_PesoS = false;
        bool flag_PesoC = false;

        public const string ComandoLerPeso = "SI";
        public const string ComandoTara = "TA";

        #endregion

        bool _TipoDeLeitura = false;
        /// <summary>
        /// When true, only a stable reading sets escolheuProtocolo; the reading is published
        /// through OnDadosProntos either way.
        /// </summary>
        public bool TipoDeLeitura
        {
            get { return _TipoDeLeitura; }
            set { _TipoDeLeitura = value; }
        }

        public ProtocoloMTSICS()
        {
            // Fields are reset before the byte handler is bound, so the first byte starts from
            // empty buffers.
            FuncaoLimpeza();

            maquina = new FuncaoMaquinaEstado(FuncaoLimpeza);
        }

        #region funções específicas do protocolo


        private void FuncaoLimpeza()
        {
            PesoS    = string.Empty;  
            PesoC    = string.Empty;  
            Status2  = Strings.Nao;
            Status5   = Strings.Nao;  
            PesoL    = Strings.Nao;  
            sPeso    = Strings.Nao;  
            sTara    = Strings.Nao;  
            escolheuProtocolo = false;
            flag_PesoS = false;
            flag_PesoC = false;
        }

        /// <summary>
        /// Handles one received byte. The selector byte itself is appended as well, so PesoS starts
        /// with 'S' and PesoC with 'T', and the fixed offsets in ProcessaByteRecebido count from
        /// there. Any byte other than LF, a CR included, is appended as a char.
        /// </summary>
        private void FuncaoLimpeza(byte d)
        {
            try
            {
                // An uppercase S or T anywhere in a line switches buffers, so every later byte
                // goes to the newly selected one.
                if (d == 84)  //"T"
                {
                    flag_PesoC = true;
                    flag_PesoS = false;
                }
                else
                    if (d == 83) //"S"
                {
                    flag_PesoC = false;
                    flag_PesoS = true; 
                }

                if (d == 10) // avança página 
                {
                    // An LF while PesoC is active completes the packet. Otherwise the S line has
                    // ended: OnLerMTSICSTara lets the owner request the tare, and PesoS is kept
                    // for the parse that follows the T line.
                    if (flag_PesoC == true)
                    {
                        FinalProcByteCarregado();
                    }
                    else
                    {
                        if (OnLerMTSICSTara != null)
                            OnLerMTSICSTara.Invoke(this, new EventArgs());
                    }

                }
                else
                {
                    if (flag_PesoC == true)
                        PesoC += ((char)d).ToString(); // converte de ASCII para o dado
                    else
                        PesoS += ((char)d).ToString();
                }


            }
            catch (Exception)
            {
                // Reports the failure and discards the partial packet, so the next 'S' or 'T'
                // starts a fresh one.
                rotinaErro();
            }

        }

        /// <summary>
        /// Order matters here: FinalProcesso reads sPeso, sTara and the status fields that
        /// ProcessaByteRecebido fills, and FuncaoLimpeza wipes them only after the event has run.
        /// </summary>
        private void FinalProcByteCarregado()
        {
            try
            {
                ProcessaByteRecebido();

                if (TipoDeLeitura)
                {
                    if (Status2 == Strings.Nao)
                    {
                        escolheuProtocolo = true;
                    }
                }
                else
                {
                    escolheuProtocolo = true;
                }

                FinalProcesso();

                FuncaoLimpeza();
            }
            catch (Exception)
            {
                rotinaErro();
            }
        }

        /// <summary>
        /// Builds the published reading. Because the minus sign was replaced by a zero during
        /// parsing, the converted weight is a magnitude and fatorSinal puts the sign back; if
        /// Metodos.ToDecimal yields 1.50 with Status5 set, Peso becomes -1.50.
        /// </summary>
        private void FinalProcesso()
        {
            int fatorSinal = -1;

            DadosDePesagemGenerico _DadosDePesagem = new DadosDePesagemGenerico();

            _DadosDePesagem.Peso = Convert.ToDecimal(Metodos.ToDecimal(sPeso, 0));

            _DadosDePesagem.Tara = Convert.ToDecimal(Metodos.ToDecimal(sTara, 0));

            _DadosDePesagem.Movimento = Status2 == Strings.Sim ? true : false;
            _DadosDePesagem.PesoNegativo = Status5 == Strings.Sim ? true : false;

            if (_DadosDePesagem.PesoNegativo == true)
            {
                _DadosDePesagem.Peso *= fatorSinal;
            }

            if (OnDadosProntos != null)
            {
                OnDadosProntos.Invoke(this, _DadosDePesagem);
            }
        }

        private void ProcessaByteRecebido()
        {
            string Dado = string.Empty;

            String decimalPadrao = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            // Verifica o Sinal 
            int pos = 0;

            // The sign is looked for only when PesoC holds more than 3 chars. A '-' at index 0
            // does not count as a sign.
            if (PesoC.Length > 3)
            {
                pos = PesoS.IndexOf('-');
            }

            if (pos > 0)
            {
                Status5 = Strings.Sim;

                // The '-' is swapped for a zero rather than removed, so the string keeps its
                // length and the fixed offsets below still line up.
                PesoS = PesoS.Remove(pos, 1);

                PesoS = PesoS.Insert(pos, Strings.Zero);
            }
            else
            {
                Status5 = Strings.Nao;
            }

            // Verifica o parâmetro Movimento 
            if (PesoS.IndexOf('D') > 0)
            {
                // A 'D' after the first char of PesoS marks the weight as in motion.
                Status2 = Strings.Sim;
            }
            else
            {
                Status2 = Strings.Nao;
            }

            // This takes indexes 4 to 14, so PesoS needs at least 15 chars. A shorter PesoS throws
            // ArgumentOutOfRangeException, which the catch in FinalProcByteCarregado turns into
            // rotinaErro.
            Dado = PesoS.Substring(4, 11);
            Dado.Replace('.', decimalPadrao[0]);
            sPeso = Dado.Trim();

            // Verifica o parâmetro Tara 
            Dado = PesoC.Substring(5, 11);
            Dado.Replace('.', decimalPadrao[0]);
            // The tare comes from PesoC indexes 5 to 15, so PesoC needs at least 16 chars. Trim
            // strips the padding around the number.
            sTara = Dado.Trim();
        }

        /// <summary>
        /// Raises OnErroProtocolo if anything is attached, then clears every buffer and flag.
        /// </summary>
        private void rotinaErro()
        {
            if (OnErroProtocolo != null)
            OnErroProtocolo.Invoke(this, new EventArgs());

            FuncaoLimpeza();
        }
        #endregion

        #region implementação do delegate dos dados

        public delegate void DadosProntosMTSICSEventHandler(object sender, DadosDePesagemGenerico e);
        /// <summary>
        /// Raised synchronously, from inside the byte call that delivered the closing LF.
        /// </summary>
        public event DadosProntosMTSICSEventHandler OnDadosProntos;

        #endregion

        #region estrutura síncrona de leitura do peso

        public event EventHandler OnLerMTSICSTara;

        #endregion

        #region implementação do evento erro de protocolo

        public event EventHandler OnErroProtocolo;

        /// <summary>
        /// Subtracting the event's own delegate empties its invocation list, so afterwards funcao
        /// is the only handler attached.
        /// </summary>
        public void AssociaFuncaoAoEventoOnErroProtocolo(EventHandler funcao)
        {
            if (OnErroProtocolo != null)
            {
                OnErroProtocolo -= OnErroProtocolo;
            }

            OnErroProtocolo += new EventHandler(funcao);
        }

        #endregion

        #region implementação do evento erro de CKS

        public event EventHandler OnErroCKS;

        /// <summary>
        /// Works the same way for OnErroCKS: any earlier handlers are dropped and only funcao
        /// remains.
        /// </summary>
        public void AssociaFuncaoAoEventoOnErroCKS(EventHandler funcao)
        {
            if (OnErroCKS != null)
            {
                OnErroCKS -= OnErroCKS;
            }

            OnErroCKS += new EventHandler(funcao);
        }

        #endregion

        /// <summary>
        /// Copies the command under the base locker and appends CR (13) and LF (10). It returns the
        /// full length; for example, "SI" as 2 bytes becomes 4 bytes and the return value is 4.
        /// </summary>
        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {
            lock (locker)
            {
                byte[] arr_Ret = new byte[Mensagem.Length + 2];
                int t;

                for (t = 0; t < Mensagem.Length; t++)
                    arr_Ret[t] = Mensagem[t];

                arr_Ret[t] = 13; t++; // retorno de carro
                arr_Ret[t] = 10; // salta linha

                Retorno = arr_Ret;
                return t + 1;
            }
        }
    }

}
