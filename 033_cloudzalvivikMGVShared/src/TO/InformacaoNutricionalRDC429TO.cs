/*
 * Holds one nutrition-label record: quantities per portion, portion and household-measure
 * settings, whole-number daily values, high-content flags and lactose and galactose figures. It
 * has no behaviour beyond storing what callers set. Each public property reads and writes its own
 * private backing field, so there are no computed values, no validation and no coupling between
 * fields. Keeping the fields consistent is left to the code that fills and reads the record. In
 * this document, InformacaoNutricionalTO keeps one instance in its RDC429 property.
 */
using cloud.zalvivik.comuns.Attributes;

namespace cloud.zalvivik.MGV.Shared.TO
{
    /// <summary>
    /// Every property maps one-to-one onto the private field of the same name with a leading
    /// underscore, so a read returns exactly the last value written, or the field's initial value
    /// if nothing was written.
    /// </summary>
    public class InformacaoNutricionalRDC429TO
    {
        /// <summary>
        /// Fields without an initialiser start at the runtime defaults (false for bool, 0 for int,
        /// 0m for decimal), so a new instance reads as zero portions, zero nutrients and no
        /// high-content flags.
        /// </summary>
        bool _CalculaPorcoesEmbalagem;
        int _QtdPorcaoEmbalagem;
        int _QtdPorcao;
        int _MedidaCaseira;
        int _FracaoMedidaCaseira;
        int _UnidadePorcao;
        int _DescricaoMedidaCaseira;
        int _ValorEnergetico;
        /// <summary>
        /// Nutrient quantities are decimal, so an amount like 0.1 keeps its exact decimal digits,
        /// while energy and the _VD fields below are whole ints.
        /// </summary>
        decimal _Carboidrato;
        decimal _AcucaresTotais;
        decimal _AcucaresAdicionados;
        decimal _Proteina;
        decimal _GorduraTotal;
        decimal _GorduraSaturada;
        decimal _GorduraTrans;
        decimal _FibraAlimentar;
        decimal _Sodio;
        /// <summary>
        /// These flags are stored on their own: nothing here derives them from AcucaresAdicionados,
        /// GorduraSaturada or Sodio, so setting a quantity never changes a flag, or the reverse.
        /// </summary>
        bool _AltoAcucarAdicionado;
        bool _AltoGorduraSaturada;
        bool _AltoSodio;
        decimal _Lactose;
        decimal _Galactose;
        /// <summary>
        /// This is the only field that starts as true, so a new instance reports
        /// ImprimeLactoseEGalactose as true until a caller sets it to false.
        /// </summary>
        bool _ImprimeLactoseEGalactose = true;
        /// <summary>
        /// The explicit false matches the runtime default, so the custom fraction is off on a new
        /// instance.
        /// </summary>
        bool _UtilizaFracaoMedidaCaseiraPersonalizada = false;
        /// <summary>
        /// Numerator and denominator start at 0 and accept any int, including 0 or negatives,
        /// unchecked; a pair of 1 and 0 is stored as given, so any division is up to reading code.
        /// </summary>
        int _NumeradorFracaoMedidaCaseiraPersonalizada;
        int _DenominadorFracaoMedidaCaseiraPersonalizada;
        /// <summary>
        /// The _VD values are kept apart from the quantity fields above; changing Sodio, for
        /// example, leaves Sodio_VD as it was, so both must be set by whoever fills the record.
        /// </summary>
        int _Energetico_VD;
        int _Carboidratos_VD;
        int _AcucarTotal_VD;
        int _AcucarAdicionado_VD;
        int _Proteina_VD;
        int _GorduraTotal_VD;
        int _GorduraSaturada_VD;
        int _GorduraTrans_VD;
        int _Fibra_VD;
        int _Sodio_VD;

        /// <summary>
        /// The constructor adds nothing beyond the field initialisers; CopyFromMGV6 in
        /// InformacaoNutricionalTO creates an instance with it and then passes it to
        /// MetodosShared.CopiaPropriedades.
        /// </summary>
        public InformacaoNutricionalRDC429TO()
        {
        }



        /// <summary>
        /// PY_PorcoesPorEmbalagem
        /// </summary>
        public bool CalculaPorcoesEmbalagem
        {
            get { return _CalculaPorcoesEmbalagem; }
            // Setters store the incoming value unchanged, with no range check, so negative counts
            // or quantities are accepted and returned as given.
            set { _CalculaPorcoesEmbalagem = value; }
        }

        /// <summary>
        /// PY_PorcoesPorEmbalagem
        /// </summary>
        public int QtdPorcaoEmbalagem
        {
            get { return _QtdPorcaoEmbalagem; }
            set { _QtdPorcaoEmbalagem = value; }
        }
        /// <summary>
        /// PY_QtdPorcao
        /// </summary>
        public int QtdPorcao
        {
            get { return _QtdPorcao; }
            set { _QtdPorcao = value; }
        }
        /// <summary>
        /// OP_PY_UnidMedidaCaseira
        /// </summary>
        public int MedidaCaseira
        {
            get { return _MedidaCaseira; }
            set { _MedidaCaseira = value; }
        }
        /// <summary>
        /// OP_PY_FracaoMedidaCaseira
        /// </summary>
        public int FracaoMedidaCaseira
        {
            get { return _FracaoMedidaCaseira; }
            set { _FracaoMedidaCaseira = value; }
        }
        /// <summary>
        /// UnidadeDePorcao
        /// </summary>
        public int UnidadePorcao
        {
            get { return _UnidadePorcao; }
            set { _UnidadePorcao = value; }
        }
        /// <summary>
        /// DescricaoMedidaCaseira
        /// </summary>
        public int DescricaoMedidaCaseira
        {
            get { return _DescricaoMedidaCaseira; }
            set { _DescricaoMedidaCaseira = value; }
        }

