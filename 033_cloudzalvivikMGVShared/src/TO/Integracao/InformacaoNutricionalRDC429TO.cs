/*
 * Holds the RDC429 nutrition values for one product. InformacaoNutricionalTO.CopyFromMGV6 fills it
 * by passing the source's RDC429 value to MetodosShared.CopiaPropriedades. Unlike the nullable
 * values in InformacaoNutricionalTO, every value here is non-nullable, so a value that is never
 * copied reads as zero or false.
 */
namespace cloud.zalvivik.MGV.Shared.TO.Integracao
{
    public class InformacaoNutricionalRDC429TO
    {
        public bool CalculaPorcoesEmbalagem { get; set; }
        public int QtdPorcaoEmbalagem { get; set; }
        public int QtdPorcao { get; set; }
        public int UnidadePorcao { get; set; }
        public int MedidaCaseira { get; set; }
        public int FracaoMedidaCaseira { get; set; }
        public int DescricaoMedidaCaseira { get; set; }
        /// <summary>
        /// ValorEnergetico is an int, while the nutrient amounts below are decimal.
        /// </summary>
        public int ValorEnergetico { get; set; }
        public decimal Carboidrato { get; set; }
        public decimal AcucaresTotais { get; set; }
        public decimal AcucaresAdicionados { get; set; }
        public decimal Proteina { get; set; }
        public decimal GorduraTotal { get; set; }
        public decimal GorduraSaturada { get; set; }
        public decimal GorduraTrans { get; set; }
        public decimal FibraAlimentar { get; set; }
        public decimal Sodio { get; set; }
        public bool AltoAcucarAdicionado { get; set; }
        public bool AltoGorduraSaturada { get; set; }
        public bool AltoSodio { get; set; }
        public decimal Lactose { get; set; }
        public decimal Galactose { get; set; }
        /// <summary>
        /// This is the only property with an initializer, so a new instance prints lactose and
        /// galactose unless the copy or the caller sets this to false.
        /// </summary>
        public bool ImprimeLactoseEGalactose { get; set; } = true;
        public bool UtilizaFracaoMedidaCaseiraPersonalizada { get; set; }
        public int NumeradorFracaoMedidaCaseiraPersonalizada { get; set; }
        public int DenominadorFracaoMedidaCaseiraPersonalizada { get; set; }
    }
}
