/*
 * Data-transfer objects for monitoring results and their parameter sets, exchanged as JSON through
 * Newtonsoft.Json. Each class is a set of plain field-backed properties, and JsonProperty pins the
 * wire key for each one, so a property can be renamed in C# without changing the payload. The N3
 * result holds its children in a list that starts empty. Three parameter classes derive from
 * ItemMonitoramentoRetornoParametrosTO and differ only in which filters they carry. None of the
 * accessors validate or transform values.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace cloud.zalvivik.comuns.portable.TO
{
    /// <summary>
    /// Result for one N3-level item. It carries its position on a plant image, alert flags and a
    /// list of child entries.
    /// </summary>
    public class ItemMonitoramentoRetornoN3TO : ItemMonitoramentoBaseTO
    {
        /// <summary>
        /// Backs OrganizacaoSequencial even though its name differs. Serialized JSON uses the key
        /// "organizacaoSequencial", not this field's name.
        /// </summary>
        private int nivelN3SequencialGIP;
        private int assinaturaSequencial;
        private long plantaSequencial;
        private int situacaoCodigo;
        private string urlImagemPlanta;
        /// <summary>
        /// PosicaoX and PosicaoY are stored as given. Nothing here ties them to the plant image
        /// size or checks their range.
        /// </summary>
        private int posicaoX;
        private int posicaoY;
        private List<ItemMonitoramentoRetornoFilhoN3TO> dados;
        private bool possuiAlertaConexao;
        private bool possuiAlertaModoSimulado;
        private int idProdutoCloud;
        private long pontoLocalizacaoPlantaSequencial;
        private bool possuiAlertasAtivos;
        /// <summary>
        /// Nullable, so a missing or null JSON value stays null rather than turning into 0.
        /// </summary>
        private int? estadoAlertasToflux;

        public ItemMonitoramentoRetornoN3TO()
        {
            // Json.NET calls this constructor before it sets properties. If the payload has no
            // "dados" key, the list stays empty instead of null, so callers can iterate or add
            // without a null check.
            Dados = new List<ItemMonitoramentoRetornoFilhoN3TO>();
        }

        /// <summary>
        /// The public name and JSON key say "organizacao" while the backing field is
        /// nivelN3SequencialGIP. Both read and write the same value.
        /// </summary>
        [JsonProperty(PropertyName = "organizacaoSequencial")]
        public int OrganizacaoSequencial
        {
            get { return nivelN3SequencialGIP; }
            set { nivelN3SequencialGIP = value; }
        }

        [JsonProperty(PropertyName = "assinaturaSequencial")]
        public int AssinaturaSequencial
        {
            get { return assinaturaSequencial; }
            set { assinaturaSequencial = value; }
        }

        [JsonProperty(PropertyName = "plantaSequencial")]
        public long PlantaSequencial
        {
            get { return plantaSequencial; }
            set { plantaSequencial = value; }
        }

        [JsonProperty(PropertyName = "situacaoCodigo")]
        public int SituacaoCodigo
        {
            get { return situacaoCodigo; }
            set { situacaoCodigo = value; }
        }

        [JsonProperty(PropertyName = "urlImagemPlanta")]
        public string UrlImagemPlanta
        {
            get { return urlImagemPlanta; }
            set { urlImagemPlanta = value; }
        }

        [JsonProperty(PropertyName = "posicaoX")]
        public int PosicaoX
        {
            get { return posicaoX; }
            set { posicaoX = value; }
        }

        [JsonProperty(PropertyName = "posicaoY")]
        public int PosicaoY
        {
            get { return posicaoY; }
            set { posicaoY = value; }
        }

        [JsonProperty(PropertyName = "dados")]
        public List<ItemMonitoramentoRetornoFilhoN3TO> Dados
        {
            get { return dados; }
            set { dados = value; }
        }

        [JsonProperty(PropertyName = "possuiAlertaConexao")]
        public bool PossuiAlertaConexao
        {
            get { return possuiAlertaConexao; }
            set { possuiAlertaConexao = value; }
        }

        [JsonProperty(PropertyName = "possuiAlertaModoSimulado")]
        public bool PossuiAlertaModoSimulado
        {
            get { return possuiAlertaModoSimulado; }
            set { possuiAlertaModoSimulado = value; }
        }

        [JsonProperty(PropertyName = "idProdutoCloud")]
        public int IdProdutoCloud
        {
            get { return idProdutoCloud; }
            set { idProdutoCloud = value; }
        }

        /// <summary>
        /// This is the only property here with no JsonProperty name. It is marked IgnoreDataMember,
        /// so serializers that honour that attribute leave it out of the payload.
        /// </summary>
        [IgnoreDataMember]//MOBILE
        public long PontoLocalizacaoPlantaSequencial
        {
            get { return pontoLocalizacaoPlantaSequencial; }
            set { pontoLocalizacaoPlantaSequencial = value; }
        }

        [JsonProperty(PropertyName = "possuiAlertasAtivos")]
        public bool PossuiAlertasAtivos
        {
            get { return possuiAlertasAtivos; }
            set { possuiAlertasAtivos = value; }
        }

        /// <summary>
        /// The wire key is spelled "estadoAlertasTolflux", which does not match the property name.
        /// Clients must send and read that exact key.
        /// </summary>
        [JsonProperty(PropertyName = "estadoAlertasTolflux")]
        public int? EstadoAlertasToflux
        {
            get { return estadoAlertasToflux; }
            set { estadoAlertasToflux = value; }
        }
    }

    /// <summary>
    /// Declares no members of its own. It serializes with exactly the shape of
    /// ItemMonitoramentoBaseTO.
    /// </summary>
    public class ItemMonitoramentoRetornoN4TO : ItemMonitoramentoBaseTO
    {

    }

    /// <summary>
    /// Filter and display settings for the Spar analysis view. Several selections travel as single
    /// strings rather than lists, and this class does not parse or split them.
    /// </summary>
    public class ItemMonitoramentoRetornoParametrosAnaliseSparTO : ItemMonitoramentoRetornoParametrosTO
    {
        private int posto;
        private int assinatura;
        private int estado;
        private string estadoSelecionados;
        private int tipoAnaliseSpar;
        private string tipoAnaliseSelecionado;
        private int tamanhoFonte;
        /// <summary>
        /// AssinaturasAssociadasId and PostosAssociadasId are both strings, not numeric ids. Any
        /// separator or format is set by whoever fills them.
        /// </summary>
        private string assinaturasAssociadasId;
        private string postosAssociadasId;
        private int quantidadeRegistros;
        private string estadoSelecionadosSinalizar;
        private string descricao;
        private int pesagensAmostra;
        /// <summary>
        /// Defaults to false, so a payload without "ordenacaoCrescente" gives descending order
        /// here.
        /// </summary>
        private bool ordenacaoCrescente;

        [JsonProperty(PropertyName = "posto")]
        public int Posto
        {
            get { return posto; }
            set { posto = value; }
        }

        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura
        {
            get { return assinatura; }
            set { assinatura = value; }
        }

        [JsonProperty(PropertyName = "estado")]
        public int Estado
        {
            get { return estado; }
            set { estado = value; }
        }

        /// <summary>
        /// The JSON key is plural ("estadosSelecionados") while the property is singular. Renaming
        /// the property alone leaves the wire format unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "estadosSelecionados")]
        public string EstadoSelecionados
        {
            get { return estadoSelecionados; }
            set { estadoSelecionados = value; }
        }

        [JsonProperty(PropertyName = "tipoAnaliseSpar")]
        public int TipoAnaliseSpar
        {
            get { return tipoAnaliseSpar; }
            set { tipoAnaliseSpar = value; }
        }

        /// <summary>
        /// This is the same singular/plural split as EstadoSelecionados, with the key
        /// "tiposAnaliseSelecionados".
        /// </summary>
        [JsonProperty(PropertyName = "tiposAnaliseSelecionados")]
        public string TipoAnaliseSelecionado
        {
            get { return tipoAnaliseSelecionado; }
            set { tipoAnaliseSelecionado = value; }
        }

        [JsonProperty(PropertyName = "tamanhoFonte")]
        public int TamanhoFonte
        {
            get { return tamanhoFonte; }
            set { tamanhoFonte = value; }
        }

        [JsonProperty(PropertyName = "assinaturasAssociadasId")]
        public string AssinaturasAssociadasId
        {
            get { return assinaturasAssociadasId; }
            set { assinaturasAssociadasId = value; }
        }

        [JsonProperty(PropertyName = "postosAssociadasId")]
        public string PostosAssociadasId
        {
            get { return postosAssociadasId; }
            set { postosAssociadasId = value; }
        }

        [JsonProperty(PropertyName = "quantidadeRegistros")]
        public int QuantidadeRegistros
        {
            get { return quantidadeRegistros; }
            set { quantidadeRegistros = value; }
        }

        /// <summary>
        /// Kept apart from EstadoSelecionados, so a second set of states can be chosen for
        /// signalling. The key is again plural.
        /// </summary>
        [JsonProperty(PropertyName = "estadosSelecionadosSinalizar")]
        public string EstadoSelecionadosSinalizar
        {
            get { return estadoSelecionadosSinalizar; }
            set { estadoSelecionadosSinalizar = value; }
        }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }

        /// <summary>
        /// An int with no bound applied here. Zero or negative counts pass through unchanged.
        /// </summary>
        [JsonProperty(PropertyName = "pesagensAmostra")]
        public int PesagensAmostra
        {
            get { return pesagensAmostra; }
            set { pesagensAmostra = value; }
        }

        [JsonProperty(PropertyName = "ordenacaoCrescente")]
        public bool OrdenacaoCrescente
        {
            get { return ordenacaoCrescente; }
            set { ordenacaoCrescente = value; }
        }
    }

    /// <summary>
    /// Parameters for the GIP load-flow view: optional assinatura and equipment filters, a size, a
    /// description and a save flag.
    /// </summary>
    public class ItemMonitoramentoRetornoParametrosFluxoDeCargaGIPTO : ItemMonitoramentoRetornoParametrosTO
    {
        /// <summary>
        /// Nullable filters, so "not chosen" (null) stays distinct from an explicit 0.
        /// </summary>
        private int? assinatura;
        private int? equipamento;
        private int tamanho;
        private string descricao;
        /// <summary>
        /// The field initializer runs before Json.NET fills properties. A payload without "salvar"
        /// therefore keeps true, and only an explicit false turns saving off.
        /// </summary>
        private bool salvar = true;

        [JsonProperty(PropertyName = "assinatura")]
        public int? Assinatura
        {
            get { return assinatura; }
            set { assinatura = value; }
        }

        [JsonProperty(PropertyName = "equipamento")]
        public int? Equipamento
        {
            get { return equipamento; }
            set { equipamento = value; }
        }

        [JsonProperty(PropertyName = "tamanho")]
        public int Tamanho
        {
            get { return tamanho; }
            set { tamanho = value; }
        }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }

        [JsonProperty(PropertyName = "salvar")]
        public bool Salvar
        {
            get { return salvar; }
            set { salvar = value; }
        }
    }

    /// <summary>
    /// Parameters for the GIP operation monitor. It has the same core fields as the load-flow class
    /// and adds an item count and a chart line type.
    /// </summary>
    public class ItemMonitoramentoRetornoParametrosMonitorOperacaoGIPTO : ItemMonitoramentoRetornoParametrosTO
    {
        private int? assinatura;
        private int tamanho;
        private string descricao;
        /// <summary>
        /// NumeroDeItens and TipoChartLine are nullable, so a payload that omits them stays null
        /// rather than 0.
        /// </summary>
        private int? numeroDeItens;
        private int? tipoChartLine;
        private int? equipamento;
        /// <summary>
        /// Defaults to true in the same way as the load-flow class. Omitting "salvar" from the JSON
        /// leaves saving on.
        /// </summary>
        private bool salvar = true;

        [JsonProperty(PropertyName = "assinatura")]
        public int? Assinatura
        {
            get { return assinatura; }
            set { assinatura = value; }
        }

        [JsonProperty(PropertyName = "tamanho")]
        public int Tamanho
        {
            get { return tamanho; }
            set { tamanho = value; }
        }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }

        [JsonProperty(PropertyName = "numeroDeItens")]
        public int? NumeroDeItens
        {
            get { return numeroDeItens; }
            set { numeroDeItens = value; }
        }

        /// <summary>
        /// Holds a raw integer code. No enum or range check limits which values are accepted here.
        /// </summary>
        [JsonProperty(PropertyName = "tipoChartLine")]
        public int? TipoChartLine
        {
            get { return tipoChartLine; }
            set { tipoChartLine = value; }
        }

        [JsonProperty(PropertyName = "equipamento")]
        public int? Equipamento
        {
            get { return equipamento; }
            set { equipamento = value; }
        }

        [JsonProperty(PropertyName = "salvar")]
        public bool Salvar
        {
            get { return salvar; }
            set { salvar = value; }
        }
    }
}