        /// <summary>
        /// OP_PY_QtdEnergiaDisponivel
        /// </summary>
        public int ValorEnergetico
        {
            get { return _ValorEnergetico; }
            set { _ValorEnergetico = value; }
        }
        /// <summary>
        /// OP_PY_QtdCarboidrato
        /// </summary>
        public decimal Carboidrato
        {
            get { return _Carboidrato; }
            set { _Carboidrato = value; }
        }
        /// <summary>
        /// OP_PY_QtdAcucaresTotais
        /// </summary>
        public decimal AcucaresTotais
        {
            get { return _AcucaresTotais; }
            set { _AcucaresTotais = value; }
        }
        /// <summary>
        /// OP_PY_QtdAcucaresAdicionados
        /// </summary>
        public decimal AcucaresAdicionados
        {
            get { return _AcucaresAdicionados; }
            set { _AcucaresAdicionados = value; }
        }
        /// <summary>
        /// OP_PY_QtdProteina
        /// </summary>
        public decimal Proteina
        {
            get { return _Proteina; }
            set { _Proteina = value; }
        }
        /// <summary>
        /// OP_PY_QtdGorduraTotal
        /// </summary>
        public decimal GorduraTotal
        {
            get { return _GorduraTotal; }
            set { _GorduraTotal = value; }
        }
        /// <summary>
        /// OP_PY_QtdGorduraSaturada
        /// </summary>
        public decimal GorduraSaturada
        {
            get { return _GorduraSaturada; }
            set { _GorduraSaturada = value; }
        }
        /// <summary>
        /// PY_QtdGorduraTrans
        /// </summary>
        public decimal GorduraTrans
        {
            get { return _GorduraTrans; }
            set { _GorduraTrans = value; }
        }
        /// <summary>
        /// OP_PY_QtdFibraAlimentar
        /// </summary>
        public decimal FibraAlimentar
        {
            get { return _FibraAlimentar; }
            set { _FibraAlimentar = value; }
        }
        /// <summary>
        /// PY_QtdSodio
        /// </summary>
        public decimal Sodio
        {
            get { return _Sodio; }
            set { _Sodio = value; }
        }
        /// <summary>
        /// PY_AO_AltoAcucarAdicionado
        /// </summary>
        public bool AltoAcucarAdicionado
        {
            get { return _AltoAcucarAdicionado; }
            set { _AltoAcucarAdicionado = value; }
        }
        /// <summary>
        /// PY_AO_AltoGordura_Saturada
        /// </summary>
        public bool AltoGorduraSaturada
        {
            get { return _AltoGorduraSaturada; }
            set { _AltoGorduraSaturada = value; }
        }
        /// <summary>
        /// PY_AO_AltoSodio
        /// </summary>
        public bool AltoSodio
        {
            get { return _AltoSodio; }
            set { _AltoSodio = value; }
        }

        public decimal Lactose
        {
            get { return _Lactose; }
            set { _Lactose = value; }
        }

        public decimal Galactose
        {
            get { return _Galactose; }
            set { _Galactose = value; }
        }

        public bool ImprimeLactoseEGalactose
        {
            get { return _ImprimeLactoseEGalactose; }
            set { _ImprimeLactoseEGalactose = value; }
        }

        public bool UtilizaFracaoMedidaCaseiraPersonalizada {
            get { return _UtilizaFracaoMedidaCaseiraPersonalizada; }
            set { _UtilizaFracaoMedidaCaseiraPersonalizada = value; }
        }

        /// <summary>
        /// The numerator stays stored even while UtilizaFracaoMedidaCaseiraPersonalizada is false;
        /// nothing here clears or validates it when that flag changes.
        /// </summary>
        public int NumeradorFracaoMedidaCaseiraPersonalizada {
            get { return _NumeradorFracaoMedidaCaseiraPersonalizada; }
            set { _NumeradorFracaoMedidaCaseiraPersonalizada = value; }
        }

        public int DenominadorFracaoMedidaCaseiraPersonalizada {
            get { return _DenominadorFracaoMedidaCaseiraPersonalizada; }
            set { _DenominadorFracaoMedidaCaseiraPersonalizada = value; }
        }

        public int Energetico_VD {
            get { return _Energetico_VD; }
            set { _Energetico_VD = value; }
        }

        public int Carboidratos_VD {
            get { return _Carboidratos_VD; }
            set { _Carboidratos_VD = value; }
        }

        public int AcucarTotal_VD {
            get { return _AcucarTotal_VD; }
            set { _AcucarTotal_VD = value; }
        }

        public int AcucarAdicionado_VD {
            get { return _AcucarAdicionado_VD; }
            set { _AcucarAdicionado_VD = value; }
        }

        public int Proteina_VD {
            get { return _Proteina_VD; }
            set { _Proteina_VD = value; }
        }

        public int GorduraTotal_VD {
            get { return _GorduraTotal_VD; }
            set { _GorduraTotal_VD = value; }
        }

        public int GorduraSaturada_VD {
            get { return _GorduraSaturada_VD; }
            set { _GorduraSaturada_VD = value; }
        }

        public int GorduraTrans_VD {
            get { return _GorduraTrans_VD; }
            set { _GorduraTrans_VD = value; }
        }

        public int Fibra_VD {
            get { return _Fibra_VD; }
            set { _Fibra_VD = value; }
        }

        public int Sodio_VD {
            get { return _Sodio_VD; }
            set { _Sodio_VD = value; }
        }
    }
}
