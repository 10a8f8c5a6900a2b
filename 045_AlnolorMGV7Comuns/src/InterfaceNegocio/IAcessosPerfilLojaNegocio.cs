/*
 * Declares store access per profile on top of IAbstractNegocio. It offers list and dictionary
 * lookups by profile code, deletion by profile or by store, and PermissionarLoja.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IAcessosPerfilLojaNegocio : IAbstractNegocio
    {
        AcessosPerfilLojaTO AcessosPerfilLojaTO { get; set; }

        List<AcessosPerfilLojaTO> SelecionaAcessoLojaPorPerfil(int codPerfil);
        /// <summary>
        /// Being a Dictionary, the result holds at most one AcessosPerfilLojaTO per string key.
        /// </summary>
        Dictionary<string , AcessosPerfilLojaTO> MontaListaPorPerfil(int codPerfil);
        void ExcluirTodosAcessosDoPerfis(int codigoPerfil);
        void ExcluirTodosPerfisDaLoja(int codigoLoja);
        void PermissionarLoja(int codigoLoja);
    }
}
