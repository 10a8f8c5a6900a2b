/*
 * Serializable holder of six string properties, each null until set and never validated; the
 * attribute lets serializers that require it copy instances.
 */
using System;

namespace cloud.zalvivik.MGV.Shared.TO
{
    [Serializable()]
    public class StatusMITTO
    {
        public StatusMITTO()
        {
        }

        public string Descricao { get; set; }
        public string EnderecoIP { get; set; }
        public string MacAddress { get; set; }
        public string Estado { get; set; }
        public string Versao { get; set; }
        public string UltimaSenha { get; set; }
    }
}
