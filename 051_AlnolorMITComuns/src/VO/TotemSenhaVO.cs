using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Ticket totem (tbTotemSenha).
    /// </summary>
    public class TotemSenhaVO : PadraoVO
    {
        public string Codigo { get; set; }

        public string Descricao { get; set; }

        public string Ip { get; set; }

        public string Guid { get; set; }

        public string Versao { get; set; }

        public EnumSistemaOperacional SistemaOperacional { get; set; }

        public bool ExibeSeta { get; set; }

        public bool MultiDepartamento { get; set; }

        public int? IdGrid { get; set; }

        public GridTotemVO GridTotem { get; set; }
    }
}
