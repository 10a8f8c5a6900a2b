using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Ticket in the queue (tbListaSenha).
    /// </summary>
    public class ListaSenhaVO : PadraoVO
    {
        public string Senha { get; set; }

        public EnumTipoAtendimento TipoAtendimento { get; set; }

        public int? CodigoDepartamento { get; set; }

        public int CodigoLoja { get; set; }

        public int? CodigoMitPlayerLight { get; set; }

        public string Hash { get; set; }

        public bool Atrasar { get; set; }

        public bool Desistir { get; set; }

        public DateTime? DataAtendimentoMinima { get; set; }

        public int TempoEspera { get; set; }
    }
}
