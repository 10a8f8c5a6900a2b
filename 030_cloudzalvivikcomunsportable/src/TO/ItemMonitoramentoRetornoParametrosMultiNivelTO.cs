/*
 * Carries the parameters of a monitoring item as a data-only transfer object that adds display
 * flags, filter selections, colors, paging settings, date ranges and machine-information values to
 * the base parameter set. Newtonsoft.Json maps most properties to the keys named in their
 * JsonProperty attributes. The properties without an attribute (ComputerName through
 * DataAtualizacao, Perfil, Gerenciadores and StatusModulos) use their C# names as keys under
 * default settings. No property validates or converts anything: each one just stores what the
 * serializer or the caller assigns.
 */
using cloud.zalvivik.comuns.portable.Enums;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Because it derives from ItemMonitoramentoRetornoParametrosTO, a serialized instance is one
    /// flat JSON object that also carries the base keys such as "id" and "intervaloAtualizacao".
    /// </summary>
    public class ItemMonitoramentoRetornoParametrosMultiNivelTO: ItemMonitoramentoRetornoParametrosTO
    {
        /// <summary>
        /// Private backing fields for the properties written with explicit accessors below.
        /// Newtonsoft.Json skips private fields by default, so each value is written and read once,
        /// through its public property.
        /// </summary>
        private List<ItemMonitoramentoComparativoPeriodosTO> _listaDatas;
        private string _gerenciadoresPesagemSelecionado;
        private string _nomeGerenciador;
        private int[] _gerenciadores;
        private int[] _statusModulos;
        private DateTime? _dataInicio;
        private DateTime? _dataFim;

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get; set; }

        [JsonProperty(PropertyName = "nivelInicio")]
        public Int64 NivelInicio { get; set; }

        [JsonProperty(PropertyName = "exibeItens")]
        public bool ExibeItens { get; set; }

        [JsonProperty(PropertyName = "exibeMapas")]
        public bool ExibeMapas { get; set; }

        [JsonProperty(PropertyName = "exibePainel")]
        public bool ExibePainel { get; set; }

        [JsonProperty(PropertyName = "loja")]
        public string Loja { get; set; }

        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get; set; }

        [JsonProperty(PropertyName = "indicador")]
        public int Indicador { get; set; }

        [JsonProperty(PropertyName = "balanca")]
        public int Balanca { get; set; }

        [JsonProperty(PropertyName = "tipoOperacao")]
        public int TipoOperacao { get; set; }

        [JsonProperty(PropertyName = "tamanhoFonte")]
        public int TamanhoFonte { get; set; }

        /// <summary>
        /// The JSON key comes from the attribute, so renaming these lower-case properties would
        /// leave the wire format unchanged but would break any C# code that refers to them.
        /// </summary>
        [JsonProperty(PropertyName = "nomeAssinatura")]
        public string nomeAssinatura { get; set; }

        [JsonProperty(PropertyName = "nomeLoja")]
        public string nomeLoja { get; set; }

        [JsonProperty(PropertyName = "nomeIndicador")]
        public string nomeIndicador { get; set; }

        [JsonProperty(PropertyName = "tamanho")]
        public int tamanho { get; set; }

        /// <summary>
        /// Starts at -1 rather than 0. When the JSON lacks "departamento" the setter is never
        /// called, so a deserialized object keeps -1, while an explicit 0 in the JSON stays 0.
        /// </summary>
        [JsonProperty(PropertyName = "departamento")]
        public int Departamento { get; set; } = -1;

        [JsonProperty(PropertyName = "nomeDepartamento")]
        public string NomeDepartamento { get; set; }

        [JsonProperty(PropertyName = "escondeIndicadoresInativos")]
        public bool EscondeIndicadoresInativos { get; set; }

        [JsonProperty(PropertyName = "habilitaNivel4")]
        public bool HabilitaNivel4 { get; set; }

        [JsonProperty(PropertyName = "urlScriptNivel4")]
        public string UrlScriptNivel4 { get; set; }

        [JsonProperty(PropertyName = "produtoNivel4")]
        public int ProdutoNivel4 { get; set; }

        [JsonProperty(PropertyName = "indicadoresTolfluxFluxoInstantaneoGeral")]
        public string IndicadoresTolfluxFluxoInstantaneoGeral { get; set; }

        /// <summary>
        /// Written with this capitalized key, unlike the camel-case keys around it. On input
        /// Newtonsoft matches keys case-insensitively by default, so "configurarPor..." is also
        /// accepted.
        /// </summary>
        [JsonProperty(PropertyName = "ConfigurarPorSelecionadoMapaGeralNumeros")]
        public string ConfigurarPorSelecionadoMapaGeralNumeros { get; set; }

        [JsonProperty(PropertyName = "margemErro")]
        public float MargemErro { get; set; }

        [JsonProperty(PropertyName = "margemErroPesoAlvo")]
        public bool MargemErroPesoAlvo { get; set; }

        [JsonProperty(PropertyName = "corCargaAcimaAlvo")]
        public string CorCargaAcimaAlvo { get; set; }
        [JsonProperty(PropertyName = "corPoraoAtual")]
        public string CorPoraoAtual { get; set; }
        [JsonProperty(PropertyName = "corCargaAbaixoAlvo")]
        public string CorCargaAbaixoAlvo { get; set; }
        [JsonProperty(PropertyName = "colunaParaRowGroup")]
        public string ColunaParaRowGroup { get; set; }
        [JsonProperty(PropertyName = "paginacaoAutomatica")]
        public bool PaginacaoAutomatica { get; set; }
        [JsonProperty(PropertyName = "tempoPaginacaoAutomatica")]
        public int TempoPaginacaoAutomatica { get; set; }
        [JsonProperty(PropertyName = "quantidadeDadosPagina")]
        public int QuantidadeDadosPagina { get; set; }

        

        [JsonProperty(PropertyName = "assinaturasAssociadasId")]
        public string AssinaturasAssociadasId { get; set; }

        [JsonProperty(PropertyName = "postosAssociadasId")]
        public string PostosAssociadasId { get; set; }

        [JsonProperty(PropertyName = "estado")]
        public int Estado { get; set; }

        [JsonProperty(PropertyName = "tipoAnaliseSpar")]
        public int TipoAnaliseSpar { get; set; }

        [JsonProperty(PropertyName = "estadosSelecionados")]
        public string EstadosSelecionados { get; set; }

        [JsonProperty(PropertyName = "tiposAnaliseSelecionados")]
        public string TiposAnaliseSelecionados { get; set; }

        [JsonProperty(PropertyName = "quantidadeRegistros")]
        public int QuantidadeRegistros { get; set; }

        [JsonProperty(PropertyName = "posto")]
        public int posto { get; set; }

        [JsonProperty(PropertyName = "nomePosto")]
        public string nomePosto { get; set; }

        /// <summary>
        /// These machine and update-service properties have no JsonProperty attribute, so by
        /// default they serialize under Pascal-case keys such as "ComputerName". TipoServicoUpdt is
        /// written as the enum's numeric value unless a string enum converter is configured.
        /// </summary>
        public string ComputerName { get; set; }
        public string Versao { get; set; }
        public int MemoriaUtilizadaEmMb { get; set; }
        public int QtdeProcessadores { get; set; }
        public bool SO64Bits { get; set; }
        public string WindowsVersion { get; set; }
        public string EnderecosIP { get; set; }
        public string InfoProcessador { get; set; }
        public string InfoComputerMemory { get; set; }
        public string PastaAplicativo { get; set; }
        public EnumTipoServicoUpdt TipoServicoUpdt { get; set; }
        /// <summary>
        /// An array, so it is null when the JSON omits "Lojas". It is stored separately from the
        /// lojasSelecionadas string, and nothing here converts between the two.
        /// </summary>
        public int[] Lojas { get; set; }
        public int IdComputador { get; set; }
        public int TempoAlerta { get; set; }
        public string EmailsEnvio { get; set; }
        /// <summary>
        /// Nullable, so a missing or null value in the JSON leaves it null. DataAtualizacao is a
        /// separate plain string that is not parsed from or into this value.
        /// </summary>
        public DateTime? UltimaAtualizacao { get; set; }
        public string DataAtualizacao { get; set; }


        [JsonProperty(PropertyName = "modeloApresentacao")]
        public int ModeloApresentacao { get; set; }

        [JsonProperty(PropertyName = "nomeModeloApresentacao")]
        public string NomeModeloApresentacao { get; set; }

        [JsonProperty(PropertyName = "datas")]
        public string Datas { get; set; }

        [JsonProperty(PropertyName = "meses")]
        public int Meses { get; set; }

        [JsonProperty(PropertyName = "tipoComparacao")]
        public int TipoComparacao { get; set; }


        [JsonProperty(PropertyName = "qtdDatas")]
        public int QtdDatas { get; set; }

        /// <summary>
        /// The accessors only pass through to _listaDatas and never create a list, so it stays null
        /// until it is assigned or "listaDatas" appears in the JSON.
        /// </summary>
        [JsonProperty(PropertyName = "listaDatas")]
        public List<ItemMonitoramentoComparativoPeriodosTO> listaDatas { get => _listaDatas; set => _listaDatas = value; }


        [JsonProperty(PropertyName = "lojasSelecionadas")]
        public string lojasSelecionadas { get; set; }

        [JsonProperty(PropertyName = "estadosBalanca")]
        public string estadosBalanca { get; set; }


        public int Perfil { get; set; }

        /// <summary>
        /// The property name differs from its JSON key "gerenciadoresPesagemSelecionado". The
        /// string is kept as given in _gerenciadoresPesagemSelecionado, with no link to the
        /// Gerenciadores array.
        /// </summary>
        [JsonProperty(PropertyName = "gerenciadoresPesagemSelecionado")]
        public string GerenciadoresPesagem
        {
            get { return _gerenciadoresPesagemSelecionado; }
            set { _gerenciadoresPesagemSelecionado = value; }
        }

        [JsonProperty(PropertyName = "nomeGerenciador")]
        public string NomeGerenciador { get => _nomeGerenciador; set => _nomeGerenciador = value; }

        /// <summary>
        /// Gerenciadores and StatusModulos have no attribute, so they serialize as "Gerenciadores"
        /// and "StatusModulos". They are independent of the string properties GerenciadoresPesagem
        /// and StatusModulosPesagem.
        /// </summary>
        public int[] Gerenciadores { get => _gerenciadores; set => _gerenciadores = value; }

        public int[] StatusModulos { get => _statusModulos; set => _statusModulos = value; }

        [JsonProperty(PropertyName = "statusModulosPesagemSelecionado")]
        public string StatusModulosPesagem { get; set; }


        [JsonProperty(PropertyName = "quantidadePalavras")]
        public int QuantidadePalavras { get; set; }

        [JsonProperty(PropertyName = "tamanhoMaximoFonte")]
        public int TamanhoMaximoFonte { get; set; }

        [JsonProperty(PropertyName = "tamanhoMinimoFonte")]
        public int TamanhoMinimoFonte { get; set; }

        [JsonProperty(PropertyName = "alturaItem")]
        public int AlturaItem { get; set; }

        [JsonProperty(PropertyName = "periodo")]
        public int Periodo { get; set; }

        [JsonProperty(PropertyName = "tiposChamadoSelecionados")]
        public string TiposChamadoSelecionados { get; set; }

        [JsonProperty(PropertyName = "codigoSap")]
        public string CodigoSap { get; set; }

        /// <summary>
        /// A pass-through to _dataInicio. Being nullable, it stays null when "dataInicio" is
        /// missing or null, so a range can arrive with only DataFim set.
        /// </summary>
        [JsonProperty(PropertyName = "dataInicio")]
        public DateTime? DataInicio
        {
            get
            {
                return _dataInicio;
            }
            set
            {
                _dataInicio = value;
            }
        }

        /// <summary>
        /// Mirrors DataInicio over _dataFim. Neither setter checks that the end comes after the
        /// start.
        /// </summary>
        [JsonProperty(PropertyName = "dataFim")]
        public DateTime? DataFim
        {
            get
            {
                return _dataFim;
            }
            set
            {
                _dataFim = value;
            }
        }

        [JsonProperty(PropertyName = "usarDataAtual")]
        public bool UsarDataAtual { get; set; }

        [JsonProperty(PropertyName = "assinaturasSelecionadas")]
        public string AssinaturasSelecionadas { get; set; }

        [JsonProperty(PropertyName = "usuariosSelecionados")]
        public string UsuariosSelecionados { get; set; }

        /// <summary>
        /// Serialized under the singular key "contratosSelecionado" although the property name is
        /// plural. Case-insensitive matching does not bridge that difference, so JSON must use the
        /// singular key.
        /// </summary>
        [JsonProperty(PropertyName = "contratosSelecionado")]
        public string ContratosSelecionados { get; set; }

        [JsonProperty(PropertyName = "gruposSelecionados")]
        public string GruposSelecionados { get; set; }

    }
}
