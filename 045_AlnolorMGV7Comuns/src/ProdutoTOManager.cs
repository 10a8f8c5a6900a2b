/*
 * Delegate signatures that take an id and numeroDaUnidadeDeNegocio and return one
 * AbstractTO-derived object, a sequence of them, or a bool.
 */
using System.Collections.Generic;
using Alnolor.MGV7.Comuns.Enums;

namespace Alnolor.MGV7.Comuns
{
    public delegate T SelecionaTOPorIdHandler<T>(int id, int numeroDaUnidadeDeNegocio) where T : Alnolor.MGV7.Comuns.TOs.AbstractTO;
    public delegate IEnumerable<T> SelecionaTOsPorIdHandler<T>(int id, int numeroDaUnidadeDeNegocio) where T : Alnolor.MGV7.Comuns.TOs.AbstractTO;
    public delegate bool VerificaTOHandler(int id, int numeroDaUnidadeDeNegocio = -1);
}
