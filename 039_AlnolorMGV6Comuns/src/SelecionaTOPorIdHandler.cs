/*
 * Delegate returning one AbstractTO subtype chosen by id within a numbered business unit.
 */
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Comuns
{
    public delegate T SelecionaTOPorIdHandler<T>(int id, int numeroDaUnidadeDeNegocio) where T : AbstractTO;
}
