/*
 * Delegate types for lookups by id and business-unit number: one returns a single AbstractTO
 * subtype, one a sequence of them, and one a Boolean check whose unit number defaults to -1.
 */
using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.TO;

namespace Alnolor.MIT.Comuns.Delegate
{
    #region Banco de Dados
    
    public delegate T SelecionaTOPorIdHandler<T>(Int32 id, Int32 numeroDaUnidadeDeNegocio)
        where T : AbstractTO;

    public delegate IEnumerable<T> SelecionaTOsPorIdHandler<T>(Int32 id, Int32 numeroDaUnidadeDeNegocio)
        where T : AbstractTO;

    public delegate Boolean VerificaTOHandler(Int32 id,Int32 numeroDaUnidadeDeNegocio = -1);

    #endregion Banco de Dados
}
