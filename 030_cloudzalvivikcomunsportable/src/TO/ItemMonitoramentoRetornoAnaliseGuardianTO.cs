/*
 * Holds the display and filter settings of an analysis monitoring item as a Json.NET data object.
 * It is the base of ItemMonitoramentoRequisicoesWSRestTO and
 * ItemMonitoramentoParametrosManutencaoAgendamentoTO. Selections are stored as plain strings, and
 * nested settings as lists of CorEstadoTO and FiltrosMonitorFilasTO. Nothing here parses,
 * validates or cross-checks them.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoRetornoAnaliseGuardianTO : ItemMonitoramentoRetornoParametrosTO
    {
        private int assinatura;
        private int estado;
        /// <summary>
        /// Serialized under estadosSelecionados, with an extra s, so the JSON key must not be
        /// derived from the field name; the same holds for estadoSelecionadosSinalizar below.
        /// </summary>
        private string estadoSelecionados;
        private int tamanhoFonte;
        private string assinaturasAssociadasId;
        /// <summary>
        /// QuantidadeRegistros and QuantidadeDadosPagina both default to 0 when absent, and no
        /// range is enforced here.
        /// </summary>
        private int quantidadeRegistros;
        private string estadoSelecionadosSinalizar;
        /// <summary>
        /// Holds the chosen columns as one string. ColunaParaRowGroup is a separate string, and
        /// nothing here checks that it names one of these columns.
        /// </summary>
        private string colunasSelecionadas;
        private string descricao;
        private string statusComunicacaoSelecionado;
        /// <summary>
        /// Bound to the key coresEstadosComunicacao, not coresEstados. Unlike the dados lists of
        /// the N1 and N2 classes, it has no initializer, so it stays null when the payload omits
        /// the key, and callers must check for null before iterating.
        /// </summary>
        private List<CorEstadoTO> coresEstados;
        private int periodoMaximoHorasTicketInativo;
        private string pontosControleSelecionados;
        private string filasVeiculosSelecionadas;
        private int quantidadeDadosPagina;
        /// <summary>
        /// Bool settings default to false when the payload omits their keys, because Json.NET only
        /// assigns keys that are present.
        /// </summary>
        private bool notificacoesNaBandejaAtivada;
        private bool rowGroupMonitorFilasAtivado;
        /// <summary>
        /// Also starts as null, so a payload without filtrosMonitorFilas leaves it null rather than
        /// empty.
        /// </summary>
        private List<FiltrosMonitorFilasTO> filtrosMonitorFilas;
        private string colunaParaRowGroup;
        /// <summary>
        /// PaginacaoAutomatica and TempoPaginacaoAutomatica are independent fields. Turning the
        /// flag on does not set a time, so a payload with only the flag leaves the time at 0.
        /// </summary>
        private bool paginacaoAutomatica;
        private int tempoPaginacaoAutomatica;

        public ItemMonitoramentoRetornoAnaliseGuardianTO() { }

        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get { return assinatura; } set { assinatura = value; } }

        [JsonProperty(PropertyName = "estado")]
        public int Estado { get { return estado; } set { estado = value; } }

        [JsonProperty(PropertyName = "estadosSelecionados")]
        public string EstadoSelecionados { get { return estadoSelecionados; } set { estadoSelecionados = value; } }

        [JsonProperty(PropertyName = "tamanhoFonte")]
        public int TamanhoFonte { get { return tamanhoFonte; } set { tamanhoFonte = value; } }

        [JsonProperty(PropertyName = "assinaturasAssociadasId")]
        public string AssinaturasAssociadasId { get { return assinaturasAssociadasId; } set { assinaturasAssociadasId = value; } }

        [JsonProperty(PropertyName = "quantidadeRegistros")]
        public int QuantidadeRegistros { get { return quantidadeRegistros; } set { quantidadeRegistros = value; } }


        [JsonProperty(PropertyName = "estadosSelecionadosSinalizar")]
        public string EstadoSelecionadosSinalizar { get { return estadoSelecionadosSinalizar; } set { estadoSelecionadosSinalizar = value; } }

        [JsonProperty(PropertyName = "colunasSelecionadas")]
        public string ColunasSelecionadas { get { return colunasSelecionadas; } set { colunasSelecionadas = value; } }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get { return descricao; } set { descricao = value; } }

        [JsonProperty(PropertyName = "statusComunicacaoSelecionado")]
        public string StatusComunicacaoSelecionado { get { return statusComunicacaoSelecionado; } set { statusComunicacaoSelecionado = value; } }

        [JsonProperty(PropertyName = "coresEstadosComunicacao")]
        public List<CorEstadoTO> CoresEstados { get { return coresEstados; } set { coresEstados = value; } }

        [JsonProperty(PropertyName = "periodoMaximoHorasTicketInativo")]
        public int PeriodoMaximoHorasTicketInativo { get { return periodoMaximoHorasTicketInativo; } set { periodoMaximoHorasTicketInativo = value; } }

        [JsonProperty(PropertyName = "pontosControleSelecionados")]
        public string PontosControleSelecionados { get { return pontosControleSelecionados; } set { pontosControleSelecionados = value; } }

        [JsonProperty(PropertyName = "filasVeiculosSelecionadas")]
        public string FilasVeiculosSelecionadas { get { return filasVeiculosSelecionadas; } set { filasVeiculosSelecionadas = value; } }

        [JsonProperty(PropertyName = "quantidadeDadosPagina")]
        public int QuantidadeDadosPagina { get { return quantidadeDadosPagina; } set { quantidadeDadosPagina = value; } }

        [JsonProperty(PropertyName = "notificacoesNaBandejaAtivada")]
        public bool NotificacoesNaBandejaAtivada { get { return notificacoesNaBandejaAtivada; } set { notificacoesNaBandejaAtivada = value; } }

        [JsonProperty(PropertyName = "rowGroupMonitorFilasAtivado")]
        public bool RowGroupMonitorFilasAtivado { get { return rowGroupMonitorFilasAtivado; } set { rowGroupMonitorFilasAtivado = value; } }

        [JsonProperty(PropertyName = "filtrosMonitorFilas")]
        public List<FiltrosMonitorFilasTO> FiltrosMonitorFilas { get { return filtrosMonitorFilas; } set { filtrosMonitorFilas = value; } }

        [JsonProperty(PropertyName = "colunaParaRowGroup")]
        public string ColunaParaRowGroup { get { return colunaParaRowGroup; } set { colunaParaRowGroup = value; } }

        [JsonProperty(PropertyName = "paginacaoAutomatica")]
        public bool PaginacaoAutomatica { get { return paginacaoAutomatica; } set { paginacaoAutomatica = value; } }

        [JsonProperty(PropertyName = "tempoPaginacaoAutomatica")]
        public int TempoPaginacaoAutomatica { get { return tempoPaginacaoAutomatica; } set { tempoPaginacaoAutomatica = value; } }
    }
}
