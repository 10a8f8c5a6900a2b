using System;
using System.Collections.Generic;
using Alnolor.MIT.Comuns.Enumerates;

namespace Alnolor.MIT.Comuns.VO
{
    /// <summary>
    /// Cloud device of the installation (tbDispositivo).
    /// </summary>
    public class DispositivoVO : PadraoVO
    {
        public string Codigo { get; set; }

        public string DispositivoId { get; set; }

        public string Chave { get; set; }

        public int? DispositivoIdPai { get; set; }

        public bool IdPrincipal { get; set; }

        public int Situacao { get; set; }

        public int TipoDispositivo { get; set; }

        public bool Estado { get; set; }

        public int Frequencia { get; set; }

        public DateTime? Vigencia { get; set; }

        public string Ambiente { get; set; }

        public bool StatusComunicacao { get; set; }

        public string Dados { get; set; }
    }
}
