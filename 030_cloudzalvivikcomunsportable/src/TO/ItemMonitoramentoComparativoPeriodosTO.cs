/*
 * Pairs a string id with a DateTime for one compared period; with no JsonProperty attributes,
 * dataId and Data are their serialized names under default naming.
 */
using System;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoComparativoPeriodosTO
    {
        #region Atributos

        private string _dataId;
        private DateTime _data;

        #endregion

        #region Construtores

        public ItemMonitoramentoComparativoPeriodosTO() { }

        #endregion

        #region Propriedades

        public string dataId { get { return _dataId; } set { _dataId = value; } }

        public DateTime Data { get { return _data; } set { _data = value; } }

        #endregion

    }
}
