/*
 * Delegate type for callbacks that take an id and a numeroDaUnidadeDeNegocio and return a sequence
 * of AbstractTO-derived objects.
 */
using cloud.zalvivik.MGV.Shared.TO;
using System;
using System.Collections.Generic;

namespace cloud.zalvivik.MGV.Shared.Delegate
{
    public delegate IEnumerable<T> SelecionaTOsPorIdHandler<T>(int id, int numeroDaUnidadeDeNegocio) where T : AbstractTO;
}
