/*
 * INegocio contract plus a lookup that returns one TransceptoresTO for a string code.
 */
using System;
using Alnolor.MGV6.Comuns.TOs;

namespace Alnolor.MGV6.Negocio
{
    public interface ITransceptoresNegocio : INegocio
    {
        TransceptoresTO ConsultaPorCodigo(String codigo);
}
}
