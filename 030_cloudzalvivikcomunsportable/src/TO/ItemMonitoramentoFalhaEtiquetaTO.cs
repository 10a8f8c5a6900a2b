/*
 * Holds the settings of one label-failure monitoring panel: ids, refresh interval, div name, texts
 * and a date window with flags saying whether each end is used. The constructor sets the interval
 * to 30 and centres a ten-day window on the current local time cut to the minute. Newtonsoft.Json
 * runs that constructor first, so dates absent from the JSON keep the computed window.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoFalhaEtiquetaTO
    {
        #region Atributos

        int _id;
        int _assinatura;
        int _loja;
        int _intervaloAtualizacao;
        string _nomeDiv;
        string _descricao;
        string _nomeAssinatura;
        string _nomeLoja;
        System.DateTime _dataInicioPeriodo;
        System.DateTime _dataFimPeriodo;
        /// <summary>
        /// Both flags default to false and are independent of the dates, so the window still holds
        /// values when neither flag is set.
        /// </summary>
        bool _utilizaDataInicioPeriodo;
        bool _utilizaDataFimPeriodo;

        #endregion

        #region Construtores

        public ItemMonitoramentoFalhaEtiquetaTO()
        {
            // IntervaloAtualizacao is set here rather than by a field initializer; either way it
            // is 30 before any JSON is applied.
            _intervaloAtualizacao = 30;
            // Rebuilding the time from Date plus hours and minutes drops seconds and fractions. A
            // reading of 14:37:52.3 gives 14:37:00 on the same day, so the start is 14:37:00 five
            // days before and the end is 14:37:00 five days after.
            System.DateTime now = System.DateTime.Now;
            System.DateTime date = now;
            date = date.Date;
            date = date.AddHours(now.Hour);
            date = date.AddMinutes(now.Minute);
            _dataInicioPeriodo = date.AddDays( -5 );

            // The end date comes from the same clock reading.
            _dataFimPeriodo = date.AddDays( 5 );

        }

        #endregion

        #region Propriedades

        [JsonProperty(PropertyName = "id")]
        public int Id { get { return _id; } set { _id = value; } }

        [JsonProperty("assinatura")]
        public int Assinatura  { get { return _assinatura; } set { _assinatura = value; } }

        [JsonProperty("loja")]
        public int Loja { get { return _loja; } set { _loja = value; } }

        [JsonProperty("intervaloAtualizacao")]
        public int IntervaloAtualizacao { get { return _intervaloAtualizacao; } set { _intervaloAtualizacao = value; } }

        [JsonProperty(PropertyName = "nomeDiv")]
        public string NomeDiv { get { return _nomeDiv; } set { _nomeDiv = value; } }

        /// <summary>
        /// Descrição a ser mostrada no alto da página de monitoramento
        /// </summary>
        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get { return _descricao; } set { _descricao = value; } }

        [JsonProperty(PropertyName = "nomeAssinatura")]
        public string NomeAssinatura { get { return _nomeAssinatura; } set { _nomeAssinatura = value; } }

        [JsonProperty(PropertyName = "nomeLoja")]
        public string NomeLoja { get { return _nomeLoja; } set { _nomeLoja = value; } }

        [JsonProperty(PropertyName = "dataInicioPeriodo")]
        public System.DateTime DataInicioPeriodo { get { return _dataInicioPeriodo; } set { _dataInicioPeriodo = value; } }

        [JsonProperty(PropertyName = "dataFimPeriodo")]
        public System.DateTime DataFimPeriodo { get { return _dataFimPeriodo; } set { _dataFimPeriodo = value; } }

        [JsonProperty(PropertyName = "utilizaDataInicioPeriodo")]
        public bool UtilizaDataInicioPeriodo { get { return _utilizaDataInicioPeriodo; } set { _utilizaDataInicioPeriodo = value; } }

        [JsonProperty(PropertyName = "utilizaDataFimPeriodo")]
        public bool UtilizaDataFimPeriodo { get { return _utilizaDataFimPeriodo; } set { _utilizaDataFimPeriodo = value; } }

        #endregion

    }
}
