/*
 * Has the same seven properties as SolicitarCargaBalancaWizardRedeTO as a separate type; each
 * starts at zero or null, and nothing here validates IP or Porta.
 */
using System.Runtime.Serialization.Formatters.Binary;

namespace Alnolor.MGV7.Comuns.TOs
{
    public class SolicitarSolicitarAtualizacaoDadosRedeTO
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
