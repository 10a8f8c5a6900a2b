/*
 * Carries a network scale load request: signature, store, department, address, unique identifier,
 * IP and port, each starting at zero or null.
 */
using System.Runtime.Serialization.Formatters.Binary;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class SolicitarCargaBalancaWizardRedeTO
    {
        public string Assinatura { get; set; }
        public int Loja { get; set; }
        public int Departamento {  get; set; }
        public int Endereco { get; set; }
        public string IdentificadorUnico { get; set; }
        public string IP { get; set; }
        public int Porta { get; set; }
    }
}
