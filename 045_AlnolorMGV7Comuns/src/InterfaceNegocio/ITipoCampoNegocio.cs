/*
 * Serves field types through a default value and lookup by integer code.
 */
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;


namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITipoCampoNegocio : IAbstractNegocio
    {
        TipoCampoTO tipoCampoTO { get; set; }

        TipoCampoTO ValorPadrao();

        TipoCampoTO SelecionaPorCodigo(int codigo);
    }
}
