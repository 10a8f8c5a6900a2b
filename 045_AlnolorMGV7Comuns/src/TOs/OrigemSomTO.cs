namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Sound file with a display name, a path and the file contents.
    /// </summary>
    public class OrigemSomTO : AbstractTO
    {
        #region Atributos
        /// <summary>
        /// All fields start null or 0 when the parameterless constructor is used.
        /// </summary>
        private string FNome;
        private string FArquivo;
        private byte[] FArquivoBinario;
        private int FCodigoSom;
        #endregion

        #region Propriedades

        /// <summary>
        /// Propriedade referente a FNome0 (Nome)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FNome0 (Nome)
        /// </summary>
        public string Nome
        {
            get
            {
                return this.FNome;
            }

            set
            {
                this.FNome = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FArquivo0 (Arquivo)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FArquivo0 (Arquivo)
        /// </summary>
        public string Arquivo
        {
            get
            {
                return this.FArquivo;
            }

            set
            {
                this.FArquivo = value;
            }
        }

        /// <summary>
        /// Propriedade referente a FArquivoBinario0 (Arquivo Binario)
        /// </summary>
        /// <summary>
        /// Propriedade referente a FArquivoBinario0 (Arquivo Binario)
        /// </summary>
        public byte[] ArquivoBinario
        {
            get
            {
                return this.FArquivoBinario;
            }

            set
            {
                this.FArquivoBinario = value;
            }
        }

        public int CodigoSom
        {
            get
            {
                return this.FCodigoSom;
            }

            set
            {
                this.FCodigoSom = value;
            }
        }
        #endregion

        #region IMGTO Members

        /// <summary>
        /// The path, not Nome, is used as display text.
        /// </summary>
        public override string DescricaoTO { get { return this.Arquivo; } }

        #endregion

        #region Construtor

        public OrigemSomTO()
        {
        }

        /// <summary>
        /// Keeps the given array as passed; later changes to it show through ArquivoBinario.
        /// </summary>
        public OrigemSomTO(string nome, string caminho, byte[] arquivo)
        {
            this.Nome = nome;
            this.Arquivo = caminho;
            this.ArquivoBinario = arquivo;
        }

        #endregion
    }
}
