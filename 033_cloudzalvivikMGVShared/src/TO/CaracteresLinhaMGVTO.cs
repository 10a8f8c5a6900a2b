/*
 * Holds nine per-field integer limits, serialized to JSON under camelCase names. Each limit starts
 * at VALOR_PADRAO. ValidaValor checks a candidate against the inclusive range
 * VALOR_MINIMO..VALOR_MAXIMO.
 */
using Newtonsoft.Json;
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class CaracteresLinhaMGVTO
    {
        public CaracteresLinhaMGVTO()
        {
        }

        public const int VALOR_MINIMO = 1;

        public const int VALOR_MAXIMO = 56;

        /// <summary>
        /// This equals VALOR_MAXIMO, so a fresh instance already holds the largest value that
        /// ValidaValor accepts.
        /// </summary>
        public const int VALOR_PADRAO = 56;

        [JsonProperty("textoGenerico")]
        public int TextoGenerico { get; set; } = VALOR_PADRAO;

        [JsonProperty("informacaoExtra")]
        public int InformacaoExtra { get; set; } = VALOR_PADRAO;

        [JsonProperty("campoExtra1")]
        public int CampoExtra1 { get; set; } = VALOR_PADRAO;

        [JsonProperty("campoExtra2")]
        public int CampoExtra2 { get; set; } = VALOR_PADRAO;

        [JsonProperty("campoExtra3")]
        public int CampoExtra3 { get; set; } = VALOR_PADRAO;

        [JsonProperty("campoExtra4")]
        public int CampoExtra4 { get; set; } = VALOR_PADRAO;

        [JsonProperty("fornecedor")]
        public int Fornecedor { get; set; } = VALOR_PADRAO;

        [JsonProperty("fracionador")]
        public int Fracionador { get; set; } = VALOR_PADRAO;

        [JsonProperty("conservacao")]
        public int Conservacao { get; set; } = VALOR_PADRAO;

        /// <summary>
        /// Both ends are inclusive: 1 and 56 pass, 0 and 57 fail. The setters don't call this
        /// check, so any int can be stored and serialized.
        /// </summary>
        public static bool ValidaValor(int valor) 
        { 
            return valor >= VALOR_MINIMO && valor <= VALOR_MAXIMO; 
        }

        /// <summary>
        /// Returns a new instance, so every property starts at 56.
        /// </summary>
        public static CaracteresLinhaMGVTO ObterPadrao()
        {
            return new CaracteresLinhaMGVTO();
        }

    }
}
