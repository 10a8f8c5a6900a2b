/*
 * One range inside an EGrupoFaixas, with all three values stored as Decimal: Minimo and Maximo
 * bound the range and FatorAAplicar is the factor kept for it. The class only stores these values.
 * Callers decide whether an amount falls in the range and whether its ends count as inside.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EValoresGrupoFaixa
    {
        #region Atributos

        private String _Codigo;

        private String _Descricao;

        private Int32 _Numero;

        /// <summary>
        /// All three Decimals default to 0, so an unfilled row spans just 0 to 0 with a factor of
        /// 0.
        /// </summary>
        private Decimal _Minimo;

        private Decimal _Maximo;

        private Decimal _FatorAAplicar;

        #endregion

        #region Propriedades

        [System.Runtime.Serialization.DataMember()]
        public String Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public String Descricao
        {
            get { return _Descricao; }
            set { _Descricao = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32 Numero
        {
            get { return _Numero; }
            set { _Numero = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Decimal Minimo
        {
            get { return _Minimo; }
            set { _Minimo = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Decimal Maximo
        {
            get { return _Maximo; }
            set { _Maximo = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Decimal FatorAAplicar
        {
            get { return _FatorAAplicar; }
            set { _FatorAAplicar = value; }
        }
        #endregion
    }
}
