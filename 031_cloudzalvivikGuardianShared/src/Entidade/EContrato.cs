/*
 * Holds contract data on top of EBase: monetary amounts as Decimal, a status and a launch type
 * from enums, three timestamps and two optional links by sequential number. Every property is a
 * direct get/set of its field with a DataMember attribute. So no rule among the values is enforced
 * here, such as creation coming before the last change or an amount being positive.
 */
using cloud.zalvivik.Guardian.Shared.Enums;
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class EContrato:EBase
    {
        #region Atributos

        private Decimal _ValorContrato;

        /// <summary>
        /// Until set, this enum field holds the underlying value 0.
        /// </summary>
        private EnumStatusContrato _Estado;

        /// <summary>
        /// Kept as Decimal like ValorContrato; this class does no comparison between the two
        /// amounts.
        /// </summary>
        private Decimal _ValorProximidadeFimContrato;

        private EnumTipoLancamentoContrato _TipoLancamento;

        /// <summary>
        /// Non-nullable DateTime fields default to DateTime.MinValue, so an object built without
        /// setting them carries that value rather than null.
        /// </summary>
        private DateTime _DataCriacao;

        private DateTime _DataSincronizacaoFenleLor;

        private DateTime _DataAlteracao;

        /// <summary>
        /// Both links are nullable and store only the number, with no object. Null means no item or
        /// issuer is referenced.
        /// </summary>
        private Int32? _SequencialItem;

        private Int32? _SequencialEmissor;

        #endregion

        #region Propriedades

        [System.Runtime.Serialization.DataMember()]
        public Decimal ValorContrato
        {
            get { return _ValorContrato; }
            set { _ValorContrato = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public EnumStatusContrato Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Decimal ValorProximidadeFimContrato
        {
            get { return _ValorProximidadeFimContrato; }
            set { _ValorProximidadeFimContrato = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public EnumTipoLancamentoContrato TipoLancamento
        {
            get { return _TipoLancamento; }
            set { _TipoLancamento = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public DateTime DataCriacao
        {
            get { return _DataCriacao; }
            set { _DataCriacao = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public DateTime DataSincronizacaoFenleLor
        {
            get { return _DataSincronizacaoFenleLor; }
            set { _DataSincronizacaoFenleLor = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public DateTime DataAlteracao
        {
            get { return _DataAlteracao; }
            set { _DataAlteracao = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? SequencialItem
        {
            get { return _SequencialItem; }
            set { _SequencialItem = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? SequencialEmissor
        {
            get { return _SequencialEmissor; }
            set { _SequencialEmissor = value; }
        }
        #endregion
    }
}
