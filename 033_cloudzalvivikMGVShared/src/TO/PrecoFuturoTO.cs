/*
 * A future price record derived from AbstractTO. It holds an item id, a start DateTime, a regular
 * and a promotional price, and a description.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class PrecoFuturoTO : AbstractTO
    {
        /// <summary>
        /// _codItem and _DataHoraInicio back the properties named IdItem and Data.
        /// </summary>
        private int _codItem;

        private DateTime _DataHoraInicio;

        private decimal _Preco;

        /// <summary>
        /// Both prices start at 0, and nothing here compares them with each other.
        /// </summary>
        private decimal _PrecoPromocional;

        private string _Descricao;

        public PrecoFuturoTO()
        {
        }
        public int IdItem { get => _codItem; set => _codItem = value; }
        public DateTime Data { get => _DataHoraInicio; set => _DataHoraInicio = value; }
        public decimal Preco { get => _Preco; set => _Preco = value; }
        public decimal PrecoPromocional { get => _PrecoPromocional; set => _PrecoPromocional = value; }
        public string Descricao { get => _Descricao; set => _Descricao = value; }
    }
}
