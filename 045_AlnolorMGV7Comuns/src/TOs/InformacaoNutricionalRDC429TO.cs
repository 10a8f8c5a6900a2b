namespace Alnolor.MGV7.Comuns.TOs
{
    /// <summary>
    /// Nutrition table of the RDC 429 standard carried by an InformacaoNutricionalTO (047 stores it
    /// as JSON and the importers leave a blank value null).
    /// </summary>
    public class InformacaoNutricionalRDC429TO : AbstractTO
    {
        public bool CalculaPorcoesEmbalagem { get; set; }
        public int QtdPorcaoEmbalagem { get; set; }
        public int QtdPorcao { get; set; }
        public int MedidaCaseira { get; set; }
        public int FracaoMedidaCaseira { get; set; }
        public int UnidadePorcao { get; set; }
        public int DescricaoMedidaCaseira { get; set; }
        public int? ValorEnergetico { get; set; }
        public decimal? Carboidrato { get; set; }
        public decimal? AcucaresTotais { get; set; }
        public decimal? AcucaresAdicionados { get; set; }
        public decimal? Proteina { get; set; }
        public decimal? GorduraTotal { get; set; }
        public decimal? GorduraSaturada { get; set; }
        public decimal? GorduraTrans { get; set; }
        public decimal? FibraAlimentar { get; set; }
        public decimal? Sodio { get; set; }
        public bool AltoAcucarAdicionado { get; set; }
        public bool AltoGorduraSaturada { get; set; }
        public bool AltoSodio { get; set; }
        public decimal? Lactose { get; set; }
        public decimal? Galactose { get; set; }
        public bool ImprimeLactoseEGalactose { get; set; } = true;
        public bool UtilizaFracaoMedidaCaseiraPersonalizada { get; set; }
        public int NumeradorFracaoMedidaCaseiraPersonalizada { get; set; }
        public int DenominadorFracaoMedidaCaseiraPersonalizada { get; set; }
        public int Energetico_VD { get; set; }
        public int Carboidratos_VD { get; set; }
        public int AcucarTotal_VD { get; set; }
        public int AcucarAdicionado_VD { get; set; }
        public int Proteina_VD { get; set; }
        public int GorduraTotal_VD { get; set; }
        public int GorduraSaturada_VD { get; set; }
        public int GorduraTrans_VD { get; set; }
        public int Fibra_VD { get; set; }
        public int Sodio_VD { get; set; }

        public override string DescricaoTO
        {
            get { return Codigo; }
        }
    }
}
