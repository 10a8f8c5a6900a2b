/*
 * Looks up conversation label rows, returning SessaoIzixConversaRotulosTO entries for one
 * conversation GUID string.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ISessaoIzixConversaRotulosNegocio : IAbstractNegocio
    {
        SessaoIzixConversaRotulosTO FSessaoIzixConversaRotulosTO { get; set; }
        List<SessaoIzixConversaRotulosTO> SelecionaPorGuidConversa(string guidConversa);
    }
}
