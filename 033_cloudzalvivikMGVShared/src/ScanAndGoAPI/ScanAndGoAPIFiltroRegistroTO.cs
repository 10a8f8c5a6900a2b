/*
 * Filter values sent as plain properties: two date strings, a device id, a key and a numeric
 * offset.
 */
using cloud.zalvivik.MGV.Shared.ScanAndGoAPI;

namespace cloud.zalvivik.MGV.Shared.ScanAndGoAPI
{
    public class ScanAndGoAPIFiltroRegistroTO
    {
        /// <summary>
        /// Dates are kept as raw strings. Nothing here parses them, checks their format or checks
        /// that DataInicial precedes DataFinal.
        /// </summary>
        private string _DataInicial;
        private string _DataFinal;
        private string _DeviceId;
        private string _Chave;
        /// <summary>
        /// Defaults to 3 when never set. Being a double, it also holds fractional values such as
        /// 5.5. Nothing in this class applies it.
        /// </summary>
        private double _OffsetUTC = 3;

        public string DataInicial
        {
            get { return _DataInicial; }
            set { _DataInicial = value; }
        }

        public string DataFinal
        {
            get { return _DataFinal; }
            set { _DataFinal = value; }
        }

        public string DeviceId
        {
            get { return _DeviceId; }
            set { _DeviceId = value; }
        }

        public string Chave
        {
            get { return _Chave; }
            set { _Chave = value; }
        }

        public double OffsetUTC
        {
            get { return _OffsetUTC; }
            set { _OffsetUTC = value; }
        }
    }
}
