/*
 * Covers RAMTO records: a default instance, one record by code, and the records for one scale-type
 * code, returned as an IList.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;


namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IRAMNegocio : IAbstractNegocio
    {
        RAMTO ramTO { get; set; }
        RAMTO ValorPadrao();
        IList<RAMTO> SelecionaPorTipoBalanca(int codigoTipoBalanca);
        RAMTO SelecionaPorCodigo(int codigoRAM);
    }
}
