/*
 * Data-only holder pairing a store code and scale code with an operator name.
 */
namespace Alnolor.MGV7.Negocio.GerenciadorWeb
{
    public class DadosOperadorBalanca
    {
        public int CodLoja { get; set; }
        public int CodBalaca { get; set; }
        public string Operador { get; set; }
    }    
}
