using System;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Entidade para a tabela do banco de dados que armazenas as configurações de idioma suportado
    /// </summary>
    public class IdiomaTO : AbstractTO
    {
        #region Variáveis

        /// <summary>
        /// Starts as an empty string rather than null, so DescricaoTO returns empty text before any
        /// assignment.
        /// </summary>
        private String FDescricao = String.Empty;
        private Boolean FDefault = false;
        #endregion

        #region Propriedades

        public String Descricao
        {
            get { return FDescricao; }
            set
            {
                FDescricao = value;
            }
        }

        /// <summary>
        /// A property named Default is legal in C# because the keyword can appear as a member name.
        /// </summary>
        public Boolean Default
        {
            get { return FDefault; }
            set
            {
                FDefault = value;
            }
        }

        /// <summary>
        /// Método para retornar a descricao do objeto
        /// </summary>
        public override string DescricaoTO
        {
            get { return this.Descricao;}
        }

        #endregion

    }
}
