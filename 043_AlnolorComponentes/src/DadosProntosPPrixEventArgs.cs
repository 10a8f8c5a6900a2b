using System;

namespace Alnolor.Componentes
{
    /// <summary>
    /// Clase responsavel por encapsular os eventos E as estruturas 
    /// gerados pela classe que implementa o protocolo PTOL
    /// </summary>
    public class DadosProntosPPrixEventArgs : System.ICloneable
    {
        /// <summary>
        /// Variaveis que armazenam as mensagens 
        /// </summary>
        private System.Byte[] _DadoPronto = new System.Byte[0];
        /// <summary>
        /// Raw frame bytes, kept separately from the assembled message in _DadoPronto.
        /// </summary>
        private System.Byte[] _DadoOriginal = new System.Byte[0];
        /// <summary>
        /// Variaveis que armazenam os campos do protocolo 
        /// </summary>
        private System.Byte _Orig, _Dest;
        private System.Byte _Opcode, _Versao, _IdMensagem;
        private System.Byte[] _QtdeFragmentos = new System.Byte[0], _FragmentoAtual = new System.Byte[0];
        private System.Int16 _Tamanho;
        /// <summary>
        /// Stored as set. Nothing here computes or checks it against the data.
        /// </summary>
        private System.Byte _CKS;

        /// <summary>
        /// Construtor default, + (implicito) constr. da classe base 
        /// </summary>
        public DadosProntosPPrixEventArgs() : base()
        {
        }

        /// <summary>
        /// Obs.: Solicita a utilizacao do metodo Clone() da classe 
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // This is a shallow copy, so the clone starts out sharing all four arrays. The next
            // append or Clear on either object reallocates that array (Array.Resize), and the two
            // then diverge.
            return this.MemberwiseClone();
        }

        public System.Byte Endereco_Origem
        {
            get { return _Orig; }
            set { _Orig = value; }
        }
        public System.Byte Endereco_Destino
        {
            get { return _Dest; }
            set { _Dest = value; }
        }
        public System.Byte Opcode
        {
            get { return _Opcode; }
            set { _Opcode = value; }
        }
        public System.Byte Versao
        {
            get { return _Versao; }
            set { _Versao = value; }
        }
        public System.Byte IdMensagem
        {
            get { return _IdMensagem; }
            set { _IdMensagem = value; }
        }
        /// <summary>
        /// Read-only, and returns the internal array. It is filled only through
        /// _Adiciona_Fragmento.
        /// </summary>
        public System.Byte[] QtdeFragmentos
        {
            get { return _QtdeFragmentos; }
        }
        public System.Byte[] FragmentoAtual
        {
            get { return _FragmentoAtual; }
        }
        /// <summary>
        /// Int16, so values above 32767 cannot be stored. It is independent of Mensagem.Length.
        /// </summary>
        public System.Int16 Tamanho
        {
            get { return _Tamanho; }
            set { _Tamanho = value; }
        }
        /// <summary>
        /// Algoritimo de verificacao utilizado pelo protocolo 
        /// </summary>
        public System.Byte CKS
        {
            get { return _CKS; }
            set { _CKS = value; }
        }
        /// <summary>
        /// Mensagem do dado pronto 
        /// </summary>
        public System.Byte[] Mensagem
        {
            // Returns the internal array, not a copy.
            get { return _DadoPronto; }
        }
        public System.Byte[] RawData
        {
            get { return _DadoOriginal; }
        }

        /// <summary>
        /// Metodos Internos 
        /// </summary>
        internal void _Adiciona_Fragmento(System.Byte Fragmento)
        {
            // Adiciona + 1 elemento 
            System.Array.Resize(ref _QtdeFragmentos, _QtdeFragmentos.Length + 1);

            // Adiciona o valor do fragmento
            _QtdeFragmentos[_QtdeFragmentos.Length - 1] = Fragmento;
        }
        /// <summary>
        /// Appends one byte to the array returned by FragmentoAtual, growing it by one element per
        /// call.
        /// </summary>
        internal void _Adiciona_FragmentoAtual(System.Byte Fragmento)
        {
            // Adiciona + 1 elemento 
            System.Array.Resize(ref _FragmentoAtual, _FragmentoAtual.Length + 1);

            // Adiciona o valor do fragmento
            _FragmentoAtual[_FragmentoAtual.Length - 1] = Fragmento;
        }

        /// <summary>
        /// Acrescenta um byte ao dado original 
        /// </summary>
        /// <param name="valByte"></param>
        public void AdicionaEmRawData(System.Byte valByte)
        {
            // Adiciona + 1 elemento 
            System.Array.Resize(ref _DadoOriginal, _DadoOriginal.Length + 1);

            // Adiciona o valor do fragmento
            _DadoOriginal[_DadoOriginal.Length - 1] = valByte;
        }

        /// <summary>
        /// Acrescenta um byte a mensagem 
        /// </summary>
        /// <param name="valByte"></param>
        public void AdicionaEmMensagem(System.Byte valByte)
        {
            // Adiciona + 1 elemento 
            System.Array.Resize(ref _DadoPronto, _DadoPronto.Length + 1);

            // Adiciona o valor do fragmento
            _DadoPronto[_DadoPronto.Length - 1] = valByte;
        }

        /// <summary>
        /// Limpa o objeto  
        /// </summary>
        public void Clear()
        {
            System.Array.Resize(ref _DadoPronto, 0);
            System.Array.Resize(ref _DadoOriginal, 0);
            System.Array.Resize(ref _QtdeFragmentos, 0);
            System.Array.Resize(ref _FragmentoAtual, 0);
        }


    }// Fim ** Classe PTOL_EventArgs **********
} // namespace alnolor componentes 
