/*
 * Declares no properties, so GeraDadosSerializados, which uses Newtonsoft defaults, always yields
 * the empty JSON object "{}".
 */
using priralix.iot.cloud.prix.core.Interfaces;
using Newtonsoft.Json;

namespace priralix.iot.cloud.prix.core.MessagesData
{
    public class DadosMessageTesteHistoricoConectividade_V0 : IDadosMessageIoT
    {
        #region ATRIBUTOS        

        #endregion
        #region CONSTRUTORES

        public DadosMessageTesteHistoricoConectividade_V0()
        { }

        #endregion
        #region METODOS

        public string GeraDadosSerializados()
        {
            return JsonConvert.SerializeObject(this);
        }

        #endregion
    }
}
