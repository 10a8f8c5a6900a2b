/*
 * Exposes tolerance records per scale, with value and date, for report queries.
 */
using System;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface IToleranciaNegocio : IAbstractNegocio, IConsultaRelatorioNegocio
    {
        decimal Valor { get; set; }
        DateTime Data { get; set; }
        int CodBalanca { get; set; }
    }
}
