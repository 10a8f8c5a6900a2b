using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// One served ticket in the service management report.
    /// </summary>
    public class GestaoAtendimentoVO : PadraoVO
    {
        public string Senha { get; set; }

        public EnumTipoAtendimento TipoAtendimento { get; set; }

        public DateTime DataAtendimento { get; set; }

        public int TempoEspera { get; set; }

        public EnumStatusGestaoSenha StatusGestaoSenha { get; set; }
    }
}
