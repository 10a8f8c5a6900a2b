using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Ticket being served, with its player and department.
    /// </summary>
    public class GestaoSenhaAtendimentoVO : PadraoVO
    {
        public string Senha { get; set; }

        public EnumTipoAtendimento TipoAtendimento { get; set; }

        public int CodigoDepartamento { get; set; }

        public string NomeDepartamento { get; set; }

        public int CodigoMitPlayer { get; set; }
    }
}
