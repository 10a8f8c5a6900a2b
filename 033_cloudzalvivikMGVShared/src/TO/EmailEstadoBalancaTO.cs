/*
 * Carries one scale's communication state for an e-mail notice: the scale number, its
 * EnumEstadoComunicacaoBalanca state, its IP as text and a start time. It is a plain holder with
 * no logic and, unlike most types in this folder, does not derive from AbstractTO.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class EmailEstadoBalancaTO
    { 
        public EmailEstadoBalancaTO()
        {
        }

        public int Balanca
        {
            get
            {
                return _balanca;
            }

            set
            {
                _balanca = value;
            }
        }

        public EnumEstadoComunicacaoBalanca EstadoBalanca
        {
            get
            {
                return _estadoBalanca;
            }

            set
            {
                _estadoBalanca = value;
            }
        }

        public string Ip
        {
            get
            {
                return _ip;
            }

            set
            {
                _ip = value;
            }
        }

        /// <summary>
        /// The setter stores the value exactly as given and does not convert its DateTime Kind, so
        /// the caller must pass a UTC value itself.
        /// </summary>
        public DateTime DataInicioUTC
        {
            get
            {
                return _dataInicioUTC;
            }

            set
            {
                _dataInicioUTC = value;
            }
        }

        private int _balanca;

        private EnumEstadoComunicacaoBalanca _estadoBalanca;

        private string _ip;

        private DateTime _dataInicioUTC;
    }
}
