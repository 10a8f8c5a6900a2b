/*
 * Carries seven values, all held as strings, for Json.NET. Each is written under a key equal to
 * its camel-cased property name, except BrutoMaximoAdmissivel. Because every value is a String, no
 * number formatting, unit handling or parsing happens here, and the text a producer puts in is the
 * text a reader gets. An unset value is written as null under default settings.
 */
using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.Guardian.Shared
{
    public class MCDVO
    {
        private String alvo;
        private String lenta;
        private String corte;
        private String brutoMaximoAdmissivel;
        private String pesoDosado;
        private String taraDosagem;
        private String percentualDosado;

        public MCDVO()
        {
        }

        [JsonProperty(PropertyName = "alvo")]
        public String Alvo { get => alvo; set => alvo = value; }

        [JsonProperty(PropertyName = "lenta")]
        public String Lenta { get => lenta; set => lenta = value; }

        [JsonProperty(PropertyName = "corte")]
        public String Corte { get => corte; set => corte = value; }

        /// <summary>
        /// The wire key is the short bma, not the property name. Renaming the property leaves the
        /// JSON unchanged, while editing this string changes the key in every payload.
        /// </summary>
        [JsonProperty(PropertyName = "bma")]
        public String BrutoMaximoAdmissivel { get => brutoMaximoAdmissivel; set => brutoMaximoAdmissivel = value; }

        [JsonProperty(PropertyName = "pesoDosado")]
        public String PesoDosado { get => pesoDosado; set => pesoDosado = value; }

        [JsonProperty(PropertyName = "taraDosagem")]
        public String TaraDosagem { get => taraDosagem; set => taraDosagem = value; }

        [JsonProperty(PropertyName = "percentualDosado")]
        public String PercentualDosado { get => percentualDosado; set => percentualDosado = value; }
    }
}
