using System;
using System.Linq;
using System.Text;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Classe com as informações que serão enviadas junto a 
    /// um EventArgs em um Evento gerado pela classe ProtocoloPPrix
    /// </summary>
    public class DadosSaidaPPrixEventArgs : System.ICloneable
    {
        /// <summary>
        /// The message id is stored as given. Nothing here checks it against Opcode or Mensagem.
        /// </summary>
        private System.Byte _IdMensagem;
        private System.Byte _Opcode;
        /// <summary>
        /// Starts as an empty array, not null, so Tamanho and DadoProntoAsString work before any
        /// data is added.
        /// </summary>
        private System.Byte[] _Mensagem = new System.Byte[0];

        /// <summary>
        /// Construtor default, + (implicito) constr. da classe base 
        /// </summary>
        public DadosSaidaPPrixEventArgs() : base()
        {
        }

        /// <summary>
        /// Obs.: Solicita a utilizacao do metodo Clone() da classe 
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This is a shallow copy, so the clone starts out sharing the same _Mensagem array. A
            // later _Adiciona_Mensagem or _Limpa_Mensagem on either object gives that object a new
            // array (Array.Resize reallocates), and the two then diverge.
            return this.MemberwiseClone();
        }

        public System.Byte IdMensagem
        {
            get { return _IdMensagem; }
            set { _IdMensagem = value; }
        }
        /// <summary>
        /// Read-only outside the assembly. It can only be set through _Adiciona_Opcode.
        /// </summary>
        public System.Byte Opcode
        {
            get { return _Opcode; }
        }
        /// <summary>
        /// Mensagem do dado pronto 
        /// </summary>
        public System.Byte[] Mensagem
        {
            // Returns the internal array itself, not a copy. Writing into it changes this object's
            // data.
            get { return _Mensagem; }
        }
        public int Tamanho
        {
            get { return _Mensagem.Length; }
        }

      
        

        /// <summary>
        /// Metodos Internos 
        /// </summary>
        internal void _Adiciona_Opcode(System.Byte Opcode)
        {
            _Opcode = Opcode;
        }
        /// <summary>
        /// Appends to what is already held rather than replacing it. For example, 3 stored bytes
        /// plus 2 new ones gives Tamanho 5, with the new bytes copied starting at index 3. A null
        /// argument throws.
        /// </summary>
        internal void _Adiciona_Mensagem(System.Byte[] Mensagem)
        {
            // Salva o tamanho do "_Mensagem" antes de "resize"
            int tam_backup = _Mensagem.Length;

            // Adiciona n elementos igual ao "tanto" da nova mensagem 
            System.Array.Resize(ref _Mensagem,(_Mensagem.Length + Mensagem.Length));

            System.Buffer.BlockCopy(Mensagem,0,_Mensagem,tam_backup,Mensagem.Length);
        }

        /// <summary>
        /// Maps each byte to the char with the same code (0 to 255). No text encoding is applied,
        /// so multi-byte sequences come out as separate chars.
        /// </summary>
        public string DadoProntoAsString
        {
            get
            {   
                System.Text.StringBuilder sb = new StringBuilder();
                for (int m = 0; m < this.Tamanho; m++)
                {
                    sb.Append((char)this.Mensagem[m]);
                }

                return sb.ToString();

            }
        }

        /// <summary>
        /// Limpa o "_Mensagem"  
        /// </summary>
        internal void _Limpa_Mensagem()
        {
            // Resizing to 0 leaves an empty array, not null, so Tamanho returns 0 afterwards.
            System.Array.Resize(ref _Mensagem, 0);
        }

        
    }
}
