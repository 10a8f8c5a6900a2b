/*
 * Contract that turns a FiltroRelatorioTO filter into a DataTable.
 */
using System.Data;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio
{
    public interface IConsultaRelatorioNegocio
    {
        DataTable RealizaConsulta(FiltroRelatorioTO filtroRelatorioTO);
    }
}
