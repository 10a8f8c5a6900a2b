/*
 * Holds two integration settings as raw JSON strings and exposes them parsed, deserializing again
 * on every property read.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using cloud.zalvivik.comuns.portable.TO;

internal sealed class IntegrationSettings
{
    public string OpcoesIntegracaoExtended { get; set; }
    public string ListOpCodesIgnorar { get; set; }

    public IoTMessageSettings OpcoesIntegracaoExtendedObj
    {
        get
        {
            // A null string yields a new empty object instead of being parsed. Because each read
            // returns a new instance, changes made to a returned object are not kept.
            if (OpcoesIntegracaoExtended == null)
                return new IoTMessageSettings();

            return JsonConvert.DeserializeObject<IoTMessageSettings>(OpcoesIntegracaoExtended);
        }
    }

    public List<OpcodesIotParaIgnorarTO> ListaOpcodesIotParaIgnorar
    {

        get
        {
            if (ListOpCodesIgnorar == null)
                return new List<OpcodesIotParaIgnorarTO>();

            return JsonConvert.DeserializeObject<List<OpcodesIotParaIgnorarTO>>(ListOpCodesIgnorar);
        }
    }
}
