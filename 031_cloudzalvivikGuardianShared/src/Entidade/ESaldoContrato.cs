/*
 * Stores a contract's current balance on top of EBase, together with the contract's number, its
 * code and two timestamps.
 */
using System;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ESaldoContrato : EBase
    {
        #region Atributos

        /// <summary>
        /// The contract is held as an Int32 number, while CodigoContrato holds its code string.
        /// Nothing here checks that both refer to the same contract.
        /// </summary>
        private Int32 _Contrato;

        private String _CodigoContrato;

        /// <summary>
        /// A Decimal with no lower bound, so a negative balance is accepted as set.
        /// </summary>
        private Decimal _SaldoAtual;

        /// <summary>
        /// Both dates are non-nullable and read DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _DataUltimaAtualizacao;

        private DateTime _DataSincronizacaoFenleLor;

        #endregion

        #region Propriedades

        [System.Runtime.Serialization.DataMember()]
        public Int32 Contrato
        {
            get { return _Contrato; }
            set { _Contrato = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public String CodigoContrato
        {
            get { return _CodigoContrato; }
            set { _CodigoContrato = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Decimal SaldoAtual
        {
            get { return _SaldoAtual; }
            set { _SaldoAtual = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public DateTime DataUltimaAtualizacao
        {
            get { return _DataUltimaAtualizacao; }
            set { _DataUltimaAtualizacao = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public DateTime DataSincronizacaoFenleLor
        {
            get { return _DataSincronizacaoFenleLor; }
            set { _DataSincronizacaoFenleLor = value; }
        }
        #endregion
    }
}
