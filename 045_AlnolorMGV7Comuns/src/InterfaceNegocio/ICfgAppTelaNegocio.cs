/*
 * Extends the XML-based base registration contract with a read call and a save call for the
 * configuration data object.
 */
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICfgAppTelaNegocio : ICadastroBaseXML
    {
        DadosCFGVO ObtemCFG();
        
        void SalvaCFG(DadosCFGVO dadosCfg);
    }
}
