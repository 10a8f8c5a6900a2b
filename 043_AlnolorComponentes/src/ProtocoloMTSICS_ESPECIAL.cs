/*
 * Decodes scale replies in which marker letters tag each field, building a DadosDePesagemGenerico
 * raised by OnDadosProntos. Bytes arrive one at a time through the base state machine, and
 * FuncaoLimpeza(byte) routes each byte by the last marker seen: 'G' to Peso, 'N' to Tara, 'T' to
 * Info, while 'D' only flags motion. An LF triggers ApuraPacote, which extracts numbers from the
 * three buffers, publishes them and clears state. Exceptions raise OnErroProtocolo and clear
 * state. GeraMensagem appends CR LF to commands such as ComandoLerPeso.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.Componentes
{
    public class ProtocoloMTSICS_ESPECIAL : Protocolo
    {
        #region variáveis de trabalho
        /// <summary>
        /// ProcessaByteRecebido fills this from the 'G' buffer, Peso, using the same char filter as
        /// the other fields.
        /// </summary>
        String dPeso = string.Empty;                 // Primeira parte do pacote 
        String Peso = string.Empty;                  // String de peso 
        String Tara = string.Empty;                  // String de tara
        String Info = string.Empty;                  // String de informaçoes 

        /// <summary>
        /// Holds the last marker byte. FuncaoLimpeza does not reset it, so it carries over into the
        /// next line until another marker arrives; before any marker it is a space, and bytes are
        /// then dropped.
        /// </summary>
        Char Sinal = ' ';                            // Indica o tipo de infomação 

        String Movimento = Strings.Nao;              // Movimento da balança 
        String Negativo = Strings.Nao;               // Sinal: + = 0, - = 1 
        String sPeso = Strings.Nao;                  // auxiliar no processamento do peso
        String sTara = Strings.Nao;                  // auxiliar no processamento da tara

        /// <summary>
        /// Set when a 'D' marker arrives, and stays true until the packet is cleared;
        /// ProcessaByteRecebido turns it into Movimento.
        /// </summary>
        bool flag_PesoD = false;
        /// <summary>
        /// Set after each parsed packet when TipoDeLeitura is false, or when it is true and
        /// Movimento is Strings.Nao; FuncaoLimpeza clears it again.
        /// </summary>
        bool flag_PesoG = false;
        public const string ComandoLerPeso = "SXI";
        #endregion

        bool _TipoDeLeitura = false;
        /// <summary>
        /// When true, only a stable reading sets flag_PesoG; the reading is published either way.
        /// </summary>
        public bool TipoDeLeitura
        {
            get { return _TipoDeLeitura; }
            set { _TipoDeLeitura = value; }
        }

        public ProtocoloMTSICS_ESPECIAL()
        {
            // Buffers are reset before the byte handler is bound to the base maquina.
            FuncaoLimpeza();

            maquina = new FuncaoMaquinaEstado(FuncaoLimpeza);
        }

        #region funções específicas do protocolo


        private void FuncaoLimpeza()
        {
            flag_PesoD = false;
            Peso = string.Empty;
            Tara = string.Empty;
            Info = string.Empty;
            Movimento = Strings.Nao;
            Negativo = Strings.Nao;
            dPeso = Strings.Nao;
            sPeso = Strings.Nao;
            sTara = Strings.Nao;
            flag_PesoG = false;
        }

        /// <summary>
        /// Handles one received byte. An uppercase D, G, N or T is treated as a marker wherever it
        /// appears, so one of these letters inside a field redirects the bytes that follow. The
        /// marker byte itself is appended to its buffer, which is why the parsing loops start at
        /// index 1.
        /// </summary>
        private void FuncaoLimpeza(byte d)
        {
            try
            {
                if (Array.Exists(new Char[] { 'D', 'G', 'N', 'T' }, delegate(Char m) { return (d == m); }))
                {
                    Sinal = (char)d;
                }

                // The LF ends the packet and returns before the switch, so it is never appended. A
                // preceding CR is appended and then dropped by the char filter.
                if (d == 10) // avança página 
                {
                    ApuraPacote();
                    return;
                }

                switch (Sinal)
                {
                    case 'D': flag_PesoD = true; break;

                    case 'G': Peso += ((char)d).ToString(); break; // converte de ASCII para o dado

                    case 'N': Tara += ((char)d).ToString(); break;

                    case 'T': Info += ((char)d).ToString(); break;
                }


            }
            catch (Exception)
            {
                // Reports the failure and discards the partial packet; Sinal keeps its last value.
                rotinaErro();
            }

        }

        /// <summary>
        /// ProcessaByteRecebido must run before FinalProcesso, which reads the parsed strings and
        /// status fields. FuncaoLimpeza runs last, after the event handlers have returned.
        /// </summary>
        private void ApuraPacote()
        {
            try
            {
                ProcessaByteRecebido();

                if (TipoDeLeitura)
                {
                    if (Movimento == Strings.Nao)
                    {
                        flag_PesoG = true;
                    }
                }
                else
                {
                    flag_PesoG = true;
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
        /// Rebuilds the signed weight: the '-' was replaced by a zero during parsing, so if the
        /// conversion yields 2.5 and Negativo is Strings.Sim, Peso becomes -2.5.
        /// </summary>
        private void FinalProcesso()
        {
            // Envia para o form o pacote decodificado

            int fatorSinal = -1;

            DadosDePesagemGenerico _DadosDePesagem = new DadosDePesagemGenerico();

            _DadosDePesagem.Peso = Convert.ToDecimal(Metodos.ToDecimal(sPeso, 0));

            _DadosDePesagem.Tara = Convert.ToDecimal(Metodos.ToDecimal(sTara, 0));

            _DadosDePesagem.Movimento = Movimento == Strings.Sim ? true : false;
            _DadosDePesagem.PesoNegativo = Negativo == Strings.Sim ? true : false;

            if (_DadosDePesagem.PesoNegativo == true)
            {
                _DadosDePesagem.Peso *= fatorSinal;
            }

            if (OnDadosProntos != null)
            {
                OnDadosProntos.Invoke(this, _DadosDePesagem);
            }
        }

        /// <summary>
        /// Each field keeps only the chars in letras, taken from index 1 onward, and is then
        /// trimmed. For example, an Info of "T   2.000 kg" keeps "   2.000 " and gives sTara
        /// "2.000"; the letters k and g are dropped.
        /// </summary>
        private void ProcessaByteRecebido()
        {
            string Dado = string.Empty;

            Char[] letras = { ' ', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ',', '.', '-' };

            String decimalPadrao = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            // Verifica o Sinal 
            int fatorSinal = 0;
            // The sign is read from the 'N' buffer, and only when it holds more than 3 chars; a
            // '-' at index 0 is ignored.
            if (Tara.Length > 3)
            {
                fatorSinal = Tara.IndexOf('-');
            }

            if (fatorSinal > 0)
            {
                Negativo = Strings.Sim;

                // The '-' is swapped for a zero in place, so the weight taken from Tara below
                // keeps its length but no longer contains a minus.
                Tara = Tara.Remove(fatorSinal, 1);

                Tara = Tara.Insert(fatorSinal, Strings.Zero);
            }
            else
            {
                Negativo = Strings.Nao;
            }

            // Verifica o parâmetro Movimento 
            if (flag_PesoD)
            {
                // Motion depends only on whether a 'D' marker arrived during this packet.
                Movimento = Strings.Sim;
            }
            else
            {
                Movimento = Strings.Nao;
            }

            // Verifica o parâmetro Peso 
            for (int t = 1; t < Tara.Length; t++)
            {
                if (Array.Exists(letras, delegate(char c) { return c == Tara[t]; }))
                {
                    Dado += Tara[t].ToString();
                }
            }


            Dado.Replace('.', decimalPadrao[0]);
            // sPeso, the published weight, is built from the 'N' buffer.
            sPeso = Dado.Trim();
            Dado = string.Empty;
            // Verifica o parâmetro peso bruto 
            for (int t = 1; t < Peso.Length; t++)
            {
                if (Array.Exists(letras, delegate(char c) { return c == Peso[t]; }))
                {
                    Dado += Peso[t].ToString();
                }
            }

            Dado.Replace('.', decimalPadrao[0]);
            // dPeso is built from the 'G' buffer; a '-' here passes the filter and is kept.
            dPeso = Dado.Trim();
            Dado = string.Empty;
            // Verifica o parâmetro Tara 
            for (int t = 1; t < Info.Length; t++)
            {
                if (Array.Exists(letras, delegate(char c) { return c == Info[t]; }))
                {
                    Dado += Info[t].ToString();
                }
            }

            Dado.Replace('.', decimalPadrao[0]);
            // sTara is built from the 'T' buffer.
            sTara = Dado.Trim();
        }

        /// <summary>
        /// Raises OnErroProtocolo if anything is attached, then clears the buffers and flags.
        /// </summary>
        private void rotinaErro()
        {
            if (OnErroProtocolo != null)
            OnErroProtocolo.Invoke(this, new EventArgs());
            FuncaoLimpeza();
        }


        #endregion

        #region implementação do delegate dos dados

        public delegate void DadosProntosMTSICS_ESPECIALEventHandler(object sender, DadosDePesagemGenerico e);
        /// <summary>
        /// Raised synchronously, from inside the byte call that delivered the LF.
        /// </summary>
        public event DadosProntosMTSICS_ESPECIALEventHandler OnDadosProntos;

        #endregion

        #region implementação do evento erro de protocolo

        public event EventHandler OnErroProtocolo;

        /// <summary>
        /// Subtracting the event's own delegate empties its invocation list, leaving funcao as the
        /// only handler.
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
        /// Works the same way for OnErroCKS: only funcao remains attached.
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
        /// Copies the command under the base locker and appends CR and LF. For example, "SXI" as 3
        /// bytes becomes 5 bytes and the return value is 5.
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
