/*
 * Represents one comanda: its id and status, its number on the scale, its open, close and export
 * times, the scale number, its list of scale transactions and operator details. All members are
 * get/set properties over private fields with no logic.
 */
using System;
using System.Collections.Generic;
using cloud.zalvivik.comuns.Enums;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class ComandaTO
    {
        private Int32 _Id;
        private EnumStatusComanda _Status;
        private Int32 _NumeroComandaBalanca;
        private DateTime _DataAbertura;
        /// <summary>
        /// Close and export times are nullable, so null stays distinct from DateTime.MinValue until
        /// they are set.
        /// </summary>
        private DateTime? _DataFechamento;
        private DateTime? _DataExportacao;
        /// <summary>
        /// Holds the scale as a plain int, not as an object.
        /// </summary>
        private Int32 _Balanca;
        /// <summary>
        /// Not initialized, so Trasacoes is null on a new instance until a list is assigned. Code
        /// that iterates it must check for null first.
        /// </summary>
        private List<TransacaoBalancaTO> _Trasacoes;
        /// <summary>
        /// The three operator strings are stored separately and are not kept in step with one
        /// another.
        /// </summary>
        private string _CodigoDoOperador;
        private string _Operador;
        private string _NomeOperador;

        public ComandaTO()
        { }

        public System.Int32 Id
        {
            get { return _Id; }
            set { _Id = value; }
        }
        public EnumStatusComanda Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public Int32 NumeroComandaBalanca
        {
            get { return _NumeroComandaBalanca; }
            set { _NumeroComandaBalanca = value; }
        }
        public System.DateTime DataAbertura
        {
            get { return _DataAbertura; }
            set { _DataAbertura = value; }
        }
        public System.DateTime? DataFechamento
        {
            get { return _DataFechamento; }
            set { _DataFechamento = value; }
        }
        public System.DateTime? DataExportacao
        {
            get { return _DataExportacao; }
            set { _DataExportacao = value; }
        }
        public System.Int32 Balanca
        {
            get { return _Balanca; }
            set { _Balanca = value; }
        }
        public List<TransacaoBalancaTO> Trasacoes
        {
            get { return _Trasacoes; }
            set { _Trasacoes = value; }
        }
        public string CodigoDoOperador
        {
            get { return _CodigoDoOperador; }
            set { _CodigoDoOperador = value; }
        }
        public string Operador
        {
            get { return _Operador; }
            set { _Operador = value; }
        }
        public string NomeOperador
        {
            get { return _NomeOperador; }
            set { _NomeOperador = value; }
        }
    }
}
