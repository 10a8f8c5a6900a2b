/*
 * Builds the Spider clear-quick-message frame and checks the peripheral's one-byte reply.
 * LimpaQuickMsg sets Comando and Destino, lays out a 7-byte frame closed by a CalculaBCC checksum,
 * returns it as a string and points maquina at AguardaResp. After that, the next byte given to
 * maquina must be 0x06, or OnErroProtocolo fires. Exceptions in both steps are reported through
 * the same OnErroProtocolo event. Concrete subclasses supply MontaDados, and GeraMensagem defers
 * to Protocolo.
 */
using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Classe para definição do protocolo Spider
    /// </summary>
    public abstract class SpiderBase : Protocolo
    {
        #region Variaveis Protected

        #region CONSTANTES

        protected class CONSTANTES
        {
            public const Byte Comando = 0x82;
            public const Byte Destino = 0x01;
            public const Byte Repetir = 0x30;
            public const Byte Linha = 0xc5;
            public const Byte Velocidade = 0xc1;
            public const Byte Superposicao = 0x9e;
            public const Int32 QuantidadeCaracteresComunicacao = 9;
            public const Int32 QuantidadeCaracteresComandosConfiguracao = 2;
            public const Int32 InicioTexto = 7;
        }

        #endregion

        #endregion
        #region Variaveis PRIVADAS
        private String mestMensagem;
        private EventHandler OnErroProtocoloEventHandler;

        private Byte destino;
        private Byte repetir;
        private Byte comando;
        private Int32 contador;
        private Int32 velocidadeMensagem;
        private Boolean sobreposicao;
        #endregion
         #region Variaveis PUBLICAS
        public abstract String MontaDados(String texto);
        #endregion

        #region Construtores

        public SpiderBase()
            : base()
        {
        }

        #endregion
        #region Propriedades

        public String Mensagem
        {
            get { return mestMensagem; }
            set { mestMensagem = value; }
        }

        /// <summary>
        /// Evento para ErroProtocoloEventHandler
        /// </summary>
        public event EventHandler OnErroProtocolo
        {
            add { this.OnErroProtocoloEventHandler += value; }
            remove { this.OnErroProtocoloEventHandler -= value; }
        }

        #endregion
        #region Métodos Públicos

        public String LimpaQuickMsg()
        {
            Int32 Tam = 0;
            // Only the first seven bytes are filled and returned; the rest of the 247-byte buffer
            // stays zero.
            Byte[] ItemEti = new Byte[247];

            try
            {
                // 0x82 + 1 gives 0x83 as this frame's command byte.
                this.Comando = SpiderBase.CONSTANTES.Comando + 1;
                this.Destino = SpiderBase.CONSTANTES.Destino;
                ItemEti[Tam] = 1;
                ItemEti[Tam + 1] = 2;
                ItemEti[Tam + 2] = this.Destino;
                ItemEti[Tam + 3] = this.Comando;
                ItemEti[Tam + 4] = Convert.ToByte(0);
                ItemEti[Tam + 5] = 3;
                // Slot 6 is still zero here, and CalculaBCC stops at the ETX in slot 5, so bytes 1
                // to 5 are covered. With Destino 0x01 and Comando 0x83, the running value goes
                // 0x04, 0x0A, 0x12, 0x24, 0x4E, so the BCC is 0x4E.
                ItemEti[Tam + 6] = this.CalculaBCC(ItemEti);

                // Decodes only the first Tam + 7 = 7 bytes, with UTF-7.
                String valRetorno = System.Text.Encoding.UTF7.GetString(ItemEti, 0, Tam + 7);

                // From here, each byte passed to maquina goes to AguardaResp until other code
                // reassigns it.
                this.maquina = this.AguardaResp;

                return valRetorno;
            }
            catch
            {
                // On any exception the caller gets null instead of a frame, after the error event
                // is raised.
                if (this.OnErroProtocoloEventHandler != null)
                    this.OnErroProtocoloEventHandler(this, new EventArgs());

                return null;
            }
        }

        protected void AguardaResp(Byte valByte)
        {
            try
            {
                // Only 0x06 is accepted. The handler is never switched back, so every later byte
                // is checked the same way.
                if (!valByte.Equals(0x06))
                {
                    if (this.OnErroProtocoloEventHandler != null)
                        this.OnErroProtocoloEventHandler(this, new EventArgs());
                }

            }
            catch
            {
                if (this.OnErroProtocoloEventHandler != null)
                    this.OnErroProtocoloEventHandler(this, new EventArgs());
            }
        }

        protected Byte CalculaBCC(Byte[] mensagem)
        {
            Int32 valBCC = 0x00;

            // Starts at index 1, skipping the first byte. Each step XORs the byte into the running
            // value, shifts it left one bit and keeps the low 8 bits. The first 0x03 (ETX) is
            // folded in and then ends the loop; without one, the whole array is used.
            for (Int32 i = 0x01; i < mensagem.Length; i++)
            {
                valBCC = ((mensagem[i] ^ valBCC) << 1) & 0xff;

                if (mensagem[i].Equals(0x03))
                    break;
            }

            return (Byte)valBCC;
        }

        public override Int32 GeraMensagem(Byte[] Mensagem, out Byte[] Retorno)
        {
            return base.GeraMensagem(Mensagem, out Retorno);
        }

        #endregion
        public Byte Repetir
        {
            get
            {
                return this.repetir;
            }
            set
            {
                this.repetir = value;
            }
        }

        private Int32 temVelocidadeMensagem
        {
            get { return velocidadeMensagem; }
            set { velocidadeMensagem = value; }
        }

        public Byte Destino
        {
            get
            {
                return this.destino;
            }
            set
            {
                this.destino = value;
            }
        }

        public Byte Comando
        {
            get
            {
                return this.comando;
            }
            set
            {
                this.comando = value;
            }
        }

        public Int32 Contador
        {
            get { return this.contador; }
            set
            {
                // Assignment adds to the count instead of replacing it: setting 3 and then 4
                // leaves Contador at 7.
                this.contador = this.contador + value;
            }
        }

        public Boolean Sobreposicao
        {
            get { return this.sobreposicao; }
            set { this.sobreposicao = value; }
        }
    }
}
