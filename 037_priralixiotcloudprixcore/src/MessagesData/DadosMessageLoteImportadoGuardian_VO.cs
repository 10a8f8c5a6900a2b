/*
 * Describes an imported batch by three values: a number, a condition text and the import time.
 * These move to and from JSON. GeraObjeto parses into a new instance of the same type and then
 * copies each property onto this one, overwriting all three.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using priralix.iot.cloud.prix.core.Interfaces;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageLoteImportadoGuardian_VO : IDadosMessageIoT
    {
        public DadosMessageLoteImportadoGuardian_VO()
        {

        }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            var obj = JsonConvert.DeserializeObject<DadosMessageLoteImportadoGuardian_VO>(mensagem);
            foreach (var prop in obj.GetType().GetProperties())
            {
                var property = this.GetType().GetProperties().SingleOrDefault(c => c.Name == prop.Name);
                property.SetValue(this, prop.GetValue(obj));
            }
        }


        /// <summary>
        /// The number starts at 0 and condicao starts as an empty string. An unset instance
        /// therefore serializes as {"Lote":0,"Condicao":"",...} rather than with nulls.
        /// </summary>
        long lote = 0;
        public long Lote { get => lote; set => lote = value; }

        string condicao = string.Empty;
        public string Condicao { get => condicao; set => condicao = value; }

        /// <summary>
        /// Stays at DateTime.MinValue until set. Json.NET writes it as ISO 8601 text by default.
        /// </summary>
        DateTime dataImportacao;
        public DateTime DataImportacao { get => dataImportacao; set => dataImportacao = value; }

    }
}
