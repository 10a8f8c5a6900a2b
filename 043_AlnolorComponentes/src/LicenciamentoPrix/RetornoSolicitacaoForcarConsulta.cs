/*
 * Forced-query reply holding only the Retorno, Tipo and Controle bytes the other replies also
 * carry, 3 bytes packed.
 */
using System;
using System.Runtime.InteropServices;

namespace Alnolor.Componentes.LicenciamentoPrix
{
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct RetornoSolicitacaoForcarConsulta
    {
        public Byte Retorno;
        public Byte Tipo;
        public Byte Controle;        
    }
}
