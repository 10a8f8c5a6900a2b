using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Access of a profile to one access type (tbAcessosPerfil).
    /// </summary>
    public class AcessosPerfilVO : PadraoVO
    {
        public int SequenciaPerfil { get; set; }

        public int SequenciaTipoAcesso { get; set; }
    }
}
