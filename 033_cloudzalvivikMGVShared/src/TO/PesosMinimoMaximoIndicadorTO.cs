/*
 * Holds nine optional minimum/maximum integer pairs, serialized as pesoMinimo1..9 and
 * pesoMaximo1..9. ObterPares regroups the flat properties into an array of ParMinMax, each tagged
 * with its 1-based Indice, so callers can loop instead of naming each property.
 * ParMinMax.Normalizar and EhInvalido then work on one pair at a time. ObterPadrao returns an
 * instance with all eighteen values null.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable]
    public class PesosMinimoMaximoIndicadorTO
    {
        public PesosMinimoMaximoIndicadorTO()
        {
        }

        /// <summary>
        /// Uses int?, so an absent JSON property stays null rather than 0.
        /// </summary>
        [JsonProperty("pesoMinimo1")]
        public int? PesoMinimo1 { get; set; }

        [JsonProperty("pesoMinimo2")]
        public int? PesoMinimo2 { get; set; }

        [JsonProperty("pesoMinimo3")]
        public int? PesoMinimo3 { get; set; }

        [JsonProperty("pesoMinimo4")]
        public int? PesoMinimo4 { get; set; }

        [JsonProperty("pesoMinimo5")]
        public int? PesoMinimo5 { get; set; }

        [JsonProperty("pesoMinimo6")]
        public int? PesoMinimo6 { get; set; }

        [JsonProperty("pesoMinimo7")]
        public int? PesoMinimo7 { get; set; }

        [JsonProperty("pesoMinimo8")]
        public int? PesoMinimo8 { get; set; }

        [JsonProperty("pesoMinimo9")]
        public int? PesoMinimo9 { get; set; }

        [JsonProperty("pesoMaximo1")]
        public int? PesoMaximo1 { get; set; }

        [JsonProperty("pesoMaximo2")]
        public int? PesoMaximo2 { get; set; }

        [JsonProperty("pesoMaximo3")]
        public int? PesoMaximo3 { get; set; }

        [JsonProperty("pesoMaximo4")]
        public int? PesoMaximo4 { get; set; }

        [JsonProperty("pesoMaximo5")]
        public int? PesoMaximo5 { get; set; }

        [JsonProperty("pesoMaximo6")]
        public int? PesoMaximo6 { get; set; }

        [JsonProperty("pesoMaximo7")]
        public int? PesoMaximo7 { get; set; }

        [JsonProperty("pesoMaximo8")]
        public int? PesoMaximo8 { get; set; }

        [JsonProperty("pesoMaximo9")]
        public int? PesoMaximo9 { get; set; }

        /// <summary>
        /// Returns a new instance, so every minimum and maximum is null.
        /// </summary>
        public static PesosMinimoMaximoIndicadorTO ObterPadrao()
        {
            return new PesosMinimoMaximoIndicadorTO();
        }

        /// <summary>
        /// Builds a new array on each call from copies of the current values. Editing a ParMinMax
        /// or calling Normalizar on it does not write back to this object.
        /// </summary>
        public ParMinMax[] ObterPares()
        {
            return new ParMinMax[]
            {
                new ParMinMax()
                    {
                        // Pair n always combines PesoMinimoN with PesoMaximoN. Indice equals n,
                        // while the array slot is n - 1, so pair 1 sits at index 0.
                        Min=this.PesoMinimo1,
                        Max=this.PesoMaximo1,
                        Indice=1
                    },
                new ParMinMax()
                    {
                        Min=this.PesoMinimo2,
                        Max=this.PesoMaximo2,
                        Indice=2
                    },
                new ParMinMax()
                    {
                        Min=this.PesoMinimo3,
                        Max=this.PesoMaximo3,
                        Indice=3
                    },
                new ParMinMax()
                    {
                        Min=this.PesoMinimo4,
                        Max=this.PesoMaximo4,
                        Indice=4
                    },
                new ParMinMax()
                    {
                        Min=this.PesoMinimo5,
                        Max=this.PesoMaximo5,
                        Indice=5
                    },
                new ParMinMax()
                    {
                        Min=this.PesoMinimo6,
                        Max=this.PesoMaximo6,
                        Indice=6
                    },
                new ParMinMax()
                    {
                        Min=this.PesoMinimo7,
                        Max=this.PesoMaximo7,
                        Indice=7
                    },
                new ParMinMax()
                    {
                        Min=this.PesoMinimo8,
                        Max=this.PesoMaximo8,
                        Indice=8
                    },
                new ParMinMax()
                    {
                        Min=this.PesoMinimo9,
                        Max=this.PesoMaximo9,
                        Indice=9
                    }

            };
        }

        public class ParMinMax
        {
            public ParMinMax()
            {
            }

            public int? Min { get; set; }
            public int? Max { get; set; }
            public int Indice { get; set; }

            /// <summary>
            /// Turns a missing maximum into 0 and leaves Min unchanged. For example, Min 5 with Max
            /// null becomes Min 5 with Max 0.
            /// </summary>
            public void Normalizar()
            {
                if (Max == null)
                    this.Max = 0;

            }

            /// <summary>
            /// A pair is invalid only when Min is set and exceeds Max, with a null Max read as 0.
            /// Min null is valid; Min 3, Max 5 is valid; Min 5, Max null is invalid because 5 &gt;
            /// 0; Min 0, Max null is valid. Calling Normalizar first gives the same answer.
            /// </summary>
            public bool EhInvalido()
            {
                return Min.HasValue && Min.Value > Max.GetValueOrDefault();
            }
        }

    }
}
