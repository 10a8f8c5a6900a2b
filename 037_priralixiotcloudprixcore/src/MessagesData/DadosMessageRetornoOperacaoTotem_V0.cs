/*
 * Payload of the totem operation return, holding one untyped value that round-trips through
 * Json.NET by serializing itself whole and reloading via a temporary instance.
 */
using System.Linq;
using Newtonsoft.Json;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageRetornoOperacaoTotem_V0 : Interfaces.IDadosMessageIoT
    {
        public DadosMessageRetornoOperacaoTotem_V0()
        {
        }

        /// <summary>
        /// Typed as object, so after deserialization it holds whatever Json.NET builds, such as a
        /// JObject for a JSON object.
        /// </summary>
        public object dados { get; set; }

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        public void GeraObjeto(string mensagem)
        {
            DadosMessageRetornoOperacaoTotem_V0 dados = JsonConvert.DeserializeObject<DadosMessageRetornoOperacaoTotem_V0>(mensagem);
            // Both instances share one type, so each public property is copied by name,
            // overwriting current values, nulls included.
            foreach (var p in dados.GetType().GetProperties())
            {
                var pDestino = this.GetType().GetProperties().SingleOrDefault(x => x.Name == p.Name);
                if (pDestino != null)
                    pDestino.SetValue(this, p.GetValue(dados, null));

            }
        }
    }
}
