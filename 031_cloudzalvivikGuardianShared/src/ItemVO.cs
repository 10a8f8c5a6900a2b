/*
 * Serializes a title and a list of data entries under the JSON keys tituloCaixa and listaDados,
 * which differ from the property names. Both fields start as new objects, so a fresh instance
 * writes an empty title and an empty list rather than nulls.
 */
using cloud.zalvivik.Guardian.Shared.VO;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace cloud.zalvivik.Guardian.Shared
{
    /// <summary>
    /// Classe que representa cada item da lista de monitoramento
    /// </summary>
    public class ItemVO
    {
        private TituloVO titulo = new TituloVO();
        private List<DadosVO> dados = new List<DadosVO>();

        public ItemVO()
        {
        }

        [JsonProperty(PropertyName = "tituloCaixa")]
        public TituloVO Titulo { get => titulo; set => titulo = value; }

        [JsonProperty(PropertyName = "listaDados")]
        public List<DadosVO> Dados { get => dados; set => dados = value; }
    }
}
