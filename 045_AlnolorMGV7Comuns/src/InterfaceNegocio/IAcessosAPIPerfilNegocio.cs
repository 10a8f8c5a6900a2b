/*
 * Declares per-profile API access operations around an AcessosPerfilAPITO. It does not extend
 * IAbstractNegocio, so it brings no connection members.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAcessosAPIPerfilNegocio
    {
        AcessosPerfilAPITO FAcessosPerfilAPITO { get; set; }
        List<AcessosPerfilAPITO> SelecionaAcessoAPIPorPerfil(int codigoPerfil);
        void ExcluirTodosAcessosDoPerfis(int codigoPerfil);
        AcessosPerfilAPITO ValorPadrao();
        void AtivaAcessosPerfilAdministrador();
    }
}
