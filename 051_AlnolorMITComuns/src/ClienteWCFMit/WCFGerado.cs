namespace Alnolor.MIT.Comuns.ClienteWCFMit {
    using System.Runtime.Serialization;
    using System;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="MitPlayerLightVO", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.VO")]
    public class MitPlayerLightVO : PadraoVO {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> CodigoDepartamentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CodigoDispositivoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CodigoLojaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DadosConfiguracaoModeloField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescricaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnderecoIPField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnderecoMACField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int EstadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] ListaBalancasAssociadasField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ModeloField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NomeDeptoMitPlayerField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Alnolor.MIT.Comuns.ClienteWCFMit.PosicaoDisplayEnum PosicaoDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UltimaMsgSenhaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime UltimaRequisicaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UtilizaPopUpSenhaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ValidacaoDeSegurancaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VersaoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Codigo {
            get {
                return this.CodigoField;
            }
            set {
                if ((object.ReferenceEquals(this.CodigoField, value) != true)) {
                    this.CodigoField = value;
                    this.RaisePropertyChanged("Codigo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> CodigoDepartamento {
            get {
                return this.CodigoDepartamentoField;
            }
            set {
                if ((this.CodigoDepartamentoField.Equals(value) != true)) {
                    this.CodigoDepartamentoField = value;
                    this.RaisePropertyChanged("CodigoDepartamento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CodigoDispositivo {
            get {
                return this.CodigoDispositivoField;
            }
            set {
                if ((this.CodigoDispositivoField.Equals(value) != true)) {
                    this.CodigoDispositivoField = value;
                    this.RaisePropertyChanged("CodigoDispositivo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CodigoLoja {
            get {
                return this.CodigoLojaField;
            }
            set {
                if ((this.CodigoLojaField.Equals(value) != true)) {
                    this.CodigoLojaField = value;
                    this.RaisePropertyChanged("CodigoLoja");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DadosConfiguracaoModelo {
            get {
                return this.DadosConfiguracaoModeloField;
            }
            set {
                if ((object.ReferenceEquals(this.DadosConfiguracaoModeloField, value) != true)) {
                    this.DadosConfiguracaoModeloField = value;
                    this.RaisePropertyChanged("DadosConfiguracaoModelo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descricao {
            get {
                return this.DescricaoField;
            }
            set {
                if ((object.ReferenceEquals(this.DescricaoField, value) != true)) {
                    this.DescricaoField = value;
                    this.RaisePropertyChanged("Descricao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnderecoIP {
            get {
                return this.EnderecoIPField;
            }
            set {
                if ((object.ReferenceEquals(this.EnderecoIPField, value) != true)) {
                    this.EnderecoIPField = value;
                    this.RaisePropertyChanged("EnderecoIP");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnderecoMAC {
            get {
                return this.EnderecoMACField;
            }
            set {
                if ((object.ReferenceEquals(this.EnderecoMACField, value) != true)) {
                    this.EnderecoMACField = value;
                    this.RaisePropertyChanged("EnderecoMAC");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Estado {
            get {
                return this.EstadoField;
            }
            set {
                if ((this.EstadoField.Equals(value) != true)) {
                    this.EstadoField = value;
                    this.RaisePropertyChanged("Estado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] ListaBalancasAssociadas {
            get {
                return this.ListaBalancasAssociadasField;
            }
            set {
                if ((object.ReferenceEquals(this.ListaBalancasAssociadasField, value) != true)) {
                    this.ListaBalancasAssociadasField = value;
                    this.RaisePropertyChanged("ListaBalancasAssociadas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Modelo {
            get {
                return this.ModeloField;
            }
            set {
                if ((this.ModeloField.Equals(value) != true)) {
                    this.ModeloField = value;
                    this.RaisePropertyChanged("Modelo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomeDeptoMitPlayer {
            get {
                return this.NomeDeptoMitPlayerField;
            }
            set {
                if ((object.ReferenceEquals(this.NomeDeptoMitPlayerField, value) != true)) {
                    this.NomeDeptoMitPlayerField = value;
                    this.RaisePropertyChanged("NomeDeptoMitPlayer");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alnolor.MIT.Comuns.ClienteWCFMit.PosicaoDisplayEnum PosicaoDisplay {
            get {
                return this.PosicaoDisplayField;
            }
            set {
                if ((this.PosicaoDisplayField.Equals(value) != true)) {
                    this.PosicaoDisplayField = value;
                    this.RaisePropertyChanged("PosicaoDisplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UltimaMsgSenha {
            get {
                return this.UltimaMsgSenhaField;
            }
            set {
                if ((object.ReferenceEquals(this.UltimaMsgSenhaField, value) != true)) {
                    this.UltimaMsgSenhaField = value;
                    this.RaisePropertyChanged("UltimaMsgSenha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime UltimaRequisicao {
            get {
                return this.UltimaRequisicaoField;
            }
            set {
                if ((this.UltimaRequisicaoField.Equals(value) != true)) {
                    this.UltimaRequisicaoField = value;
                    this.RaisePropertyChanged("UltimaRequisicao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UtilizaPopUpSenha {
            get {
                return this.UtilizaPopUpSenhaField;
            }
            set {
                if ((this.UtilizaPopUpSenhaField.Equals(value) != true)) {
                    this.UtilizaPopUpSenhaField = value;
                    this.RaisePropertyChanged("UtilizaPopUpSenha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ValidacaoDeSeguranca {
            get {
                return this.ValidacaoDeSegurancaField;
            }
            set {
                if ((object.ReferenceEquals(this.ValidacaoDeSegurancaField, value) != true)) {
                    this.ValidacaoDeSegurancaField = value;
                    this.RaisePropertyChanged("ValidacaoDeSeguranca");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Versao {
            get {
                return this.VersaoField;
            }
            set {
                if ((object.ReferenceEquals(this.VersaoField, value) != true)) {
                    this.VersaoField = value;
                    this.RaisePropertyChanged("Versao");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ControleSenhasVO", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.VO")]
    public class ControleSenhasVO : PadraoVO {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CodigoMITField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MensagemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SequencialBalancaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SequencialDepartamentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TipoField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CodigoMIT {
            get {
                return this.CodigoMITField;
            }
            set {
                if ((this.CodigoMITField.Equals(value) != true)) {
                    this.CodigoMITField = value;
                    this.RaisePropertyChanged("CodigoMIT");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mensagem {
            get {
                return this.MensagemField;
            }
            set {
                if ((object.ReferenceEquals(this.MensagemField, value) != true)) {
                    this.MensagemField = value;
                    this.RaisePropertyChanged("Mensagem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SequencialBalanca {
            get {
                return this.SequencialBalancaField;
            }
            set {
                if ((this.SequencialBalancaField.Equals(value) != true)) {
                    this.SequencialBalancaField = value;
                    this.RaisePropertyChanged("SequencialBalanca");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SequencialDepartamento {
            get {
                return this.SequencialDepartamentoField;
            }
            set {
                if ((this.SequencialDepartamentoField.Equals(value) != true)) {
                    this.SequencialDepartamentoField = value;
                    this.RaisePropertyChanged("SequencialDepartamento");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Tipo {
            get {
                return this.TipoField;
            }
            set {
                if ((this.TipoField.Equals(value) != true)) {
                    this.TipoField = value;
                    this.RaisePropertyChanged("Tipo");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TabelaPrecoVO", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.VO")]
    public class TabelaPrecoVO : PadraoVO {
        
        private bool _AtivaEfeitoDegradeField;
        
        private string _CodigoField;
        
        private System.Drawing.Color _CorCabecalhoField;
        
        private System.Drawing.Color _CorDestaqueField;
        
        private System.Drawing.Color _CorFundoCabecalhoField;
        
        private System.Drawing.Color _CorFundoLinhaAlternadaField;
        
        private System.Drawing.Color _CorLinhaDegradeField;
        
        private System.Drawing.Color _CorPadraoField;
        
        private string _DescricaoField;
        
        private bool _DestacaPromocaoField;
        
        private bool _ExibePrecoPromocionalField;
        
        private string _ImagemFundoField;
        
        private ItemVO[] _ItensTabelaField;
        
        private int _NumeroColunasField;
        
        private int _NumeroLinhasField;
        
        private Ordenacao _OrdenacaoField;
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool _AtivaEfeitoDegrade {
            get {
                return this._AtivaEfeitoDegradeField;
            }
            set {
                if ((this._AtivaEfeitoDegradeField.Equals(value) != true)) {
                    this._AtivaEfeitoDegradeField = value;
                    this.RaisePropertyChanged("_AtivaEfeitoDegrade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _Codigo {
            get {
                return this._CodigoField;
            }
            set {
                if ((object.ReferenceEquals(this._CodigoField, value) != true)) {
                    this._CodigoField = value;
                    this.RaisePropertyChanged("_Codigo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Drawing.Color _CorCabecalho {
            get {
                return this._CorCabecalhoField;
            }
            set {
                if ((this._CorCabecalhoField.Equals(value) != true)) {
                    this._CorCabecalhoField = value;
                    this.RaisePropertyChanged("_CorCabecalho");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Drawing.Color _CorDestaque {
            get {
                return this._CorDestaqueField;
            }
            set {
                if ((this._CorDestaqueField.Equals(value) != true)) {
                    this._CorDestaqueField = value;
                    this.RaisePropertyChanged("_CorDestaque");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Drawing.Color _CorFundoCabecalho {
            get {
                return this._CorFundoCabecalhoField;
            }
            set {
                if ((this._CorFundoCabecalhoField.Equals(value) != true)) {
                    this._CorFundoCabecalhoField = value;
                    this.RaisePropertyChanged("_CorFundoCabecalho");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Drawing.Color _CorFundoLinhaAlternada {
            get {
                return this._CorFundoLinhaAlternadaField;
            }
            set {
                if ((this._CorFundoLinhaAlternadaField.Equals(value) != true)) {
                    this._CorFundoLinhaAlternadaField = value;
                    this.RaisePropertyChanged("_CorFundoLinhaAlternada");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Drawing.Color _CorLinhaDegrade {
            get {
                return this._CorLinhaDegradeField;
            }
            set {
                if ((this._CorLinhaDegradeField.Equals(value) != true)) {
                    this._CorLinhaDegradeField = value;
                    this.RaisePropertyChanged("_CorLinhaDegrade");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.Drawing.Color _CorPadrao {
            get {
                return this._CorPadraoField;
            }
            set {
                if ((this._CorPadraoField.Equals(value) != true)) {
                    this._CorPadraoField = value;
                    this.RaisePropertyChanged("_CorPadrao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _Descricao {
            get {
                return this._DescricaoField;
            }
            set {
                if ((object.ReferenceEquals(this._DescricaoField, value) != true)) {
                    this._DescricaoField = value;
                    this.RaisePropertyChanged("_Descricao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool _DestacaPromocao {
            get {
                return this._DestacaPromocaoField;
            }
            set {
                if ((this._DestacaPromocaoField.Equals(value) != true)) {
                    this._DestacaPromocaoField = value;
                    this.RaisePropertyChanged("_DestacaPromocao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public bool _ExibePrecoPromocional {
            get {
                return this._ExibePrecoPromocionalField;
            }
            set {
                if ((this._ExibePrecoPromocionalField.Equals(value) != true)) {
                    this._ExibePrecoPromocionalField = value;
                    this.RaisePropertyChanged("_ExibePrecoPromocional");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public string _ImagemFundo {
            get {
                return this._ImagemFundoField;
            }
            set {
                if ((object.ReferenceEquals(this._ImagemFundoField, value) != true)) {
                    this._ImagemFundoField = value;
                    this.RaisePropertyChanged("_ImagemFundo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public ItemVO[] _ItensTabela {
            get {
                return this._ItensTabelaField;
            }
            set {
                if ((object.ReferenceEquals(this._ItensTabelaField, value) != true)) {
                    this._ItensTabelaField = value;
                    this.RaisePropertyChanged("_ItensTabela");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _NumeroColunas {
            get {
                return this._NumeroColunasField;
            }
            set {
                if ((this._NumeroColunasField.Equals(value) != true)) {
                    this._NumeroColunasField = value;
                    this.RaisePropertyChanged("_NumeroColunas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _NumeroLinhas {
            get {
                return this._NumeroLinhasField;
            }
            set {
                if ((this._NumeroLinhasField.Equals(value) != true)) {
                    this._NumeroLinhasField = value;
                    this.RaisePropertyChanged("_NumeroLinhas");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public Ordenacao _Ordenacao {
            get {
                return this._OrdenacaoField;
            }
            set {
                if ((this._OrdenacaoField.Equals(value) != true)) {
                    this._OrdenacaoField = value;
                    this.RaisePropertyChanged("_Ordenacao");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ModeloMITLightVO", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.VO.Integracao")]
    public class ModeloMITLightVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DadosUltimaSenhaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescricaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Alnolor.MIT.Comuns.ClienteWCFMit.PosicaoDisplayEnum DisposicaoDisplayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Alnolor.MIT.Comuns.ClienteWCFMit.ModeloGrade EnumModeloField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NomeBancoDaLojaEmUsoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Alnolor.MIT.Comuns.ClienteWCFMit.RegiaoModeloMITLightVO[] RegioesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DadosUltimaSenha {
            get {
                return this.DadosUltimaSenhaField;
            }
            set {
                if ((object.ReferenceEquals(this.DadosUltimaSenhaField, value) != true)) {
                    this.DadosUltimaSenhaField = value;
                    this.RaisePropertyChanged("DadosUltimaSenha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descricao {
            get {
                return this.DescricaoField;
            }
            set {
                if ((object.ReferenceEquals(this.DescricaoField, value) != true)) {
                    this.DescricaoField = value;
                    this.RaisePropertyChanged("Descricao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alnolor.MIT.Comuns.ClienteWCFMit.PosicaoDisplayEnum DisposicaoDisplay {
            get {
                return this.DisposicaoDisplayField;
            }
            set {
                if ((this.DisposicaoDisplayField.Equals(value) != true)) {
                    this.DisposicaoDisplayField = value;
                    this.RaisePropertyChanged("DisposicaoDisplay");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alnolor.MIT.Comuns.ClienteWCFMit.ModeloGrade EnumModelo {
            get {
                return this.EnumModeloField;
            }
            set {
                if ((this.EnumModeloField.Equals(value) != true)) {
                    this.EnumModeloField = value;
                    this.RaisePropertyChanged("EnumModelo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NomeBancoDaLojaEmUso {
            get {
                return this.NomeBancoDaLojaEmUsoField;
            }
            set {
                if ((object.ReferenceEquals(this.NomeBancoDaLojaEmUsoField, value) != true)) {
                    this.NomeBancoDaLojaEmUsoField = value;
                    this.RaisePropertyChanged("NomeBancoDaLojaEmUso");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alnolor.MIT.Comuns.ClienteWCFMit.RegiaoModeloMITLightVO[] Regioes {
            get {
                return this.RegioesField;
            }
            set {
                if ((object.ReferenceEquals(this.RegioesField, value) != true)) {
                    this.RegioesField = value;
                    this.RaisePropertyChanged("Regioes");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RegiaoModeloMITLightVO", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.VO.Integracao")]
    public class RegiaoModeloMITLightVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Drawing.Rectangle AreaFisicaTelaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Drawing.Rectangle AreaPercentualField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Alnolor.MIT.Comuns.ClienteWCFMit.RegiaoDadosAssociadosRegiao DadosConteudoAssociadoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescricaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Drawing.Size DimensaoTelaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrdemDesenhoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Rectangle AreaFisicaTela {
            get {
                return this.AreaFisicaTelaField;
            }
            set {
                if ((this.AreaFisicaTelaField.Equals(value) != true)) {
                    this.AreaFisicaTelaField = value;
                    this.RaisePropertyChanged("AreaFisicaTela");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Rectangle AreaPercentual {
            get {
                return this.AreaPercentualField;
            }
            set {
                if ((this.AreaPercentualField.Equals(value) != true)) {
                    this.AreaPercentualField = value;
                    this.RaisePropertyChanged("AreaPercentual");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Alnolor.MIT.Comuns.ClienteWCFMit.RegiaoDadosAssociadosRegiao DadosConteudoAssociado {
            get {
                return this.DadosConteudoAssociadoField;
            }
            set {
                if ((object.ReferenceEquals(this.DadosConteudoAssociadoField, value) != true)) {
                    this.DadosConteudoAssociadoField = value;
                    this.RaisePropertyChanged("DadosConteudoAssociado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Descricao {
            get {
                return this.DescricaoField;
            }
            set {
                if ((object.ReferenceEquals(this.DescricaoField, value) != true)) {
                    this.DescricaoField = value;
                    this.RaisePropertyChanged("Descricao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Drawing.Size DimensaoTela {
            get {
                return this.DimensaoTelaField;
            }
            set {
                if ((this.DimensaoTelaField.Equals(value) != true)) {
                    this.DimensaoTelaField = value;
                    this.RaisePropertyChanged("DimensaoTela");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int OrdemDesenho {
            get {
                return this.OrdemDesenhoField;
            }
            set {
                if ((this.OrdemDesenhoField.Equals(value) != true)) {
                    this.OrdemDesenhoField = value;
                    this.RaisePropertyChanged("OrdemDesenho");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Regiao.DadosAssociadosRegiao", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.GradeLight")]
    public class RegiaoDadosAssociadosRegiao : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescricaoConteudoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int IdentificadorAreaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SequencialConteudoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TipoConteudoField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DescricaoConteudo {
            get {
                return this.DescricaoConteudoField;
            }
            set {
                if ((object.ReferenceEquals(this.DescricaoConteudoField, value) != true)) {
                    this.DescricaoConteudoField = value;
                    this.RaisePropertyChanged("DescricaoConteudo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int IdentificadorArea {
            get {
                return this.IdentificadorAreaField;
            }
            set {
                if ((this.IdentificadorAreaField.Equals(value) != true)) {
                    this.IdentificadorAreaField = value;
                    this.RaisePropertyChanged("IdentificadorArea");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SequencialConteudo {
            get {
                return this.SequencialConteudoField;
            }
            set {
                if ((this.SequencialConteudoField.Equals(value) != true)) {
                    this.SequencialConteudoField = value;
                    this.RaisePropertyChanged("SequencialConteudo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TipoConteudo {
            get {
                return this.TipoConteudoField;
            }
            set {
                if ((this.TipoConteudoField.Equals(value) != true)) {
                    this.TipoConteudoField = value;
                    this.RaisePropertyChanged("TipoConteudo");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
