/*
 * Declares per-profile access operations on top of IAbstractNegocio. SelecionaTipoAcessoPorPerfil
 * returns GenericTO items rather than AcessosPerfilTO.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAcessosPerfilNegocio : IAbstractNegocio
    {
        AcessosPerfilTO FAcessosPerfilTO { get; set; }
        List<GenericTO> SelecionaTipoAcessoPorPerfil(int codigoPerfil);
        void ExcluirTodosAcessosDoPerfis(int codigoPerfil);
        AcessosPerfilTO ValorPadrao();
        void AtivaAcessosPerfilAdministrador();
    }
}
