/*
 * Serves data types through a current TO and lookup by integer code.
 */
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;


namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITipoDadoNegocio : IAbstractNegocio
    {
        TipoDadoTO FTipoDadoTO { get; set; }

        TipoDadoTO SelecionaPorCodigo(int codigoTipoDado);
    }
}
