/*
 * Holds one correction factor row as applied to a ticket: the factor with its minimum and maximum
 * bounds, the result and the amount discounted. It also has optional links to an item, an issuer
 * and another factor by number. Every property is a plain get/set with a DataMember attribute, so
 * no calculation or bound check happens here.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EListaFatoresCorrecaoTicket
    {
        #region Atributos

        private String _Codigo;

        private String _Descricao;

        private Int32 _Sequencial;

        private Int32 _Numero;

        /// <summary>
        /// Fator, ValorMinimo and ValorMaximo default to 0. Nothing here checks that the minimum is
        /// not above the maximum.
        /// </summary>
        private Decimal _Fator;

        private Decimal _ValorMinimo;

        private Decimal _ValorMaximo;

        private DateTime _Data;

        private Int32 _Estado;

        /// <summary>
        /// ItemSequencial and Item are kept apart, and setting one leaves the other untouched. A
        /// caller may therefore hold a number with a null object, or the reverse.
        /// </summary>
        private Int32? _ItemSequencial;

        private EItem _Item;

        /// <summary>
        /// Nullable, so an unset result reads null and stays distinct from a result of 0.
        /// </summary>
        private Decimal? _Resultado;

        /// <summary>
        /// An optional reference held by number only; it is null when unset.
        /// </summary>
        private Int32? _FatorSequencialBase;

        /// <summary>
        /// A required ticket link as Int32, reading 0 until assigned.
        /// </summary>
        private Int32 _TicketSequencial;

        /// <summary>
        /// Paired with Emissor the same way ItemSequencial is paired with Item: the number and the
        /// object are set independently.
        /// </summary>
        private Int32? _EmissorSequencial;

        private EEmissor _Emissor;

        /// <summary>
        /// Non-nullable, so an unset row reads 0 here while Resultado reads null.
        /// </summary>
        private Decimal _ValorDescontado;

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
        public Int32 Sequencial
        {
            get { return _Sequencial; }
            set { _Sequencial = value; }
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
        public Decimal ValorMinimo
        {
            get { return _ValorMinimo; }
            set { _ValorMinimo = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Decimal ValorMaximo
        {
            get { return _ValorMaximo; }
            set { _ValorMaximo = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32 Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? ItemSequencial
        {
            get { return _ItemSequencial; }
            set { _ItemSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public EItem Item
        {
            get { return _Item; }
            set { _Item = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Decimal? Resultado
        {
            get { return _Resultado; }
            set { _Resultado = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? FatorSequencialBase
        {
            get { return _FatorSequencialBase; }
            set { _FatorSequencialBase = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32 TicketSequencial
        {
            get { return _TicketSequencial; }
            set { _TicketSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? EmissorSequencial
        {
            get { return _EmissorSequencial; }
            set { _EmissorSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public EEmissor Emissor
        {
            get { return _Emissor; }
            set { _Emissor = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Decimal ValorDescontado
        {
            get { return _ValorDescontado; }
            set { _ValorDescontado = value; }
        }
        #endregion
    }
}
