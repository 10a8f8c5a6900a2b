/*
 * Holds flags and queue counters for a cached state, stamped with the time the object was built.
 */
using System;

namespace cloud.zalvivik.comuns.TO
{
    public class EInfoCacheCPS
    {
        private bool _LogTelemetriaAtivo;
        private bool _RecursoAtivo;
        /// <summary>
        /// The three queue counts are nullable, so null means the count was not provided, which is
        /// distinct from a real count of zero.
        /// </summary>
        private int? _QtdeFila;
        private int? _QtdeMaxOcorrenciasFila;
        private int? _QtdeOcorrenciasFila;
        /// <summary>
        /// Set to DateTime.Now, which is local time, when the instance is constructed; any later
        /// assignment, such as one made by a deserializer, replaces that stamp.
        /// </summary>
        private DateTime _DataDaCriacaoDoCache = DateTime.Now;

        public bool LogTelemetriaAtivo
        {
            get { return _LogTelemetriaAtivo; }
            set { _LogTelemetriaAtivo = value; }
        }
        public bool RecursoAtivo
        {
            get { return _RecursoAtivo; }
            set { _RecursoAtivo = value; }
        }
        public int? QtdeFila
        {
            get { return _QtdeFila; }
            set { _QtdeFila = value; }
        }
        public int? QtdeMaxOcorrenciasFila
        {
            get { return _QtdeMaxOcorrenciasFila; }
            set { _QtdeMaxOcorrenciasFila = value; }
        }
        public int? QtdeOcorrenciasFila
        {
            get { return _QtdeOcorrenciasFila; }
            set { _QtdeOcorrenciasFila = value; }
        }
        public DateTime DataDaCriacaoDoCache
        {
            get { return _DataDaCriacaoDoCache; }
            set { _DataDaCriacaoDoCache = value; }
        }
    }
}
