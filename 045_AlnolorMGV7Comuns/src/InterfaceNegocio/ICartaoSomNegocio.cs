/*
 * Declares the business contract for the sound-card entity. It holds the current record in
 * cartaoSomTo and offers a default value, lookups by scale type and by code, and a dictionary of
 * records keyed by string.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    /// <summary>
    /// Delecração de Metódos para os Negócios da Entidade CartaoSom
    /// </summary>
    public interface ICartaoSomNegocio : IAbstractNegocio, INegocio, ICadastro, IAcessoBanco, System.IDisposable
    {
        CartaoSomTO cartaoSomTo { get; set; }

        CartaoSomTO ValorPadrao();
        IList<CartaoSomTO> SelecionaPorTipoBalanca(int codigoTipoBalanca);
        /// <summary>
        /// The code parameter is nullable, so callers may pass null without converting it first.
        /// </summary>
        CartaoSomTO SelecionaPorCodigo(int? codigoCartaoSom);
        IDictionary<string, AbstractTO> SelecionaDicionarioTOs();
    }
}
