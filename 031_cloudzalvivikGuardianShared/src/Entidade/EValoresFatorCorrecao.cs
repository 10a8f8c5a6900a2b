/*
 * One value row of a correction factor table: a code, a description, a number, a Decimal factor
 * and an Int32 FatorCorrecao. It also has an optional link to a range group, held both by number
 * and as an object. EFatorCorrecao.ValoresFatorCorrecao holds lists of these rows.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EValoresFatorCorrecao
    {
        #region Atributos

        private String _Codigo;

        private String _Descricao;

        private Int32 _Numero;

        private Decimal _Fator;

        /// <summary>
        /// An Int32 value, not an EFatorCorrecao object; no property here resolves it to one.
        /// </summary>
        private Int32 _FatorCorrecao;

        /// <summary>
        /// SequencialGrupoFaixa and GrupoDeFaixas are independent fields. A null number does not
        /// clear the object, and assigning the object does not fill in the number.
        /// </summary>
        private Int32? _SequencialGrupoFaixa;

        private EGrupoFaixas _GrupoDeFaixas;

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
        public Decimal Fator
        {
            get { return _Fator; }
            set { _Fator = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32 FatorCorrecao
        {
            get { return _FatorCorrecao; }
            set { _FatorCorrecao = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? SequencialGrupoFaixa
        {
            get { return _SequencialGrupoFaixa; }
            set { _SequencialGrupoFaixa = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public EGrupoFaixas GrupoDeFaixas
        {
            get { return _GrupoDeFaixas; }
            set { _GrupoDeFaixas = value; }
        }

        #endregion
    }
}
