/*
 * Holds a sound source: a name, a file path, the file's bytes and a numeric sound code. The path
 * doubles as display text.
 */
using System;
using Alnolor.Componentes;

namespace Alnolor.MGV6.Comuns.TOs
{
    public class OrigemSomTO: AbstractTO
    {
        #region "Campos | Propriedades"

        private String FNome;
        public String Nome
        {
            get { return FNome; }
            set { FNome = value; }
        }

        private String FArquivo;
        public String Arquivo
        {
            get { return FArquivo; }
            set { FArquivo = value; }
        }

        private Byte[] FArquivoBinario;
        public Byte[] ArquivoBinario
        {
            get { return FArquivoBinario; }
            set { FArquivoBinario = value; }
        }

        private int FCodigoSom;
        public int CodigoSom
        {
            get { return FCodigoSom; }
            set { FCodigoSom = value; }
        }

        #endregion

        #region "Métodos públicos"

        public override string DescricaoTO
        {
            get { return Arquivo; }
        }

        #endregion

        #region "Construtores"

        public OrigemSomTO()
        {
        }

        /// <summary>
        /// Stores the path argument in Arquivo, which DescricaoTO returns. CodigoSom is not set
        /// here and stays 0.
        /// </summary>
        public OrigemSomTO(String nome, String caminho, Byte[] arquivo)
        {
            Nome = nome;
            Arquivo = caminho;
            ArquivoBinario = arquivo;
        }

        #endregion
    }
}
