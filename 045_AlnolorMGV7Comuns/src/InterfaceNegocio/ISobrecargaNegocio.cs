/*
 * Exposes scale overload records (scale, date, occurrence, weight) for reports, with a filter set
 * from a date.
 */
using System;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ISobrecargaNegocio : IAbstractNegocio, IConsultaRelatorioNegocio
    {
        Int32 CodBalanca { get; set; }
        DateTime Data { get; set; }
        Int32 Ocorrencia { get; set; }
        Decimal Peso { get; set; }
        
        void DefineFiltroDataBalanca(DateTime data);
    }
}
