/*
 * Declares the business contract for PerfisDoUsuarioTO records: an entity property, a default
 * value and removal of all entries for one user code.
 */
using System;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IPerfisDoUsuarioNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        PerfisDoUsuarioTO FPerfisDoUsuarioTO { get; set; }

        #endregion
        #region Metodos
        PerfisDoUsuarioTO ValorPadrao();

        void ExcluirTodosPerfisDoUsuario(int codigoUsuario);
        #endregion
    }
}
