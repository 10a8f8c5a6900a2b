using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Formularios.Controles.VOs
{
    /// <summary>
    /// Value Object que armazena os atributos do valor do campo da pesquisa avançada.
    /// </summary>
    public class ValorTipoCampoVO
    {
        private string FDescricao = null;
        private int FTag;
        private string FValorReal;

        /// <summary>
        /// Descrição da listVo.
        /// </summary>
        public string Descricao
        {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        /// <summary>
        /// Tag da descrição do valor do campo.
        /// </summary>
        public int Tag
        {
            get { return FTag; }
            set { FTag = value; }
        }

        /// <summary>
        /// Valor real que utilizaremos na montagem do where.
        /// </summary>
        public string ValorReal
        {
            get { return FValorReal; }
            set { FValorReal = value; }
        }

        /// <summary>
        /// Sobreescreve o toString para que a combo use este valor.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The description is translated from Tag only on first use and then cached. A null
            // Descricao means not yet translated.
            if (FDescricao == null)
            {
                Descricao = string.Empty;
                FDescricao = TraducaoAlnolor.ObtemInstancia().TraduzTag(this.Tag);
            }
            return FDescricao;
        }
    }
}
