/*
 * Declares the business contract for NumeroBcoEtqTO records: an entity property and two overloads
 * that return a NumeroBcoEtqTO.
 */
using System;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface INumeroBcoEtqNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        NumeroBcoEtqTO Entidade { get; set; }

        #endregion

        #region Metodos
        /// <summary>
        /// Carrega entidade com dados do banco
        /// </summary>
        NumeroBcoEtqTO ObtemVersaoAtualBanco();

        /// <summary>
        /// This overload takes a connection string as a parameter, while the parameterless overload
        /// takes none.
        /// </summary>
        NumeroBcoEtqTO ObtemVersaoAtualBanco(string strConnectionStrig);
        #endregion
    }
}
