using System.Linq;
using Alnolor.MGV7.Comuns.Enums;
using Alnolor.MGV7.Comuns.TOs;
using Alnolor.MGV7.Comuns.Utils;
using Alnolor.MGV7.Negocio.Persistencia;

namespace Alnolor.MGV7.Negocio
{
    /// <summary>
    /// Permission checks of the logged-in user, against the rights AcessoSistemaNegocio loaded at login.
    /// </summary>
    public static class FuncoesAcesso
    {
        public static bool TemPermisao(TipoAcessoEnum acesso)
        {
            return InformacoesMGV.FuncionalidadesSistemaHabilitadas != null && InformacoesMGV.FuncionalidadesSistemaHabilitadas.Contains(acesso);
        }

        /// <summary>
        /// The store is allowed when one of the logged-in user's profiles grants it.
        /// </summary>
        public static bool TemPermissaoLoja(LojaTO loja)
        {
            using (var acessosPerfilLojaNegocio = new AcessosPerfilLojaNegocio(InformacoesMGV.CodigoLojaOuMatriz()))
            {
                return acessosPerfilLojaNegocio.SelecionaAcessoLojaPorUsuario(InformacoesMGV.CodigoUsuarioCorrente ?? 0).Any(a => a.Codigo == loja.Codigo);
            }
        }
    }
}
