/*
 * Decodes single-line scale replies into a DadosDePesagemGenerico raised by OnDadosProntos.
 * FuncaoLimpeza(byte), bound to the base state machine, appends each byte to Info until an LF or
 * FF arrives. ApuraPacote then reads the sign, the motion mark and the leading numeric run from
 * Info, publishes the reading and clears state. Exceptions raise OnErroProtocolo and clear state.
 * GeraMensagem appends CR LF to outgoing commands such as ComandoLerPeso.
 */
using System;
using System.Collections.Generic;

namespace Alnolor.Componentes
{
    public class ProtocoloOhaus : Protocolo
    {
        #region variáveis de trabalho

        string Info = string.Empty;         //字符串信息

        /// <summary>
        /// ProcessaByteRecebido sets this to Strings.Sim when a '?' appears after index 0 of Info.
        /// </summary>
        string DadoMov = Strings.Nao;       // 状态指示灯标识

        /// <summary>
        /// Set to Strings.Sim when a '-' appears after index 0 of Info; FinalProcesso then negates
        /// the weight.
        /// </summary>
        string DadoNeg = Strings.Nao;       // 正负号标识

        string Peso = string.Empty;         // 称重值
        string sPeso = Strings.Nao;         // Peso tratado

        string sTara = Strings.Nao;         // auxiliar no processamento da tara

        /// <summary>
        /// Set after each parsed packet when TipoDeLeitura is false, or when it is true and the
        /// reading is not in motion; FuncaoLimpeza clears it again.
        /// </summary>
        bool inicio = false;                // 变量值标志

        public const Char ComandoLerPeso = 'P';
        #endregion

        bool _TipoDeLeitura = false;
        /// <summary>
        /// When true, only a stable reading sets inicio; the reading is published either way.
        /// </summary>
        public bool TipoDeLeitura
        {
            get { return _TipoDeLeitura; }
            set { _TipoDeLeitura = value; }
        }

        public ProtocoloOhaus()
        {
            // State is cleared before the byte handler is bound to the base maquina.
            FuncaoLimpeza();

            maquina = new FuncaoMaquinaEstado(FuncaoLimpeza);
        }

        #region funções específicas do protocolo

        private void FuncaoLimpeza()
        {
            Info = string.Empty;

            DadoMov = Strings.Nao;

            DadoNeg = Strings.Nao;

            Peso = string.Empty;
            sPeso = Strings.Nao;

            sTara = Strings.Nao;

            inicio = false;
        }

        /// <summary>
        /// Either LF (10) or FF (12) ends a packet and is not stored. Every other byte, a CR
        /// included, is appended to Info as a char.
        /// </summary>
        private void FuncaoLimpeza(byte d)
        {
            try
            {

                if (d == 10 || d == 12)
                {
                    ApuraPacote();
                }
                else
                    Info += ((char)d).ToString();
            }       
            catch(Exception)
            {
                // Reports the failure and discards the partial line.
                rotinaErro();
            }

        }

        /// <summary>
        /// Parsing must come before FinalProcesso, which reads sPeso and the status fields.
        /// FuncaoLimpeza runs last, after the event handlers have returned.
        /// </summary>
        private void ApuraPacote()
        {
            try
            {
                ProcessaByteRecebido();

                if (TipoDeLeitura)
                {
                    if (DadoMov == Strings.Nao)
                    {
                        inicio = true;
                    }
                }
                else
                {
                    inicio = true;
                }

                FinalProcesso();

                FuncaoLimpeza();
            }
            catch(Exception)
            {
                rotinaErro();
            }

        }

        /// <summary>
        /// The conversion sees a magnitude, because the '-' was replaced by "0", and fatorSinal
        /// reapplies the sign; if the conversion yields 3.2 and DadoNeg is set, Peso becomes -3.2.
        /// </summary>
        private void FinalProcesso()
        {
            int fatorSinal = -1;

            DadosDePesagemGenerico _DadosDePesagem = new DadosDePesagemGenerico();

            _DadosDePesagem.Peso = Convert.ToDecimal(Metodos.ToDecimal(sPeso, 0));

            _DadosDePesagem.Tara = Convert.ToDecimal(Metodos.ToDecimal(sTara, 0));

            _DadosDePesagem.Movimento = DadoMov == Strings.Sim ? true : false;
            _DadosDePesagem.PesoNegativo = DadoNeg == Strings.Sim ? true : false;
            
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
            string perVal = string.Empty;

            Char[] letras = { ' ', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', ',', '.', '-' };

            String decimalPadrao = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

            // 正负号处理
            //Verifica o Sinal 

            Peso = Strings.Nao;

            sPeso = Strings.Nao;

            // A '-' at index 0 is not counted as a sign. A later '-' is replaced by "0" in place,
            // so the numeric run below stays unbroken.
            int fatorSinal = Info.IndexOf('-');

            if (fatorSinal > 0)
            {
                DadoNeg = Strings.Sim;
                Info = Info.Remove(fatorSinal, 1);
                Info = Info.Insert(fatorSinal, "0");
            }
            else
            {
                DadoNeg = Strings.Nao;
            }

           // Verifica o parâmetro Movimento 
            if (Info.IndexOf('?') > 0)
            {
                DadoMov = Strings.Sim;
            }
            else
            {
                DadoMov = Strings.Nao;
            }


            //Verifica o parâmetro Peso 

            int Pos;
            // This scans from index 1 until the first char outside letras, and Pos ends at that
            // index. For Info " 12.50 g", the scan stops at 'g' (index 7), Pos becomes 6, and
            // Substring(1, 6) gives "12.50 ", which trims to "12.50". The char at index 0 is never
            // examined or kept.
            for (Pos = 1; Pos <= Info.Length; Pos++)
            {

                if (Array.Exists(letras, delegate(char c) { return c == Info[Pos]; }))
                {

                }
                else
                {
                    break;
                }
            }
            Pos = Pos - 1;

            perVal = Info.Substring(1, Pos);
            perVal.Replace('.', decimalPadrao[0]);
            Peso = perVal.Trim();
            sPeso = Peso;
        }

        /// <summary>
        /// Raises OnErroProtocolo if anything is attached, then clears all parsing state.
        /// </summary>
        private void rotinaErro()
        {
            if(OnErroProtocolo != null)
            OnErroProtocolo.Invoke(this, new EventArgs());
            FuncaoLimpeza();
        }

        #endregion

        #region implementação do delegate dos dados

        public delegate void DadosProntosOhausEventHandler(object sender, DadosDePesagemGenerico e);
        /// <summary>
        /// Raised synchronously, from inside the byte call that delivered the LF or FF.
        /// </summary>
        public event DadosProntosOhausEventHandler OnDadosProntos;

        #endregion

        #region implementação do evento erro de protocolo

        public event EventHandler OnErroProtocolo;

        /// <summary>
        /// Subtracting the event's own delegate empties its invocation list, so funcao ends up as
        /// the only handler.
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
        /// Copies the command under the base locker and appends CR and LF. A single byte such as
        /// 'P' becomes 3 bytes, and the return value is 3.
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
