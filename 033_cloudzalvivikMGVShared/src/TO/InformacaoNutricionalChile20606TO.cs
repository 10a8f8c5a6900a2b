/*
 * Holds nutrition label data for one product: portion size and unit, portions per package, a
 * household measure with an optional fraction, four Alto warning flags, and for each nutrient a
 * per-portion value, a per-100 g value and a flag to skip printing it. Every numeric field starts
 * at zero, every flag at false, and Observacao at an empty string.
 */
using cloud.zalvivik.comuns.Enums;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    public class InformacaoNutricionalChile20606TO
    {
        /// <summary>
        /// Starts as an empty string rather than null, so it can be read without being set.
        /// </summary>
        public string Observacao { get; set; } = String.Empty;
        public int Porcao { get; set; }
        public EnumUnidadeMedida UnidadePorcao { get; set; }
        public int PorcoesPorEmbalagem { get; set; }
        public bool RealizaCalculoAutomaticoDePorcoesPorEmbalagem { get; set; }
        public int ValorMedidaCaseira { get; set; }
        /// <summary>
        /// Both fraction parts are nullable so a measure without a fraction can leave them null;
        /// the class does not require both to be set together.
        /// </summary>
        public int? NumeradorFracaoMedidaCaseira { get; set; }
        public int? DenominadorFracaoMedidaCaseira { get; set; }
        public EnumDescMedidaCaseira DescricaoDaMedidaCaseira { get; set; }
        public bool AltoEmGordurasSaturadas { get; set; }
        public bool AltoEmAcucar { get; set; }
        public bool AltoEmSodio { get; set; }
        public bool AltoEmCalorias { get; set; }
        public bool ImprimeAlertaDeNumeroDePorcoesAproximado { get; set; }
        /// <summary>
        /// Each nutrient repeats the same triple of a NaoImprime flag, a per-portion value and a
        /// per-100 g value; setting the flag leaves both values as they were.
        /// </summary>
        public bool NaoImprimeValorEnergetico {  get; set; }
        public double ValorEnergetico { get; set; }
        public double ValorEnergetico100g { get; set; }
        public bool NaoImprimeProteinas {  get; set; }
        public double Proteinas { get; set; }
        public double Proteinas100g { get; set; }
        public bool NaoImprimeGordurasTotais {  get; set; }
        public double GordurasTotais { get; set; }
        public double GordurasTotais100g { get; set; }
        public bool NaoImprimeGordurasSaturadas { get; set; }
        public double GordurasSaturadas { get; set; }
        public double GordurasSaturadas100g { get; set; }
        public bool NaoImprimeGorduraMonoinsaturadas {  get; set; }
        public double GorduraMonoinsaturadas { get; set; }
        public double GorduraMonoinsaturadas100g { get; set; }
        public bool NaoImprimeGorduraPoliinsaturadas {  get; set; }
        public double GorduraPoliinsaturadas { get; set; }
        public double GorduraPoliinsaturadas100g { get; set; }
        public bool NaoImprimeGordurasTrans {  get; set; }
        public double GordurasTrans { get; set; }
        public double GordurasTrans100g { get; set; }
        public bool NaoImprimeColesterol {  get; set; }
        public double Colesterol { get; set; }
        public double Colesterol100g { get; set; }
        public bool NaoImprimeHidratosDeCarbono {  get; set; }
        public double HidratosDeCarbono { get; set; }
        public double HidratosDeCarbono100g { get; set; }
        public bool NaoImprimeAcucaresTotais {  get; set; }
        public double AcucaresTotais { get; set; }
        public double AcucaresTotais100g { get; set; }
        public bool NaoImprimeSodio {  get; set; }
        public double Sodio { get; set; }
        public double Sodio100g { get; set; }
    }
}
