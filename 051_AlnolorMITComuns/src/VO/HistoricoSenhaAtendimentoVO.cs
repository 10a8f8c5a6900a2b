using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Served ticket kept in the history (tbHistoricoSenhaAtendimento).
    /// </summary>
    public class HistoricoSenhaAtendimentoVO : PadraoVO
    {
        public string Senha { get; set; }

        public EnumTipoAtendimento TipoAtendimento { get; set; }

        public int CodigoDepartamento { get; set; }

        public int CodigoLoja { get; set; }

        public int CodigoMitPlayerLight { get; set; }

        public string Hash { get; set; }

        public bool Atrasar { get; set; }

        public bool Desistir { get; set; }
    }
}
