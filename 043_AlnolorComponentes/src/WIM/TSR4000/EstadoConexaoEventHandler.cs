/*
 * Callback that reports through one Boolean whether the connection is active.
 */
using System;

namespace Alnolor.Componentes.WIM.TSR4000
{
    public delegate void EstadoConexaoEventHandler(Boolean ativo);
}
