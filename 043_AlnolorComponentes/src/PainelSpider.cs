/*
 * Builds text frames for a display panel and checks its one-byte reply. MontaDados and
 * LimpaQuickMsg fill the shared buffer st, append a checksum from CalcBcc, return the frame as a
 * string and install AguardaResp in maquina. Any exception, or a reply other than the expected
 * byte, raises OnErroProtocolo instead.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Alnolor.Componentes
{
    public class PainelSpider : Protocolo
    {
        private string _mensagem;
        private byte _repetir;
        private int _qtdCaracter;
        private byte _destino;
        private byte _comando;
        private int _contador;
        private bool _sobreposicao;

        public PainelSpider()
        {
        }

        /// <summary>
        /// Shared by both builders and CalcBcc. CalcBcc reads it only up to the first byte 3 after
        /// index 0, and each builder writes that byte right after its payload.
        /// </summary>
        private byte[] st = new byte[247];

        public string MontaDados(string Mesg)
        {
            int pos1 = 0;
            int i = 0;
            try
            {
                st.Initialize();

                this.Comando = 130;
                this.QtdCaracter = Mesg.Length;
                this.Destino = 1;
                this.Repetir = 48;

                // Frame layout: 1, 2, Destino, Comando, a length byte filled in later at pos1,
                // Repetir, 197, then 158 or 193 depending on Sobreposicao, the text, 3 and the
                // checksum. The length counts the text plus the three option bytes, so "AB" gives
                // length 5 and a 12-byte frame.
                st[i] = 1; i++;
                st[i] = 2; i++;
                st[i] = this.Destino; i++;
                st[i] = this.Comando; i++;
                pos1 = i; i++;

                st[i] = this.Repetir; this.QtdCaracter = this.QtdCaracter + 1; i++;
                st[i] = 197; this.QtdCaracter = this.QtdCaracter + 1; i++;

                if (this.Sobreposicao)
                {
                    st[i] = 158; this.QtdCaracter = this.QtdCaracter + 1; i++;
                }
                else
                {
                    st[i] = 193; this.QtdCaracter = this.QtdCaracter + 1; i++;
                }

                int ctd = i;

                // Each char is cut to its low byte. iso-8859-1 maps bytes 0–255 back to the same
                // chars, so the returned string carries exactly these bytes. Text longer than 237
                // chars overruns st, which falls into the catch and returns null.
                for (i = ctd; i < (Mesg.Length + ctd); i++)
                {
                    st[i] = (Byte)Mesg[i - ctd];
                }

                // The loop leaves i one past the text. Stepping back lets the pre-increments below
                // place 3 and the checksum directly after it.
                i = i - 1;
                st[pos1] = Convert.ToByte(this.QtdCaracter);
                st[i = i + 1] = 3;
                st[i = i + 1] = this.CalcBcc;
                this.Mensagem = Encoding.GetEncoding("iso-8859-1").GetString(st, 0, i = i + 1);

                this.maquina = new FuncaoMaquinaEstado(this.AguardaResp);
                return Mensagem;
            }
            catch
            {
                if (cg != null)
                    cg(this, new EventArgs());

                return null;
            }
        }

        /// <summary>
        /// Fixed 7-byte frame with Comando 131 and a length of zero. With Destino 1, the checksum
        /// works out to 78.
        /// </summary>
        public String LimpaQuickMsg()
        {
            int ctd = 0;
            try
            {
                this.Comando = 131;
                this.QtdCaracter = 0;
                this.Destino = 1;

                st[ctd] = 1;
                st[ctd + 1] = 2;
                st[ctd + 2] = this.Destino;
                st[ctd + 3] = this.Comando;
                st[ctd + 4] = Convert.ToByte(this.QtdCaracter);
                st[ctd + 5] = 3;
                st[ctd + 6] = this.CalcBcc;
                this.Mensagem = Encoding.UTF7.GetString(st, 0, ctd + 7);

                this.maquina = new FuncaoMaquinaEstado(this.AguardaResp);
                return Mensagem;
            }
            catch
            {
                if (cg != null)
                    cg(this, new EventArgs()); ;
                return null;
            }
        }

        private void AguardaResp(byte valByte)
        {
            try
            {
                // Any reply byte other than 6 is reported through OnErroProtocolo; a 6 is accepted
                // silently.
                if (!valByte.Equals(6))
                {
                    if (cg != null)
                        cg(this, new EventArgs());
                }
            }
            catch
            {
                if (cg != null)
                    cg(this, new EventArgs());
            }
        }

        public override int GeraMensagem(byte[] Mensagem, out byte[] Retorno)
        {
            return base.GeraMensagem(Mensagem, out Retorno);
        }

        public string Mensagem
        {
            get { return _mensagem; }
            set { _mensagem = value; }
        }

        public byte Repetir
        {
            get { return _repetir; }
            set { _repetir = value; }
        }

        private int QtdCaracter
        {
            get { return _qtdCaracter; }
            set { _qtdCaracter = value; }
        }

        private byte CalcBcc
        {
            // Starts at index 1, so the leading byte is skipped. Each step XORs the byte into the
            // sum, shifts it left one bit and keeps the low 8 bits; the byte 3 is included before
            // the loop stops. For 2, 1, 131, 0, 3 the running sums are 4, 10, 18, 36, 78.
            get
            {
                int i = 0;
                for (int j = 1; j < st.Length; j++)
                {
                    i = ((st[j] ^ i) << 1 & 255);
                    if (st[j].Equals(3))
                    {
                        break;
                    }
                }
                return (byte)i;
            }
        }

        public byte Destino
        {
            get { return _destino; }
            set { _destino = value; }
        }

        public byte Comando
        {
            get { return _comando; }
            set { _comando = value; }
        }

        public int Contador
        {
            get { return _contador; }
            // Setting adds the value to the stored total instead of replacing it.
            set { _contador = _contador + value; }
        }

        public bool Sobreposicao
        {
            get { return _sobreposicao; }
            set { _sobreposicao = value; }
        }

        private EventHandler cg;
        public event EventHandler OnErroProtocolo
        {
            add { cg = (EventHandler)Delegate.Combine(cg, value); }
            remove { cg = (EventHandler)Delegate.Remove(cg, value); }
        }
    }
}
