// #TfsCheckin_Level2 - 11/Maio/2010 - Começo do controle de Check-In...
//   Criação de método DescricaoSemToken

#region Using Directives

using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;

#endregion

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Carries one item's data with two serialization paths: the binary formatter stores every
    /// field not marked NonSerialized, and the data-contract path uses the DataMember properties.
    /// Enum and list values cross as plain ints. TipoVendaInt mirrors TipoVenda. The four
    /// IEnumerable&lt;int&gt; properties turn the associated DTO lists into codes when read, and
    /// rebuild entries tagged with Convert.ToInt32(Codigo) when written. Descricao and
    /// DescricaoExtra hold parts separated by "$#$", which the DescricaoSemToken and
    /// DescricaoParaComunicacao properties split and lay out. CopiaTO and Clone give a shallow
    /// copy.
    /// </summary>
    [Serializable]
    [DataContract]
    public class ItemTO : AbstractTO, ICloneable
    {
        #region Atributos
        /// <summary>
        /// Each NonSerialized field here also has an IgnoreDataMember property, so neither path
        /// carries it. The binary formatter builds the object without running field initializers,
        /// so such fields come back at type defaults, e.g. FAtivo false and FDescricao null rather
        /// than true and "Item".
        /// </summary>
        [NonSerialized]
        TipoVendaEnum FTipoVenda = TipoVendaEnum.Peso;
        decimal FPreco = 0.0M;
        [NonSerialized]
        string FPrecoStr = string.Empty;
        decimal FPrecoPromocional = 0.0M;
        [NonSerialized]
        string FPrecoPromocionalStr = string.Empty;
        int FCodDepartamento = 0;
        [NonSerialized]
        int FCodDepartamentoAntigo = 0;
        [NonSerialized]
        string FDescricao = "Item";
        [NonSerialized]
        bool FAtivaValidadeBalanca = false;
        bool FSolicitaFornecedorNaBalanca = false;
        int FDiasValidade = 0;
        int? FCodImagem = null;
        bool FAtivaImprDataEmbalagem = false;
        bool FAtivaImprDataValidade = false;
        int? FCodTara = null;
        string FLote = string.Empty;
        int? FCodFornecedor = null;
        string FCodEAN = string.Empty;
        string FIndicadorUso = string.Empty;
        [NonSerialized]
        int? FCodSom = null;
        int? FCodFracionador = null;
        int? FCodConservacao = null;
        int? FCodGlaciamento = null;
        int? FCodCampoExtra1 = null;
        int? FCodCampoExtra2 = null;
        int? FCodCampoExtra3 = null;
        int? FCodCampoExtra4 = null;
        int? FCodInfoNutricional = null;
        [NonSerialized]
        string FCodEspecial = string.Empty;
        int? FCodInfoExtra;
        /// <summary>
        /// These flags, unlike FUtilizaCampoExtra3 and FUtilizaMidia, are stored by the binary
        /// formatter. Every Utiliza property is IgnoreDataMember, so none of them travels by data
        /// contract.
        /// </summary>
        bool FUtilizaInfoExtra = false;
        bool FUtilizaImagem = false;
        bool FUtilizaTara = false;
        bool FUtilizaFornecedor = false;
        bool FUtilizaSom = false;
        bool FUtilizaFracionador = false;
        bool FUtilizaConservacao = false;
        bool FUtilizaGlaciamento = false;
        bool FUtilizaCampoExtra1 = false;
        bool FUtilizaCampoExtra2 = false;
        bool FUtilizaInfoNutricional = false;
        decimal FTara = 0;
        /// <summary>
        /// Defaults to the moment the object is constructed. Only the binary formatter keeps it,
        /// since Data is IgnoreDataMember.
        /// </summary>
        DateTime FData = DateTime.Now;

        [NonSerialized]
        private List<DeptosItemTO> FListaDeptosAssociados = null;
        [NonSerialized]
        private List<FornecedorItemTO> FListaFornecedoressAssociados = null;
        [NonSerialized]
        private List<BalancaItemDesativadoTO> FListaBalancaItemDesativado = null;
        [NonSerialized]
        private string FDescricaoExtra = string.Empty;
        [NonSerialized]
        private string FInformacaoExtraDescricao = string.Empty;
        [NonSerialized]
        private ImpressaoBalancasEnum FOpcaoImpressaoCabecalho;
        [NonSerialized]
        private ImpressaoBalancasEnum FOpcaoImpressaoRodape;
        [NonSerialized]
        private int FCodImagemCabecalho;
        [NonSerialized]
        private int FCodImagemRodape;
        [NonSerialized]
        private int FCodEtiqueta;
        [NonSerialized]
        private int FValorTara;
        [NonSerialized]
        private string FDescricaoDepartamento;
        int? FCodMidia = null;
        [NonSerialized]
        bool FUtilizaCampoExtra3 = false;
        bool FUtilizaCampoExtra4 = false;
        [NonSerialized]
        bool FUtilizaMidia;
        [NonSerialized]
        bool FAtivo = true;
        /// <summary>
        /// Int copy of FTipoVenda and the only form of the sale type that is serialized, since
        /// FTipoVenda is NonSerialized and TipoVenda is IgnoreDataMember.
        /// </summary>
        int FTipoVendaInt = 0;
        /// <summary>
        /// Each holds the last sequence set on, or built by, the matching int-list property. The
        /// getter overwrites it whenever the matching DTO list has entries.
        /// </summary>
        IEnumerable<int> _listaDeDepartamentosAssociados;
        IEnumerable<int> _listaDeFornecedoresAssociados;
        /// <summary>
        /// Unlike the other three DTO lists, this field is not NonSerialized, so the binary
        /// formatter stores it.
        /// </summary>
        List<ItemBalancaTO> FListaBalancasAssociadas;
        IEnumerable<int> _listaDeBalancaAssociadas;
        IEnumerable<int> _listaDeBalancaItemDesativado;
        bool _solicitaTaraOpereracao;
        #endregion

        #region Propriedades
        /// <summary>
        /// Código do PLU (Cmpo varchar 6 - Banco de Dados SQL Server)
        /// </summary>
        public int CodigoInt { 
            // Clears Codigo first, so a non-positive value leaves it empty. For example, 42 stores
            // "42", while 0 or -3 store "".
            set {
                Codigo = string.Empty;
                if (value > 0) // Código avulso com valor negativo ou zero deve ficar vazio.
                    Codigo = value.ToString();
                
            }
            // TryParse leaves 0 when Codigo is empty, null or not numeric, so "" and "A1" both
            // read as 0, and setting -3 reads back as 0.
            get {
                int codigo = 0;
                Int32.TryParse(Codigo, out codigo);
                return codigo;
            }
        }

        [IgnoreDataMember]
        public TipoVendaEnum TipoVenda {
            get { return FTipoVenda; }
            // Keeps FTipoVendaInt in step so the serialized int always matches the enum set here.
            set {
                FTipoVenda = value;
                FTipoVendaInt = (int) value;
            }
        }

        [DataMember]
        public decimal Preco {
            get { return FPreco; }
            set { FPreco = value; }
        }

        
        [IgnoreDataMember]
        public string PrecoStr
        {
            get { return FPrecoStr; }
            set { FPrecoStr = value; }
        }

        [DataMember]
        public decimal PrecoPromocional {
            get { return FPrecoPromocional; }
            set { FPrecoPromocional = value; }
        }

        [IgnoreDataMember]
        public string PrecoPromocionalStr
        {
            get { return FPrecoPromocionalStr; }
            set { FPrecoPromocionalStr = value; }
        }

        [DataMember]
        public int CodDepartamento {
            get { return FCodDepartamento; }
            set { FCodDepartamento = value; }
        }

        [IgnoreDataMember]
        public int CodDepartamentoAntigo {
            get { return FCodDepartamentoAntigo; }
            set { FCodDepartamentoAntigo = value; }
        }

        /// <summary>
        /// Parts are separated by the "$#$" token, which DescricaoSemToken and
        /// DescricaoParaComunicacao split on.
        /// </summary>
        [IgnoreDataMember]
        public string Descricao {
            get { return FDescricao; }
            set { FDescricao = value; }
        }

        [IgnoreDataMember]
        public bool AtivaValidadeBalanca {
            get { return FAtivaValidadeBalanca; }
            set { FAtivaValidadeBalanca = value; }
        }

        [DataMember]
        public bool SolicitaFornecedorNaBalanca {
            get { return FSolicitaFornecedorNaBalanca; }
            set { FSolicitaFornecedorNaBalanca = value; }
        }

        [DataMember]
        public int DiasValidade {
            get { return FDiasValidade; }
            set { FDiasValidade = value; }
        }

        [DataMember]
        public int? CodInfoExtra {
            get { return FCodInfoExtra; }
            set { FCodInfoExtra = value; }
        }

        [DataMember]
        public int? CodImagem {
            get { return FCodImagem; }
            set { FCodImagem = value; }
        }

        [DataMember]
        public bool AtivaImprDataEmbalagem {
            get { return FAtivaImprDataEmbalagem; }
            set { FAtivaImprDataEmbalagem = value; }
        }

        [DataMember]
        public bool AtivaImprDataValidade {
            get { return FAtivaImprDataValidade; }
            set { FAtivaImprDataValidade = value; }
        }

        [DataMember]
        public int? CodTara {
            get { return FCodTara; }
            set { FCodTara = value; }
        }

        [IgnoreDataMember]
        public decimal Tara
        {
            get { return FTara; }
            set { FTara = value; }
        }

        [DataMember]
        public string Lote
        {
            get { return FLote; }
            set { FLote = value; }
        }

        [DataMember]
        public int? CodFornecedor {
            get { return FCodFornecedor; }
            set { FCodFornecedor = value; }
        }

        [DataMember]
        public string CodEAN
        {
            get { return FCodEAN; }
            set { FCodEAN = value; }
        }
        
        [DataMember]
        public string IndicadorUso
        {
            get { return FIndicadorUso; }
            set { FIndicadorUso = value; }
        }

        [IgnoreDataMember]
        public int? CodSom {
            get { return FCodSom; }
            set { FCodSom = value; }
        }

        [DataMember]
        public int? CodFracionador {
            get { return FCodFracionador; }
            set { FCodFracionador = value; }
        }

        [DataMember]
        public int? CodConservacao {
            get { return FCodConservacao; }
            set { FCodConservacao = value; }
        }

        [DataMember]
        public int? CodGlaciamento {
            get { return FCodGlaciamento; }
            set { FCodGlaciamento = value; }
        }

        [DataMember]
        public int? CodCampoExtra1
        {
            get { return FCodCampoExtra1; }
            set { FCodCampoExtra1 = value; }
        }

        [DataMember]
        public int? CodCampoExtra2
        {
            get { return FCodCampoExtra2; }
            set { FCodCampoExtra2 = value; }
        }

        [DataMember]
        public int? CodCampoExtra3
        {
            get { return FCodCampoExtra3; }
            set { FCodCampoExtra3 = value; }
        }

        [DataMember]
        public int? CodCampoExtra4
        {
            get { return FCodCampoExtra4; }
            set { FCodCampoExtra4 = value; }
        }

        [DataMember]
        public int? CodInfoNutricional
        {
            get { return FCodInfoNutricional; }
            set { FCodInfoNutricional = value; }
        }

        [IgnoreDataMember]
        public string CodEspecial
        {
            get { return FCodEspecial; }
            set { FCodEspecial = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaInfoExtra
        {
            get { return FUtilizaInfoExtra; }
            set { FUtilizaInfoExtra = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaImagem
        {
            get { return FUtilizaImagem; }
            set { FUtilizaImagem = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaTara
        {
            get { return FUtilizaTara; }
            set { FUtilizaTara = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaFornecedor
        {
            get { return FUtilizaFornecedor; }
            set { FUtilizaFornecedor = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaSom
        {
            get { return FUtilizaSom; }
            set { FUtilizaSom = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaFracionador
        {
            get { return FUtilizaFracionador; }
            set { FUtilizaFracionador = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaConservacao
        {
            get { return FUtilizaConservacao; }
            set { FUtilizaConservacao = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaGlaciamento
        {
            get { return FUtilizaGlaciamento; }
            set { FUtilizaGlaciamento = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaCampoExtra1
        {
            get { return FUtilizaCampoExtra1; }
            set { FUtilizaCampoExtra1 = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaCampoExtra2
        {
            get { return FUtilizaCampoExtra2; }
            set { FUtilizaCampoExtra2 = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaInfoNutricional
        {
            get { return FUtilizaInfoNutricional; }
            set { FUtilizaInfoNutricional = value; }
        }

        [IgnoreDataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        [IgnoreDataMember]
        public List<DeptosItemTO> ListaDeptosAssociados
        {
            set
            {
                FListaDeptosAssociados = value;
            }
            // Reading never yields null: a null list, whether initial or set, is replaced on the
            // next read by a new empty list that is kept, so items added through the getter
            // persist.
            get
            {
                if (FListaDeptosAssociados == null)
                    FListaDeptosAssociados = new List<DeptosItemTO>();
                return FListaDeptosAssociados;
            }
        }

        [IgnoreDataMember]
        public List<FornecedorItemTO> ListaFornecedoressAssociados
        {
            set
            {
                FListaFornecedoressAssociados = value;
            }
            get
            {
                if (FListaFornecedoressAssociados == null)
                    FListaFornecedoressAssociados = new List<FornecedorItemTO>();
                return FListaFornecedoressAssociados;
            }
        }

        [IgnoreDataMember]
        public List<BalancaItemDesativadoTO> ListaBalancaItemDesativado
        {
            set
            {
                FListaBalancaItemDesativado = value;
            }
            get
            {
                // Same lazy creation as ListaDeptosAssociados: a null list becomes a stored empty
                // one on read.
                FListaBalancaItemDesativado = FListaBalancaItemDesativado ?? new List<BalancaItemDesativadoTO>();
                return FListaBalancaItemDesativado;
            }
        }

        [IgnoreDataMember]
        public string DescricaoExtra
        {
            get { return FDescricaoExtra; }
            set { FDescricaoExtra = value; }
        }

        [IgnoreDataMember]
        public string InformacaoExtraDescricao
        {
            get { return FInformacaoExtraDescricao; }
            set { FInformacaoExtraDescricao = value; }
        }

        [IgnoreDataMember]
        public ImpressaoBalancasEnum OpcaoImpressaoCabecalho
        {
            get { return FOpcaoImpressaoCabecalho; }
            set { FOpcaoImpressaoCabecalho = value; }
        }

        [IgnoreDataMember]
        public ImpressaoBalancasEnum OpcaoImpressaoRodape
        {
            get { return FOpcaoImpressaoRodape; }
            set { FOpcaoImpressaoRodape = value; }
        }

        [IgnoreDataMember]
        public int CodImagemCabecalho
        {
            get { return FCodImagemCabecalho; }
            set { FCodImagemCabecalho = value; }
        }

        [IgnoreDataMember]
        public int CodImagemRodape
        {
            get { return FCodImagemRodape; }
            set { FCodImagemRodape = value; }
        }

        [IgnoreDataMember]
        public int CodEtiqueta
        {
            get { return FCodEtiqueta; }
            set { FCodEtiqueta = value; }
        }

        [IgnoreDataMember]
        public int ValorTara
        {
            get { return FValorTara; }
            set { FValorTara = value; }
        }

        [IgnoreDataMember]
        public string DescricaoDepartamento
        {
            get { return FDescricaoDepartamento; }
            set { FDescricaoDepartamento = value; }
        }

        [DataMember]
        public int? CodMidia
        {
            get { return FCodMidia; }
            set { FCodMidia = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaCampoExtra3
        {
            get { return FUtilizaCampoExtra3; }
            set { FUtilizaCampoExtra3 = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaCampoExtra4
        {
            get { return FUtilizaCampoExtra4; }
            set { FUtilizaCampoExtra4 = value; }
        }

        [IgnoreDataMember]
        public bool UtilizaMidia
        {
            get { return FUtilizaMidia; }
            set { FUtilizaMidia = value; }
        }

        [IgnoreDataMember]
        public bool Ativo
        {
            get { return FAtivo; }
            set { FAtivo = value; }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            get
            {
                return Descricao;
            }
        }

        [IgnoreDataMember]
        public string DescricaoSemToken
        { // #TfsCheckin_Level2 - 11/Maio/2010 - Criação do método DescricaoSemToken
            // Splits on "$#$", joins the parts with single spaces and trims the ends. For example,
            // "PAO$#$FRANCES" gives "PAO FRANCES", and "X$#$" gives "X". A null Descricao is
            // returned as null.
            get
            {
                if (Descricao != null)
                {
                    string[] descr = Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);
                    string retorno = string.Empty;

                    for (int i = 0; i < descr.Length; i++)
                    {
                        retorno += descr[i] + " ";
                    }

                    return retorno.Trim();
                }
                else
                    return Descricao;
            }
        }

        [IgnoreDataMember]
        public string DescricaoParaComunicacao {
            // Each "$#$" part is right-padded to 25 characters, and PadRight never cuts, so a
            // longer part passes whole. A null or empty description gives 50 spaces.
            // "PAO$#$FRANCES" gives "PAO" plus 22 spaces and "FRANCES" plus 18, 50 characters in
            // all. Text without the token gives only 25.
            get {
                string descricao = string.Empty;

                if (string.IsNullOrEmpty(Descricao))
                {
                    descricao += string.Empty.PadRight(25, ' ');
                    descricao += string.Empty.PadRight(25, ' ');
                }
                else
                {
                    string[] descricaoTrans = Descricao.Split(new string[] { "$#$" }, StringSplitOptions.None);

                    for (int i = 0; i < descricaoTrans.Length; i++)
                        descricao += descricaoTrans[i].PadRight(25, ' ');
                }

                return descricao;
            }
        }

        [IgnoreDataMember]
        public string DescricaoParaComunicacao20000
        {
            // Same layout as DescricaoParaComunicacao, but built from DescricaoExtra with
            // 35-character parts: null or empty gives 70 spaces, and "A$#$B" gives "A" and "B"
            // each padded to 35.
            get
            {
                string descricao = string.Empty;

                if (string.IsNullOrEmpty(DescricaoExtra))
                {
                    descricao += string.Empty.PadRight(35, ' ');
                    descricao += string.Empty.PadRight(35, ' ');
                }
                else
                {
                    string[] descricaoTrans = DescricaoExtra.Split(new string[] { "$#$" }, StringSplitOptions.None);

                    for (int i = 0; i < descricaoTrans.Length; i++)
                        descricao += descricaoTrans[i].PadRight(35, ' ');
                }

                return descricao;
            }
        }

        [IgnoreDataMember]
        public string AtivaImprDataEmbalagemStr {
            get {
                // Reads the field directly, while AtivaImprDataValidadeStr goes through its
                // property. Both pass a null second argument to TraduzBoolean.
                return TraducaoMensagemCache.TraduzBoolean(FAtivaImprDataEmbalagem, null);
            }
        }

        [IgnoreDataMember]
        public string AtivaImprDataValidadeStr {
            get {
                return TraducaoMensagemCache.TraduzBoolean(AtivaImprDataValidade, null);
            }
        }

        [DataMember]
        public int TipoVendaInt
        {
            get { return FTipoVendaInt; }
            // The setter routes through TipoVenda, which already copies the int back, so both
            // fields agree. The cast checks no range, so an int that names no enum member, such as
            // 99, is stored as is.
            set { TipoVenda = (TipoVendaEnum)value; FTipoVendaInt = value; }
        }

        /// <summary>
        /// The binary formatter restores FTipoVendaInt but skips the NonSerialized FTipoVenda, so
        /// this callback rebuilds the enum from the int once the object is filled. On the
        /// data-contract path, the TipoVendaInt setter has already done the same.
        /// </summary>
        [OnDeserialized]
        private void AoDesserializar(StreamingContext context)
        {
            FTipoVenda = (TipoVendaEnum)FTipoVendaInt;
        }

        [DataMember]
        public string Descritivo1aLinha { get; set; }
        [DataMember]
        public string Descritivo2aLinha { get; set; }
        [DataMember]
        public string Descritivo3aLinha { get; set; }
        [DataMember]
        public string Descritivo4aLinha { get; set; }

        [DataMember]
        public IEnumerable<int> ListaDeDepartamentosAssociados
        {
            // Builds the codes from ListaDeptosAssociados when it has entries and caches that
            // query. The Select is deferred, so later changes to the list show when it is
            // enumerated. The leading "0" makes an empty ToString parse as 0, and 12 becomes
            // "012", which parses as 12. With an empty list, the last set sequence, possibly null,
            // is returned.
            get
            {
                if (ListaDeptosAssociados != null && ListaDeptosAssociados.Any())
                    _listaDeDepartamentosAssociados = ListaDeptosAssociados
                                             .Select(p => Convert.ToInt32("0" + p.CodigoDepto.ToString()));
                return _listaDeDepartamentosAssociados;
            }
            set
            {
                // Codigo must already hold numeric text before a non-empty sequence is set, since
                // Convert.ToInt32 throws FormatException on empty or non-numeric text. Entries are
                // appended to whatever ListaDeptosAssociados already holds, so setting twice adds
                // twice.
                _listaDeDepartamentosAssociados = value;
                if (value != null && value.Any())
                {
                    foreach (var item in value)
                    {
                        var departamento = new DeptosItemTO();
                        departamento.CodigoDepto = item;
                        departamento.CodigoItem = Convert.ToInt32(Codigo);
                        ListaDeptosAssociados.Add(departamento);
                    }
                }
            }
        }

        [DataMember]
        public IEnumerable<int> ListaDeFornecedoresAssociados
        {
            // Same conversion and caching as ListaDeDepartamentosAssociados, over each entry's
            // CodigoDoFornecedor.
            get
            {
                if (ListaFornecedoressAssociados != null && ListaFornecedoressAssociados.Any())
                    _listaDeFornecedoresAssociados = ListaFornecedoressAssociados
                                             .Select(p => Convert.ToInt32("0" + p.CodigoDoFornecedor.ToString()));
                return _listaDeFornecedoresAssociados;
            }
            set
            {
                // Appends one FornecedorItemTO per code, tagged with the item's Codigo, which must
                // parse as an int.
                _listaDeFornecedoresAssociados = value;
                if (value != null && value.Any())
                {
                    foreach (var item in value)
                    {
                        var fornecedor = new FornecedorItemTO();
                        fornecedor.CodigoDoFornecedor = item;
                        fornecedor.CodigoItem = Convert.ToInt32(Codigo);
                        ListaFornecedoressAssociados.Add(fornecedor);
                    }
                }
            }
        }

        [IgnoreDataMember]
        public List<ItemBalancaTO> ListaBalancasAssociadas {
            get {
                FListaBalancasAssociadas = FListaBalancasAssociadas ?? new List<ItemBalancaTO>();

                return FListaBalancasAssociadas;
            }
            set {
                FListaBalancasAssociadas = value;
            }
        }

        [DataMember]
        public IEnumerable<int> ListaDeBalancaAssociadas
        {
            get
            {
                // Reads the backing field rather than ListaBalancasAssociadas, so this getter does
                // not create an empty list as a side effect.
                if (FListaBalancasAssociadas != null && FListaBalancasAssociadas.Any())
                    _listaDeBalancaAssociadas = FListaBalancasAssociadas
                                             .Select(p => Convert.ToInt32("0" + p.CodigoBalanca.ToString()));
                return _listaDeBalancaAssociadas;
            }
            set
            {
                // Adds through ListaBalancasAssociadas, so the list is created first if still
                // null.
                _listaDeBalancaAssociadas = value;
                if (value != null && value.Any())
                {
                    foreach (var item in value)
                    {
                        var balanca = new ItemBalancaTO();
                        balanca.CodigoItem = Convert.ToInt32(Codigo);
                        balanca.CodigoBalanca = item;
                        ListaBalancasAssociadas.Add(balanca);
                    }
                }
            }
        }

        [DataMember]
        public IEnumerable<int> ListaDeBalancaItemDesativado
        {
            // Reading the ListaBalancaItemDesativado property here creates that list when null,
            // unlike ListaDeBalancaAssociadas, which reads its field.
            get
            {
                // Converts the entry's CodigoDaBalanca, which the setter fills.
                if (ListaBalancaItemDesativado != null && ListaBalancaItemDesativado.Any())
                    _listaDeBalancaItemDesativado = ListaBalancaItemDesativado
                          .Select(p => Convert.ToInt32("0" + p.CodigoDaBalanca.ToString()));
                return _listaDeBalancaItemDesativado;
            }
            set
            {
                // Like the other int-list setters, each code becomes a BalancaItemDesativadoTO
                // carrying Convert.ToInt32(Codigo), so Codigo must be numeric first.
                _listaDeBalancaItemDesativado = value;
                if (value != null && value.Any())
                {
                    foreach (var item in value)
                    {
                        var balanca = new BalancaItemDesativadoTO();
                        balanca.CodigoDaBalanca = item;
                        balanca.CodigoItem = Convert.ToInt32(Codigo);
                        ListaBalancaItemDesativado.Add(balanca);
                    }
                }
            }
        }

        [DataMember]
        public bool SolicitaTaraOpereracao
        {
            get
            {
                return _solicitaTaraOpereracao;
            }
            set
            {
                _solicitaTaraOpereracao = value;
            }
        }

        [IgnoreDataMember]
        public decimal? PercentualGlaciamento { get; set; }

        [IgnoreDataMember]
        public string InfoPlu1 { get; set; }

        [IgnoreDataMember]
        public string InfoPlu2 { get; set; }

        #endregion

        #region Metodos

        #region Clone
        /// <summary>
        /// Instancia um clone do objeto
        /// </summary>
        /// <returns></returns>
        public ItemTO CopiaTO()
        {
            // MemberwiseClone copies each field as is, so lists and other references are shared.
            // Adding to the clone's ListaDeptosAssociados, once that list exists, also changes the
            // original's.
            return ((ItemTO)(this.MemberwiseClone()));
        }
        #endregion

        public static string FormataLote(string lote)
        {
            // Trims, then left-pads with zeros to 12 characters: "  123 " gives "000000000123",
            // and longer text stays uncut. A null lote throws NullReferenceException from Trim.
            return lote.Trim().PadLeft(12, '0');
        }

        public object Clone()
        {
            return this.CopiaTO();
        }
        #endregion
    }
}
