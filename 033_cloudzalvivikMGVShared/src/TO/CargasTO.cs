/*
 * Carries one load record for display: the store, the scale description or IP, start and end
 * times, counts of changed and deleted items, load type, status and attempts. Most values are held
 * as text; only the two dates and StatusId are typed.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Classe para representar as informações de carga.
    /// </summary>
    public class CargasTO
    {
        string _loja;
        string _balancaDescricaoIP;
        /// <summary>
        /// Unset dates read as DateTime.MinValue, since DateTime is a value type.
        /// </summary>
        DateTime _dataInicio;
        DateTime _dataFim;
        
        /// <summary>
        /// Counts are strings, so any arithmetic on them needs parsing first.
        /// </summary>
        string _quantAlterados;
        string _quantExcluidos;
        string _tipoCarga;
        string _status;
        /// <summary>
        /// Typed counterpart of Status; nothing here keeps the two in step, so callers set both.
        /// </summary>
        EnumEstadoComunicacaoBalanca _statusId;
        string _qtdeTentativas;

        public string Loja
        {
            get { return _loja; }
            set { _loja = value; }
        }

        public string BalancaDescricaoIP
        {
            get { return _balancaDescricaoIP; }
            set { _balancaDescricaoIP = value; }
        }

        public DateTime DataInicio
        {
            get { return _dataInicio; }
            set { _dataInicio = value; }
        }

        public DateTime DataFim
        {
            get { return _dataFim; }
            set { _dataFim = value; }
        }

        public string QuantAlterados
        {
            get { return _quantAlterados; }
            set { _quantAlterados = value; }
        }

        public string QuantExcluidos
        {
            get { return _quantExcluidos; }
            set { _quantExcluidos = value; }
        }

        public string TipoCarga
        {
            get { return _tipoCarga; }
            set { _tipoCarga = value; }
        }

        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public EnumEstadoComunicacaoBalanca StatusId
        {
            get { return _statusId; }
            set { _statusId = value; }
        }

        public string QtdeTentativas
        {
            get { return _qtdeTentativas; }
            set { _qtdeTentativas = value; }
        }
    }
}
