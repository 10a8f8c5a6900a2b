/*
 * Holds one scale's configuration and status for transfer between layers, and supports two
 * serializers with different member sets. Simple values are stored in F-prefixed backing fields.
 * Collections reach the data contract as integer code lists. DeptosAssociados, MidiasInt and
 * ImagemInt turn those codes into ListaDeptosAssociados, Midias and Imagens objects, and back
 * again. DescricaoTO and DescricaoParaListas build display text from Codigo. When DeptosAssociados
 * is filled, it reads Codigo at that moment, so Codigo should be set first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using Alnolor.Componentes;
using Alnolor.MGV6.Comuns.Enums;
using Alnolor.MGV6.Comuns.Utils;

namespace Alnolor.MGV6.Comuns.TOs
{
    /// <summary>
    /// Two markings decide what is kept. NonSerialized drops a field from binary serialization.
    /// Under DataContract, only members marked DataMember travel. A member with IgnoreDataMember
    /// whose field is not NonSerialized is still kept by binary serialization.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BalancaTO : AbstractTO
    {
        #region "Campos | Propriedades"

        private int FCodTipoBalanca = 0;
        [DataMember]
        public int CodTipoBalanca
        {
            get { return FCodTipoBalanca; }
            set { FCodTipoBalanca = value; }
        }

        [NonSerialized]
        private String FTipoBalancaStr;
        [IgnoreDataMember]
        public String TipoBalancaStr
        {
            get { return FTipoBalancaStr; }
            set { FTipoBalancaStr = value; }
        }

        /// <summary>
        /// Field initializers such as this 0 run only in a constructor. A data contract
        /// deserializer builds the object without running them, and NonSerialized fields are not
        /// restored by binary deserialization either. After either round trip, this field is null,
        /// not 0.
        /// </summary>
        [NonSerialized]
        private Nullable<int> FCodEtiquetaLoja = 0;
        [IgnoreDataMember]
        public Nullable<int> CodEtiquetLoja
        {
            get { return FCodEtiquetaLoja; }
            set { FCodEtiquetaLoja = value; }
        }

        [NonSerialized]
        private Nullable<int> FCodEtiqueta = 0;
        [IgnoreDataMember]
        public Nullable<int> CodEtiqueta
        {
            get { return FCodEtiqueta; }
            set { FCodEtiqueta = value; }
        }

        private int FCodParametro = 0;
        [DataMember]
        public int CodParametro
        {
            get { return FCodParametro; }
            set { FCodParametro = value; }
        }

        private Nullable<int> FCodTexto = null;
        [DataMember]
        public Nullable<int> CodTexto
        {
            get { return FCodTexto; }
            set { FCodTexto = value; }
        }
        
        private Nullable<int> FCodMsgPublicitaria = null;
        [DataMember]
        public Nullable<int> CodMsgPublicitaria
        {
            get { return FCodMsgPublicitaria; }
            set { FCodMsgPublicitaria = value; }
        }

        private String FObservacao = String.Empty;
        [DataMember]
        public string Observacao
        {
            get { return FObservacao; }
            set { FObservacao = value; }
        }

        [NonSerialized]
        private Nullable<int> FCodQtdMemoriaRAM = 0;
        [IgnoreDataMember]
        public Nullable<int> CodQtdMemoriaRAM
        {
            get { return FCodQtdMemoriaRAM; }
            set { FCodQtdMemoriaRAM = value; }
        }

        private int FMeioComunicacao = 0;
        [DataMember]
        public int MeioComunicacao
        {
            get { return FMeioComunicacao; }
            set { FMeioComunicacao = value; }
        }

        [NonSerialized]
        private String FMeioComunicacaoStr;
        [IgnoreDataMember]
        public String MeioComunicacaoStr
        {
            get { return FMeioComunicacaoStr; }
            set { FMeioComunicacaoStr = value; }
        }

        [NonSerialized]
        private int FNumeroCargaPrograma = 0;
        [IgnoreDataMember]
        public int NumeroCargaPrograma
        {
            get { return FNumeroCargaPrograma; }
            set { FNumeroCargaPrograma = value; }
        }

        [NonSerialized]
        private int FNumeroCargaBalanca = 0;
        [IgnoreDataMember]
        public int NumeroCargaBalanca
        {
            get { return FNumeroCargaBalanca; }
            set { FNumeroCargaBalanca = value; }
        }

        [NonSerialized]
        private String FVersaoBalanca = String.Empty;
        [IgnoreDataMember]
        public String VersaoBalanca
        {
            get { return FVersaoBalanca; }
            set { FVersaoBalanca = value; }
        }
        
        /// <summary>
        /// The compiler-generated backing field of this auto-property is not marked NonSerialized.
        /// Binary serialization therefore keeps it, while the data contract leaves it out.
        /// </summary>
        [IgnoreDataMember]
        public int SituacaoLoginBalanca { get; set; }

        private Nullable<int> FCodTeclado = null;
        [DataMember]
        public Nullable<int> CodTeclado
        {
            get { return FCodTeclado; }
            set { FCodTeclado = value; }
        }

        private String FEnderecoIP = String.Empty;
        [DataMember]
        public String EnderecoIP
        {
            get { return FEnderecoIP; }
            set { FEnderecoIP = value; }
        }

        private int FCodDepartamento = 0;
        [DataMember]
        public int CodDepartamento
        {
            get { return FCodDepartamento; }
            set { FCodDepartamento = value; }
        }

        [NonSerialized]
        private Nullable<int> FTranceptores = null;
        [IgnoreDataMember]
        public Nullable<int> Tranceptores
        {
            get { return FTranceptores; }
            set { FTranceptores = value; }
        }

        [NonSerialized]
        private Boolean FUtilizaTexto = false;
        [IgnoreDataMember]
        public Boolean UtilizaTexto
        {
            get { return FUtilizaTexto; }
            set { FUtilizaTexto = value; }
        }

        [NonSerialized]
        private Boolean FUtilizaMensagem = false;
        [IgnoreDataMember]
        public Boolean UtilizaMensagem
        {
            get { return FUtilizaMensagem; }
            set { FUtilizaMensagem = value; }
        }

        [NonSerialized]
        private Boolean FUtilizaTeclado = false;
        [IgnoreDataMember]
        public Boolean UtilizaTeclado
        {
            get { return FUtilizaTeclado; }
            set { FUtilizaTeclado = value; }
        }

        [NonSerialized]
        private Nullable<int> FCodCartaoSom = null;
        [IgnoreDataMember]
        public Nullable<int> CodCartaoSom
        {
            get { return FCodCartaoSom; }
            set { FCodCartaoSom = value; }
        }

        [NonSerialized]
        private String FCartaoSomStr;
        [IgnoreDataMember]
        public String CartaoSomStr
        {
            get { return FCartaoSomStr; }
            set { FCartaoSomStr = value; }
        }

        /// <summary>
        /// Holds the creation time of this instance. Neither serializer carries it, so a
        /// deserialized copy gets DateTime.MinValue, because no initializer runs.
        /// </summary>
        [NonSerialized]
        private DateTime FData = DateTime.Now;
        [IgnoreDataMember]
        public DateTime Data
        {
            get { return FData; }
            set { FData = value; }
        }

        [NonSerialized]
        private EstadoBalancaControleEnum FEstadoUltimaCom;
        [IgnoreDataMember]
        public EstadoBalancaControleEnum EstadoUltimaCom
        {
            get { return FEstadoUltimaCom; }
            set { FEstadoUltimaCom = value; }
        }

        private Nullable<int> FCodImagemCabecalho = null;
        [DataMember]
        public Nullable<int> CodImagemCabecalho
        {
            get { return FCodImagemCabecalho; }
            set { FCodImagemCabecalho = value; }
        }

        private Nullable<int> FCodImagemRodape = null;
        [DataMember]
        public Nullable<int> CodImagemRodape
        {
            get { return FCodImagemRodape; }
            set { FCodImagemRodape = value; }
        }

        [DataMember]
        public int NumeroEtiqueta { get; set; }

        [NonSerialized]
        private Nullable<int> FNumeroEtiquetaImpressa = null;
        [IgnoreDataMember]
        public Nullable<int> NumeroEtiquetaImpressa
        {
            get { return FNumeroEtiquetaImpressa; }
            set { FNumeroEtiquetaImpressa = value; }
        }

        [NonSerialized]
        private Nullable<int> FCapacidadeCartao;
        [IgnoreDataMember]
        public Nullable<int> CapacidadeCartao
        {
            get { return FCapacidadeCartao; }
            set { FCapacidadeCartao = value; }
        }

        [NonSerialized]
        private String FVersaoCartao;
        [IgnoreDataMember]
        public String VersaoCartao
        {
            get { return FVersaoCartao; }
            set { FVersaoCartao = value; }
        }

        [NonSerialized]
        private String FDescricaoDepartamento;
        [IgnoreDataMember]
        public String DescricaoDepartamento
        {
            get { return FDescricaoDepartamento; }
            set { FDescricaoDepartamento = value; }
        }

        [NonSerialized]
        private String FDescricaoTipoBalanca;
        [IgnoreDataMember]
        public String DescricaoTipoBalanca
        {
            get { return FDescricaoTipoBalanca; }
            set { FDescricaoTipoBalanca = value; }
        }

        [NonSerialized]
        private List<DeptosBalancaTO> FListaDeptosAssociados = null;
        [IgnoreDataMember]
        public List<DeptosBalancaTO> ListaDeptosAssociados
        {
            // Creates the list on first read, so callers and the DeptosAssociados setter never see
            // null. This also covers objects built by deserialization, where the field initializer
            // did not run.
            get
            {
                if (FListaDeptosAssociados == null)
                    FListaDeptosAssociados = new List<DeptosBalancaTO>();

                return FListaDeptosAssociados;
            }
            set { FListaDeptosAssociados = value; }
        }

        [DataMember]
        public List<Int32> DeptosAssociados
        {
            // Projects each associated department's CodigoDepto into an int list. Because the list
            // getter never returns null, the result is an empty list, never null, when there are
            // no departments.
            get
            {
                List<int> ret = null;

                if (this.ListaDeptosAssociados != null)
                    ret = (from p in this.ListaDeptosAssociados select p.CodigoDepto).Cast<int>().ToList();

                return ret;
            }
            // Appends to the existing department list without clearing it, so setting it twice
            // doubles the entries. A null value does nothing. Each new entry takes CodigoBalanca
            // from Codigo as it is when the setter runs. For example, Codigo "3" with value {10,
            // 20} adds two entries with CodigoBalanca 3.
            set 
            {
                if (value != null)
                {
                    value.ForEach(p =>
                    {
                        var depto = new DeptosBalancaTO();
                        depto.CodigoDepto = p;
                        // An empty Codigo gives 0 instead of an exception; a group code such as
                        // "-1" converts as it is. The value must fit in Int16.
                        depto.CodigoBalanca = Convert.ToInt16(string.IsNullOrWhiteSpace(this.Codigo) ? "0" : this.Codigo);
                        this.ListaDeptosAssociados.Add(depto);
                    });
                }
            }
        }

        [IgnoreDataMember]
        public override string DescricaoTO
        {
            // Codigo must be non-null here, because Equals is called on it. The codes "-1" and
            // "-2" map to fixed group labels. Any other code is left-padded with zeros to four
            // characters, so "7" becomes "Balança 0007", while "12345" stays as it is.
            get
            {
                if (this.Codigo.Equals("-1"))
                {
                    return "PRIXII/PRIXIII";
                }
                else if (this.Codigo.Equals("-2"))
                {
                    return "2090/2124/2180";
                }
                else
                {
                    return "Balança " + Codigo.PadLeft(4, '0');
                }                
            }
        }

        [IgnoreDataMember]
        public String DescricaoParaListas
        {
            // Joins a translated text for a fixed tag with the code, the IP and TipoBalancaStr.
            // The code is formatted with at least two digits: "5" gives "05" and "-1" gives "-01".
            // A non-numeric Codigo throws FormatException.
            get { return TraducaoAlnolor.TraduzTagCache(114015, "") + " " + Convert.ToInt32(Codigo).ToString("00") + " - " + EnderecoIP + " - " + TipoBalancaStr; }
        }

        private bool _Ativa = true;
        [DataMember]
        public bool Ativa
        {
            get { return _Ativa; }
            set { _Ativa = value; }
        }

        [DataMember]
        public IEnumerable<Int32> MidiasInt
        {
            // Returns null, not an empty sequence, when Midias is null or empty. The Select is
            // deferred, so Codigo values are converted only when the result is enumerated, and a
            // non-numeric code throws at that point. Midias with codes "3" and "7" yields 3, 7.
            get
            {
                IEnumerable<int> ret = null;

                if (this.Midias != null && this.Midias.Any())
                    ret = this.Midias.Select(p => Convert.ToInt32(p.Codigo));

                return ret;
            }
            set
            {
                // Null or empty input leaves Midias untouched, so it neither clears nor creates
                // the list. Otherwise each code becomes a MidiaTO whose Codigo is the number as
                // text, appended to Midias, which is created if missing.
                if (value != null && value.Any())
                {
                    value.ToList().ForEach(
                        codigo => {
                            var midia = new MidiaTO() { Codigo = codigo.ToString() };
                            this.Midias = this.Midias ?? new List<MidiaTO>();
                            this.Midias.Add(midia);
                        });
                }
            }
        }
        
        [IgnoreDataMember]
        public List<MidiaTO> Midias { get; set; }

        [DataMember]
        public IEnumerable<Int32> ImagemInt
        {
            // Works like MidiasInt, but over Imagens and ImagemTO codes. It returns null when
            // there are no images, and conversion is deferred until enumeration.
            get
            {
                IEnumerable<int> ret = null;

                if (this.Imagens != null && this.Imagens.Any())
                    ret = this.Imagens.Select(p => Convert.ToInt32(p.Codigo));

                return ret;
            }
            set
            {
                if (value != null && value.Any())
                {
                    value.ToList().ForEach(
                        codigo =>
                        {
                            var imagem = new ImagemTO() { Codigo = codigo.ToString() };
                            this.Imagens = this.Imagens ?? new List<ImagemTO>();
                            this.Imagens.Add(imagem);
                        });
                }
            }
        }

        [IgnoreDataMember]
        public List<ImagemTO> Imagens { get; set; }

        /// <summary>
        /// Carries no attribute. Under DataContract it is left out of the contract, while its
        /// backing field still goes into binary serialization. The same holds for
        /// DataUltimaComunicacaoGW.
        /// </summary>
        public int PortaComunicacao { get; set; }

        public DateTime? DataUltimaComunicacaoGW { get; set; }

        [IgnoreDataMember]
        public string ArquivoEtiquetaAclas { get; set; }

        [IgnoreDataMember]
        public bool PossuiDadosDMP { get; set; }

        [IgnoreDataMember]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public InformacoesDMPTO InformacoesDMP { get; set; }

        [IgnoreDataMember]
        public string DeviceId { get; set; }

        [IgnoreDataMember]
        public string SharedKey { get; set; }

        [IgnoreDataMember]
        public string NumeroSerie { get; set; }

        [IgnoreDataMember]
        public string LoteFabricacao { get; set; }

        #endregion
    }
}
