/*
 * WhatsApp template record. It adds Nome and overrides the inherited Descricao and Codigo, so all
 * three carry DataMember here.
 */
using cloud.zalvivik.comuns;
using System.Runtime.Serialization;

namespace cloud.zalvivik.Guardian.Shared.Entidade
{
    public class ETemplateWhatsAppCloud : EBase
    {

        public ETemplateWhatsAppCloud()
        {

        }

        [DataMember]
        public string Nome { get; set; }

        [DataMember]
        public override string Descricao { get; set; }
        [DataMember]
        public override string Codigo { get; set; }
        
    }




}
