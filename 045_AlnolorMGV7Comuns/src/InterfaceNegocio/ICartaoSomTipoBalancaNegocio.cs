/*
 * Declares the business contract that links sound cards to scale types, with a lookup and a
 * delete, both keyed by scale-type code.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ICartaoSomTipoBalancaNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        CartaoSomTipoBalancaTO FCartaoSomTipoBalancaTO { get; set; }

        List<CartaoSomTipoBalancaTO> SelecionaPorCodTipoBalanca(int codTipoBalanca);

        /// <summary>
        /// Works on every link of one scale type, not on a single record.
        /// </summary>
        void ExcluiPorCodigoTipoBalanca(int codigoTipoBalanca);
    }
}
