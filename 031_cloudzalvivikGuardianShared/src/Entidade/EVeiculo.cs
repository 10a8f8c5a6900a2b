/*
 * Describes a vehicle: vehicle and trailer plates, a code, a date and a boolean status. It links
 * to a flow, carrier, issuer, driver and vehicle type, each held both as a nullable number and as
 * an object. It also holds lists of extra fields, items and trailers. Every property reads or
 * writes its field directly, so paired members such as TransportadoraSequencial and Transportadora
 * are not kept in step.
 */
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    /// <summary>
    /// Entidade de Veículos 
    /// </summary>
    public class EVeiculo
    {
        #region Atributos

        /// <summary>
        /// Carretas is the only list set at construction and starts empty, while CamposAdicionais
        /// and Itens start null. A caller can add to Carretas straight away, but assigning null
        /// through the setter removes that guarantee.
        /// </summary>
        private List<ECarreta> _Carretas = new List<ECarreta>();

        /// <summary>
        /// A single string kept next to the Carretas list; nothing here ties it to any entry in
        /// that list.
        /// </summary>
        private String _PlacaCarreta;

        private String _PlacaVeiculo;

        private String _Codigo;

        private DateTime? _Data;

        /// <summary>
        /// Boolean here, while Estado is an Int32 code in EFatorCorrecao and EGrupoFaixas. It
        /// defaults to false.
        /// </summary>
        private Boolean _Estado;

        private Int32? _FluxoSequencial;

        private Int32? _TransportadoraSequencial;

        private Int32? _EmissorSequencial;

        /// <summary>
        /// Pairs with Motorista, which is typed EPessoa; the number and the object are stored
        /// independently.
        /// </summary>
        private Int32? _MotoristaPessoaSequencial;

        private Int32? _TipoVeiculoSequencial;

        private ETransportadora _Transportadora;

        private EEmissor _Emissor;

        private EPessoa _Motorista;

        private ETipoVeiculo _TipoVeiculo;

        private EFluxo _Fluxo;

        private List<ECampoAdicional> _CamposAdicionais;

        private List<EItensVeiculo> _Itens;

        /// <summary>
        /// Nullable here, so null means never set. The DataSincronizacaoFenleLor fields in
        /// EContrato and ESaldoContrato are non-nullable and default to DateTime.MinValue instead.
        /// </summary>
        private DateTime? _DataSincronizacaoFenleLor;

        #endregion

        #region Propriedades

        [System.Runtime.Serialization.DataMember()]
        public String PlacaCarreta
        {
            get { return _PlacaCarreta; }
            set { _PlacaCarreta = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public String PlacaVeiculo
        {
            get { return _PlacaVeiculo; }
            set { _PlacaVeiculo = value; }
        }

        /// <summary>
        /// Unlike every other property of this class, Codigo has no DataMember attribute.
        /// </summary>
        public String Codigo
        {
            get { return _Codigo; }
            set { _Codigo = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public DateTime? Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Boolean Estado
        {
            get { return _Estado; }
            set { _Estado = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? FluxoSequencial
        {
            get { return _FluxoSequencial; }
            set { _FluxoSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? TransportadoraSequencial
        {
            get { return _TransportadoraSequencial; }
            set { _TransportadoraSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? EmissorSequencial
        {
            get { return _EmissorSequencial; }
            set { _EmissorSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? MotoristaPessoaSequencial
        {
            get { return _MotoristaPessoaSequencial; }
            set { _MotoristaPessoaSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public Int32? TipoVeiculoSequencial
        {
            get { return _TipoVeiculoSequencial; }
            set { _TipoVeiculoSequencial = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public ETransportadora Transportadora
        {
            get { return _Transportadora; }
            set { _Transportadora = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public EEmissor Emissor
        {
            get { return _Emissor; }
            set { _Emissor = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public EPessoa Motorista
        {
            get { return _Motorista; }
            set { _Motorista = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public ETipoVeiculo TipoVeiculo
        {
            get { return _TipoVeiculo; }
            set { _TipoVeiculo = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public EFluxo Fluxo
        {
            get { return _Fluxo; }
            set { _Fluxo = value; }
        }


        [System.Runtime.Serialization.DataMember()]
        public List<ECampoAdicional> CamposAdicionais
        {
            get { return _CamposAdicionais; }
            set { _CamposAdicionais = value; }
        }


        /// <summary>
        /// Each EItensVeiculo keeps the vehicle number as a String. This class declares no
        /// sequential number of its own to compare it with.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public List<EItensVeiculo> Itens
        {
            get { return _Itens; }
            set { _Itens = value; }
        }

        /// <summary>
        /// Returns the list instance itself, so a caller's changes to the returned list change this
        /// vehicle's trailers.
        /// </summary>
        [System.Runtime.Serialization.DataMember()]
        public List<ECarreta> Carretas
        {
            get { return _Carretas; }
            set { _Carretas = value; }
        }

        [System.Runtime.Serialization.DataMember()]
        public DateTime? DataSincronizacaoFenleLor
        {
            get { return _DataSincronizacaoFenleLor; }
            set { _DataSincronizacaoFenleLor = value; }
        }
        #endregion
    }
}
