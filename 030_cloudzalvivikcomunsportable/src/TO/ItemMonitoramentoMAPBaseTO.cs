/*
 * Serves as the base for the industrial production monitoring items shown here. Each
 * ItemMonitoramentoIndustriaProducao class derives from it, so their JSON carries descricao,
 * assinatura, tempoDeAtualizacao and nomeDiv alongside the keys each subclass adds.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoMAPBaseTO : ItemMonitoramentoBaseTO
    {
        private string _descricao;
        private int _assinatura;
        private int _tempoDeAtualizacao;
        private string _nomeDiv;

        public ItemMonitoramentoMAPBaseTO()
        {
        }

        [JsonProperty(PropertyName = "descricao")]
        public string Descricao { get => _descricao; set => _descricao = value; }
        [JsonProperty(PropertyName = "assinatura")]
        public int Assinatura { get => _assinatura; set => _assinatura = value; }
        [JsonProperty(PropertyName = "tempoDeAtualizacao")]
        public int TempoDeAtualizacao { get => _tempoDeAtualizacao; set => _tempoDeAtualizacao = value; }
        [JsonProperty(PropertyName = "nomeDiv")]
        public string NomeDiv { get => _nomeDiv; set => _nomeDiv = value; }
    }
}
