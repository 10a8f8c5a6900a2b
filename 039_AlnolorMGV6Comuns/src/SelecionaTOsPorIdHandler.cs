/*
 * Same lookup signature as SelecionaTOPorIdHandler, but it yields a sequence of TOs.
 */
using System.Collections.Generic;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Comuns
{
    public delegate IEnumerable<T> SelecionaTOsPorIdHandler<T>(int id, int numeroDaUnidadeDeNegocio)
        where T : AbstractTO;
}
