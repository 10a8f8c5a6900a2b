/*
 * Describes a licence with text fields and an int station count. Newtonsoft.Json writes and reads
 * Planta under the key "NumeroPlanta", so JSON produced or consumed for this class uses that key
 * rather than the C# name.
 */
using Newtonsoft.Json;

namespace cloud.zalvivik.LMP.Shared.TO
{
    public class LicencaLMP
    {
        private string _Software;
        private string _Versao;
        /// <summary>
        /// When JSON lacks this key, Newtonsoft leaves the field at its default of 0.
        /// </summary>
        private int _Estacoes;
        private string _NumeroSerie;
        private string _Planta;
        private string _Funcionalidades;

        public string Software
        {
            get
            {
                return _Software;
            }

            set
            {
                _Software = value;
            }
        }

        public string Versao
        {
            get
            {
                return _Versao;
            }

            set
            {
                _Versao = value;
            }
        }

        public int Estacoes
        {
            get
            {
                return _Estacoes;
            }

            set
            {
                _Estacoes = value;
            }
        }

        public string NumeroSerie
        {
            get
            {
                return _NumeroSerie;
            }

            set
            {
                _NumeroSerie = value;
            }
        }

        /// <summary>
        /// Renaming the C# property leaves the JSON key unchanged. Changing PropertyName changes
        /// the key, so JSON that uses NumeroPlanta would no longer fill Planta.
        /// </summary>
        [JsonProperty(PropertyName = "NumeroPlanta")]
        public string Planta
        {
            get
            {
                return _Planta;
            }

            set
            {
                _Planta = value;
            }
        }

        /// <summary>
        /// A single string here, while LicencaAlnolor keeps features as a char array.
        /// </summary>
        public string Funcionalidades
        {
            get
            {
                return _Funcionalidades;
            }

            set
            {
                _Funcionalidades = value;
            }
        }
    }
}
