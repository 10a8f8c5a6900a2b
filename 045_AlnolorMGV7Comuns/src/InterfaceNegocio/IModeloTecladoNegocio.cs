/*
 * Declares the business contract for ModeloTecladoTO records: the shared data-access interfaces
 * plus an entity property, a default value, a list of every record and a lookup by scale-type
 * code.
 */
using System;
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IModeloTecladoNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, IDisposable
    {
        #region Propriedades

        ModeloTecladoTO FModeloTecladoTO { get; set; }
        #endregion

        #region Metodos

        ModeloTecladoTO ValorPadrao();
        List<AbstractTO> SelecionaTodos();
        ModeloTecladoTO SelecionaModeloPorTipoBalancaCodigo(int codTipoBalanca);
        #endregion
    }
}
