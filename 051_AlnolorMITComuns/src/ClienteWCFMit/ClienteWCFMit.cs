using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.ServiceModel;
using Alnolor.MIT.Comuns.VO;

namespace Alnolor.MIT.Comuns.ClienteWCFMit {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="PadraoVO", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.VO")]
    [KnownTypeAttribute(typeof(ItemVO))]
    [KnownTypeAttribute(typeof(DepartamentoVO))]
    [KnownTypeAttribute(typeof(MitPlayerLightVO))]
    [KnownTypeAttribute(typeof(ControleSenhasVO))]
    [KnownTypeAttribute(typeof(TabelaPrecoVO))]
    public class PadraoVO : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        private System.DateTime _DataField;
        
        private int _SequencialField;

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public System.DateTime _Data {
            get {
                return this._DataField;
            }
            set {
                if ((this._DataField.Equals(value) != true)) {
                    this._DataField = value;
                    this.RaisePropertyChanged("_Data");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        public int _Sequencial {
            get {
                return this._SequencialField;
            }
            set {
                if ((this._SequencialField.Equals(value) != true)) {
                    this._SequencialField = value;
                    this.RaisePropertyChanged("_Sequencial");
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
    [DataContractAttribute(Name="ItemVO", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.VO")]
    public class ItemVO : PadraoVO {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DepartamentoVO DepartamentoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescricaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int OrdemField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float PrecoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private float PrecoPromocaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PromocaoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ValorEmPromocaoInformadoNoItemField;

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
        public DepartamentoVO Departamento {
            get {
                return this.DepartamentoField;
            }
            set {
                if ((object.ReferenceEquals(this.DepartamentoField, value) != true)) {
                    this.DepartamentoField = value;
                    this.RaisePropertyChanged("Departamento");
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
        public int Ordem {
            get {
                return this.OrdemField;
            }
            set {
                if ((this.OrdemField.Equals(value) != true)) {
                    this.OrdemField = value;
                    this.RaisePropertyChanged("Ordem");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float Preco {
            get {
                return this.PrecoField;
            }
            set {
                if ((this.PrecoField.Equals(value) != true)) {
                    this.PrecoField = value;
                    this.RaisePropertyChanged("Preco");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public float PrecoPromocao {
            get {
                return this.PrecoPromocaoField;
            }
            set {
                if ((this.PrecoPromocaoField.Equals(value) != true)) {
                    this.PrecoPromocaoField = value;
                    this.RaisePropertyChanged("PrecoPromocao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Promocao {
            get {
                return this.PromocaoField;
            }
            set {
                if ((this.PromocaoField.Equals(value) != true)) {
                    this.PromocaoField = value;
                    this.RaisePropertyChanged("Promocao");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ValorEmPromocaoInformadoNoItem {
            get {
                return this.ValorEmPromocaoInformadoNoItemField;
            }
            set {
                if ((this.ValorEmPromocaoInformadoNoItemField.Equals(value) != true)) {
                    this.ValorEmPromocaoInformadoNoItemField = value;
                    this.RaisePropertyChanged("ValorEmPromocaoInformadoNoItem");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContractAttribute(Name="DepartamentoVO", Namespace="http://schemas.datacontract.org/2004/07/Alnolor.MIT.Comuns.VO")]
    public class DepartamentoVO : PadraoVO {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodigoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ExibeEnderecoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegendaBalancaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LegendaTecladoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NomeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PiscaDeptoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PiscaSenhaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TempoExibirSenhaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int UltimaSenhaGeradaField;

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
        public bool ExibeEndereco {
            get {
                return this.ExibeEnderecoField;
            }
            set {
                if ((this.ExibeEnderecoField.Equals(value) != true)) {
                    this.ExibeEnderecoField = value;
                    this.RaisePropertyChanged("ExibeEndereco");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegendaBalanca {
            get {
                return this.LegendaBalancaField;
            }
            set {
                if ((object.ReferenceEquals(this.LegendaBalancaField, value) != true)) {
                    this.LegendaBalancaField = value;
                    this.RaisePropertyChanged("LegendaBalanca");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LegendaTeclado {
            get {
                return this.LegendaTecladoField;
            }
            set {
                if ((object.ReferenceEquals(this.LegendaTecladoField, value) != true)) {
                    this.LegendaTecladoField = value;
                    this.RaisePropertyChanged("LegendaTeclado");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Nome {
            get {
                return this.NomeField;
            }
            set {
                if ((object.ReferenceEquals(this.NomeField, value) != true)) {
                    this.NomeField = value;
                    this.RaisePropertyChanged("Nome");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PiscaDepto {
            get {
                return this.PiscaDeptoField;
            }
            set {
                if ((this.PiscaDeptoField.Equals(value) != true)) {
                    this.PiscaDeptoField = value;
                    this.RaisePropertyChanged("PiscaDepto");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PiscaSenha {
            get {
                return this.PiscaSenhaField;
            }
            set {
                if ((this.PiscaSenhaField.Equals(value) != true)) {
                    this.PiscaSenhaField = value;
                    this.RaisePropertyChanged("PiscaSenha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TempoExibirSenha {
            get {
                return this.TempoExibirSenhaField;
            }
            set {
                if ((this.TempoExibirSenhaField.Equals(value) != true)) {
                    this.TempoExibirSenhaField = value;
                    this.RaisePropertyChanged("TempoExibirSenha");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int UltimaSenhaGerada {
            get {
                return this.UltimaSenhaGeradaField;
            }
            set {
                if ((this.UltimaSenhaGeradaField.Equals(value) != true)) {
                    this.UltimaSenhaGeradaField = value;
                    this.RaisePropertyChanged("UltimaSenhaGerada");
                }
            }
        }
    }
}
