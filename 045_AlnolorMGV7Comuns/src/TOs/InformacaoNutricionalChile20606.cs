using System;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.Atributos;

namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Classe da TO InformacaoNutricionalChile20606.
    /// </summary>
    [Serializable]
    [DataContract]
    public class InformacaoNutricionalChile20606 : AbstractTO
    {
        #region Propriedades
        /// <summary>
        /// Agrega a porcao da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public int Porcao { get; set; }

        /// <summary>
        /// Agrega a unidade da porcao da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public UnidadePorcaoEnum UnidadePorcao { get; set; }

        /// <summary>
        /// Agrega o numero de porcoes por embalagem da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public int PorcoesPorEmbalagem { get; set; }

        /// <summary>
        /// Agrega a indicacao se o numero de porcoes por embalagem e calculado automaticamente da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public bool RealizaCalculoAutomaticoDePorcoesPorEmbalagem { get; set; }

        /// <summary>
        /// Agrega o valor da medida caseira da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public int ValorMedidaCaseira { get; set; }

        /// <summary>
        /// Agrega o numerador da fracao da medida caseira da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public int? NumeradorFracaoMedidaCaseira { get; set; }

        /// <summary>
        /// Agrega o denominador da fracao da medida caseira da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public int? DenominadorFracaoMedidaCaseira { get; set; }

        /// <summary>
        /// Agrega a descricao da medida caseira da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public DescMedidaCaseiraEnum DescricaoDaMedidaCaseira { get; set; }

        /// <summary>
        /// Agrega a informacao se o item tem alto teor em gordura saturada da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public bool AltoEmGordurasSaturadas { get; set; }

        /// <summary>
        /// Agrega a informacao se o item tem alto teor em açucar da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public bool AltoEmAcucar { get; set; }

        /// <summary>
        /// Agrega a informacao se o item tem alto teor em sodio da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public bool AltoEmSodio { get; set; }

        /// <summary>
        /// Agrega a informacao se o item tem alto teor em calorias da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public bool AltoEmCalorias { get; set; }

        /// <summary>
        /// Agrega a indicação se no item deve ser exibido um alerta indicando que o número de porções da embalagem é um valor aproximado, 
        /// pois a unidade de venda é variável (maior que 20% da média de peso do item).
        /// </summary>
        [DataMember]
        public bool ImprimeAlertaDeNumeroDePorcoesAproximado { get; set; }

        /// <summary>
        /// Each nutrient follows the same pattern: a NaoImprime flag that hides it, the per-portion
        /// value, and the per-100g value. Neither value is derived from the other here.
        /// </summary>
        [DataMember]
        public bool NaoImprimeValorEnergetico { get; set; }

        /// <summary>
        /// Agrega o valor Energetico da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double ValorEnergetico { get; set; }

        /// <summary>
        /// Stored on its own; nothing in this class scales it from ValorEnergetico and Porcao.
        /// </summary>
        [DataMember]
        public double ValorEnergetico100g { get; set; }

        [DataMember]
        public bool NaoImprimeProteinas { get; set; }

        /// <summary>
        /// Agrega o campo Proteinas da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double Proteinas { get; set; }

        [DataMember]
        public double Proteinas100g { get; set; }

        [DataMember]
        public bool NaoImprimeGordurasTotais { get; set; }

        /// <summary>
        /// Agrega o campo GordurasTotais da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double GordurasTotais { get; set; }

        [DataMember]
        public double GordurasTotais100g { get; set; }

        /// <summary>
        /// Agrega o campo Nao do valor Gorduras Saturadas da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public bool NaoImprimeGordurasSaturadas { get; set; }

        /// <summary>
        /// Agrega o campo GordurasSaturadas da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double GordurasSaturadas { get; set; }

        [DataMember]
        public double GordurasSaturadas100g { get; set; }

        [DataMember]
        public bool NaoImprimeGorduraMonoinsaturadas { get; set; }

        /// <summary>
        /// Agrega o campo GorduraMonoinsaturadas da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double GorduraMonoinsaturadas { get; set; }

        [DataMember]
        public double GorduraMonoinsaturadas100g { get; set; }

        [DataMember]
        public bool NaoImprimeGorduraPoliinsaturadas { get; set; }

        /// <summary>
        /// Agrega o campo GorduraPoliinsaturadas da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double GorduraPoliinsaturadas { get; set; }

        [DataMember]
        public double GorduraPoliinsaturadas100g { get; set; }

        [DataMember]
        public bool NaoImprimeGordurasTrans { get; set; }

        /// <summary>
        /// Agrega o campo GordurasTrans da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double GordurasTrans { get; set; }

        [DataMember]
        public double GordurasTrans100g { get; set; }

        /// <summary>
        /// Agrega o campo Nao do valor Colesterol da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public bool NaoImprimeColesterol { get; set; }

        /// <summary>
        /// Agrega o campo Colesterol da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double Colesterol { get; set; }

        [DataMember]
        public double Colesterol100g { get; set; }

        [DataMember]
        public bool NaoImprimeHidratosDeCarbono { get; set; }

        /// <summary>
        /// Agrega o campo HidratosDeCarbono da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double HidratosDeCarbono { get; set; }

        [DataMember]
        public double HidratosDeCarbono100g { get; set; }

        [DataMember]
        public bool NaoImprimeAcucaresTotais { get; set; }

        /// <summary>
        /// Agrega o campo AcucaresTotais da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double AcucaresTotais { get; set; }

        [DataMember]
        public double AcucaresTotais100g { get; set; }

        [DataMember]
        public bool NaoImprimeSodio { get; set; }

        /// <summary>
        /// Agrega o campo Sodio da TO InformacaoNutricionalChile20606.
        /// </summary>
        [DataMember]
        public double Sodio { get; set; }

        [DataMember]
        public double Sodio100g { get; set; }

        /// <summary>
        /// Observação livre para uso do cliente
        /// </summary>
        [DataMember]
        [IgnoraAtributoExportacao]
        public string Observacao { get; set; } = string.Empty;
        #endregion
        #region Metodos

        /// <summary>
        /// DescricaoTO always throws. It is kept out of serialization, so the object still
        /// serializes, but callers must not read it.
        /// </summary>
        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get { throw new System.Exception("The method or operation is not implemented."); }
        }
        #endregion
    }
}
