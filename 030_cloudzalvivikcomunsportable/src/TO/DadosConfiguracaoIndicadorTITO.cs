/*
 * Public fields, not properties, hold an adjustment DateTime, its date and hour as strings under
 * short JSON names, and the int numCel.
 */
namespace cloud.zalvivik.comuns.portable.TO {
    using System;
    
    
    public class DadosConfiguracaoIndicadorTITO {

        public System.DateTime DataHoraAjusteIndicador;

        [Newtonsoft.Json.JsonPropertyAttribute("dtAjtInd")]
         public string DataAjusteIndicador;

        [Newtonsoft.Json.JsonPropertyAttribute("hrAjtInd")]
        public string HoraAjusteIndicador;

        public int numCel;
    }
}
