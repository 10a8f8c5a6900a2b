/*
 * Compact per-scale communication record holding a scale code, an EnumEstadoComunicacaoBalanca
 * state and start and end times. EstadoCfgComunicacaoTO keeps a list of these in
 * EstadosComunicacaoDasBalancasResumido. It has no logic and does not derive from AbstractTO.
 */
using System;
using cloud.zalvivik.MGV.Shared.Enum;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class EstadoComunicacaoResumidoTO
    {
        public EstadoComunicacaoResumidoTO()
        {

        }
        public int CodigoBal
        {
            get
            {
                return _codigoBal;
            }
            set
            {
                _codigoBal = value;
            }
        }

        public EnumEstadoComunicacaoBalanca EstadoComunicacao
        {
            get
            {
                return _estadoComunicacao;
            }
            set
            {
                _estadoComunicacao = value;
            }
        }

        /// <summary>
        /// Both dates default to DateTime.MinValue and are stored as given, with no UTC conversion
        /// and no check that the start comes before DataFinalComunicacaoUTC.
        /// </summary>
        public DateTime DataInicioComunicacaoUTC
        {
            get
            {
                return _dataInicioComunicacaoUTC;
            }
            set
            {
                _dataInicioComunicacaoUTC = value;
            }
        }

        public DateTime DataFinalComunicacaoUTC
        {
            get
            {
                return _dataFinalComunicacaoUTC;
            }
            set
            {
                _dataFinalComunicacaoUTC = value;
            }
        }

        private int _codigoBal;

        private EnumEstadoComunicacaoBalanca _estadoComunicacao;

        private DateTime _dataInicioComunicacaoUTC;

        private DateTime _dataFinalComunicacaoUTC;
    }
}
