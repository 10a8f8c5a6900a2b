/*
 * Declares a parent and child pair of Json.NET data objects. ItemMonitoramentoRetornoN2TO holds an
 * image URL and a dados list of ItemMonitoramentoRetornoN2FilhoTO entries, each with its own image
 * URL, X and Y position and connection alert flag.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace cloud.zalvivik.comuns.portable.TO
{
    public class ItemMonitoramentoRetornoN2FilhoTO : ItemMonitoramentoBaseTO
    {
        private string urlImagemPlanta;
        /// <summary>
        /// Positions are strings, not numbers, so they are passed through as text, and any unit or
        /// parsing is up to the consumer.
        /// </summary>
        private string posicaoX;
        private string posicaoY;
        private bool possuiAlertaConexao;

        public ItemMonitoramentoRetornoN2FilhoTO() { }

        [JsonProperty(PropertyName = "urlImagemPlanta")]
        public string UrlImagemPlanta { get { return urlImagemPlanta; } set { urlImagemPlanta = value; } }
        [JsonProperty(PropertyName = "posicaoX")]
        public string PosicaoX { get { return posicaoX; } set { posicaoX = value; } }

        [JsonProperty(PropertyName = "posicaoY")]
        public string PosicaoY { get { return posicaoY; } set { posicaoY = value; } }

        [JsonProperty(PropertyName = "possuiAlertaConexao")]
        public bool PossuiAlertaConexao { get { return possuiAlertaConexao; } set { possuiAlertaConexao = value; } }
    }

    public class ItemMonitoramentoRetornoN2TO : ItemMonitoramentoBaseTO
    {
        private string urlImagemPlanta;
        /// <summary>
        /// Initialized to an empty list, so Dados is non-null after construction unless the setter
        /// assigns null.
        /// </summary>
        private List<ItemMonitoramentoRetornoN2FilhoTO> dados = new List<ItemMonitoramentoRetornoN2FilhoTO>();

        public ItemMonitoramentoRetornoN2TO() { }

        [JsonProperty(PropertyName = "urlImagemPlanta")]
        public string UrlImagemPlanta { get { return urlImagemPlanta; } set { urlImagemPlanta = value; } }

        [JsonProperty(PropertyName = "dados")]
        public List<ItemMonitoramentoRetornoN2FilhoTO> Dados { get { return dados; } set { dados = value; } }
    }
}
