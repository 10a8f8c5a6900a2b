using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    // especifio para o metodo itens TI industria pq esse cara retorna diferente do processamento normal
    public class ItensTiIndustriaTO
    {
        /// <summary>
        /// Backing fields for the string properties below; each getter wraps the field in
        /// interpolation so a null field is read back as an empty string, never null.
        /// </summary>
        private string codit;
        private string desit;
        private string valtar;
        private string pmp;
        private string valpmp;
        private string fgramas;
        private string pean13;
        private string cean13;

        public ItensTiIndustriaTO()
        {
        }

        // [Sequencial no banco (INT)][SIND-018]
        [JsonProperty(PropertyName = "sequencialNoBanco")]
        public int SequencialNoBanco { get; set; }

        // [Códigp do produto (VARCHAR( 15! ))]
        [JsonProperty(PropertyName = "codit")]
        public string CodigoItem
        {
            // Interpolating a null string yields "", so serialization emits "" instead of null for
            // an unset code.
            get => $"{this.codit}";
            set => this.codit = value;
        }

        // [Descrição do produto (VARCHAR( 40 ))]
        [JsonProperty(PropertyName = "desit")]
        public string Descricao
        {
            get => $"{this.desit}";
            set => this.desit = value;
        }

        // [O valo da tara]
        [JsonProperty(PropertyName = "tara")]
        public int Tara { get; set; }

        // [Valida tara ou não ( (0 : Não valida) / (1 : Valida) )]
        [JsonProperty(PropertyName = "valtar")]
        public string Vtara
        {
            // A "0"/"1" flag kept as a string; any other text passes through unchecked.
            get => $"{this.valtar}";
            set => this.valtar = value;
        }

        // [Menor peso para o FX]
        [JsonProperty(PropertyName = "pmin")]
        public int Pmin { get; set; }

        // [Politica do menor peso ( (0 : APROVADO) / (1 : BLOQUEDO) / (2 : ADVERTE) / (3 : PRECO TABELA) )]
        [JsonProperty(PropertyName = "PMP")]
        public string Pmp
        {
            get => $"{this.pmp}";
            set => this.pmp = value;
        }

        // [Valida menor peso ( (0 : Não valida) / (1 : Valida) )]
        [JsonProperty(PropertyName = "valpmp")]
        public string Vpmp
        {
            get => $"{this.valpmp}";
            set => this.valpmp = value;
        }

        // [Peso ajustado para menos (TARA Fixa MEDIA)]
        [JsonProperty(PropertyName = "palvo")]
        public int Pesoal { get; set; }

        // [Adição ou subtração de gramas para o produto]
        [JsonProperty(PropertyName = "fgramas")]
        public string Fgramas
        {
            get => $"{this.fgramas}";
            set => this.fgramas = value;
        }

        // [Tipo da medição ( (0 ; UNIDADE) / (1 : PESO) / (2 : TARA) / (3 : CONTAGEM) )]
        [JsonProperty(PropertyName = "tpmed")]
        public int TipoMedicao { get; set; }

        // [Tolerancia em gramas abaixo do pmin1]
        [JsonProperty(PropertyName = "vfxbvd")]
        public int Bverde { get; set; }

        // [Tolerancia em gramas acima do pmin1]
        [JsonProperty(PropertyName = "vfxavd")]
        public int Averde { get; set; }

        // [Tolerancia em gramas abaixo do pmax1]
        [JsonProperty(PropertyName = "vfxbam")]
        public int Bamarela { get; set; }

        // [Tolerancia em gramas acima do pmax1]
        [JsonProperty(PropertyName = "vfxaam")]
        public int Aamarela { get; set; }

        // [Valida peso minimo primario]
        [JsonProperty(PropertyName = "pmin1")]
        public int Min1 { get; set; }

        // [Valida peso maximo primario]
        [JsonProperty(PropertyName = "pmax1")]
        public int Max1 { get; set; }

        // [Valida peso minimo secundario]
        [JsonProperty(PropertyName = "pmin2")]
        public int Min2 { get; set; }

        // [Valida peso maximo secundario]
        [JsonProperty(PropertyName = "pmax2")]
        public int Max2 { get; set; }

        // [Valida peso minimo terciario]
        [JsonProperty(PropertyName = "pmin3")]
        public int Min3 { get; set; }

        // [Valida peso maximo terciario]
        [JsonProperty(PropertyName = "pmax3")]
        public int Max3 { get; set; }

        // [Valida peso minimo quartenario]
        [JsonProperty(PropertyName = "pmin4")]
        public int Min4 { get; set; }

        // [Valida peso maximo quartenario]
        [JsonProperty(PropertyName = "pmax4")]
        public int Max4 { get; set; }

        // [Valida peso minimo quinquenario]
        [JsonProperty(PropertyName = "pmin5")]
        public int Min5 { get; set; }

        // [Valida peso maximo quinquenario]
        [JsonProperty(PropertyName = "pmax5")]
        public int Max5 { get; set; }

        // [Valida peso minimo sextanario]
        [JsonProperty(PropertyName = "pmin6")]
        public int Min6 { get; set; }

        // [Valida peso maximo sextanario]
        [JsonProperty(PropertyName = "pmax6")]
        public int Max6 { get; set; }

        // [Valida peso minimo Setenario]
        [JsonProperty(PropertyName = "pmin7")]
        public int Min7 { get; set; }

        // [Valida peso maximo Setenario]
        [JsonProperty(PropertyName = "pmax7")]
        public int Max7 { get; set; }

        // [Valida peso minimo Octonario]
        [JsonProperty(PropertyName = "pmin8")]
        public int Min8 { get; set; }

        // [Valida peso maximo Octonario]
        [JsonProperty(PropertyName = "pmax8")]
        public int Max8 { get; set; }

        // [Valida peso minimo nonagenario]
        [JsonProperty(PropertyName = "pmin9")]
        public int Min9 { get; set; }

        // [Valida peso maximo nonagenario]
        [JsonProperty(PropertyName = "pmax9")]
        public int Max9 { get; set; }

        // [Número do país PAP (VACHAR(3))]
        [JsonProperty(PropertyName = "pean13")]
        public string PaisEAN13
        {
            get => $"{this.pean13}";
            set => this.pean13 = value;
        }

        // [Código do produto EAN13 (VARCHAR(7)) Apenas se for pais PAP deve ser informado se não somente o codigo do produto]
        [JsonProperty(PropertyName = "cean13")]
        public string CodigoEAN13
        {
            get => $"{this.cean13}";
            set => this.cean13 = value;
        }

        // [Imprime etiqueta seletiva (INT)] 0:Não imprime 1:ImprimeEtiqueta 2:Ticket 3:Outros 4:Automatico
        [JsonProperty(PropertyName = "impsel")]
        public int ImpressaoSeletiva { get; set; }

        /// <summary>
        /// Plain int with no range check; absent key leaves it 0.
        /// </summary>
        [JsonProperty(PropertyName = "qtalvo")]
        public int Qalvo { get; set; }
    }
}
