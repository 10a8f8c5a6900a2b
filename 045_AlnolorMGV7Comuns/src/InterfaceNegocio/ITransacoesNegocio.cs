/*
 * Reports transaction counts per scale, date and hour, with a filter set from a date and an hour.
 */
using System;
using System.Data.SqlClient;
using Alnolor.MGV7.Comuns.TOs;

namespace Alnolor.MGV7.Comuns.InterfaceNegocio
{
    public interface ITransacoesNegocio : IAbstractNegocio, IConsultaRelatorioNegocio
    {
        Int32 CodBalanca { get; set; }
        Int32 Transacoes { get; set; }
        DateTime Data { get; set; }
        Int32  Hora { get; set; }
       
        void DefineFiltroDataHora(DateTime data, int hora);
    }
}
