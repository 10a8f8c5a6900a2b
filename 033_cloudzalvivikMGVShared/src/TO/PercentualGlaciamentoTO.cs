/*
 * Serializable AbstractTO holding a description, a decimal percentage and a date, and reporting
 * the inherited Codigo as its DescricaoTO.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class PercentualGlaciamentoTO : AbstractTO
    {
        public string Descricao { get; set; }

        public decimal Percentual { get; set; }

        public override string DescricaoTO => Codigo;

        public DateTime Data { get; set; }
    }
}
