/*
 * Holds one scale's configuration and status as a transfer object that can travel two ways: binary
 * serialization writes every field not marked NonSerialized, while the DataContract serializer
 * writes only the properties marked DataMember, so each member's pair of attributes decides which
 * channel carries it. In memory, departments, media and images are lists of objects. They are
 * exchanged as plain integer codes through DeptosAssociados, MidiasInt and ImagemInt, whose
 * setters rebuild the objects by appending. Display texts are built from the inherited Codigo.
 * Field initializers run only on construction, so a deserialized instance leaves untransferred
 * fields at their type defaults.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;
using System.Runtime.Serialization;
using Alnolor.MGV7.Comuns.Atributos;
using Alnolor.MGV7.Comuns.Utils;
using System.ComponentModel;
using System.Linq;

namespace Alnolor.MGV7.Comuns.TOs
{
	[Serializable]
    [DataContract]
	public class BalancaTO : AbstractTO
	{
		/// <summary>
		/// Fields without NonSerialized, like this one, are written by binary serialization; those
		/// marked NonSerialized come back as null, 0 or false after deserialization, not with the
		/// initial values shown here.
		/// </summary>
		private int FCodTipoBalanca = 0;
		[NonSerialized]
		private string FTipoBalancaStr;
		/// <summary>
		/// On a new instance this starts at 0 rather than null, as do the RAM code and the second
		/// and third label codes below.
		/// </summary>
		[NonSerialized]
		private int? FCodEtiquetaLoja = 0;
		[NonSerialized]
		private int? FCodEtiqueta = 0;
		private int FCodParametro = 0;
		private int? FCodTexto;
		private int? FCodMsgPublicitaria;
		private string FObservacao = string.Empty;
		[NonSerialized]
		private int? FCodQtdMemoriaRAM = 0;
		private int FMeioComunicacao = 0;
		[NonSerialized]
		private string FMeioComunicacaoStr;
		[NonSerialized]
		private int FNumeroCargaPrograma = 0;
		[NonSerialized]
		private int FNumeroCargaBalanca = 0;
		[NonSerialized]
		private string FVersaoBalanca = string.Empty;
		private int? FCodTeclado;

		private string FEnderecoIP = string.Empty;
		private int FCodDepartamento = 0;
		[NonSerialized]
		private int? FTranceptores;
		[NonSerialized]
		private bool FUtilizaTexto = false;
		[NonSerialized]
		private bool FUtilizaMensagem = false;
		[NonSerialized]
		private bool FUtilizaTeclado = false;
		[NonSerialized]
		private int? FCodCartaoSom;
		[NonSerialized]
		private string FCartaoSomStr;
		/// <summary>
		/// Set to the local clock time when the instance is built; since it is NonSerialized and
		/// IgnoreDataMember, a deserialized copy does not carry the sender's value.
		/// </summary>
		[NonSerialized]
		private DateTime FData = DateTime.Now;
		[NonSerialized]
		private EstadoBalancaControleEnum FEstadoUltimaCom;
		private int? FCodImagemCabecalho;
		private int? FCodImagemRodape;
		[NonSerialized]
		private int? FNumeroEtiquetaImpressa;
		[NonSerialized]
		private int? FCapacidadeCartao;
		[NonSerialized]
		private string FVersaoCartao;
        /// <summary>
        /// Defaults to true for new instances, and it travels both in binary form and as the Ativa
        /// data member.
        /// </summary>
        private bool _Ativa = true;
		[NonSerialized]
        private string FDescricaoDepartamento;
		[NonSerialized]
        private string FDescricaoTipoBalanca;
		[IgnoraAtributoExportacao]
		[NonSerialized]
		private List<DeptosBalancaTO> FListaDeptosAssociados = null;
		[NonSerialized]
		private int? FCodEtiqueta2 = 0;
		[NonSerialized]
        private int? FCodEtiqueta3 = 0;

		[NonSerialized]
		private string FIdentificadorUnico;

		[IgnoreDataMember]
		public int? CodEtiquetLoja
		{
			get { return this.FCodEtiquetaLoja; }
			set { this.FCodEtiquetaLoja = value; }
		}

		[IgnoreDataMember]
		public int? CodEtiqueta
		{
			get { return this.FCodEtiqueta; }
			set { this.FCodEtiqueta = value; }
		}

        [IgnoreDataMember]
        public string ArquivoEtiquetaAclas { get; set; }


        /// <summary>
        /// The class is a DataContract, so only members marked DataMember, such as this one, are
        /// exchanged by that serializer.
        /// </summary>
        [DataMember]
		public int CodParametro
		{
			get { return this.FCodParametro; }
			set { this.FCodParametro = value; }
		}

		[DataMember]
		public int? CodTexto
		{
			get { return this.FCodTexto; }
			set { this.FCodTexto = value; }
		}

		[DataMember]
		public int? CodMsgPublicitaria
		{
			get { return this.FCodMsgPublicitaria; }
			set { this.FCodMsgPublicitaria = value; }
		}
        [DataMember]
        public int CodTipoBalanca
        {
            get { return this.FCodTipoBalanca; }
            set { this.FCodTipoBalanca = value; }
        }

        [IgnoreDataMember]
        public string TipoBalancaStr
        {
            get { return this.FTipoBalancaStr; }
            set { this.FTipoBalancaStr = value; }
        }

        [DataMember]
        public string Observacao
        {
            get { return this.FObservacao; }
            set { this.FObservacao = value; }
        }

        [IgnoreDataMember]
        public int? CodQtdMemoriaRAM
        {
            get { return this.FCodQtdMemoriaRAM; }
            set { this.FCodQtdMemoriaRAM = value; }
        }

        [DataMember]
        public int MeioComunicacao
        {
            get { return this.FMeioComunicacao; }
            set { this.FMeioComunicacao = value; }
        }

        [IgnoreDataMember]
        public string MeioComunicacaoStr
        {
            get { return this.FMeioComunicacaoStr; }
            set { this.FMeioComunicacaoStr = value; }
        }

        [IgnoreDataMember]
        public int NumeroCargaPrograma
        {
            get { return this.FNumeroCargaPrograma; }
            set { this.FNumeroCargaPrograma = value; }
        }

        [IgnoreDataMember]
        public int NumeroCargaBalanca
        {
            get { return this.FNumeroCargaBalanca; }
            set { this.FNumeroCargaBalanca = value; }
        }

        [IgnoreDataMember]
        public string VersaoBalanca
        {
            get { return this.FVersaoBalanca; }
            set { this.FVersaoBalanca = value; }
        }

        [IgnoreDataMember]
        public int SituacaoLoginBalanca { get; set; }

        [DataMember]
		public int? CodTeclado
		{
			get { return this.FCodTeclado; }
			set { this.FCodTeclado = value; }
		}

        [DataMember]
        public string EnderecoIP
		{
			get { return this.FEnderecoIP; }
			set { this.FEnderecoIP = value; }
		}

		[DataMember]
		public int CodDepartamento
		{
			get { return this.FCodDepartamento; }
			set { this.FCodDepartamento = value; }
		}

		/// <summary>
		/// Joins the department codes with commas, so codes 3 and 7 give "3,7", and it returns an
		/// empty string when there are none. It reads the field directly, so reading it never
		/// creates the list. Having no DataMember, it is not part of the DataContract.
		/// </summary>
		public string DeptosAssociadosBalanca
		{
			get
			{
				if (FListaDeptosAssociados != null && FListaDeptosAssociados.Count > 0)
				{
					return string.Join(",", FListaDeptosAssociados.Select(d => d.CodigoDepto));
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Never returns null: a null field, including one assigned through the setter, is replaced
		/// with a new empty list on the next read.
		/// </summary>
		[IgnoreDataMember]
        public List<DeptosBalancaTO> ListaDeptosAssociados
		{
			get
			{
				if (FListaDeptosAssociados == null)
				{
					FListaDeptosAssociados = new List<DeptosBalancaTO>();
				}

				return FListaDeptosAssociados;
			}

			set
			{
				FListaDeptosAssociados = value;
			}
		}

		/// <summary>
		/// Carries the department links across the DataContract as bare codes. Because
		/// ListaDeptosAssociados is never null, the getter always returns a list, which is empty
		/// when there are no links.
		/// </summary>
		[DataMember]
		public List<int> DeptosAssociados
		{
			get
			{
				List<int> lista = null;

				if (ListaDeptosAssociados != null)
				{
					lista = ListaDeptosAssociados.Select(p => p.CodigoDepto).Cast<int>().ToList();
				}

				return lista;
			}

			set
			{
				// Appends to the existing links instead of replacing them, and a null value leaves
				// them unchanged. Each new item takes its scale code from Codigo as it is at this
				// moment, so Codigo has to be set first, and a later change to it does not reach
				// items already built.
				if (value != null)
				{
					value.ForEach(p =>
					{
						DeptosBalancaTO item = new DeptosBalancaTO();
						item.CodigoDepto = p;

						// An empty Codigo converts to 0, and other codes, including the negative
						// group codes, convert as they are. A value above 32767 or a non-numeric
						// code throws an exception.
						item.CodigoBalanca = Convert.ToInt16(string.IsNullOrWhiteSpace(this.Codigo) ? "0" : this.Codigo);

						this.ListaDeptosAssociados.Add(item);
					}

					   );
				}
			}
		}
        
        [IgnoreDataMember]
        public int? Tranceptores
		{
			get { return this.FTranceptores; }
			set { this.FTranceptores = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaTexto
		{
			get { return this.FUtilizaTexto; }
			set { this.FUtilizaTexto = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaMensagem
		{
			get { return this.FUtilizaMensagem; }
			set { this.FUtilizaMensagem = value; }
		}

		[IgnoreDataMember]
		public bool UtilizaTeclado
		{
			get { return this.FUtilizaTeclado; }
			set { this.FUtilizaTeclado = value; }
		}

		[IgnoreDataMember]
		public int? CodCartaoSom
		{
			get { return this.FCodCartaoSom; }
			set { this.FCodCartaoSom = value; }
		}

		[IgnoreDataMember]
		public string CartaoSomStr
		{
			get { return this.FCartaoSomStr; }
			set { this.FCartaoSomStr = value; }
		}

		[IgnoreDataMember]
		public DateTime Data
		{
			get { return this.FData; }
			set { this.FData = value; }
		}

		[IgnoreDataMember]
		public EstadoBalancaControleEnum EstadoUltimaCom
		{
			get { return this.FEstadoUltimaCom; }
			set { this.FEstadoUltimaCom = value; }
		}

		[DataMember]
		public int? CodImagemCabecalho
		{
			get { return this.FCodImagemCabecalho; }
			set { this.FCodImagemCabecalho = value; }
		}

		[DataMember]
		public int? CodImagemRodape
		{
			get { return this.FCodImagemRodape; }
			set { this.FCodImagemRodape = value; }
		}

		[IgnoreDataMember]
		public int? NumeroEtiquetaImpressa
		{
			get { return this.FNumeroEtiquetaImpressa; }
			set { this.FNumeroEtiquetaImpressa = value; }
		}

		[IgnoreDataMember]
		public int? CapacidadeCartao
		{
			get { return this.FCapacidadeCartao; }
			set { this.FCapacidadeCartao = value; }
		}

		[IgnoreDataMember]
		public string VersaoCartao
		{
			get { return this.FVersaoCartao; }
			set { this.FVersaoCartao = value; }
		}

		[IgnoreDataMember]
		public string DescricaoDepartamento
		{
			get { return this.FDescricaoDepartamento; }
			set { this.FDescricaoDepartamento = value; }
		}

		[IgnoreDataMember]
		public string DescricaoTipoBalanca
		{
			get { return this.FDescricaoTipoBalanca; }
			set { this.FDescricaoTipoBalanca = value; }
		}


		[DataMember]
		public int NumeroEtiqueta { get; set; }

		/// <summary>
		/// Two reserved codes map to fixed texts. Any other code becomes "Balança " plus the code
		/// left-padded with zeros to four characters, so "12" gives "Balança 0012"; longer codes
		/// are not cut. Codigo must be set, because Equals is called on it.
		/// </summary>
		[IgnoreDataMember]
		public override string DescricaoTO
		{
			get
			{
				if (Codigo.Equals("-1"))
				{
					return "PRIXII/PRIXIII";
				}
				else if (Codigo.Equals("-2"))
				{
					return "2090/2124/2180";
				}
				else
				{
					return "Balança " + Codigo.PadLeft(4, '0');
				}
			}
		}

		/// <summary>
		/// Builds a list label from a translated tag, the code as an integer with at least two
		/// digits, the IP address and the type text, so code "5" gives the label, then "05 - ", the
		/// address and the type. A null Codigo converts to 0 and shows "00", and a non-numeric one
		/// makes Convert.ToInt32 throw.
		/// </summary>
		[IgnoreDataMember]
		public string DescricaoParaListas
		{
			get
			{
				return TraducaoAlnolor.TraduzTagCache(114015, "") + " " + Convert.ToInt32(this.Codigo).ToString("00") + " - " + EnderecoIP + " - " + TipoBalancaStr;
			}
		}

		[DataMember]
        public bool Ativa
        {
            get { return this._Ativa; }
            set { this._Ativa = value; }
        }

        /// <summary>
        /// Exposes the media as integer codes. The getter returns null, not an empty sequence, when
        /// there are no media, and its Select is deferred, so codes are converted only when the
        /// result is enumerated, and a non-numeric code throws at that point. The setter appends to
        /// Midias and creates the list on the first item. A null or empty value leaves Midias
        /// untouched.
        /// </summary>
        [DataMember]
        public IEnumerable<int> MidiasInt
        {
            get
            {
                IEnumerable<int> listaMidiaInt = null;

                if (this.Midias != null && this.Midias.Any())
                {
                    listaMidiaInt = this.Midias.Select(p => Convert.ToInt32(p.Codigo));
                }

                return listaMidiaInt;
            }

            set
            {
                if (value != null && value.Any())
                {
                    value.ToList().ForEach(codigo =>
                        {
                            MidiaTO item = new MidiaTO
                            {
                                Codigo = codigo.ToString(),
                            };

                            this.Midias = (this.Midias ?? new List<MidiaTO>());
                            this.Midias.Add(item);
                        });
                }
               
            }
        }

        [IgnoreDataMember]
        public List<MidiaTO> Midias { get; set; }

        /// <summary>
        /// Same scheme as MidiasInt, applied to Imagens: null when there are none, deferred
        /// conversion, and a setter that appends.
        /// </summary>
        [DataMember]
        public IEnumerable<int> ImagemInt
        {
            get
            {
                IEnumerable<int> listaImageInt = null;

                if (this.Imagens != null && this.Imagens.Any())
                {
                    listaImageInt = this.Imagens.Select(p => Convert.ToInt32(p.Codigo));
                }

                return listaImageInt;
            }

            set
            {
                if (value != null && value.Any())
                {
                    value.ToList().ForEach(codigo =>
                        {
                            ImagemTO item = new ImagemTO
                            {
                                Codigo = codigo.ToString(),
                            };

                            this.Imagens = (this.Imagens ?? new List<ImagemTO>());
                            this.Imagens.Add(item);
                        });
                }

            }
        }

        [IgnoreDataMember]
        public List<ImagemTO> Imagens { get; set; }

        /// <summary>
        /// These auto-properties have no DataMember, so they are not in the DataContract, but their
        /// backing fields are still written by binary serialization.
        /// </summary>
        public int PortaComunicacao { get; set; }
        public DateTime? DataUltimaComunicacaoGW { get; set; }

		public int DipSequencial { get; set; }

        [IgnoreDataMember]
        public int? CodEtiqueta2
        {
            get { return this.FCodEtiqueta2; }
            set { this.FCodEtiqueta2 = value; }
        }
        [IgnoreDataMember]
        public int? CodEtiqueta3
        {
            get { return this.FCodEtiqueta3; }
            set { this.FCodEtiqueta3 = value; }
        }
        /// <summary>
        /// No DataMember and a NonSerialized field, so this value is carried by neither format.
        /// </summary>
        public string IdentificadorUnico
        {
            get { return this.FIdentificadorUnico; }
            set { this.FIdentificadorUnico = value; }
        }

        [DataMember]
        public int NumeroEtiqueta2 { get; set; }

        [DataMember]
        public int NumeroEtiqueta3 { get; set; }

        /// <summary>
        /// Like PortaComunicacao, this and MacAddress travel only in binary form.
        /// </summary>
        public string LocalModeloPersonalizado { get; set; }

        public string MacAddress { get; set; }

        [IgnoreDataMember]
        public string VersaoWlan { get; set; }

        [IgnoreDataMember]
        public string PastaComVersaoModeloTreinamento { get; set; }

        /// <summary>
        /// Propiedade para indicar se existem dados referentes ao sistema DMP na balança
        /// </summary>
        [IgnoreDataMember]
        public bool PossuiDadosDMP { get; set; }

        /// <summary>
        /// Informações que possuem as configurações do DMP.
        /// </summary>
        [IgnoreDataMember]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public InformacoesDMPTO InformacoesDMP { get; set; }

        /// <summary>
        /// These auto-properties are kept out of the DataContract, but their backing fields have no
        /// NonSerialized, so binary serialization still writes them.
        /// </summary>
        [IgnoreDataMember]
        public string DeviceId { get; set; }
        [IgnoreDataMember]
        
        public string SharedKey { get; set; }
        
        [IgnoreDataMember]
        public string NumeroSerie { get; set; }
        
        [IgnoreDataMember]
        public string LoteFabricacao { get; set; }
    }
}
