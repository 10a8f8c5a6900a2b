/*
 * Plain data for one entry of a service queue; FilaAtendimentoMITTO holds a list of these in its
 * dados property.
 */
using System;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.TO
{
    public class FilaAtendimentoMITDadosTO
    {
        public String Senha { get; set; }
        public String Hash { get; set; }
        public Boolean Atendimento { get; set; }
        public Int32 PosFila { get; set; }
        public EnumFilaAtendimentoMITStatus Status { get; set; }
        public DateTime DataAtendimentoMinima { get; set; }
    }
}
